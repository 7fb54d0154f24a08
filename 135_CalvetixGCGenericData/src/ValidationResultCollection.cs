/*
 * Carries an overall validation result and message together with the per-member results it was
 * built from.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// 検証結果が複数に渡るもの
    /// </summary>
    public class ValidationResultCollection : 
            ValidationResult, IValidationResultCollection
    {
        public ValidationResultCollection(
                bool result, string message, List<IValidationResultElement> members)
            : base (result, message)
        {
            // The members are copied, so later changes to the caller's list do not affect this
            // result.
            _members.AddRange(members);
        }
        public List<IValidationResultElement> GetMemberResults()
        {
            // Returns a new list on each call, so callers cannot change the stored members.
            var ret = new List<IValidationResultElement>();
            ret.AddRange(_members);
            return ret;
        }

        #region private メンバ
        private List<IValidationResultElement> _members = new List<IValidationResultElement>();
        #endregion
    }
}
