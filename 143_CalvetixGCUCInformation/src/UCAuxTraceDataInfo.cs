using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    // Data part of auxiliary trace (See UCAuxTraceInfo too)
    public class UCAuxTraceDataInfo : Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceDataInfo
    {
        /// <summary>
        /// Set to true to mark the last block of data for this auxiliary trace.
        /// </summary>
        public bool EndOfData { get; set; }
    }
}
