/*
 * Holds the failing ValidateResults of one validation run. A run passes when none were added.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    /// <summary>
    /// バリデートの全結果をまとめて一つにしたもの
    /// </summary>
    public class OverallValidateResult
    {
        private List<ValidateResult> _errorResultList = new List<ValidateResult>();
        /// <summary>
        /// Returns the internal list itself, so changes the caller makes to it change this result.
        /// </summary>
        public List<ValidateResult> GetErrorResultList()
        {
            return _errorResultList;
        }

        public void AddErrorMessage(ValidateResult errorResult)
        {
            // Null results are ignored and add no error.
            if (errorResult == null)
            {
                return;
            }
            if (_errorResultList == null)
            {
                _errorResultList = new List<ValidateResult>();
            }
            _errorResultList.Add(errorResult);            
        }

        /// <summary>
        /// 判定方法 が必要になった
        /// </summary>
        public bool IsOK()
        {
            return (_errorResultList == null || _errorResultList.Count == 0);
        }
    }
}
