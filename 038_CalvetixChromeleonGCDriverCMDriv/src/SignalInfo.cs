/*
 * Holds a signal's settings and derives a DDK double type for it. Default range and digit count
 * are replaced by any values the settings supply, and then all three are scaled by the signal
 * factor.
 */
using System;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// シグナルの情報クラス
	/// </summary>
	public class SignalInfo
	{
		public static double TIME_FACTOR_SEC_TO_MESC = 1000;

		#region フィールド
		private ISignalSettings _signalSettings;
		private double _minValue = -100;
		private double _maxValue = 100;
		private int _digit = 3;
		#endregion
		private readonly double MINIMUM_FACTOR = 0.001;

		public SignalInfo(ISignalSettings signalSettings)
		{
			_signalSettings = signalSettings;
			var identification = signalSettings as ISignalSettingsIdentification;
			if(identification == null){ return; }
			
			// Each bound falls back to its default (-100, 100, 3 digits) only when the settings
			// leave it null. Settings without the identification interface keep all three
			// defaults.
			_minValue = identification.MinValue ?? _minValue;
			_maxValue = identification.MaxValue ?? _maxValue;
			_digit = identification.Digit ?? _digit;
		}

		public ITypeDouble CreateSingnalDDKType(IDDK ddk)
		{
			var factor = _signalSettings.Factor;
			var unit = _signalSettings.Unit;
			// A factor below 0.001, including zero or a negative factor, leaves the range
			// unscaled. Otherwise both bounds are multiplied; for example, a factor of 1000 turns
			// -100..100 into -100000..100000.
			var minValue = (factor < MINIMUM_FACTOR) ? (_minValue) : (_minValue * factor);
			var maxValue = (factor < MINIMUM_FACTOR) ? (_maxValue) : (_maxValue * factor);
			// Digits drop by the truncated log10 of the factor. Factor 1000 gives 3 - 3 = 0,
			// factor 0.01 gives 3 - (-2) = 5, and factor 0.5 truncates log10 to 0, leaving 3.
			var digit = (factor < MINIMUM_FACTOR) ? (_digit) : (_digit - (int)Math.Log10(factor));

			var ditypeDouble = ddk.CreateDouble(minValue, maxValue, digit);
			ditypeDouble.Unit = unit;
			return ditypeDouble;
		}

		public ISignalSettings SignalSettings { get { return _signalSettings; } }

	}
}
