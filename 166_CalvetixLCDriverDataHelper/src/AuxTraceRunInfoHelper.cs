/*
 * Property bag implementing IUCAuxTraceRunInfo on top of TraceRunInfoBaseHelper, adding run-time
 * adjustment, scaling, post-run acquisition, detector and signal settings. Every value is stored
 * exactly as set, with no validation.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class AuxTraceRunInfoHelper : TraceRunInfoBaseHelper, IUCAuxTraceRunInfo
    {
        public bool AdjustRunTime { get; set; }
        public IUCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
        public IUCTraceRunInfoScaling Scaling { get; set; }
        public string DetectorPositionID { get; set; }
        public string DeviceShortName { get; set; }
        public string SignalID { get; set; }
        public int SignalIndex { get; set; }
    }
}
