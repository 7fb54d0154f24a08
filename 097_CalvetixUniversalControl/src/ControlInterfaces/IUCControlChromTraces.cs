using System.Runtime.InteropServices;
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// This interface is used to get the data to construct the
    /// chromatogram traces from the device driver.
    /// </summary>
    public interface IUCControlChromTraces : IUCControlIFBase
    {
        /// <summary>
        /// Gets the chromatography trace data for the specified chrom trace.
        /// </summary>
        /// <param name="traceNumber">Chrom Trace to get data for</param>
        /// <param name="time">Time by scan</param>
        /// <param name="chromData">Chrom data by scan</param>
        /// <param name="traceDataInfo">info about traceData</param>
        void GetChromTraceData(int traceNumber, [MarshalAs(UnmanagedType.SafeArray)] out double[] time,
            [MarshalAs(UnmanagedType.SafeArray)] out double[] chromData, out IUCChromTraceDataInfo traceDataInfo);

        /// <summary>
        /// Returns the offset to trace start
        /// </summary>
        /// <param name="traceNumber">[in] trace to check</param>
        /// <param name="offsetTime">[out] time in min</param>
        void GetChromTraceDataStartOffset(int traceNumber, out double offsetTime);
    }
}
