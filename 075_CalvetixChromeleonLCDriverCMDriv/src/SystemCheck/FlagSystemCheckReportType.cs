using System;

namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// type of system check report
    /// </summary>
    [Flags]
    internal enum FlagSystemCheckReportType
    {
        /// <summary>
        /// Flags, so report parts combine; for example UnitCheck | Log is 0x0A.
        /// </summary>
        None      = 0x00,
        Consume   = 0x01,
        UnitCheck = 0x02,
        WaveCheck = 0x04,
        Log       = 0x08,
        Detail    = 0x10,
    }
}
