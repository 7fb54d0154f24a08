/*
 * Mutable holder for chromatogram trace configuration that groups three sets of fields:
 * chromatogram flags, plot fields and identification fields. TraceChromInfo.OutTo and
 * TraceIdInfo.OutTo accept it through its interfaces. Every member starts at its type default.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCChromTraceInfo : IUCChromTraceInfo, IUCTraceInfoEx
    {
        #region IUCChromTraceInfo Members
        public bool  IsEquidistant { get; set; }
        public bool  IsIntegrable { get; set; }
        public bool  WantMultiChannnel { get; set; }

        #endregion

        #region IUCTraceInfoBase Members
        public string DetectorName { get; set; }
        public string TraceName { get; set; }
        public double YAxisMult { get; set; }
        public string YAxisTitle { get; set; }

        #endregion

        #region IUCTraceInfoEx Members
        public string DetectorPositionID { get; set; }
        public string DeviceShortName { get; set; }
        public string SignalID { get; set; }
        public int SignalIndex { get; set; }

        #endregion
    }
}
