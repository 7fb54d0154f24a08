/*
 * Scales fixed signal limits (-100 to 1000, 3 digits) by a factor. Factors below 0.001, including
 * zero and negatives, keep the unscaled values, so no division by them takes place.
 */
using System;

namespace Calvetix.ChromeleonDriver.PDA
{
    public class PDASignalInfo
    {
        private static readonly double _minValue = -100.0;
        private static readonly double _maxValue = 1000.0;
        private static readonly int _digit = 3;
        private static readonly double _minimunFacotor = 0.001;

        public static double TimeFacotr2D { get { return 1e9; } }

        public static double InternalSignalFacotr { get { return 1e-6; } }

        private readonly double _factor;
        public PDASignalInfo(double factor)
        {
            _factor = factor;
        }

        public double MinValue
        {
            get 
            { 
                return ((_factor < _minimunFacotor) ? _minValue : _minValue / _factor);
            }
        }

        public double MaxValue
        {
            get
            {
                return ((_factor < _minimunFacotor) ? _maxValue : _maxValue / _factor);
            }
        }
        public int Digit
        {
            get 
            {
                // The cast truncates toward zero: factor 0.01 gives Log10 −2, so 1 digit with
                // limits −10000 to 100000; factor 0.05 gives −1.3, so 2 digits.
                return ((_factor < _minimunFacotor) ? _digit : _digit + (int)Math.Log10(_factor));
            }
        }
    }

}
