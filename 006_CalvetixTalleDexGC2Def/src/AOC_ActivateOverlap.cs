/*
 * Overlap on/off switch held as a short, with Off as 0 and On as 1.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum AOC_ActivateOverlap:short{ //[MKM] Overlap
        Off = 0,
        On = 1,
    }
}
