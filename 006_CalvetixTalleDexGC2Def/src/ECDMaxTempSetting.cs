/*
 * Int setting with Normal as 0 and High as 1, so an unset value means Normal.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum ECDMaxTempSetting : int{
        Normal = 0,
        High = 1
    }
}
