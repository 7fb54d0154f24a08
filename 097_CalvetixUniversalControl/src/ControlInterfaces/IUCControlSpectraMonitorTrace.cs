using System.Runtime.InteropServices;
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// This interface provides the ability to retrieve spectra monitor trace data
    /// </summary>
    public interface IUCControlSpectraMonitorTrace : IUCControlIFBase
    {
        /// <summary>
        /// Gets the spectra monitor trace data for the specified trace number.
        /// </summary>
        /// <param name="traceNumber">Trace number to get values for</param>
        /// <param name="signalInfo">Basic information about the signal data</param>
        /// <param name="data">The monitoring spectra</param>
        void GetSpectraMonitorTraceData(int traceNumber,
            out IUCMonitorTraceDataInfo signalInfo,
            [MarshalAs(UnmanagedType.SafeArray)] out IUCMonitoringSpectra[] data);
    }
}
