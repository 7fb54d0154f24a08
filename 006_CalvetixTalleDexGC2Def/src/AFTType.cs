/*
 * Kinds of AFT numbered 1 to 4, with None as 0 for no kind.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum AFTType{
        None = 0,
        Divider = 1,
        Switch = 2,
        BackFlash = 3,
        HeartCut = 4,
    }
}
