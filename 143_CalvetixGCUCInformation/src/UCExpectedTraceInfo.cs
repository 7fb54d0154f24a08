/*
 * Settable property bag for an expected trace's plot and identification fields under
 * IUCExpectedTraceInfo and IUCTraceInfoEx. It has no constructor, so strings start null and
 * numbers start at zero.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCExpectedTraceInfo : IUCExpectedTraceInfo, IUCTraceInfoEx
    {
        #region IUCExpectedTraceInfo Members
        public string DetectorName { get; set; }
        public string TraceName { get; set; }
        public double YAxisMult { get; set; }
        public string YAxisTitle { get; set; }
        public string DetectorPositionID { get; set; }    
        public string DeviceShortName { get; set; }
        public string SignalID { get; set; }
        public int SignalIndex { get; set; }

        #endregion
    }
}
