/*
 * Abstract base for double-valued property descriptions. It stores unit, decimal places, increment
 * and default, creates blank and default double values with its ID, and rejects writes that are
 * not double key values. Subclasses add limits or allowed-value lists and run their own checks
 * only after this CheckSetValue succeeds, relying on it to have confirmed the value type.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	//グループなし

	//最小のため、限定されたケース専用や、リソースで必ずチェックする場合などで使用する

	//UCProperty_Double で表示されるのは Value
	abstract class UCPropertyDescription_Double : UCPropertyDescriptionBase,
		IUCKeyIdentificationDouble, IUCKeyIdentificationFormattingDouble, IUCKeyIdentificationUnit
	{
		string _unit;
		int _decimalPlaces;
		double _increment;
		double _defaultValue;

		protected UCPropertyDescription_Double(string id, string name, string unit, int decimalPlaces, double increment, double defaultValue, eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, accessMode)
		{
			_unit = unit;
			_decimalPlaces = decimalPlaces;
			_increment = increment;
			_defaultValue = defaultValue;
		}
		protected UCPropertyDescription_Double(string id, UCPropertyDescription_Double src)
			: base(id, src)
		{
			_unit = src._unit;
			_decimalPlaces = src._decimalPlaces;
			_increment = src._increment;
			_defaultValue = src._defaultValue;
		}
		override public IUCKeyValue CreateValue()
		{
			return new UCProperty_Double() { ID = ID };
		}

		#region CheckSetValue
		/// <summary>
		/// Subclasses cast the value to IUCKeyValueDouble only after this returns true, so the type
		/// check here is what lets those casts succeed.
		/// </summary>
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				if (!(value is IUCKeyValueDouble))
				{
					result = EResourceResult.InvalidArgument;
					ret = false;
				}
			}
			return ret;
		}
		#endregion

		#region IUCKeyIdentificationFormattingDouble メンバ

		/// <summary>
		/// DecimalPlaces and Increment are stored only to be read back; no check in this class uses
		/// them.
		/// </summary>
		public int DecimalPlaces
		{
			get { return _decimalPlaces; }
		}

		public double Increment
		{
			get { return _increment; }
		}

		#endregion
		#region IUCKeyIdentificationUnit メンバ

		public string Unit
		{
			get { return _unit; }
		}

		#endregion
		public override IUCKeyValue CreateDefaultValue()
		{
			return new UCProperty_Double() { ID = ID, Value = _defaultValue };
		}
	}
}
