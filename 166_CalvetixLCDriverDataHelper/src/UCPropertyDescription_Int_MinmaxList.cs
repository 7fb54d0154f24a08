/*
 * Extends the integer range description with arrays of extra limit and formatting descriptors,
 * exposed through the limit-list interface. CheckSetValue is inherited from Int_Minmax, so writes
 * are checked only against the single stored minimum and maximum, not against the entries in
 * Limits.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.LCDriver.DataHelper
{
	//UCProperty_Int で表示されるのは Value
	class UCPropertyDescription_Int_MinmaxList : UCPropertyDescription_Int_Minmax, IKeyIdentificationLimitListInt
	{
		IUCKeyIdentificationLimitInt[] _limits;
		IUCKeyIdentificationFormattingInt[] _formats;

		public UCPropertyDescription_Int_MinmaxList(string id, string name, string unit, int increment, int minValue, int maxValue,
			IUCKeyIdentificationLimitInt[] limits, IUCKeyIdentificationFormattingInt[] formats, int defaultValue,
			eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, unit, increment, minValue, maxValue, defaultValue, accessMode)
		{
			_limits = limits;
			_formats = formats;
		}
		public UCPropertyDescription_Int_MinmaxList(string id, UCPropertyDescription_Int_MinmaxList src)
			: base(id, src)
		{
			_limits = src._limits;
			// The arrays are shared with src rather than copied.
			_formats = src._formats;
		}

		#region IKeyIdentificationLimitListInt メンバ

		public IUCKeyIdentificationLimitInt[] Limits
		{
			get
			{
				if (_limits != null)
				{
					// The getters return a shallow copy of the array or null; the descriptor
					// objects themselves are shared.
					return (IUCKeyIdentificationLimitInt[])_limits.Clone();
				}
				return null;
			}
		}

		public IUCKeyIdentificationFormattingInt[] Formats
		{
			get
			{
				if (_formats != null)
				{
					return (IUCKeyIdentificationFormattingInt[])_formats.Clone();
				}
				return null;
			}
		}

		#endregion
	}
}
