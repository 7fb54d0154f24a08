using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Simple holder for one UV spectrum. PeakStatus starts as Unknown unless it is set.
    /// </summary>
    class UVSpectraHelper : IUCUVSpectra
    {
        public double[] DataStream { get; set; }
        public double MillisecondsSinceStartOfRun { get; set; }
        public EPeakStatus PeakStatus { get; set; }
        public double SpectrumWavelengthStart { get; set; }
        public double SpectrumWavelengthStep { get; set; }
        public double SpectrumWavelengthTo { get; set; }

        public UVSpectraHelper()
        {
            PeakStatus = EPeakStatus.Unknown;
        }
    }
}
