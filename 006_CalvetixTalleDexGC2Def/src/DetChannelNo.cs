/*
 * Channels count up from None at 0, so CH1 is 1 and CH4 is 4.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum DetChannelNo {
        None = 0,
        CH1,
        CH2,
        CH3, // for 4Ch
        CH4
    }
}
