using System;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	public class SignalInfo
	{
		private readonly double _factor;

		public static double TimeFacotr2D { get { return 1000.0; } }

		// Value has four digits before the decimal point
		private readonly double _minValue = -100.0;
		private readonly double _maxValue = 1000.0;
		// DIGIT to set for the first time
		private readonly int _digit = 3;
		// MINIMUM FACTORE to set three digits after the decimal point
		private readonly double _minimunFacotor = 0.001;

		public SignalInfo(double factor)
		{
			_factor = factor;
		}

		/// <summary>
		/// A null settings object gives factor 1.0 and the default range; only identification
		/// settings can override range and digits.
		/// </summary>
		public SignalInfo(ISignalSettings signalSettings) : this(null == signalSettings ? 1.0 : signalSettings.Factor)
		{
			var ssID = signalSettings as ISignalSettingsIdentification;
			if (null == ssID) { return; }
			_minValue = ssID.MinValue.HasValue ? ssID.MinValue.Value : _minValue;
			_maxValue = ssID.MaxValue.HasValue ? ssID.MaxValue.Value : _maxValue;
			_digit = ssID.Digit.HasValue ? ssID.Digit.Value : _digit;
		}

		// Value has four digits before the decimal point
		public double MinValue 
		{
			// Factors below 0.001 leave the range unscaled. Example: factor 10 turns -100..1000
			// into -1000..10000.
			get
			{
				return _factor >= _minimunFacotor ? _minValue * _factor : _minValue;
			}
		}

		// Value has four digits before the decimal point
		public double MaxValue 
		{
			get
			{
				return _factor >= _minimunFacotor ? _maxValue * _factor : _maxValue;
			}
		}

		public int Digit 
		{
			// Digits drop by the whole decade of the factor: factor 10 gives 3 - 1 = 2, factor
			// 0.01 gives 3 + 2 = 5.
			get
			{
				return _factor >= _minimunFacotor ? _digit - (int)Math.Log10(_factor) : _digit;
			}
		}
	}
}
