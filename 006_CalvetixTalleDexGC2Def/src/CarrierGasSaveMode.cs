/*
 * Off and On held as a short 0 and 1, so an unset value reads as Off.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum CarrierGasSaveMode : short{
        Off = 0,
        On = 1
    }
}
