/*
 * Settable holder implementing IUCUVSpectraMonitorTraceDataInfo; it has the same start, reset,
 * name and Y-axis fields as the monitor trace holder plus an X-axis label and multiplier.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class SpectrumMonitorTraceDataInfoHelper : IUCUVSpectraMonitorTraceDataInfo
    {
        public bool ContainsStart { get; set; }
        public bool ResetData { get; set; }
        public int StartIndex { get; set; }
        public string TraceName { get; set; }
        public double YAxisMult { get; set; }
        public string YAxisTitle { get; set; }
        public double XAxisMult { get; set; }
        public string XAxisTitle { get; set; }
    }
}
