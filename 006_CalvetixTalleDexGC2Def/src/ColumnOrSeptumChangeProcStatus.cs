/*
 * Procedure states counted up from Idle at 0, so WaitGas is 2 and Finishing is 4.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum ColumnOrSeptumChangeProcStatus : int{
          Idle=0
        , WaitTemperature
        , WaitGas
        , Ready
        , Finishing
    }
}
