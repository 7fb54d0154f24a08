using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Plain property holder for one UV spectrum handed to RapidControl.
    /// </summary>
    internal class UVSpectraHelper : IUCUVSpectra
    {
        public double[] DataStream { get; set; }

        public double MillisecondsSinceStartOfRun { get; set; }

        public EPeakStatus PeakStatus { get; set; }

        public double SpectrumWavelengthStart { get; set; }

        public double SpectrumWavelengthStep { get; set; }

        public double SpectrumWavelengthTo { get; set; }

        public UVSpectraHelper()
        {
            // Starts as Unknown (all four not-determined bits, 15) until a real peak status is set.
            PeakStatus = EPeakStatus.Unknown;
        }
    }
}
