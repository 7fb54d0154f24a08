using System;

namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// Check mode strings the instrument's system check resource takes.
    /// </summary>
    internal enum EnumSystemCheckMode
    {
        NoCheck,
        Check,
        StrictCheck
    }

    /// <summary>
    /// Report type bits of the system check.
    /// </summary>
    [Flags]
    internal enum FlagSystemCheckReportType
    {
        None      = 0x00,
        Consume   = 0x01,
        UnitCheck = 0x02,
        WaveCheck = 0x04,
        Log       = 0x08,
        Detail    = 0x10,
    }
}
