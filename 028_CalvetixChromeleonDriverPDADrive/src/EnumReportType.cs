/*
 * Five power-of-two report flags that can be combined with bitwise OR.
 */
using System;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    [Flags]
    public enum EnumReportType
    {
        Consume = 1,
        UnitCheck = 2,
        WaveCheck = 4,
        Log = 8,
        Detail = 16
    }
}
