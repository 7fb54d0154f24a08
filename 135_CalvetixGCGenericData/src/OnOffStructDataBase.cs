/*
 * Struct data whose validation depends on an on/off condition over related values. When the
 * condition reports off, or this data is unavailable, any value validates as success; otherwise
 * the base struct validation applies. CreateChanged hands the condition to CreateChangedWithParams
 * so that changed copies keep it.
 */
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// OnOffオブジェクトのデータを持つ構造体
    /// </summary>
    public class OnOffStructDataBase<T> : StructDataBase<T>, IMetaDataDependentValidate
    {
        private IOnOffCondition _condition; // On/Offの条件

        public OnOffStructDataBase(string id, string displayName, bool available, bool isReadonly, IOnOffCondition condition)
            : base(id, displayName, available, isReadonly)
        {
            this._condition = condition;
        }

        protected IOnOffCondition GetCondition()
        {
            return this._condition;
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            return this.CreateChangedWithParams(newValue, _condition);
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            if (!IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);
            }
            return base.Validate(value);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Enabled only when the condition is enabled for the given values and this data is
            // available; either one being false disables it.
            return this._condition.IsEnabled(candidateRelatedValues) && this.IsAvailable() ? true : false;
        }
        #region IMetaDataConditionalによる実装
        /// <summary>
        /// These IDs tell callers which values to collect and pass as candidateRelatedValues to
        /// Validate and IsEnabled.
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            return this._condition.GetRelatedDataIDs();
        }
        #endregion
    }
}
