/*
 * Derives a signal's display range and decimal digits from its scale factor. Defaults are -100 to
 * 1000 with 3 digits, and ISignalSettingsIdentification can override each one separately. Below a
 * factor of 0.001, including zero and negatives, the unscaled values are returned.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using System;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class SignalInfo
    {
        /// <summary>
        /// ChannelDeviceAux multiplies every incoming time by this value.
        /// </summary>
        public static double TimeFacotr2D
        {
            get { return 1000.0; }
        }

        private readonly double _factor;
        private readonly double _minValue = -100;
        private readonly double _maxValue = 1000;
        private readonly int _digit = 3;
        private readonly double _minimunFacotor = 0.001;

        public SignalInfo(double factor)
        {
            _factor = factor;
        }

        /// <summary>
        /// Null settings give a factor of 1.
        /// </summary>
        public SignalInfo(ISignalSettings signalSettings):this(signalSettings != null ?signalSettings.Factor:1)
        {
            var signalIdentification = signalSettings as ISignalSettingsIdentification;
            if (signalIdentification != null)
            {
                _minValue = signalIdentification.MinValue.HasValue ? signalIdentification.MinValue.Value : _minValue;
                _maxValue = signalIdentification.MaxValue.HasValue ? signalIdentification.MaxValue.Value : _maxValue;
                _digit = signalIdentification.Digit.HasValue ? signalIdentification.Digit.Value : _digit;
            }
        }

        public double MinValue
        {
            get
            {
                if (_factor < _minimunFacotor)
                {
                    return _minValue;
                }
                return _minValue * _factor;
            }
        }

        public double MaxValue
        {
            get
            {
                if (_factor < _minimunFacotor)
                {
                    return _maxValue;
                }
                return _maxValue * _factor;
            }
        }

        public int Digit
        {
            get
            {
                if (_factor < _minimunFacotor)
                {
                    return _digit;
                }
                // Digits shrink by the truncated base-10 log of the factor. Factor 100 gives 3-2=1
                // and 0.01 gives 3+2=5. Factor 0.5 gives a log of -0.3, which truncates to 0 and
                // leaves 3.
                return _digit - (int)Math.Log10(_factor);
            }
        }
    }
}
