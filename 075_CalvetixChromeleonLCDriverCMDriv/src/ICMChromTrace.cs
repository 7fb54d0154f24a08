using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// chrom trace data 
    /// </summary>
    public interface ICMChromTrace
    {
        /// <summary>
        /// Update chrom trace data
        /// </summary>
        /// <param name="time">time</param>
        /// <param name="chromData">value</param>
        /// <param name="traceDataInfo">trace data info</param>
        void UpdateData(double[] time, double[] chromData, IUCChromTraceDataInfo traceDataInfo);

        /// <summary>
        /// Pushes placeholder data when real chromatogram data cannot be supplied.
        /// </summary>
        void UpdateDummyData();
    }
}
