/*
 * Describes a string property. It creates blank or default string values tagged with its ID and
 * accepts a write only when access allows it and the value is a string key value. The constructor
 * without a default keeps the initial string.Empty of the field.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	//グループなし

	//最小のため、限定されたケース専用や、リソースで必ずチェックする場合などで使用する
	//UCProperty_String で表示されるのは Value
	class UCPropertyDescription_String : UCPropertyDescriptionBase, IUCKeyIdentificationString
	{
		/// <summary>
		/// String_List calls the constructor without a default, so for that class this field keeps
		/// its initial value and is not used for defaults.
		/// </summary>
		string _defaultValue = string.Empty;

		public UCPropertyDescription_String(string id, string name, eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, accessMode)
		{
		}
		public UCPropertyDescription_String(string id, string name, string defaultValue, eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, accessMode)
		{
			_defaultValue = defaultValue;
		}
		public UCPropertyDescription_String(string id, UCPropertyDescription_String src)
			: base(id, src)
		{
			_defaultValue = src._defaultValue;
		}
		override public IUCKeyValue CreateValue()
		{
			return new UCProperty_String() { ID = ID };
		}

		#region CheckSetValue
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				if (!(value is IUCKeyValueString))
				{
					result = EResourceResult.InvalidArgument;
					ret = false;
				}
			}
			return ret;
		}
		#endregion

		public override IUCKeyValue CreateDefaultValue()
		{
			return new UCProperty_String() { ID = ID, Value = _defaultValue };
		}
	}
}
