/*
 * Extends a boolean setting with a short display name given at construction. The name is returned
 * by GetShortDisplayName and carried into copies made by CreateChanged.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class BoolDataShortName : BoolData, IMetaDataShortDisplayName 
    {
        public BoolDataShortName(
                string id, string displayName, bool defaultValue, 
                bool available, bool isReadonly, 
                string trueDisplayName, string falseDisplayName, string shortDisplayName) : 
            base(id, displayName, defaultValue, available, isReadonly, 
                 trueDisplayName, falseDisplayName)
        {
            _shortDisplayName = shortDisplayName;
        }
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The short name is the only field this class adds, so it is the only argument passed
            // beyond the base ones.
            var result = new BoolDataShortName(
                            GetID(), GetDisplayName(), GetDefaultBoolValue(), 
                            IsAvailable(), IsReadonly(), 
                            GetTrueDisplayValue(), GetFalseDisplayValue(),
                            _shortDisplayName);
            result.Update(value);
            return result;
        }

        public string GetShortDisplayName()
        {
            return _shortDisplayName;
        }

        #region プライベートメンバ
        /// <summary>
        /// Replaced by whatever the constructor receives, which can be null.
        /// </summary>
        private string _shortDisplayName = string.Empty;
        #endregion
    }
}
