/*
 * Data part of a monitor trace: StartIndex, ContainsStart and ResetData travel together with the
 * trace name and Y-axis settings.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCMonitorTraceDataInfo : IUCMonitorTraceDataInfo
    {
        public bool ContainsStart { get; set; }
        public bool ResetData { get; set; }
        public int StartIndex { get; set; }
        public string TraceName { get; set; }
        public double YAxisMult { get; set; }
        public string YAxisTitle { get; set; }
    }
}
