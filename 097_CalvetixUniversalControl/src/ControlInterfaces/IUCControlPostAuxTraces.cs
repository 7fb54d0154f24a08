using System.Runtime.InteropServices;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Inherits from AuxTraces. 
    /// Returns Aux trace values collected after a run.
    /// </summary>
    public interface IUCControlPostAuxTraces : IUCControlAuxTraces
    {
        /// <summary>
        /// Gets the auxiliary trace data for the specified aux trace.
        /// Post-Run version of this function.
        /// </summary>
        /// <param name="traceNumber">Aux Trace to get data for</param>
        /// <param name="time">Time component of trace by scan</param>
        /// <param name="data">Data by scan</param>
        /// <param name="traceDataInfo">info about traceData</param>
        void GetAuxPostRunTraceData(int traceNumber, [MarshalAs(UnmanagedType.SafeArray)] out double[] time,
           [MarshalAs(UnmanagedType.SafeArray)] out double[] data,out IUCAuxTraceDataInfo traceDataInfo);
    }
}
