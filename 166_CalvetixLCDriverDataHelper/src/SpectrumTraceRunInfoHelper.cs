/*
 * Property bag implementing IUCUVSpectrumTraceRunInfo on top of TraceRunInfoBaseHelper, holding
 * acquisition and background-spectrum flags, wavelength range and step, run delay, signal
 * association, post-run acquisition, detector and signal settings.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class SpectrumTraceRunInfoHelper : TraceRunInfoBaseHelper, IUCUVSpectrumTraceRunInfo
    {
        public bool Acquire { get; set; }
        public bool EnabledBackgroundSpectrum { get; set; }
        /// <summary>
        /// FromWavelength, ToWavelength and Step are stored as given, with no range or ordering
        /// checks between them.
        /// </summary>
        public double FromWavelength { get; set; }
        public IUCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
        public double RunDelayTime { get; set; }
        public IUCChromTraceRunInfoSignalAssociation SignalAssociation { get; set; }
        public double Step { get; set; }
        public double ToWavelength { get; set; }
        public string DetectorPositionID { get; set; }
        public string DeviceShortName { get; set; }
        public string SignalID { get; set; }
        public int SignalIndex { get; set; }
    }
}
