/*
 * Collects the failed ValidateResult objects from one validation run; an empty list means the run
 * passed.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// 全体のValidate結果
    /// </summary>
    public class OverallValidateResult
    {
        /// <summary>
        /// エラー結果
        /// </summary>
        private List<ValidateResult> _errorResultList = new List<ValidateResult>();

        /// <summary>
        /// エラー結果取得
        /// </summary>
        /// <returns></returns>
        public List<ValidateResult> GetErrorResultList()
        {
            // Returns the live list, so changes made by a caller alter this result.
            return _errorResultList;
        }

        /// <summary>
        /// エラー結果追加
        /// </summary>
        /// <param name="errorResult">Validateエラー結果</param>
        public void AddErrorMessage(ValidateResult errorResult)
        {
            // Null results are ignored rather than stored.
            if( errorResult == null)
            {
                return;
            }
            if( _errorResultList == null)
            {
                _errorResultList = new List<ValidateResult>();
            }

            _errorResultList.Add(errorResult);
        }

        /// <summary>
        /// OK判定する場合はtrue
        /// </summary>
        /// <returns></returns>
        public bool IsOK()
        {
            // True when no error result has been added.
            return _errorResultList == null || 0 == _errorResultList.Count;
        }
    }
}
