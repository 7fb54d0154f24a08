/*
 * Property bag implementing IUCChromTraceRunInfo on top of TraceRunInfoBaseHelper, holding
 * acquisition flags, run delay, signal association, post-run acquisition, detector and signal
 * settings.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class ChromTraceRunInfoHelper : TraceRunInfoBaseHelper, IUCChromTraceRunInfo
    {
        public bool Acquire { get; set; }
        /// <summary>
        /// The flags are independent auto-properties, so nothing keeps IsEquidistant or
        /// IsIntegrable consistent with Acquire.
        /// </summary>
        public bool IsEquidistant { get; set; }
        public bool IsIntegrable { get; set; }
        public IUCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
        public double RunDelayTime { get; set; }
        public IUCChromTraceRunInfoSignalAssociation SignalAssociation { get; set; }
        public string DetectorPositionID { get; set; }
        public string DeviceShortName { get; set; }
        public string SignalID { get; set; }
        public int SignalIndex { get; set; }
    }
}
