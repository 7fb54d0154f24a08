/*
 * Holds a double setting that is valid either when it matches one entry of a list of allowed
 * values or when it passes an increment check inside a continuous min/max range. The number of
 * decimal places is derived from the increment at construction and drives both the digit check in
 * validation and the rounding in CreateRounded. The current value lives in an AtomicAccessValue
 * wrapper, while the other fields are plain. Update, UpdateByDoubleValue and CreateChanged store
 * or copy a value without validating it, so callers must run Validate themselves. GetMin and
 * GetMax widen the continuous range so that it also covers the allowed values.
 */
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// double型の値の候補を持ち、「候補」または「インクリメント」で入力を受け付ける値を持つオブジェクト
    /// </summary>
    public class DoubleDataAllowed : IIDData, IMetaDataUnit, IMetaDataMinMaxDouble, IMetaDataDecimalPlaces, IMetaDataIncrementDouble, IUpdatableMetaData
    {
        string _id = string.Empty;
        /// <summary>
        /// The current value is read and written only through this wrapper's Value property.
        /// </summary>
        private AtomicAccessValue<double> _value = new AtomicAccessValue<double>(0.0);
        private double _defaultValue;

        string _displayName = string.Empty;
        private string _unit = string.Empty;
        private double _minValue_of_continuous = double.MinValue;
        private double _maxValue_of_continuous = double.MaxValue;
        /// <summary>
        /// Besides serving as the increment, this value sets _decimalPlaces in the constructors.
        /// </summary>
        private double _increment = 0.1;
        private int _decimalPlaces = 1;
        private bool _available = true;
        private bool _isReadonly = false;
        private List<double> _allowedValues = new List<double>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">項目ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">初期値</param>
        /// <param name="min_of_continuous">最小値</param>
        /// <param name="max_of_continuous">最大値</param>
        /// <param name="available">利用可能性</param>
        /// <param name="isReadonly">読み取り専用であるかないかのFlag</param>
        public DoubleDataAllowed(string id, string displayName, double defaultValue, string unit, double min_of_continuous, double max_of_continuous, double increment, bool available, bool isReadonly, List<double> allowedValues)
        {
            _id = id;
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = unit == null ? string.Empty : unit;
            _minValue_of_continuous = min_of_continuous;
            _maxValue_of_continuous = max_of_continuous;
            _increment = increment;
            _value.Value = _defaultValue;
            var service = new DecimalPlacesService();
            // Decimal places come from the increment, not from the default or current value, so a
            // value with more digits than the increment can fail the digit check in ValidateValue.
            _decimalPlaces = service.GetDecimalPlaces(increment);
            _available = available;
            _isReadonly = isReadonly;
            // The allowed values are copied into this instance's own list; a null list makes
            // AddRange throw.
            _allowedValues.AddRange(allowedValues);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">項目ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">初期値</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="available">利用可能性</param>
        /// <param name="isReadonly">読み取り専用であるかないかのFlag</param>
        public DoubleDataAllowed(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly, double value, List<double> allowedValues)
        {
            _id = id;
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = unit == null ? string.Empty : unit;
            _minValue_of_continuous = min;
            _maxValue_of_continuous = max;
            _increment = increment;
            // Unlike the other constructor, this one starts from the supplied value rather than
            // the default; CreateChanged uses this overload to carry a value across.
            _value.Value = value;
            var service = new DecimalPlacesService();
            _decimalPlaces = service.GetDecimalPlaces(increment);
            _available = available;
            _isReadonly = isReadonly;
            _allowedValues.AddRange(allowedValues);
        }

        /// <summary>
        /// Returns a copy, so changes made by the caller never reach the stored list.
        /// </summary>
        public List<double> GetAllowedValues()
        {
            var result = new List<double>();
            result.AddRange(_allowedValues);
            return result;
        }

        public IValueAbstruct GetValue()
        {
            return new DoubleValue(_id, _value.Value, _decimalPlaces);
        }

        /// <summary>
        /// The id is checked before the type, and a double is stored without any digit, increment
        /// or range check.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }
            else
            {
                var doubleValue = value as IValueDouble;
                if (doubleValue == null)
                {
                    return EUpdateResult.InvalidType;
                }
                else
                {
                    _value.Value = doubleValue.GetValue();
                    return EUpdateResult.Success;
                }
            }
        }

        /// <summary>
        /// Passing _allowedValues is safe because the constructor copies it, so the new instance
        /// gets its own list; a non-double input produces a copy holding the current value.
        /// </summary>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            var doubleValue = newValue as IValueDouble;
            if (doubleValue == null)
            {
                return new DoubleDataAllowed(_id, _displayName, _defaultValue, _unit, _minValue_of_continuous, _maxValue_of_continuous, _increment, _available, _isReadonly, _value.Value, _allowedValues);
            }
            else
            {
                var newValueDouble = doubleValue.GetValue();
                return new DoubleDataAllowed(_id, _displayName, _defaultValue, _unit, _minValue_of_continuous, _maxValue_of_continuous, _increment, _available, _isReadonly, newValueDouble, _allowedValues);
            }
        }

        public string GetID()
        {
            return _id;
        }

        public string GetDisplayName()
        {
            return _displayName;
        }

        public IValueAbstruct GetDefault()
        {
            return new DoubleValue(_id, _defaultValue, _decimalPlaces);
        }

        public bool IsAvailable()
        {
            return _available;
        }

        public IValidationResult Validate(IValueAbstruct value)
        {
            // A non-double value fails with the invalid-type message before any numeric check
            // runs.
            var doubleValue = value as IValueDouble;
            if (doubleValue == null)
            {
                var result = new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
                return result;
            }

            var doublevalue = doubleValue.GetValue();

            return ValidateValue(doublevalue);
        }

        /// <summary>
        /// 現在保持している値でValidateする
        /// </summary>
        /// <returns>検証結果</returns>
        public IValidationResult Validate()
        {
            return ValidateValue(_value.Value);
        }

        /// <summary>
        /// The order of the checks matters. The digit check runs first and also applies to allowed
        /// values. A match with an allowed value then skips the increment and range checks, so an
        /// allowed value may lie outside min..max or off the increment and still pass.
        /// </summary>
        private IValidationResult ValidateValue(double doublevalue)
        {
            // 小数点以下の桁数チェック
            var service = new DecimalPlacesService();
            var decimalPlaces = service.GetDecimalPlaces(doublevalue);
            if (_decimalPlaces < decimalPlaces)
            {
                var messageDP = string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetRangeInformation());
                return new ValidationResult(false, messageDP);
            }

            // 候補値リストに許される値であれば、true（以下のインクリメントチェックと範囲チェックを行わない）
            foreach (var allowedValue in _allowedValues)
            {
                var candidateValue = allowedValue;
                // Allowed values are compared within RANGE_CHECK_EPSILON instead of by exact
                // equality, so a double that differs from a candidate only by rounding noise still
                // matches.
                if (Math.Abs(doublevalue - candidateValue) < DecimalPlacesService.RANGE_CHECK_EPSILON)
                {
                    return new ValidationResult(true);
                }
            }

            // インクリメントに合致することのチェック
            var checkService = new IncrementCheckService(_minValue_of_continuous, _increment);
            var result = checkService.Check(doublevalue);
            if (result == false)
            {
                var messageDP = string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetRangeInformation());
                return new ValidationResult(false, messageDP);
            }

            // 範囲チェック
            var isInside = ((_minValue_of_continuous - DecimalPlacesService.RANGE_CHECK_EPSILON) < doublevalue) && (doublevalue < (_maxValue_of_continuous + DecimalPlacesService.RANGE_CHECK_EPSILON));
            if (!isInside)
            {
                var message = string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetRangeInformation());
                return new ValidationResult(false, message);
            }

            return new ValidationResult(true);
        }

        /// <summary>
        /// 値が読み取り専用であるかないかの情報を返却する            
        /// </summary>
        /// <returns>値が読み取り専用であるかないか</returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>
        /// 値の範囲情報を返却する
        /// </summary>
        /// <returns>値の範囲情報</returns>
        public string GetRangeInformation()
        {
            // The allowed values are joined with ", " using double.ToString, so the current
            // culture decides the decimal separator; for [1.5, 2] the result is "1.5, 2" under a
            // culture that uses a dot.
            var allowedValuesStr = new StringBuilder();
            for (int i = 0; i < _allowedValues.Count(); i++)
            {
                allowedValuesStr.Append(_allowedValues[i]);
                if (i < _allowedValues.Count() - 1)
                {
                    allowedValuesStr.Append(", ");
                }
            }

            // Format arguments, in order: continuous min, continuous max, the joined allowed
            // values, and the increment.
            return string.Format(GenericDataResource.Range_MinMaxAllowedIncrement, _minValue_of_continuous, _maxValue_of_continuous, allowedValuesStr.ToString(), _increment);
        }

        public string GetUnitString()
        {
            return _unit;
        }

        /// <summary>
        /// Returns the larger of the continuous max and every allowed value; for example, max 10
        /// with allowed values [12, 5] gives 12, and an empty list gives 10.
        /// </summary>
        public double GetMax()
        {
            double ret = _maxValue_of_continuous;
            foreach (var d in _allowedValues)
            {
                double value = d;
                ret = Math.Max(ret, value);
            }
            return ret;
        }

        /// <summary>
        /// Returns the smaller of the continuous min and every allowed value; for example, min 0
        /// with allowed values [-2, 3] gives -2.
        /// </summary>
        public double GetMin()
        {
            double ret = _minValue_of_continuous;
            foreach (var d in _allowedValues)
            {
                double value = d;
                ret = Math.Min(ret, value);
            }
            return ret;
        }

        public int GetDecimalPlaces()
        {
            return _decimalPlaces;
        }

        /// <summary>
        /// A non-double value is returned as the same instance. Otherwise the value is rounded half
        /// away from zero to this item's decimal places, so 1.25 with one place becomes 1.3, and
        /// the value object's own CreateChanged builds the result.
        /// </summary>
        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            var srcDoubleValue = srcValue as IValueDouble;
            if (srcDoubleValue == null)
            {
                return srcValue;
            }

            var value = srcDoubleValue.GetValue();
            var newValue = Math.Round(value, GetDecimalPlaces(), MidpointRounding.AwayFromZero);

            return srcDoubleValue.CreateChanged(newValue);
        }

        public double GetIncrement()
        {
            return _increment;
        }

        public double GetDoubleValue()
        {
            return _value.Value;
        }

        /// <summary>
        /// オブジェクト初期化時に使用された default 値を返却する。
        /// default 値は「Change!」ボタンによる値変更では変化しない。
        /// </summary>
        public double GetDefaultDoubleValue()
        {
            return _defaultValue;
        }

        /// <summary>
        /// Stores the value without validation or a read-only check and always reports Success.
        /// </summary>
        public EUpdateResult UpdateByDoubleValue(double value)
        {
            _value.Value = value;
            return EUpdateResult.Success;
        }

        public void SetAvailable(bool available)
        {
            _available = available;
        }

        public void SetReadonly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }
    }
}
