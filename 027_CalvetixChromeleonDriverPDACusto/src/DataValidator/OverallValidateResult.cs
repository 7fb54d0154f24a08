using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.DataValidator
{
    /// <summary>
    /// 全体のValidate結果: the failed results, in validator order.
    /// </summary>
    public class OverallValidateResult
    {
        private List<ValidateResult> _errorResultList = new List<ValidateResult>();

        /// <summary>
        /// エラー結果取得
        /// </summary>
        public List<ValidateResult> GetErrorResultList()
        {
            return _errorResultList;
        }

        /// <summary>
        /// エラー結果追加 (null is dropped)
        /// </summary>
        public void AddErrorMessage(ValidateResult errorResult)
        {
            if (errorResult != null)
            {
                _errorResultList.Add(errorResult);
            }
        }

        /// <summary>
        /// OK判定: no error recorded.
        /// </summary>
        public bool IsOK()
        {
            return 0 == _errorResultList.Count;
        }
    }
}
