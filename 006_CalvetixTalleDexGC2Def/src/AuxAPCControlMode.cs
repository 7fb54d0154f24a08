/*
 * Control mode with Press as 0, so an unset value reads as Press.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum AuxAPCControlMode{
        Press = 0,
        Flow = 1,
    }
}
