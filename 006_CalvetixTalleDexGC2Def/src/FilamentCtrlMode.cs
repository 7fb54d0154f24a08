/*
 * Int-backed choice of Current (0) or Voltage (1), so an unset value means Current.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum FilamentCtrlMode:int{
        Current = 0,
        Voltage = 1,
    }
}
