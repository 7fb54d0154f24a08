/*
 * Holds a string setting whose value must parse as an IP address, with a default and availability
 * and read-only flags. Values are exchanged as StringValue objects, and Validate checks them with
 * IPAddress.TryParse. An IOnOffCondition decides from related values whether the item is in
 * effect. When it is not, or the item is unavailable, the dependent Validate accepts any value
 * without parsing it.
 */
using System.Collections.Generic;
using System.Net;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
	public class IPAddressData : IIDData, IMetaDataDependentValidate, IUpdatableMetaData
	{
		/// <summary>
		/// Decides whether the item takes part in dependent validation; GetRelatedIDs exposes the
		/// IDs it reads.
		/// </summary>
		private IOnOffCondition _condition;
		private string _id;
		private string _displayName;
		private string _defaultValue;
		private bool _available = true;
		private bool _isReadonly;
		private string _value;


		/// <summary>
		/// Stores everything as given, including an empty display name, and does not parse the
		/// default or the value.
		/// </summary>
		public IPAddressData(
			string id,
			string displayName,
			string defaultValue,
			bool available,
			bool isReadonly,
			string value,
			IOnOffCondition condition)
		{
			this._id = id;
			this._displayName = displayName;
			this._defaultValue = defaultValue;
			this._available = available;
			this._isReadonly = isReadonly;
			this._value = value;

			this._condition = condition;
		}

		/// <summary>
		/// Starts the current value at the default.
		/// </summary>
		public IPAddressData(
			string id,
			string displayName,
			string defaultValue,
			bool available,
			bool isReadonly,
			IOnOffCondition condition)
			: this (id, displayName, defaultValue, available, isReadonly, defaultValue, condition)
		{
		}

		/// <summary>
		/// Uses AlwaysOnCondition, so only the availability flag can switch off dependent
		/// validation.
		/// </summary>
		public IPAddressData(
			string id,
			string displayName,
			string defaultValue,
			bool available,
			bool isReadonly,
			string value)
			: this (id, displayName, defaultValue, available, isReadonly, value, new AlwaysOnCondition())
		{
		}

		public IPAddressData(
			string id,
			string displayName,
			string defaultValue,
			bool available,
			bool isReadonly)
			: this (id, displayName, defaultValue, available, isReadonly, defaultValue)
		{
		}


		#region implements IIDDataValue


		public IValueAbstruct GetValue()
		{
			return new StringValue(this._id, this._value);
		}

		/// <summary>
		/// The ID is checked before the type, and on failure the value is kept; the string is
		/// stored without being parsed.
		/// </summary>
		public EUpdateResult Update(IValueAbstruct value)
		{
			if (value.GetID() != this._id) return EUpdateResult.InvalidID;

			IValueString vstring = value as IValueString;
			if (vstring == null) return EUpdateResult.InvalidType;
			this._value = vstring.GetValue();

			return EUpdateResult.Success;
		}

		/// <summary>
		/// Unlike DoubleData, a non-string argument yields null rather than a copy, so callers must
		/// handle that.
		/// </summary>
		public virtual IIDData CreateChanged(IValueAbstruct value)
		{
			IValueString vstring = value as IValueString;
			if (vstring == null) return null;

			// The copy is built with this item's condition.
			IPAddressData changed = new IPAddressData(this._id, this._displayName, this._defaultValue, this._available, this._isReadonly, vstring.GetValue(), this._condition);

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
			return new StringValue(this._id, this._defaultValue);
		}

		public IValidationResult Validate(IValueAbstruct value)
		{
			IValueString idouble = value as IValueString;
			if (idouble == null) return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);

			string targetvalue = idouble.GetValue();
			return this.ValidateValue(targetvalue);
		}

		public IValidationResult Validate()
		{
			return this.ValidateValue(this._value);
		}

		private IValidationResult ValidateValue(string valueinString)
		{
			IPAddress ipAddress;
			// Accepts any text that IPAddress.TryParse accepts, IPv4 or IPv6; a failure carries
			// only the invalid-value message.
			if (!IPAddress.TryParse(valueinString, out ipAddress))
			{
				return new ValidationResult(false, GenericDataResource.ValidationError_InvalidValue);
			}
			return new ValidationResult(true);
		}


		public bool IsAvailable()
		{
			return this._available;
		}

		public bool IsReadonly()
		{
			return this._isReadonly;
		}

		public string GetRangeInformation()
		{
			return GenericDataResource.Range_IPAddress;
		}

		public string GetStringValue()
		{
			return this._value;
		}

		public string GetDefaultStringValue()
		{
			return this._defaultValue;
		}

		/// <summary>
		/// Sets the value with no ID check or parsing and always reports Success.
		/// </summary>
		public EUpdateResult UpdateByStringValue(string value)
		{
			this._value = value;
			return EUpdateResult.Success;
		}


		public void SetAvailable(bool available)
		{
			this._available = available;
		}

		public void SetReadonly(bool isReadonly)
		{
			this._isReadonly = isReadonly;
		}

		#endregion implements IIDDataValue


		#region IMetaDataDependentValidate

		/// <summary>
		/// When the item is disabled the value is accepted without parsing, so an invalid address
		/// passes while the condition is off.
		/// </summary>
		public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
		{
			if (IsEnabled(candidateRelatedValues) == false)
			{
				return new ValidationResult(true);
			}

			return this.Validate(value);
		}


		public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
		{
			// Enabled only when the condition and the availability flag are both true.
			return (this._condition.IsEnabled(candidateRelatedValues) && this.IsAvailable());
		}


		public List<string> GetRelatedIDs()
		{
			return this._condition.GetRelatedDataIDs();
		}

		#endregion
	}
}
