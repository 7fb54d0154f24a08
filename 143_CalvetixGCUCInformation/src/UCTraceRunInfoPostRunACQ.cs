/*
 * Post-run acquisition settings with both flags starting false. TraceRunChromInfo, TraceRunAuxInfo
 * and UCAuxTraceRunInfo create it as their default.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCTraceRunInfoPostRunACQ : IUCTraceRunInfoPostRunACQ
    {
        public bool ClearData { get; set; }
        public bool EnablePostRunACQ {  get; set; }

        public UCTraceRunInfoPostRunACQ()
	    {
            EnablePostRunACQ = false;
            ClearData = false;
	    }
    }
}
