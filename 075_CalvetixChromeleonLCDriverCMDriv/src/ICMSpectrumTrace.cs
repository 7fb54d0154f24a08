using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// trace data 
    /// </summary>
    public interface ICMSpectrumTrace
    {
        /// <summary>
        /// Update spectrum trace data
        /// </summary>
        /// <param name="uvSpectraArray">PDA uv spectrum array </param>
        /// <param name="traceDataInfo">trace data info</param>
        void UpdateData(IUCUVSpectra[] uvSpectraArray, IUCUVSpectrumTraceDataInfo traceDataInfo);

        /// <summary>
        /// Update zero data in case of error,offline mode ,or sampling interval is longer when sample sequence.
        /// </summary>
        void UpdateDummyData();
    }
}
