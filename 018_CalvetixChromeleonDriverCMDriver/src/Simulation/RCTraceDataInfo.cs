/*
 * Carries the end-of-data flag returned with each batch of polled trace data; the two subclasses
 * expose that same state as the chromatogram and spectrum interface types.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonDriver.CMDriver.Simulation
{
    public class RCTraceDataInfo
    {
        protected bool _endOfData;

        public RCTraceDataInfo(bool endOfData)
        {
            _endOfData = endOfData;
        }

        /// <summary>
        /// DemoDataEnginePDA sets this from its end-of-acquisition flag whenever it drains a queue.
        /// </summary>
        public bool EndOfData
        {
            get { return _endOfData; }
            set { _endOfData = value; }
        }
    }

    public class RCChromTraceDataInfo : RCTraceDataInfo, IUCChromTraceDataInfo
    {
        public RCChromTraceDataInfo(bool endOfData) : base(endOfData)
        {
            
        }
    }

    public class RCUVSpectrumTraceDataInfo : RCTraceDataInfo, IUCUVSpectrumTraceDataInfo
    {
        public RCUVSpectrumTraceDataInfo(bool endOfData) : base(endOfData)
        {
            
        }
    }
}
