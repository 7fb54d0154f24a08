/*
 * Plain settable property bag implementing IUCMonitoringUVSpectra for one monitoring spectrum; it
 * stores values and does no checking or computation.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    class MonitoringUVSpectraHelper : IUCMonitoringUVSpectra
    {
        public double[] DataStream { get; set; }
        public double SpectrumWavelengthStart { get; set; }
        public double SpectrumWavelengthStep { get; set; }
        public double SpectrumWavelengthTo { get; set; }
        public double Time { get; set; }
    }
}
