/*
 * Implements IUCAuxTraceDataInfo with a single settable EndOfData flag, which is false after the
 * parameterless constructor unless it is passed in or set later.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCAuxTraceDataInfo : IUCAuxTraceDataInfo
    {
        public UCAuxTraceDataInfo()
        {
        }

        public UCAuxTraceDataInfo(bool endOfData)
        {
            EndOfData = endOfData;
        }

        #region IUCAuxTraceDataInfo メンバ

        public bool EndOfData
        {
            get;
            set;
        }
        #endregion
    }
}
