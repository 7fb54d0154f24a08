/*
 * Settable holder implementing IUCMonitorTraceDataInfo, carrying the start and reset flags, start
 * index, trace name and Y-axis label and multiplier.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class MonitorTraceDataInfoHelper : IUCMonitorTraceDataInfo
    {
        public bool ContainsStart { get; set; }
        public bool ResetData { get; set; }
        public int StartIndex { get; set; }
        public string TraceName { get; set; }
        public double YAxisMult { get; set; }
        public string YAxisTitle { get; set; }
    }
}
