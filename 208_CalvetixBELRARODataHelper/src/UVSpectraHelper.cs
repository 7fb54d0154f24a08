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
            // Starts with all four not-determined flags combined until a real peak status is set.
            PeakStatus = EPeakStatus.NotDetermined1
                            | EPeakStatus.NotDetermined2
                            | EPeakStatus.NotDetermined3
                            | EPeakStatus.NotDetermined4;
        }
    }
}
