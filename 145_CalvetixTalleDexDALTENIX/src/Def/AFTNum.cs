/*
 * Flags enum, so values combine bitwise: AFT1 | AFT3 gives 0x05.
 */
using System;

namespace Calvetix.TalleDex.DALTENIX.Def
{
    [Flags]
    internal enum AFTNum
    {
        None = 0,
        AFT1 = 0x01,
        AFT2 = 0x02,
        AFT3 = 0x04,
        AFT4 = 0x08,
    }
}
