/*
 * PDA cautions as [Flags], one bit each, so several combine by OR; None (0) means no caution is
 * set.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    [Flags]
    public enum EnumPdaCautionStatus
    {
        None = 0,
        CoverOpen = 0x0001,
        NotConnectFlowCell = 0x0002,
        Leak = 0x0004,
        OverHeat = 0x0008,
        NotRegisterFlowCell = 0x0010,
        NotAdjustExposureTime = 0x0020,
        NotCaribrateWavelength = 0x0040
    }
}
