/*
 * Holds one end-of-data flag for UV spectrum trace data; it stays false unless the bool
 * constructor or the setter changes it.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{

    public class UCUVSpectrumTraceDataInfo : IUCUVSpectrumTraceDataInfo
    {
        public UCUVSpectrumTraceDataInfo()
        {
        }

        public UCUVSpectrumTraceDataInfo(bool endOfData)
        {
            EndOfData = endOfData;
        }

        public bool EndOfData
        {
            get;
            set;
        }
    }
}
