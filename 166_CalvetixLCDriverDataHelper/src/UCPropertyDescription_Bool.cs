/*
 * Describes a boolean property. It creates blank or default boolean values tagged with its ID and
 * accepts a write only when access allows it and the value is a boolean key value.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	//グループなし

	//最小のため、限定されたケース専用や、リソースで必ずチェックする場合などで使用する
	//UCProperty_Bool で表示されるのは Value
	class UCPropertyDescription_Bool : UCPropertyDescriptionBase, IUCKeyIdentificationBool
	{
		bool _defaultValue;

		public UCPropertyDescription_Bool(string id, string name, bool defaultValue, eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, accessMode)
		{
			_defaultValue = defaultValue;
		}
		public UCPropertyDescription_Bool(string id, UCPropertyDescription_Bool src)
			: base(id, src)
		{
			_defaultValue = src._defaultValue;
		}
		override public IUCKeyValue CreateValue()
		{
			// Returns a value carrying only the ID; CreateDefaultValue is the one that presets the
			// configured default.
			return new UCProperty_Bool() { ID = ID };
		}

		#region CheckSetValue
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			// The access check runs first, and the type check below runs only when it passed, so a
			// read-only property reports AccessDenied even for a value of the wrong type.
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				// Any value that is not an IUCKeyValueBool gives InvalidArgument, even when access
				// is allowed.
				if (!(value is IUCKeyValueBool))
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
			return new UCProperty_Bool() { ID = ID, Value = _defaultValue };
		}
	}
}
