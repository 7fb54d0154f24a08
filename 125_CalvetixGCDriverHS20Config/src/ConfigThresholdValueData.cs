/*
 * An integer threshold setting bound to one instrument property. UpdateByHSCtrl reads the property
 * from the driver as a UInt32 and stores it as an int. SendByHSCtrl converts the int back to
 * UInt32 and writes it. Range validation applies only while the related string setting equals the
 * name EThresholdType.Value, or when that setting cannot be found. Both CreateChanged overloads
 * return a new instance and keep the current default, ID and property. The second overload also
 * replaces the availability and read-only flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
    /// <summary>
    /// [1293]KeyValue化対応
    /// 設定値用クラス(しきい値*の値。当クラスではintタイプのみ対応)
    /// </summary>
    public class ConfigThresholdValueData : IntData, IConfigHSCtrlConfig, IMetaDataDependentValidate
    {
        /// <summary>
        /// The instrument property that both UpdateByHSCtrl and SendByHSCtrl use.
        /// </summary>
        private InstPropertyID _propertyID;
        /// <summary>
        /// The ID of the setting that holds the threshold type. IsEnabled compares that setting's
        /// value against EThresholdType names.
        /// </summary>
        private string _relatedID;


        public ConfigThresholdValueData(
            string id,
            string displayName,
            int defaultValue,
            string unit,
            int min,
            int max,
            int increment,
            bool available,
            bool isReadonly,
            string relatedID,
            InstPropertyID propertyID)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            _propertyID = propertyID;
            _relatedID = relatedID;
        }


        public ConfigThresholdValueData(
            string id,
            string displayName,
            int defaultValue,
            string unit,
            int min,
            int max,
            int increment,
            bool available,
            bool isReadonly,
            string relatedID,
            InstPropertyID propertyID,
            int value)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
            _propertyID = propertyID;
            _relatedID = relatedID;
        }

        /// <summary> ドライバから値を取得する </summary>
        public EUpdateResult UpdateByHSCtrl(IHSCtrlConfig hsCtrl)
        {
            // The driver hands back a boxed object; only an unboxed UInt32 is accepted, so an int
            // or any other type returns InvalidType without touching the value.
            object hsCtrlValue;
            hsCtrl.GetInstProperty(_propertyID, out hsCtrlValue);

            if (!(hsCtrlValue is UInt32)) return EUpdateResult.InvalidType;

            // Convert.ToInt32 throws OverflowException for a UInt32 above int.MaxValue, for
            // example 3000000000. The result of UpdateByIntValue is returned unchanged.
            return UpdateByIntValue(Convert.ToInt32(hsCtrlValue));
        }


        /// <summary> ドライバに値をセットする </summary>
        public void SendByHSCtrl(IHSCtrlConfig hsCtrl)
        {
            // Read-only or unavailable settings are never written to the driver.
            if (IsReadonly() || !IsAvailable()) return;

            // Convert.ToUInt32 throws OverflowException for a negative int such as -1.
            hsCtrl.SetInstProperty(_propertyID, Convert.ToUInt32(GetIntValue()));
        }


        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The new instance's default is taken from GetDefault(). If that is not an IValueInt,
            // null is returned before the new value is even checked.
            IValueInt oldInt = GetDefault() as IValueInt;
            if (oldInt == null) return null;

            IValueInt newInt = newValue as IValueInt;
            if (newInt == null) return null;

            return new ConfigThresholdValueData(
                GetID(),
                GetDisplayName(),
                oldInt.GetValue(),
                GetUnitString(),
                GetMin(),
                GetMax(),
                GetIncrement(),
                IsAvailable(),
                IsReadonly(),
                _relatedID,
                _propertyID,
                newInt.GetValue());
        }


        /// <summary>
        /// Builds the same copy as the overload above, but with caller-supplied available and
        /// readOnly flags instead of the current ones.
        /// </summary>
        public IIDData CreateChanged(IValueAbstruct newValue, bool available, bool readOnly)
        {
            IValueInt oldInt = GetDefault() as IValueInt;
            if (oldInt == null) return null;

            IValueInt newInt = newValue as IValueInt;
            if (newInt == null) return null;

            return new ConfigThresholdValueData(
                GetID(),
                GetDisplayName(),
                oldInt.GetValue(),
                GetUnitString(),
                GetMin(),
                GetMax(),
                GetIncrement(),
                available,
                readOnly,
                _relatedID,
                _propertyID,
                newInt.GetValue());
        }


        public List<string> GetRelatedIDs()
        {
            return new List<string>() { _relatedID };
        }


        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
        {
            // When the threshold type is not Value, the int value passes with
            // ValidationResult(true) and the min/max range is not checked.
            if (!IsEnabled(relatedValues)) return new ValidationResult(true);

            return base.Validate(value);
        }


        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {
            // FirstOrDefault takes the first matching entry. A missing entry, or one that is not
            // an IValueString, gives null and counts as enabled.
            IValueString item = relatedValues.FirstOrDefault(one => one.GetID() == _relatedID) as IValueString;
            if (item == null) return true; //default値の比較をしたいが、タイミング的に取れない可能性がある

            // "Value" enables range checking. "Percent" or any other string disables it.
            return item.GetValue() == EThresholdType.Value.ToString();
        }
    }

    /// <summary>
    /// IsEnabled compares these member names as strings against the related setting's value.
    /// </summary>
    public enum EThresholdType
    {
        Value,
        Percent,
    }
}
