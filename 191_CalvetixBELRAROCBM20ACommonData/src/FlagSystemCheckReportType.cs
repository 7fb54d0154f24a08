/*
 * Report parts as [Flags], one bit each, combined by OR; None (0) selects no part.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    [Flags]
    public enum FlagSystemCheckReportType
    {
        None = 0,
        Consume = 0x01,
        UnitCheck = 0x02,
        WaveCheck = 0x04,
        Log = 0x08,
        Detail = 0x10
    }
}
