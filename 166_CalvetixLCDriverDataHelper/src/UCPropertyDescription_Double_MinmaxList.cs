/*
 * Extends the double range description with arrays of extra limit and formatting descriptors,
 * exposed through the limit-list interface. Writes are still checked only against the single
 * inherited minimum and maximum; CheckSetValue does not consult the entries in Limits or Formats.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.LCDriver.DataHelper
{
	//UCProperty_Double で表示されるのは Value
	class UCPropertyDescription_Double_MinmaxList : UCPropertyDescription_Double_Minmax, IKeyIdentificationLimitListDouble
	{
		IUCKeyIdentificationLimitDouble[] _limits;
		IUCKeyIdentificationFormattingDouble[] _formats;

		public UCPropertyDescription_Double_MinmaxList(string id, string name, string unit, int decimalPlaces, double increment, double minValue, double maxValue,
			IUCKeyIdentificationLimitDouble[] limits, IUCKeyIdentificationFormattingDouble[] formats, double defaultValue,
			eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, unit, decimalPlaces, increment, minValue, maxValue, defaultValue, accessMode)
		{
			_limits = limits;
			_formats = formats;
		}
		public UCPropertyDescription_Double_MinmaxList(string id, UCPropertyDescription_Double_MinmaxList src)
			: base(id, src)
		{
			_limits = src._limits;
			// Both arrays are shared with src, not duplicated.
			_formats = src._formats;
		}

		#region IKeyIdentificationLimitListDouble メンバ

		public IUCKeyIdentificationLimitDouble[] Limits
		{
			get
			{
				if (_limits != null)
				{
					// Each getter returns a shallow copy of its array, or null when none was
					// supplied; the descriptor objects inside are shared.
					return (IUCKeyIdentificationLimitDouble[])_limits.Clone();
				}
				return null;
			}
		}

		public IUCKeyIdentificationFormattingDouble[] Formats
		{
			get
			{
				if (_formats != null)
				{
					return (IUCKeyIdentificationFormattingDouble[])_formats.Clone();
				}
				return null;
			}
		}

		#endregion
	}
}
