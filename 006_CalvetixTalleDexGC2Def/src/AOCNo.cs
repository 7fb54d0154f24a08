/*
 * Picks AOC 1 or 2 by equal value, with None as 0.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum AOCNo{
        None = 0,
        AOC1 = 1,
        AOC2 = 2,
    }
}
