/*
 * Adds a minimum, a maximum and a list of allowed values to a double description and exposes them
 * through the limit and possible-values interfaces.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.LCDriver.DataHelper
{
	/// <summary>
	/// CheckSetValue is not overridden, so a write is checked only for access and type; neither the
	/// range nor the list is applied here.
	/// </summary>
	class UCPropertyDescription_Double_Hybrid : UCPropertyDescription_Double, IUCKeyIdentificationLimitDouble, IUCKeyIdentificationPossibleValuesDouble
	{
		double _minValue;
		double _maxValue;
		double[] _possibleValues;

		public UCPropertyDescription_Double_Hybrid(string id, string name, string unit, int decimalPlaces, double increment, double minValue, double maxValue, double[] possibleValues,
			double defaultValue, eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, unit, decimalPlaces, increment, defaultValue, accessMode)
		{
			_minValue = minValue;
			_maxValue = maxValue;
			_possibleValues = possibleValues;
		}

		public UCPropertyDescription_Double_Hybrid(string id, UCPropertyDescription_Double_Hybrid src)
			: base(id, src)
		{
			_minValue = src._minValue;
			_maxValue = src._maxValue;
			// The copy shares the same possible-values array with src.
			_possibleValues = src._possibleValues;
		}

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
		#region IUCKeyIdentificationPossibleValuesDouble メンバ

		public double[] PossibleValues
		{
			get
			{
				if (_possibleValues != null)
				{
					// Returns a copy so callers cannot change the stored list.
					return (double[])_possibleValues.Clone();
				}
				return null;
			}
		}

		#endregion
	}
}
