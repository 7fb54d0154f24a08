/*
 * Plain settable property bag for an auxiliary trace's configuration, covering IUCAuxTraceInfo and
 * IUCTraceInfoEx. It has no constructor, so string properties start null and YAxisMult starts at 0
 * until assigned.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCAuxTraceInfo : IUCAuxTraceInfo, IUCTraceInfoEx
    {
        #region IUCAuxTraceInfo Members

        // Configuration part of auxiliary trace (See UCAuxTraceDataInfo)
        public string DetectorName  { get; set; }
        public string TraceName     { get; set; }
        public double YAxisMult     { get; set; }
        public string YAxisTitle    { get; set; }
        public string DetectorPositionID { get; set; }    
        public string DeviceShortName    { get; set; }
        public string SignalID    { get; set; }
        public int SignalIndex    { get; set; }

        #endregion
    }
}
