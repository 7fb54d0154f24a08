/*
 * Carries the EndOfData flag for a chromatogram trace's data; it starts false.
 */
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.GCUCInformation
{
    // Data part of trace
    public class UCChromTraceDataInfo : IUCChromTraceDataInfo
    {
        public bool EndOfData { get; set; }
    }
}
