using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// trace data 
    /// </summary>
    public interface ICMAuxTrace
    {
        /// <summary>
        /// Update aux trace data
        /// </summary>
        /// <param name="time">time</param>
        /// <param name="chromData">value</param>
        /// <param name="traceDataInfo">trace data info</param>
        void UpdateData(double[] time, double[] chromData, IUCAuxTraceDataInfo traceDataInfo);

        /// <summary>
        /// Pushes placeholder data when real aux trace data cannot be supplied, so the trace keeps
        /// advancing.
        /// </summary>
        void UpdateDummyData();
    }
}
