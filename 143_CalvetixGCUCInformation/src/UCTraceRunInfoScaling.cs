/*
 * Scaling settings for a trace run. The constructor sets both range bounds to 1.0 and
 * TraceScaleType to 1. TraceRunAuxInfo and UCAuxTraceRunInfo use this default instance.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCTraceRunInfoScaling : IUCTraceRunInfoScaling
    {
        #region IUCTraceRunInfoScaling Members
        public double TraceMaxScaleRange { get; set; }
        public double TraceMinScaleRange { get; set; }
        public int TraceScaleType   { get; set; }

        public UCTraceRunInfoScaling()
        {                             
            TraceMaxScaleRange = 1.0;
            TraceMinScaleRange = 1.0;
            TraceScaleType = 1;
        }

        #endregion
    }
}
