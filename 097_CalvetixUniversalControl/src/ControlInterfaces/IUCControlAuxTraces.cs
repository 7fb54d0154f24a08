using System.Runtime.InteropServices;
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// This interface provides the ability to retrieve auxiliary trace data
    /// </summary>
    public interface IUCControlAuxTraces : IUCControlIFBase
    {
        /// <summary>
        /// Sets the information for collecting an auxiliary trace
        /// </summary>
        /// <param name="traceNum">Aux trace number</param>
        /// <param name="auxRunTime">Run time of the aux trace</param>
        void SetCollectAuxTraceInfo(int traceNum, double auxRunTime);

        /// <summary>
        /// Gets the auxiliary trace data for the specified aux trace.
        /// </summary>
        /// <param name="traceNumber">Aux Trace to get data for</param>
        /// <param name="time">Time component of trace by scan</param>
        /// <param name="data">Data by scan</param>
        /// <param name="traceDataInfo">info about traceData</param>
        void GetAuxTraceData(int traceNumber, [MarshalAs(UnmanagedType.SafeArray)] out double[] time,
            [MarshalAs(UnmanagedType.SafeArray)] out double[] data, out IUCAuxTraceDataInfo traceDataInfo);
    }
}
