/*
 * Abstract base for integer-valued property descriptions. It stores unit, increment and default,
 * creates blank and default integer values with its ID, and rejects writes that are not integer
 * key values. The List and Minmax subclasses run their own value checks only after this check
 * passes, and they cast to IUCKeyValueInt on that basis.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	//グループなし

	//最小のため、限定されたケース専用や、リソースで必ずチェックする場合などで使用する
	//UCProperty_Int で表示されるのは Value
	abstract class UCPropertyDescription_Int : UCPropertyDescriptionBase, IUCKeyIdentificationInt, IUCKeyIdentificationFormattingInt, IUCKeyIdentificationUnit
	{
		string _unit;
		int _increment;
		int _defaultValue;

		protected UCPropertyDescription_Int(string id, string name, string unit, int increment, int defaultValue, eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, accessMode)
		{
			_unit = unit;
			_increment = increment;
			_defaultValue = defaultValue;
		}
		protected UCPropertyDescription_Int(string id, UCPropertyDescription_Int src)
			: base(id, src)
		{
			_unit = src._unit;
			_increment = src._increment;
			_defaultValue = src._defaultValue;
		}
		override public IUCKeyValue CreateValue()
		{
			// Only the ID is set; the stored default is applied by CreateDefaultValue instead.
			return new UCProperty_Int() { ID = ID };
		}

		#region CheckSetValue
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				if (!(value is IUCKeyValueInt))
				{
					result = EResourceResult.InvalidArgument;
					ret = false;
				}
			}
			return ret;
		}
		#endregion

		#region IUCKeyIdentificationFormattingInt メンバ

		/// <summary>
		/// Increment is stored and exposed only; no check here enforces steps of this size.
		/// </summary>
		public int Increment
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
			return new UCProperty_Int() { ID = ID, Value = _defaultValue };
		}

	}
}
