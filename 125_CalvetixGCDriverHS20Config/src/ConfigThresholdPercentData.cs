/*
 * Holds an integer percentage whose range is always 0 to max in steps of 1, set from the
 * constructor's max argument. It is checked only when the threshold type named by _relatedID is
 * Percent. GetRelatedIDs gives the caller that one ID, and IsEnabled and Validate read its value.
 * CreateChanged makes a new instance, so max, the related ID and the property ID are the same in
 * every copy.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
    /// <summary>
    /// [1293]KeyValue化対応
    /// 設定値用クラス(しきい値の割合。0から最大値まで1刻み)
    /// 装置には送らない。しきい値タイプがPercentのとき、メソッド送信時に割合から値を求めて
    /// 同じプロパティIDのConfigThresholdValueDataとして送る(HS20MethodData)。
    /// </summary>
    public class ConfigThresholdPercentData : IntData, IMetaDataDependentValidate
    {
        /// <summary>
        /// This is carried unchanged into every copy made by CreateChanged.
        /// </summary>
        private InstPropertyID _propertyID;
        private string _relatedID;

        public ConfigThresholdPercentData(string id, string displayName, int defaultValue, string unit,
            bool available, bool isReadonly, string relatedID, InstPropertyID propertyID, int max)
            : base(id, displayName, defaultValue, unit, 0, max, 1, available, isReadonly)
        {
            _propertyID = propertyID;
            _relatedID = relatedID;
        }

        private ConfigThresholdPercentData(string id, string displayName, int defaultValue, string unit,
            bool available, bool isReadonly, string relatedID, InstPropertyID propertyID, int max, int value)
            : base(id, displayName, defaultValue, unit, 0, max, 1, available, isReadonly, value)
        {
            _propertyID = propertyID;
            _relatedID = relatedID;
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            IValueInt newInt = newValue as IValueInt;
            // Unlike the other settings, a value that is not an int returns null instead of a copy
            // with the current value, so callers must handle null.
            if (newInt == null) return null;

            return new ConfigThresholdPercentData(GetID(), GetDisplayName(), GetDefaultIntValue(), GetUnitString(),
                IsAvailable(), IsReadonly(), _relatedID, _propertyID, GetMax(), newInt.GetValue());
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string>() { _relatedID };
        }

        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
        {
            // A disabled percentage passes any value, even one above max.
            if (!IsEnabled(relatedValues)) return new ValidationResult(true);

            return base.Validate(value);
        }

        /// <summary>
        /// しきい値タイプがPercentのときだけ検証する。タイプが無いときは検証する。
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {
            IValueString item = relatedValues.FirstOrDefault(one => one.GetID() == _relatedID) as IValueString;
            // When the threshold type is missing, this returns true, so the percentage is still
            // range-checked. For example, a value of 150 with max 100 fails if the type is absent
            // but passes if the type is a string other than "Percent".
            if (item == null) return true;

            return item.GetValue() == EThresholdType.Percent.ToString();
        }
    }
}
