/*
 * Four gas kinds numbered 0 to 3, so an unset value means He.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum CarGasType{
        He = 0,
        N2 = 1,
        H2 = 2,
        Ar = 3
    }
}
