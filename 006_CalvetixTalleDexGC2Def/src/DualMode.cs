/*
 * Dual is 0, so an unset value selects Dual rather than SingleL or SingleR.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum DualMode{
        Dual = 0,
        SingleL = 1,
        SingleR = 2,
    }
}
