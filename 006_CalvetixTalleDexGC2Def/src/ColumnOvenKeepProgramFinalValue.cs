/*
 * Short flag where 0 does not keep the program's final value and 1 keeps it.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum ColumnOvenKeepProgramFinalValue : short{
        NotKeep = 0,
        Keep = 1
    }
}
