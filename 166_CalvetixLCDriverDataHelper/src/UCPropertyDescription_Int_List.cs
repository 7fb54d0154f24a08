/*
 * Restricts an integer description to a fixed set of allowed values. After the base access and
 * type checks pass, the value must appear in the stored array, otherwise the write gives
 * InvalidValue.
 */
using System;
using System.Linq;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	class UCPropertyDescription_Int_List : UCPropertyDescription_Int, IUCKeyIdentificationPossibleValuesInt
	{
		int[] _possibleValues;

		public UCPropertyDescription_Int_List(string id, string name, string unit, int increment, int[] possibleValues, int defaultValue,
			eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, unit, increment, defaultValue, accessMode)
		{
			_possibleValues = possibleValues;
		}
		public UCPropertyDescription_Int_List(string id, UCPropertyDescription_Int_List src)
			: base(id, src)
		{
			// Shares the allowed-values array with src.
			_possibleValues = src._possibleValues;
		}

		#region CheckSetValue
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				// Reached only after the base check confirmed IUCKeyValueInt, so the cast
				// succeeds.
				int val = ((IUCKeyValueInt)value).Value;
				// An exact match is required. A value between two allowed entries gives InvalidValue
				// even if it lies on an increment step.
				if (!_possibleValues.Contains(val))
				{
					result = EResourceResult.InvalidValue;
					ret = false;
				}
			}
			return ret;
		}
		#endregion
		#region IUCKeyIdentificationPossibleValuesInt メンバ

		public int[] PossibleValues
		{
			get
			{
				if (_possibleValues != null)
				{
					// Returns a shallow copy, so edits by callers do not change what CheckSetValue
					// accepts.
					return (int[])_possibleValues.Clone();
				}
				return null;
			}
		}

		#endregion
	}
}
