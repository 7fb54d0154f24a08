/*
 * Holds a double setting whose valid values form a fixed list of entries, each with a number and a
 * display text. The constructor copies the list and derives the minimum, maximum and a step from
 * it once. The step sets the decimal places of every DoubleValue handed out and of rounding.
 * Update and UpdateByDoubleValue store any number; only Validate checks it against the list,
 * within DecimalPlacesService.FLOAT_EPSILON. Display texts and numbers are translated both ways by
 * searching the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// double値が有限列挙値の型
    /// </summary>
    public class DoubleDataPossible :
        IIDData,
        IUpdatableMetaData,
        IMetaDataPossibleDouble
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public DoubleDataPossible(
                string id, string displayName, double defaultValue, string unit,
                bool available, bool isReadonly, List<INamedDouble> possibleDoubleList, double value)
        {
            _id = id;
            // An empty or null display name falls back to the id, and a null unit becomes an empty
            // string.
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = (unit != null) ? unit : string.Empty;
            _value.Value = value;
            _available = available;
            _isReadonly = isReadonly;
            // Entries are copied into a private list, so later changes to the caller's list do not
            // reach this object; a null list throws ArgumentNullException.
            _possibleDoubleList.AddRange(possibleDoubleList);
            if (_possibleDoubleList.Count() == 0)
            {
                // With no entries, the minimum and maximum are 0 and the step is 0.1.
                _maxValue = 0;
                _minValue = 0;
                _increment = 0.1;
                return;
            }
            this._maxValue = _possibleDoubleList.First().GetValue();
            this._minValue = _possibleDoubleList.First().GetValue();
            if (_possibleDoubleList.Count() <= 1)
            {
                // With one entry, the step is 10 to the minus the decimal places
                // DecimalPlacesService gives for it; if it reports 2, the step is 0.01.
                var beinf = new DecimalPlacesService();
                this._increment = Math.Pow(10, -beinf.GetDecimalPlaces(_maxValue));
                return;
            }

            // With several entries, the step is the smallest difference between the first entry
            // and any later one. For 0.5, 1.0, 1.5 the differences are 0.5 and 1.0, so the step is
            // 0.5. The same loop scans the minimum and maximum regardless of order.
            double ctrlMinValue = _possibleDoubleList[0].GetValue();
            this._increment = _possibleDoubleList[1].GetValue() - ctrlMinValue;
            for (int ii = 1; ii < _possibleDoubleList.Count(); ++ii)
            {
                double one = _possibleDoubleList[ii].GetValue();
                this._maxValue = (_maxValue < one) ? one : _maxValue;
                this._minValue = (one < _minValue) ? one : _minValue;
                double diff = _possibleDoubleList[ii].GetValue() - ctrlMinValue;
                this._increment = (diff < _increment) ? diff : _increment;
            }
        }

        public DoubleDataPossible(
                string id, string displayName, double defaultValue, string unit,
                bool available, bool isReadonly, List<INamedDouble> possibleDoubleList)
            : this(id, displayName, defaultValue, unit, available,
                   isReadonly, possibleDoubleList, defaultValue)
        { }

        public IValueAbstruct GetValue()
        {
            // Each call returns a new DoubleValue with the current number and the decimal places
            // derived from the step.
            return new DoubleValue(_id, _value.Value, GetDecimalPlaces());
        }

        public EUpdateResult Update(IValueAbstruct value)
        {
            // The id is checked before the type. Either failure returns without changing the
            // number, and no check against the list is made.
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }
            if (!(value is IValueDouble typedValue))
            {
                return EUpdateResult.InvalidType;
            }
            _value.Value = typedValue.GetValue();

            return EUpdateResult.Success;
        }

        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The copy starts from the default rather than the current value, so a newValue with
            // the wrong id or type leaves the copy holding the default.
            var result = new DoubleDataPossible(
                            this.GetID(), this.GetDisplayName(),
                            this.GetDefaultDoubleValue(), this.GetUnitString(),
                            this.IsAvailable(), this.IsReadonly(), _possibleDoubleList);
            result.Update(newValue);
            return result;
        }

        public string GetID() { return _id; }
        public string GetDisplayName() { return _displayName; }
        public IValueAbstruct GetDefault() { return new DoubleValue(_id, _defaultValue, GetDecimalPlaces()); }
        public bool IsAvailable() { return _available; }
        public IValidationResult Validate(IValueAbstruct value)
        {
            if (!(value is IValueDouble doubleValue))
            {
                return new ValidationResult(
                    false, GenericDataResource.ValidationError_InvalidType);
            }
            double doubleData = doubleValue.GetValue();
            return ValidateValue(doubleData);
        }

        public IValidationResult Validate()
        {
            return ValidateValue(_value.Value);
        }

        private IValidationResult ValidateValue(double doubleValue)
        {
            // Any entry within FLOAT_EPSILON counts as a match. On failure, the message lists
            // every display value.
            bool isValid = _possibleDoubleList.Exists(
                one => Math.Abs(one.GetValue() - doubleValue) < DecimalPlacesService.FLOAT_EPSILON );

            if (!isValid)
            {
                return new ValidationResult(
                    false, string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetRangeInformation()));
            }
            return new ValidationResult(true);
        }

        public bool IsReadonly() { return _isReadonly; }
        public string GetRangeInformation()
        {
            if (_possibleDoubleList.Count() <= 0)
            {
                return string.Empty;
            }
            var sb = new System.Text.StringBuilder();
            // Display values are joined with the resource delimiter plus a space, so "Low" and
            // "High" give "Low", the delimiter, then " High", inserted into Range_PossibleValue.
            for (int ii = 0; ii < _possibleDoubleList.Count(); ++ii)
            {
                sb.Append(_possibleDoubleList[ii].GetDisplayValue());
                if (ii < _possibleDoubleList.Count() - 1)
                {
                    sb.Append(GenericDataResource.Range_PossibleValue_Delimiter); sb.Append(" ");
                }
            }
            return string.Format(GenericDataResource.Range_PossibleValue, sb.ToString());
        }

        public string GetUnitString() { return _unit; }
        public double GetMax() { return _maxValue; }
        public double GetMin() { return _minValue; }
        public int GetDecimalPlaces()
        {
            // Derived from the step, so an empty list reports the places for 0.1.
            var beinf = new DecimalPlacesService();
            return beinf.GetDecimalPlaces(GetIncrement());
        }
        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            if (!(srcValue is IValueDouble typedValue))
            {
                return srcValue;
            }
            double srcDouble = typedValue.GetValue();
            // Halves round away from zero: with one decimal place, 1.25 gives 1.3 and -1.25 gives
            // -1.3. Non-double inputs are returned unchanged.
            double roundedValue = Math.Round(srcDouble, GetDecimalPlaces(), MidpointRounding.AwayFromZero);

            return typedValue.CreateChanged(roundedValue);
        }

        public double GetIncrement() { return _increment; }
        public double GetDoubleValue() { return _value.Value; }
        public double GetDefaultDoubleValue() { return _defaultValue; }

        public EUpdateResult UpdateByDoubleValue(double value)
        {
            // Stores the number with no check against the list.
            _value.Value = value;

            return EUpdateResult.Success;
        }

        public void SetAvailable(bool available) { _available = available; }
        public void SetReadonly(bool isReadonly) { _isReadonly = isReadonly; }

        public INamedDouble[] GetNamedValues()
        {
            // Returns a new array on each call; the entries themselves are shared with this
            // object.
            return _possibleDoubleList.ToArray();
        }
        public string GetDisplayValue(IValue value)
        {
            if (!(value is IValueDouble doubleValue)) { return null; }
            // The first entry within FLOAT_EPSILON supplies the text. A non-double or a number
            // matching no entry gives null.
            var ret = _possibleDoubleList.FirstOrDefault(
                        one => Math.Abs(one.GetValue() - doubleValue.GetValue()) < DecimalPlacesService.FLOAT_EPSILON);
            if (ret == null) { return null; }
            return ret.GetDisplayValue();
        }

        public IValue GetInternalValue(string displayValue)
        {
            // Texts are compared exactly and case-sensitively. The first entry wins when texts
            // repeat, and an unknown text gives null.
            var ret = _possibleDoubleList.FirstOrDefault(one => (one.GetDisplayValue() == displayValue));
            if (ret == null) { return null; }
            return new DoubleValue(_id, ret.GetValue(), GetDecimalPlaces());
        }
        #region private メンバ
        private string _id = string.Empty;

        private AtomicAccessValue<double> _value = new AtomicAccessValue<double>(0);
        private double _defaultValue = 0;
        private string _displayName = string.Empty;
        private string _unit = string.Empty;
        private bool _available = true;
        private bool _isReadonly = false;
        private List<INamedDouble> _possibleDoubleList = new List<INamedDouble>();

        /// <summary>
        /// Set only in the constructor.
        /// </summary>
        private readonly double _minValue;
        private readonly double _maxValue;
        private readonly double _increment;
        #endregion
    }
}
