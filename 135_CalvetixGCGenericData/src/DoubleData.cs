/*
 * Holds one numeric setting: its ID, display name, unit, default, current value, min/max range and
 * increment, plus availability and read-only flags. Values leave and enter as IValueDouble
 * objects. GetValue and GetDefault wrap the stored numbers in new DoubleValue snapshots, Update
 * and UpdateByDoubleValue overwrite the current value in place, and CreateChanged builds a
 * separate item holding a new value. The decimal-place count is derived once from the increment in
 * the constructors and is used both for rounding and for validation. Validation needs a value to
 * pass decimal-place, range and increment checks together, and reports the allowed range on
 * failure.
 */
using System;

using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCGenericData
{
	public class DoubleData : IIDData, IMetaDataUnit, IMetaDataMinMaxDouble, IMetaDataDecimalPlaces, IMetaDataIncrementDouble, IUpdatableMetaData
	{
		private string _id = string.Empty;
		/// <summary>
		/// Current value, kept in an AtomicAccessValue wrapper; every read and write below goes
		/// through its Value property.
		/// </summary>
		private AtomicAccessValue<double> _value = new AtomicAccessValue<double>(0);
		private double _defaultValue;
		private string _displayName = string.Empty;
		private string _unit = string.Empty;
		/// <summary>
		/// These initial values are replaced by both constructors, which assign every field.
		/// </summary>
		private double _minValue = double.MinValue;
		private double _maxValue = double.MaxValue;
		private double _increment = 0.1;
		private int _decimalPlaces = 1;
		private bool _available = true;
		private bool _isReadonly;

		/// <summary>
		/// Starts the current value at the default. An empty or null display name falls back to the
		/// ID, and a null unit becomes an empty string.
		/// </summary>
		public DoubleData(
			string id,
			string displayName,
			double defaultValue,
			string unit,
			double min,
			double max,
			double increment,
			bool available,
			bool isReadonly)
		{
			this._id = id;
			this._displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
			this._defaultValue = defaultValue;
			this._unit = unit != null ? unit : string.Empty;
			this._minValue = min;
			this._maxValue = max;
			this._increment = increment;
			this._value.Value = this._defaultValue;

			DecimalPlacesService dps = new DecimalPlacesService();
			// Decimal places come from the increment, not from min, max or default, so the
			// increment alone fixes how finely values are checked and rounded.
			this._decimalPlaces = dps.GetDecimalPlaces(increment);
			this._available = available;
			this._isReadonly = isReadonly;
		}

		/// <summary>
		/// Same as the other constructor but with an explicit current value, stored without any
		/// range or validation check; CreateChanged uses this form to build copies.
		/// </summary>
		public DoubleData(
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
		{
			this._id = id;
			this._displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
			this._defaultValue = defaultValue;
			this._unit = unit != null ? unit : string.Empty;
			this._minValue = min;
			this._maxValue = max;
			this._increment = increment;
			this._value.Value = value;

			DecimalPlacesService dps = new DecimalPlacesService();
			this._decimalPlaces = dps.GetDecimalPlaces(increment);
			this._available = available;
			this._isReadonly = isReadonly;
		}


		protected IValueDouble GetIValueDouble()
		{
			// Returns a new value object on each call, carrying this item's ID and decimal places,
			// so later changes to this item do not alter values already handed out.
			return new DoubleValue(this._id, this._value.Value, this._decimalPlaces);
		}


		#region implements IIDDataValue

		public IValueAbstruct GetValue()
		{
			return this.GetIValueDouble();
		}

		public EUpdateResult Update(IValueAbstruct value)
		{
			// The ID is checked before the type, so a wrongly typed value with a foreign ID
			// reports InvalidID; on either failure the stored value is untouched. No range check
			// is made here, so callers validate separately.
			if (value.GetID() != this._id) return EUpdateResult.InvalidID;

			IValueDouble idouble = value as IValueDouble;
			if (idouble == null) return EUpdateResult.InvalidType;
			this._value.Value = idouble.GetValue();

			return EUpdateResult.Success;
		}

		/// <summary>
		/// Leaves this item unchanged and returns a new DoubleData with the same settings and
		/// flags; a non-double argument yields a copy holding the current value instead of failing.
		/// </summary>
		public virtual IIDData CreateChanged(IValueAbstruct newValue)
		{
			IValueDouble idouble = newValue as IValueDouble;
			if (idouble == null) return new DoubleData(this._id, this._displayName, this._defaultValue, this._unit, this._minValue, this._maxValue, this._increment, this._available, this._isReadonly, this._value.Value);

			double changedValue = idouble.GetValue();
			DoubleData changed = new DoubleData(this._id, this._displayName, this._defaultValue, this._unit, this._minValue, this._maxValue, this._increment, this._available, this._isReadonly, changedValue);

			return changed;
		}

		public string GetID()
		{
			return this._id;
		}

		public string GetDisplayName()
		{
			return this._displayName;
		}

		public IValueAbstruct GetDefault()
		{
			return new DoubleValue(this._id, this._defaultValue, this._decimalPlaces);
		}

		public bool IsAvailable()
		{
			return this._available;
		}

		public IValidationResult Validate(IValueAbstruct value)
		{
			IValueDouble idouble = value as IValueDouble;
			// Anything that is not an IValueDouble fails with the invalid-type message before any
			// numeric check.
			if (idouble == null) return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);

			double doublevalue = idouble.GetValue();
			return this.ValidateValue(doublevalue);
		}

		public IValidationResult Validate()
		{
			return this.ValidateValue(this._value.Value);
		}

		/// <summary>
		/// All three checks must pass: the value's own decimal places must not exceed the item's,
		/// it must lie within the range, and the increment service must accept it relative to the
		/// minimum. Any failure gives one message built from GetRangeInformation, so callers cannot
		/// tell which check failed.
		/// </summary>
		private IValidationResult ValidateValue(double doublevalue)
		{
			DecimalPlacesService dps = new DecimalPlacesService();
			int targetdps = dps.GetDecimalPlaces(doublevalue);
			IncrementCheckService incCheck = new IncrementCheckService(this._minValue, this._increment);

			bool isDecimalPlacesOk = (targetdps <= this._decimalPlaces);
			// Both bounds are widened by RANGE_CHECK_EPSILON and compared strictly, so a value
			// exactly at min or max passes only through that margin.
			bool isRangeOk =
				(((this._minValue - DecimalPlacesService.RANGE_CHECK_EPSILON) < doublevalue)
				&& (doublevalue < (this._maxValue + DecimalPlacesService.RANGE_CHECK_EPSILON)));
			bool res = incCheck.Check(doublevalue);
			bool isIncrementOk = (isDecimalPlacesOk && isRangeOk && res);
			if (isIncrementOk == false)
			{
				return new ValidationResult(false, string.Format(GenericDataResource.Message_ValueIsNotCorrect, this.GetRangeInformation()));
			}

			return new ValidationResult(true);
		}

		public bool IsReadonly()
		{
			return this._isReadonly;
		}

		public string GetRangeInformation()
		{
			return GetRangeInformation(this._minValue, this._maxValue, this._increment);
		}

		/// <summary>
		/// Recomputes decimal places from the given increment and prints min and max with that many
		/// fixed decimals; if one place is reported, min 0 and max 10 become "0.0" and "10.0". The
		/// increment itself is passed unformatted.
		/// </summary>
		protected virtual string GetRangeInformation(double minValue, double maxValue, double increment)
		{
			DecimalPlacesService dps = new DecimalPlacesService();
			int decimalPlaces = dps.GetDecimalPlaces(increment);
			string minvalueString = minValue.ToString("f" + decimalPlaces.ToString());
			string maxvalueString = maxValue.ToString("f" + decimalPlaces.ToString());

			new GenericDataResourceProvider();

			return string.Format(GenericDataResource.Range_MinMaxIncrement, minvalueString, maxvalueString, increment);
		}


		#endregion implements IIDDataValue


		#region implements IMetaDataUnit

		public string GetUnitString()
		{
			return this._unit;
		}

		#endregion implements IMetaDataUnit


		#region implements IMetaDataMinMaxDouble

		public double GetMax()
		{
			return this._maxValue;
		}

		public double GetMin()
		{
			return this._minValue;
		}

		#endregion implements IMetaDataMinMaxDouble


		#region implements IMetaDataDecimalPlaces

		public int GetDecimalPlaces()
		{
			return this._decimalPlaces;
		}

		/// <summary>
		/// Rounds to the item's decimal places with midpoints away from zero; with one place, 2.25
		/// becomes 2.3 and -2.25 becomes -2.3. The result is built by the source value's own
		/// CreateChanged, and a non-double is returned as is.
		/// </summary>
		public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
		{
			IValueDouble idouble = srcValue as IValueDouble;
			if (idouble == null) return srcValue;

			double srcdouble = idouble.GetValue();
			double changeddouble = Math.Round(srcdouble, this.GetDecimalPlaces(), MidpointRounding.AwayFromZero);

			return idouble.CreateChanged(changeddouble);
		}

		#endregion implements IMetaDataDecimalPlaces


		#region implements IMetaDataIncrementDouble

		public double GetIncrement()
		{
			return this._increment;
		}

		#endregion implements IMetaDataIncrementDouble


		#region implements IUpdatableMetaData

		public double GetDoubleValue()
		{
			return this._value.Value;
		}

		public double GetDefaultDoubleValue()
		{
			return this._defaultValue;
		}

		/// <summary>
		/// Sets the value directly with no ID, type, range or increment check and always reports
		/// Success.
		/// </summary>
		public EUpdateResult UpdateByDoubleValue(double value)
		{
			this._value.Value = value;
			return EUpdateResult.Success;
		}

		/// <summary>
		/// Flags set here carry into items made later by CreateChanged.
		/// </summary>
		public void SetAvailable(bool available)
		{
			this._available = available;
		}

		public void SetReadonly(bool isReadonly)
		{
			this._isReadonly = isReadonly;
		}

		#endregion implements IUpdatableMetaData

	}
}
