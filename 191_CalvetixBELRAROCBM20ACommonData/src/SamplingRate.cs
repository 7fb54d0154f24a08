/*
 * Maps four integer sampling-rate codes to a period in milliseconds or a frequency in hertz, and
 * maps a period or frequency back to a code. Inputs that match no case fall back to the 100 ms /
 * 10 Hz setting rather than failing.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
	/// <summary>
	/// Represents sampling rate of recording.
	/// </summary>
	public class SamplingRate
	{
		/// <summary>
		/// Sampling rate : 100 Hz
		/// </summary>
        public const int Sampling_10msec = 0;

		/// <summary>
		/// Sampling rate : 50 Hz
		/// </summary>
        public const int Sampling_20msec = 1;

		/// <summary>
		/// Sampling rate : 10 Hz
		/// </summary>
        public const int Sampling_100msec = 2;

		/// <summary>
		/// Sampling rate : 1 Hz
		/// </summary>
        public const int Sampling_1000msec = 3;

		/// <summary>
		/// Returns the period in milliseconds for a code; any code other than the four constants
		/// gives 100.
		/// </summary>
		public static int GetPeriod(int samplingRate)
		{
			int ret = 100;

			switch (samplingRate)
			{
				case Sampling_10msec:
					ret = 10;
					break;
				case Sampling_20msec:
					ret = 20;
					break;
				case Sampling_100msec:
					ret = 100;
					break;
				case Sampling_1000msec:
					ret = 1000;
					break;
			}

			return ret;
		}

		/// <summary>
		/// Returns the frequency in hertz for a code; any unknown code gives 10.0, which matches
		/// the 100 ms fallback of GetPeriod.
		/// </summary>
		public static double GetFrequency(int samplingRate)
		{
			double ret = 10.0;

			switch (samplingRate)
			{
				case Sampling_10msec:
					ret = 100.0;
					break;
				case Sampling_20msec:
					ret = 50.0;
					break;
				case Sampling_100msec:
					ret = 10.0;
					break;
				case Sampling_1000msec:
					ret = 1.0;
					break;
			}

			return ret;
		}

		/// <summary>
		/// Only exact periods of 10, 20, 100 or 1000 map to their codes; any other period gives
		/// Sampling_100msec.
		/// </summary>
		public static int GetRate(int samplingPeriod)
		{
			int ret = Sampling_100msec;

			switch (samplingPeriod)
			{
				case 10:
					ret = Sampling_10msec;
					break;
				case 20:
					ret = Sampling_20msec;
					break;
				case 100:
					ret = Sampling_100msec;
					break;
				case 1000:
					ret = Sampling_1000msec;
					break;
			}

			return ret;
		}

		public static int GetRate(double samplingFrequency)
		{
			// Converts hertz to a period, rounding half up for positive values: 50.0 gives 1000/50
			// + 0.5 = 20.5, truncated to 20, so Sampling_20msec; 30.0 gives 33.83, truncated to
			// 33, which matches no case and falls back to Sampling_100msec.
			return GetRate((int)(1000.0 / samplingFrequency + 0.5));
		}
	}
}
