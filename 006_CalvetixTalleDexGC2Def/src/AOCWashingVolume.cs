/*
 * Washing volume choice where Percent80 is 0 and Percent60 is 1, so the values do not rise with
 * the percentage.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum AOCWashingVolume{ //[MKM]AOC 洗浄容量
        Percent80 = 0,
        Percent60 = 1,
    }
}
