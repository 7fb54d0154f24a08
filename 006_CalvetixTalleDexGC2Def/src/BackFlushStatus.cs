/*
 * Int-backed on/off state where 0 is Off and 1 is On.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum BackFlushStatus : int{
        Off = 0,
        On = 1
    }
}
