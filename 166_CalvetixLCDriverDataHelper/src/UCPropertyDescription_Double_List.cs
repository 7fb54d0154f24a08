/*
 * Restricts a double description to a fixed list of allowed values. A write passes only when the
 * base checks approve access and type and the value is then found in the list.
 */
using System;
using System.Linq;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	class UCPropertyDescription_Double_List : UCPropertyDescription_Double, IUCKeyIdentificationPossibleValuesDouble
	{
		double[] _possibleValues;

		public UCPropertyDescription_Double_List(string id, string name, string unit, int decimalPlaces, double increment, double[] possibleValues, double defaultValue,
			eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, unit, decimalPlaces, increment, defaultValue, accessMode)
		{
			_possibleValues = possibleValues;
		}
		public UCPropertyDescription_Double_List(string id, UCPropertyDescription_Double_List src)
			: base(id, src)
		{
			_possibleValues = src._possibleValues;
		}

		#region CheckSetValue
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				// This cast relies on the base check having confirmed IUCKeyValueDouble; it is
				// reached only when ret is true.
				double val = ((IUCKeyValueDouble)value).Value;
				// Contains uses exact double equality, so a computed 0.1 + 0.2 does not match an
				// entry of 0.3 and gives InvalidValue.
				if (!_possibleValues.Contains(val))
				{
					result = EResourceResult.InvalidValue;
					ret = false;
				}
			}
			return ret;
		}
		#endregion
		#region IUCKeyIdentificationPossibleValuesDouble メンバ

		public double[] PossibleValues
		{
			get
			{
				if (_possibleValues != null)
				{
					return (double[])_possibleValues.Clone();
				}
				return null;
			}
		}

		#endregion
	}
}
