/*
 * Configuration part of a monitor trace; UCMonitorTraceDataInfo holds its data part. It uses plain
 * auto-properties, so strings start null and YAxisMult starts at 0, not 1.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCMonitorTraceInfo : IUCMonitorTraceInfo, IUCTraceInfoEx
    {
        #region IUCMonitorTraceInfo Members
        // Configuration part of monitor trace (See UCMonitorTraceDataInfo)
        public string DetectorName   { get; set; }
        public string TraceName     { get; set; }
        public double YAxisMult    { get; set; }
        public string YAxisTitle    { get; set; }
        public string DetectorPositionID     { get; set; }
        public string DeviceShortName    { get; set; }
        public string SignalID    { get; set; }
        public int SignalIndex    { get; set; }

        #endregion
    }
}
