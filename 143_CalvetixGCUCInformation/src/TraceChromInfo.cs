using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    /// <summary>
    /// Represents a connection between a trace and the elements of the IUCChromTraceInfo which are relevant for
    /// GC Postrun.
    /// </summary>
    public class TraceChromInfo
    {
        /// <summary>
        /// These three flags are written to the trace interfaces only by OutTo; they stay false
        /// when the parameterless constructor is used.
        /// </summary>
        private bool _isEquidistant;    // Rather static: on level of trace generation
        private bool _isIntegrable;      
        private bool _wantMultiChannnel; // On level of rawdata

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="isEquidistant">
        /// Should this trace be interpreted as equidistant (uniform? equally spaced?). Rather static: on level of trace generation
        /// </param>
        /// <param name="isIntegrable">Should this trace be integrated?</param>
        /// <param name="wantMultiChannnel">On level of rawdata. True, if multiple traces of this kind are added by a single instrument module.</param>
        public TraceChromInfo(bool isEquidistant, bool isIntegrable, bool wantMultiChannnel)
        {
            _isEquidistant = isEquidistant;
            _isIntegrable = isIntegrable;
            _wantMultiChannnel = wantMultiChannnel;
        }

        /// <summary>
        /// Constructor which creates an instance without parameters.
        /// </summary>
        public TraceChromInfo() { }

        /// <summary>
        /// Outputs information into the given information interface.
        /// </summary>
        /// <param name="traceInfo">Information interface (will be filled).</param>
        public void OutTo(IUCChromTraceInfo traceInfo)
        {
            traceInfo.IsEquidistant = _isEquidistant;
            traceInfo.IsIntegrable = _isIntegrable;
            traceInfo.WantMultiChannnel = _wantMultiChannnel;
        }

        /// <summary>
        /// Outputs information into the given run time information interface.
        /// </summary>
        /// <param name="traceRunInfo">Information interface (will be filled).</param>
        public void OutTo(IUCChromTraceRunInfo traceRunInfo)
        {
            traceRunInfo.IsEquidistant = _isEquidistant;
            traceRunInfo.IsIntegrable = _isIntegrable;
        }


    }
}
