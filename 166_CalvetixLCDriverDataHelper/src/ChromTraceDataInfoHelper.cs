/*
 * Settable holder implementing IUCChromTraceDataInfo, carrying only the end-of-data flag.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class ChromTraceDataInfoHelper : IUCChromTraceDataInfo
    {
        public bool EndOfData { get; set; }
    }
}
