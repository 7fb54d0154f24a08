using System.Runtime.InteropServices;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.UniversalControl.ControlInterfaces
{
	/// <summary>
    /// This interface provides the ability to retrieve monitor trace (diagnostic) data
    /// </summary>
    public interface IUCControlMonitorTrace : IUCControlIFBase
    {
        /// <summary>
        /// Gets the monitor trace data for the specified trace number.
        /// This call is done after the StopRun call.
        /// </summary>
        /// <param name="traceNumber">Diagnostic trace number to get values for</param>
        /// <param name="signalInfo" >An IUCMonitorTraceDataInfo structure containing basic 
        ///   information about signal data</param>
        /// <param name="time" >An array of time values for each monitor trace corresponding to
        ///   the data values in data[]</param>
        /// <param name="data" >An array of the monitor trace for each time in time[]</param>
        void GetMonitorTraceData(int traceNumber,
            out IUCMonitorTraceDataInfo signalInfo,
            [MarshalAs(UnmanagedType.SafeArray)] out double[] time,
            [MarshalAs(UnmanagedType.SafeArray)] out double[] data);
    }
}
