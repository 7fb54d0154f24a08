/*
 * A minimal IUCChromTraceDataInfo holding only an end-of-data flag. The parameterless constructor
 * leaves the flag false.
 */
#pragma warning disable 1591

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    using Calvetix.UniversalControl.DataInterfaces;

    public class UCChromTraceDataInfo : IUCChromTraceDataInfo
    {
        public UCChromTraceDataInfo()
        {
        }

        public UCChromTraceDataInfo(bool endOfData)
        {
            this.EndOfData = endOfData;
        }

        public bool EndOfData
        {
            get;
            set;
        }
    }
}
