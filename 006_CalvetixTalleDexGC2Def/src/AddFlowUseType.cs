/*
 * Two use types with no None member, so a default 0 means AddFlow rather than unset.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum AddFlowUseType{
        AddFlow = 0,
        AFT = 1,
    }
}
