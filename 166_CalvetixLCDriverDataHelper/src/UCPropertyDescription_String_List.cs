/*
 * Restricts a string description to a set of named choices. Each choice has a display value and a
 * stored value, writes are matched against the stored values, and the default is the choice at a
 * given index. CreateDefaultValue is overridden here, so the inherited string default is not used.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	class UCPropertyDescription_String_List : UCPropertyDescription_String, IUCKeyIdentificationPossibleValuesString
	{
		IUCKeyIdentificationPossibleValuesNamedString[] _possibleValues;
		/// <summary>
		/// Index into _possibleValues that selects the default. It must lie within the array,
		/// otherwise CreateDefaultValue throws IndexOutOfRangeException.
		/// </summary>
		int _defaultValueIndex;
		public UCPropertyDescription_String_List(string id, string name, IUCKeyIdentificationPossibleValuesNamedString[] possibleValues, int defaultValueIndex,
			eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, accessMode)
		{
			_possibleValues = possibleValues;
			_defaultValueIndex = defaultValueIndex;
		}
		public UCPropertyDescription_String_List(string id, UCPropertyDescription_String_List src)
			: base(id, src)
		{
			_possibleValues = src._possibleValues;
			_defaultValueIndex = src._defaultValueIndex;
		}

		#region CheckSetValue
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				string val = ((IUCKeyValueString)value).Value;
				// A null or empty value gives InvalidValue before the list is searched.
				if (string.IsNullOrEmpty(val))
				{
					result = EResourceResult.InvalidValue;
					ret = false;
				}
				else
				{
					bool isFind = false;
					foreach (IUCKeyIdentificationPossibleValuesNamedString pv in _possibleValues)
					{
						// Matching uses string equality on Value, which is ordinal and
						// case-sensitive. With a choice whose Value is "On", the input "on" gives
						// InvalidValue, and DisplayValue is never compared.
						if (pv.Value == val)
						{
							isFind = true;
							break;
						}
					}
					if (isFind != true)
					{
						result = EResourceResult.InvalidValue;
						ret = false;
					}
				}
			}
			return ret;
		}
		#endregion

		#region IUCKeyIdentificationPossibleValuesString メンバ

		public IUCKeyIdentificationPossibleValuesNamedString[] PossibleValues
		{
			get
			{
				if (_possibleValues != null)
				{
					return (IUCKeyIdentificationPossibleValuesNamedString[])_possibleValues.Clone();
				}
				return null;
			}
		}

		#endregion
		public override IUCKeyValue CreateDefaultValue()
		{
			return new UCProperty_String() { ID = ID, Value = _possibleValues[_defaultValueIndex].Value };
		}
	}
}
