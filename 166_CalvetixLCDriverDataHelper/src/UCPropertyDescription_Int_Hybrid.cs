/*
 * Adds a minimum, a maximum and a list of allowed values to an integer description and exposes
 * them through the limit and possible-values interfaces.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.LCDriver.DataHelper
{
	/// <summary>
	/// Writes are checked only by the inherited access and type checks. Unlike Int_Minmax and
	/// Int_List, this class applies neither the range nor the list.
	/// </summary>
	class UCPropertyDescription_Int_Hybrid : UCPropertyDescription_Int, IUCKeyIdentificationLimitInt, IUCKeyIdentificationPossibleValuesInt
	{
		int _minValue;
		int _maxValue;
		int[] _possibleValues;

		public UCPropertyDescription_Int_Hybrid(string id, string name, string unit, int increment, int minValue, int maxValue, int[] possibleValues,
			int defaultValue, eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, unit, increment, defaultValue, accessMode)
		{
			_minValue = minValue;
			_maxValue = maxValue;
			_possibleValues = possibleValues;
		}

		public UCPropertyDescription_Int_Hybrid(string id, UCPropertyDescription_Int_Hybrid src)
			: base(id, src)
		{
			_minValue = src._minValue;
			_maxValue = src._maxValue;
			_possibleValues = src._possibleValues;
		}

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
		#region IUCKeyIdentificationPossibleValuesInt メンバ

		public int[] PossibleValues
		{
			get
			{
				if (_possibleValues != null)
				{
					// A copy is returned so callers cannot alter the stored list, though the copy
					// constructor shares the same array with src.
					return (int[])_possibleValues.Clone();
				}
				return null;
			}
		}

		#endregion
	}
}
