namespace Calvetix.LCDriver.CBM20A.CommonData
{
    /// <summary>
    /// This class provides the methods and constants related to the samling period iwhich is used in such units as StirrerUnit and SingleChannelAD.
    /// Calvetix.LCDriver.CBM20A.CommonData.
    /// </summary>
    public class SamplingRate
    {
        /// <summary> Specifies the fastest. </summary>
        public const int Sampling_10msec = 0;

        /// <summary> Specifies the second fastest. </summary>
        public const int Sampling_20msec = 1;

        /// <summary> Specifies the 3rd fastest. </summary>
        public const int Sampling_100msec = 2;

        /// <summary> Specifies the slowest. </summary>
        public const int Sampling_1000msec = 3;

        /// <summary>
        /// Gets the sampling period in millisecond from sampling rate enum value.
        /// </summary>
        /// <param name="samplingRate">sampling rate enum value.</param>
        /// <returns>sampling period in millisecond.</returns>
        public static int GetPeriod(int samplingRate)
        {
            // Unknown codes give 100 ms, the same as Sampling_100msec.
            int sampling = 100;

            // Maps the codes 0 to 3 to 10, 20, 100 and 1000 ms.
            switch (samplingRate)
            {
                // Code 0.
                case Sampling_10msec:
                    // 10 ms.
                    sampling = 10;
                    break;
                // Code 1.
                case Sampling_20msec:
                    // 20 ms.
                    sampling = 20;
                    break;
                // Code 2.
                case Sampling_100msec:
                    // 100 ms.
                    sampling = 100;
                    break;
                // Code 3.
                case Sampling_1000msec:
                    // 1000 ms.
                    sampling = 1000;
                    break;
            }

            // Always one of 10, 20, 100 or 1000.
            return sampling;
        }
        
        /// <summary>
        /// Gets the sampling frequency in Hz from sampling rate enum value.
        /// </summary>
        /// <param name="samplingRate">sampling rate enum value.</param>
        /// <returns>sampling frequency in Hz.</returns>
        public static double GetFrequency(int samplingRate)
        {
            // Unknown codes give 10 Hz, which matches the 100 ms fallback of GetPeriod.
            double frequency = 10.0;

            // Frequency = 1000 / period, e.g. code 1 gives 20 ms and so 50 Hz.
            switch (samplingRate)
            {
                // Code 0.
                case Sampling_10msec:
                    // 100 Hz.
                    frequency = 100.0;
                    break;
                // Code 1.
                case Sampling_20msec:
                    // 50 Hz.
                    frequency = 50.0;
                    break;
                // Code 2.
                case Sampling_100msec:
                    // 10 Hz.
                    frequency = 10.0;
                    break;
                // Code 3.
                case Sampling_1000msec:
                    // 1 Hz.
                    frequency = 1;
                    break;
            }

            // Always one of 100, 50, 10 or 1.
            return frequency;
        }
        
        /// <summary>
        /// Gets the sampling rate enum value from sampling period value.
        /// </summary>
        /// <param name="samplingPeriod">sampling period in millisecond.</param>
        /// <returns>sampling rate enum value.</returns>
        public static int GetRate(int samplingPeriod)
        {
            // Periods other than exactly 10, 20, 100 or 1000 ms map to the 100 ms code.
            int sampling = Sampling_100msec;

            // Exact matches only; 15 ms, for example, gives code 2.
            switch (samplingPeriod)
            {
                // 10 ms.
                case 10:
                    // Code 0.
                    sampling = Sampling_10msec;
                    break;

                // 20 ms.
                case 20:
                    // Code 1.
                    sampling = Sampling_20msec;
                    break;

                // 100 ms.
                case 100:
                    // Code 2.
                    sampling = Sampling_100msec;
                    break;

                // 1000 ms.
                case 1000:
                    // Code 3.
                    sampling = Sampling_1000msec;
                    break;
            }

            // Always one of the four codes.
            return sampling;
        }

        /// <summary>
        /// Gets the sampling rate enum value from sampling frequency value.
        /// </summary>
        /// <param name="samplingFrequency">sampling frequency in Hz. </param>
        /// <returns>sampling rate enum value.</returns>
        public static int GetRate(double samplingFrequency)
        {
            // Converts Hz to a rounded period in ms, e.g. 50 Hz gives 20.5 and so 20, and 49 Hz
            // gives 20.9 and so 20; periods that round to none of the four values fall back to 100
            // ms, as do 0 Hz (infinity) and NaN, whose int casts are unspecified.
            return GetRate((int)(1000.0 / samplingFrequency + 0.5));
        }
    }
}
