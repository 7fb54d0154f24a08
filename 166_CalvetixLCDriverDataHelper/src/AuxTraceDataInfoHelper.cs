/*
 * Settable holder implementing IUCAuxTraceDataInfo, carrying only the end-of-data flag.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class AuxTraceDataInfoHelper : IUCAuxTraceDataInfo
    {
        public bool EndOfData { get; set; }
    }
}
