using System.Runtime.InteropServices;
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// This interface provides the ability to retrieve UV spectrum trace data
    /// </summary>
    public interface IUCControlPostUVSpectrumTraces : IUCControlIFBase
    {
        /// <summary>
        /// Gets the UV spectrum trace data for the specified aux trace.
        /// </summary>
        /// <param name="traceNumber">UV spectrum trace number to get values for</param>
        /// <param name="UVSpectraArray">UV spectra array</param>
        /// <param name="traceDataInfo">info about traceData</param>
        void GetUVSpectrumPostRunTraceData(int traceNumber,
            [MarshalAs(UnmanagedType.SafeArray)] out IUCUVSpectra[] UVSpectraArray,
            out IUCUVSpectrumTraceDataInfo traceDataInfo);
    }
}
