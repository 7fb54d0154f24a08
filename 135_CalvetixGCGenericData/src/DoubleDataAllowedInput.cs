/*
 * Holds one editable double setting: an id, display name, unit, default and current value, plus a
 * continuous min–max range, an input increment and a list of discrete values that are accepted
 * even outside that range. The constructors fix all metadata except the availability and read-only
 * flags. The current value changes in place through Update or UpdateByDoubleValue, or a
 * replacement instance is built with CreateChanged. Validate checks a stored or given value
 * against the allowed list first and then the range. ValidateInputValue applies stricter checks to
 * typed input: decimal places, allowed list, increment grid and range. GetMin and GetMax report
 * bounds widened to cover the allowed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCGenericData
{
    public class DoubleDataAllowedInput : IIDDataInputExpressionDouble, IMetaDataInputExpressionDouble, IMetaDataInputValidate, IUpdatableMetaData
    {
        private string _id = string.Empty;
        /// <summary>
        /// Current value, read and written only through its Value property; it starts at 0 until a
        /// constructor sets it.
        /// </summary>
        private AtomicAccessValue<double> _value = new AtomicAccessValue<double>(0);
        private string _displayName = string.Empty;
        private double _defaultValue;
        private string _unit = string.Empty;
        /// <summary>
        /// Bounds of the continuous range; values in _allowedValues pass validation even when they
        /// lie outside these bounds.
        /// </summary>
        private double _minValue_of_continuous = double.MinValue;
        private double _maxValue_of_continuous = double.MaxValue;
        private double _increment = 0.1;
        /// <summary>
        /// Number of decimal places accepted on input and used by CreateRounded; both constructors
        /// recompute it from the increment, so this initializer is always replaced.
        /// </summary>
        private int _decimalPlaces = 1;
        private bool _available = true;
        private bool _isReadonly = false;

        /// <summary>
        /// Discrete values accepted in addition to the continuous range; the constructors fill it
        /// by copying the caller's list, so later changes to that list don't reach this instance.
        /// </summary>
        private List<double> _allowedValues = new List<double>();

        public DoubleDataAllowedInput(string id, string displayName, double defaultValue, string unit, double min_of_continuous, double max_of_continuous, double increment,
                       bool available, bool isReadonly, List<double> allowedValues)
        {
            _id = id;
            // A null or empty display name falls back to the id, and a null unit becomes an empty
            // string.
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = (unit != null) ? unit : string.Empty;
            _minValue_of_continuous = min_of_continuous;
            _maxValue_of_continuous = max_of_continuous;
            _increment = increment;
            // This overload starts the current value at the default.
            _value.Value = _defaultValue;
            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            // The accepted decimal places come from the increment, so ValidateInputValue and
            // CreateRounded follow the step size.
            _decimalPlaces = decimalPlacesService.GetDecimalPlaces(increment);
            _available = available;
            _isReadonly = isReadonly;
            // AddRange copies the elements; a null list throws ArgumentNullException.
            _allowedValues.AddRange(allowedValues);

        }
        /// <summary>
        /// Same as the other constructor but with an explicit current value; CreateChanged uses it
        /// to build copies.
        /// </summary>
        public DoubleDataAllowedInput(string id, string displayName, double defaultValue, string unit, double min, double max, double increment,
                        bool available, bool isReadonly, double value, List<double> allowedValues)
        {
            _id = id;
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = (unit != null) ? unit : string.Empty;
            _minValue_of_continuous = min;
            _maxValue_of_continuous = max;
            _increment = increment;
            _value.Value = value;
            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            _decimalPlaces = decimalPlacesService.GetDecimalPlaces(increment);
            _available = available;
            _isReadonly = isReadonly;
            _allowedValues.AddRange(allowedValues);

        }

        /// <summary>
        /// Returns a fresh copy so callers can change the result without touching the accepted
        /// values.
        /// </summary>
        public List<double> GetAllowedValues()
        {
            List<double> allowedValues = new List<double>();
            allowedValues.AddRange(_allowedValues);
            return allowedValues;
        }

        #region IMetaDataUnit メンバー

        /// <summary>
        /// ユーザデータを取得する
        /// </summary>
        /// <returns>ユーザ設定値</returns>
        public IValueAbstruct GetValue()
        {
            // The current value is wrapped with the input decimal places, whereas GetDefault
            // builds its value without them.
            DoubleValue keyvalue = new DoubleValue(_id, _value.Value, GetInputDecimalPlaces());
            return keyvalue;
        }

        /// <summary>
        /// 更新する
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>結果</returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // The id is checked before the type, so a mismatched id reports InvalidID whatever its
            // type. Neither the range nor the read-only flag is checked: the value is stored as is
            // and can be checked afterwards with Validate().
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }
            IValueDouble valueIdInt = value as IValueDouble;
            if (valueIdInt == null)
            {
                return EUpdateResult.InvalidType;
            }
            _value.Value = valueIdInt.GetValue();
            return EUpdateResult.Success;
        }

        /// <summary>
        /// 同じ古いIIDData型を持つ新しいIIDDataを作る
        /// </summary>
        /// <param name="newValue">新しい値</param>
        /// <returns>新しいIIDData型を返却</returns>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            // Builds a new instance and leaves this one unchanged. The id of newValue is not
            // compared, and a value that is not a double leaves the copy with the current value.
            // The allowed list is passed in and copied by the constructor, so the two instances
            // don't share it.
            IValueDouble valueDouble = newValue as IValueDouble;
            if (valueDouble == null)
            {
                return new DoubleDataAllowedInput(_id, _displayName, _defaultValue, _unit, _minValue_of_continuous, _maxValue_of_continuous, _increment, _available, _isReadonly, _value.Value, _allowedValues);
            }
            else
            {
                double newIntValue = valueDouble.GetValue();
                return new DoubleDataAllowedInput(_id, _displayName, _defaultValue, _unit, _minValue_of_continuous, _maxValue_of_continuous, _increment, _available, _isReadonly, newIntValue, _allowedValues);
            }
        }

        #endregion

        #region IIDDataValue メンバー

        /// <summary>
        /// IDを返却する
        /// </summary>
        /// <returns>ID</returns>
        public string GetID()
        {
            return _id;
        }

        #endregion

        #region IIDMetaData メンバー

        /// <summary>
        /// 名称を返却する
        /// </summary>
        /// <returns>名称</returns>
        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>
        /// デフォルト値を返却する
        /// </summary>
        /// <returns>デフォルト値</returns>
        public IValueAbstruct GetDefault()
        {
            DoubleValue defaultvalue = new DoubleValue(_id, _defaultValue);
            return defaultvalue;
        }

        #endregion

        #region IIDMetaData メンバー

        /// <summary>
        /// 編集可能か
        /// </summary>
        /// <returns>編集可能ならばTrue　編集不可能ならばFalse</returns>
        public bool IsAvailable()
        {
            return _available;
        }

        #endregion

        #region IMetaDataUnit メンバー

        /// <summary>
        /// 値チェックを行う
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>値チェック結果</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            IValueDouble valueIdInt = value as IValueDouble;
            if (valueIdInt == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            double doubleValue = valueIdInt.GetValue();

            return ValidateValue(doubleValue);
        }

        /// <summary>
        /// 値をチェックする
        /// </summary>
        /// <returns>値チェック結果</returns>
        public IValidationResult Validate()
        {
            return ValidateValue(_value.Value);
        }

        private IValidationResult ValidateValue(double doublevalue)
        {
            // Any allowed value within FLOAT_EPSILON of the input passes at once, even outside the
            // continuous range. For example, with range 0 to 10 and allowed values {20}, 20 passes
            // here, while 15 falls through to the range check and fails.
            foreach (double value in _allowedValues)
            {
                double allowedValue = value;
                if (Math.Abs(doublevalue - allowedValue) < DecimalPlacesService.FLOAT_EPSILON)
                {
                    return new ValidationResult(true);
                }
            }
            // Both bounds are inclusive with FLOAT_EPSILON of slack on each side, so a value that
            // rounding leaves just past min or max still passes. With an empty allowed list, this
            // is the only check.
            bool isValid = (_minValue_of_continuous < doublevalue + DecimalPlacesService.FLOAT_EPSILON) && (doublevalue - DecimalPlacesService.FLOAT_EPSILON < _maxValue_of_continuous);
            if (isValid == false)
            {
                // 範囲外の場合
                return new ValidationResult(
                    false,
                    string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetRangeInformation()));
            }
            return new ValidationResult(true);
        }

        /// <summary>
        /// 書き込み禁止か
        /// </summary>
        /// <returns>書き込み禁止ならばTrue　書き込み許可ならばFalse</returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>
        /// 範囲情報を返却する
        /// </summary>
        /// <returns>範囲情報</returns>
        public string GetRangeInformation()
        {
            StringBuilder sb = new StringBuilder();
            // Joins the allowed values with ", ", so {1, 3} gives "1, 3"; an empty list leaves
            // that slot of the message empty.
            for (int i = 0; i < _allowedValues.Count(); i++)
            {
                sb.Append(_allowedValues[i]);
                if (i < _allowedValues.Count() - 1)
                    sb.Append(", ");
            }
            return string.Format(GenericDataResource.Range_MinMaxAllowed, _minValue_of_continuous, _maxValue_of_continuous, sb.ToString());
        }

        #endregion

        #region IMetaDataInt メンバー

        /// <summary>
        /// 単位を返却する
        /// </summary>
        /// <returns>単位</returns>
        public string GetUnitString()
        {
            return _unit;
        }

        /// <summary>
        /// 最大値を返却する
        /// </summary>
        /// <returns>最大値</returns>
        public double GetMax()
        {
            // Starts from the continuous max and raises it to any larger allowed value: max 10
            // with allowed {5, 20} returns 20, and with {5} it returns 10.
            double max = _maxValue_of_continuous;
            foreach (double value in _allowedValues)
            {
                double allowedValue = value;
                max = Math.Max(max, allowedValue);
            }
            return max;

        }

        /// <summary>
        /// 最小値を返却する
        /// </summary>
        /// <returns>最小値</returns>
        public double GetMin()
        {
            // Mirror of GetMax: min 0 with allowed {-1, 3} returns -1.
            double min = _minValue_of_continuous;
            foreach (double value in _allowedValues)
            {
                double allowedValue = value;
                min = Math.Min(min, allowedValue);
            }
            return min;
        }

        #endregion

        #region IIDDataValue メンバー

        public double GetDoubleValue()
        {
            return _value.Value;
        }

        #endregion

        #region IMetaDataInt メンバー

        public double GetDefaultDoubleValue()
        {
            return _defaultValue;
        }

        #endregion

        #region IMetaDataInt メンバー
        public EUpdateResult UpdateByDoubleValue(double value)
        {
            // Stores the value without id, type, range or read-only checks and always reports
            // Success.
            _value.Value = value;
            return EUpdateResult.Success;
        }
        #endregion

        #region IMetaDataInt メンバー

        /// <summary>
        /// Together with SetReadonly, this is the only way to change metadata after construction;
        /// both change this instance in place.
        /// </summary>
        public void SetAvailable(bool available)
        {
            _available = available;
        }

        #endregion

        #region IMetaDataInt メンバー

        public void SetReadonly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }

        #endregion

        /// <summary>
        /// Returns the same count as GetDecimalPlaces, just as GetInputIncrement returns the same
        /// step as GetIncrement.
        /// </summary>
        public int GetInputDecimalPlaces()
        {
            return _decimalPlaces;
        }
        public double GetInputIncrement()
        {
            return _increment;
        }

        private bool CheckIncrement(double doublevalue)
        {
            if (_minValue_of_continuous <= Single.MinValue)   // Single.MinValue を指定しているケースはIncrementチェックは行わない
            {
                return true;
            }

            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            try
            {
                decimal dblvalue = Convert.ToDecimal(doublevalue);
                decimal minvalue = Convert.ToDecimal(_minValue_of_continuous);
                decimal increment = Convert.ToDecimal(_increment);

                decimal starttostops = (dblvalue - minvalue) / increment;

                var ret = (decimalPlacesService.GetDecimalPlaces(Convert.ToDouble(starttostops)) == 0);
                return ret;
            }
            catch
            {
                return true;
            }
        }

        public IValidationResult ValidateInputValue(IValueAbstruct value)
        {
            // The checks run in a fixed order and the first failure is returned: type, decimal
            // places, allowed list, increment, range. Because the decimal-place check comes first,
            // an allowed value with more decimal places than the increment is rejected before the
            // list is consulted.
            IValueDouble valueIdInt = value as IValueDouble;
            if (valueIdInt == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }

            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            int decimalPlaces = decimalPlacesService.GetDecimalPlaces(valueIdInt.GetValue());
            if (_decimalPlaces < decimalPlaces)
            {
                return new ValidationResult(false, string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetDisplayRangeInformation()));
            }

            foreach (double value1 in _allowedValues)
            {
                double allowedValue = value1;
                // A match with an allowed value, within RANGE_CHECK_EPSILON, skips both the
                // increment and range checks.
                if (Math.Abs(valueIdInt.GetValue() - allowedValue) < DecimalPlacesService.RANGE_CHECK_EPSILON)
                {
                    return new ValidationResult(true);
                }
            }

            // IncrementCheckService is given the range start and the increment and judges the
            // value; a failure returns the same range message as the other checks.
            var incrementCheckService = new IncrementCheckService(_minValue_of_continuous, _increment);
            var isOK = incrementCheckService.Check(valueIdInt.GetValue());
            if (isOK == false)
            {
                return new ValidationResult(false, string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetDisplayRangeInformation()));
            }

            // This range check uses RANGE_CHECK_EPSILON rather than the FLOAT_EPSILON of
            // ValidateValue, and both bounds are inclusive within that tolerance.
            bool isValid = (_minValue_of_continuous - DecimalPlacesService.RANGE_CHECK_EPSILON < valueIdInt.GetValue()) && (valueIdInt.GetValue() < _maxValue_of_continuous + DecimalPlacesService.RANGE_CHECK_EPSILON);
            if (isValid == false)
            {
                // 範囲外の場合
                return new ValidationResult(
                    false,
                    string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetDisplayRangeInformation()));
            }

            return new ValidationResult(true);
        }

        public string GetDisplayRangeInformation()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < _allowedValues.Count(); i++)
            {
                sb.Append(_allowedValues[i]);
                if (i < _allowedValues.Count() - 1)
                    sb.Append(", ");
            }
            // Formats the list the same way as GetRangeInformation, with the increment added, so
            // input errors show the step a value must follow.
            return string.Format(GenericDataResource.Range_MinMaxAllowedIncrement, _minValue_of_continuous, _maxValue_of_continuous, sb.ToString(), _increment);
        }

        public int GetDecimalPlaces()
        {
            return _decimalPlaces;
        }

        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            // Values that are not doubles are returned unchanged.
            IValueDouble srcValueD = srcValue as IValueDouble;
            if (srcValueD == null)
                return srcValue;

            double srcData = srcValueD.GetValue();
            // Rounds to the decimal places taken from the increment, with halves going away from
            // zero. With one place, 2.25 becomes 2.3 and -2.25 becomes -2.3, where the default
            // to-even rounding would give 2.2.
            double roundedData = Math.Round(srcData, GetDecimalPlaces(), MidpointRounding.AwayFromZero);

            // The rounded number is handed to the source value's own CreateChanged to build the
            // result.
            return srcValueD.CreateChanged(roundedData);
        }

        public double GetIncrement()
        {
            return _increment;
        }

    }
}
