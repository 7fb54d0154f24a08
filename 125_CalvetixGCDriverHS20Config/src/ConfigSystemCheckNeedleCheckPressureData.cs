/*
 * A double-valued setting that is range-checked only while a related string setting, looked up by
 * the ID held in _relatedID, is enabled. The setting counts as enabled when its value is anything
 * other than the name of HS20APCPort.None. Validate asks IsEnabled first. When the setting is
 * disabled, Validate skips the range check in base.Validate. CreateChanged never modifies the
 * instance; it builds a new one with the same metadata and the new value.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20Config
{
    /// <summary>
    /// [1293]KeyValue化対応
    /// 設定値用クラス(システムチェック用ニードルチェック時の加圧値)
    /// </summary>
    public class ConfigSystemCheckNeedleCheckPressureData : DoubleData, IMetaDataDependentValidate
    {
        /// <summary>
        /// The only related ID. GetRelatedIDs reports it and IsEnabled searches the candidate
        /// values for it.
        /// </summary>
        private string _relatedID = "VentAPC";

        public ConfigSystemCheckNeedleCheckPressureData(
            string id,
            string displayName,
            double defaultValue,
            string unit,
            double min,
            double max,
            double increment,
            bool available,
            bool isReadonly)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly) { }

        public ConfigSystemCheckNeedleCheckPressureData(
            string id,
            string displayName,
            double defaultValue,
            string unit,
            double min,
            double max,
            double increment,
            bool available,
            bool isReadonly,
            double value)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value) { }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            IValueDouble newDouble = newValue as IValueDouble;
            // A value that is not an IValueDouble yields null instead of a changed copy.
            if (newDouble == null) return null;

            return new ConfigSystemCheckNeedleCheckPressureData(GetID(), GetDisplayName(),
                GetDefaultDoubleValue(), GetUnitString(), GetMin(), GetMax(), GetIncrement(),
                IsAvailable(), IsReadonly(), newDouble.GetValue());
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string>() { _relatedID };
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // When the related setting is disabled, ValidationResult(true) is returned and the
            // bounds are never checked.
            if (!IsEnabled(candidateRelatedValues)) return new ValidationResult(true);

            return base.Validate(value);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Find takes the first entry with a matching ID. A match that is not an IValueString
            // also gives null, so it is treated like a missing entry.
            IValueString vent = candidateRelatedValues.Find(one => one.GetID() == _relatedID) as IValueString;
            if (vent == null) return true; //default値の比較をしたいが、タイミング的に取れない可能性がある

            // Enum ToString gives the member name, so only the exact name of None disables the
            // setting; any other string, even an empty one, enables it.
            bool isEnabled = (vent.GetValue() != HS20APCPort.None.ToString());
            return isEnabled;
        }
    }
}
