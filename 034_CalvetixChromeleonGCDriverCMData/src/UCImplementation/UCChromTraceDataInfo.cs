/*
 * Holds one end-of-data flag for chromatogram trace data; the parameterless constructor leaves it
 * false, and the other sets it.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCChromTraceDataInfo : IUCChromTraceDataInfo
    {
        public UCChromTraceDataInfo()
        {
        }

        public UCChromTraceDataInfo(bool endOfData)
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
