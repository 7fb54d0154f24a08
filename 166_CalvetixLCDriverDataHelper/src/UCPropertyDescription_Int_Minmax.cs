/*
 * Restricts an integer description to the range between a stored minimum and maximum. A write
 * passes the base access and type checks first and then the range test, and the bounds are exposed
 * through the limit interface.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	class UCPropertyDescription_Int_Minmax : UCPropertyDescription_Int, IUCKeyIdentificationLimitInt
	{
		int _minValue;
		int _maxValue;

		public UCPropertyDescription_Int_Minmax(string id, string name, string unit, int increment, int minValue, int maxValue, int defaultValue,
			eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, unit, increment, defaultValue, accessMode)
		{
			_minValue = minValue;
			_maxValue = maxValue;
		}
		public UCPropertyDescription_Int_Minmax(string id, UCPropertyDescription_Int_Minmax src)
			: base(id, src)
		{
			_minValue = src._minValue;
			// The copy keeps the bounds of src; only the ID differs.
			_maxValue = src._maxValue;
		}
		#region CheckSetValue
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			// When the access or type check fails, its own result is returned unchanged and the
			// range is not evaluated.
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				// The cast succeeds because the base check returned true only for IUCKeyValueInt
				// values.
				int val = ((IUCKeyValueInt)value).Value;
				// Both bounds are inclusive. For example, with a range of 0 to 10, the values 0
				// and 10 pass and 11 gives InvalidValue.
				if (val < _minValue || _maxValue < val)
				{
					result = EResourceResult.InvalidValue;
					ret = false;
				}
			}
			return ret;
		}
		#endregion
		#region IUCKeyIdentificationLimitInt メンバ

		public int MaxValue
		{
			get { return _maxValue; }
		}

		public int MinValue
		{
			get { return _minValue; }
		}

		#endregion
	}
}
