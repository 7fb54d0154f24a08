/*
 * A minimal IUCAuxTraceDataInfo holding only an end-of-data flag. The parameterless constructor
 * leaves the flag false.
 */
#pragma warning disable 1591

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    using Calvetix.UniversalControl.DataInterfaces;

    public class UCAuxTraceDataInfo : IUCAuxTraceDataInfo
    {
        public UCAuxTraceDataInfo()
        {
        }

        public UCAuxTraceDataInfo(bool endOfData)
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
