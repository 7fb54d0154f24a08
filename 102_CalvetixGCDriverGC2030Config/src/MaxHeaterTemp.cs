/*
 * A double setting for a maximum heater temperature that can be linked to another temperature data
 * ID. Once SetModuleTempID receives a non-empty ID, the setting becomes read-only, and GetValue
 * returns the linked value from the candidate list instead of its own. GetRelatedIDs tells the
 * caller which ID to supply. CreateChanged carries both the link and the visibility flag over to
 * the copy.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using System.Linq;
    using System.Collections.Generic;
    using Calvetix.GCGenericData;
    using Calvetix.GCKeyValueMetaData;

    /// <summary>ز(C)</summary>
    public class MaxHeaterTemp : DoubleData, IMetaDataDependentGetValue, IMetaDataVisible
    {
        /// <summary>ՆڄС삞IDcccc</summary>
        private string _moduleTempID = string.Empty;

        /// <summary>ݼɰ</summary>
        private bool _isVisible = true;

        public MaxHeaterTemp(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly,double value)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
        }

        public MaxHeaterTemp(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
        }

        /// <summary>
        /// A null or empty ID leaves the read-only state as it was; this method never sets it back
        /// to false.
        /// </summary>
        public void SetModuleTempID(string moduleTempID)
        {
            _moduleTempID = moduleTempID;

            if (!string.IsNullOrEmpty(_moduleTempID))
            {
                this.SetReadonly(true);
            }
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The copy is built from this setting's metadata without its current value. It then
            // re-applies the link, which makes it read-only again when linked, restores
            // visibility, and only then applies newValue.
            var newOne = new MaxHeaterTemp(GetID(), GetDisplayName(), GetDefaultDoubleValue(), GetUnitString(), GetMin(), GetMax(), GetIncrement(), IsAvailable(), IsReadonly());
            newOne.SetModuleTempID(_moduleTempID);
            newOne.UpdateVisible(_isVisible);
            newOne.Update(newValue);
            return newOne;
        }

        public IValueAbstruct GetValue(List<IValueAbstruct> candidateRelatedValues)
        {
            // If no candidate has the linked ID, or that value is not an IValueDouble, the
            // setting's own value is returned. Example: when linked to X and candidate X holds
            // 350, the result is this setting's value changed to 350.
            var moduleTempValue = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _moduleTempID) as IValueDouble;
            if (moduleTempValue == null)
            {
                return this.GetIValueDouble();
            }

            return this.GetIValueDouble().CreateChanged(moduleTempValue.GetValue());
        }

        /// <summary>
        /// Returns an empty list when unlinked, so no related value is requested.
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            if (!string.IsNullOrEmpty(_moduleTempID))
            {
                return new List<string>() { _moduleTempID };
            }
            else
            {
                return new List<string>();
            }
        }

        public bool IsVisible()
        {
            return _isVisible;
        }

        public void UpdateVisible(bool isVisible)
        {
            _isVisible = isVisible;
        }
    }
}
