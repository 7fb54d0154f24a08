/*
 * Restricts a double description to a range. A write first passes the base access and type checks
 * and is then compared against the stored minimum and maximum, which are also exposed through the
 * limit interface.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.LCDriver.DataHelper
{
	class UCPropertyDescription_Double_Minmax : UCPropertyDescription_Double, IUCKeyIdentificationLimitDouble
	{
		double _minValue;
		double _maxValue;

		public UCPropertyDescription_Double_Minmax(string id, string name, string unit, int decimalPlaces, double increment, double minValue, double maxValue, double defaultValue,
			eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, unit, decimalPlaces, increment, defaultValue, accessMode)
		{
			_minValue = minValue;
			_maxValue = maxValue;
		}
		public UCPropertyDescription_Double_Minmax(string id, UCPropertyDescription_Double_Minmax src)
			: base(id, src)
		{
			// The copy keeps the same range as src under the new ID.
			_minValue = src._minValue;
			_maxValue = src._maxValue;
		}
		#region CheckSetValue
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				// The cast succeeds because the base check returned true only for
				// IUCKeyValueDouble values.
				double val = ((IUCKeyValueDouble)value).Value;
				// This is a plain double comparison with inclusive bounds. For example, with a
				// range of 0.0 to 1.0, the value 1.0 passes and 1.0000001 gives InvalidValue.
				if (val < _minValue || _maxValue < val)
				{
					result = EResourceResult.InvalidValue;
					ret = false;
				}
			}
			return ret;
		}
		#endregion

		#region IUCKeyIdentificationLimitDouble メンバ

		public double MaxValue
		{
			get { return _maxValue; }
		}

		public double MinValue
		{
			get { return _minValue; }
		}

		#endregion
	}
}
