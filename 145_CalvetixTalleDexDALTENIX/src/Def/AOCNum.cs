/*
 * Internal AOC unit enum: None is 0, AOC1 is 1, AOC2 is 2.
 */
namespace Calvetix.TalleDex.DALTENIX.Def
{
    internal enum AOCNum
    {
        None = 0,
        AOC1 = 0x01,
        AOC2 = 0x02,
    }
}
