/*
 * Short-backed values where Resistance2 is 0 and Resistance3 is 1, so the number in a name is not
 * its value.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum AFT_ResistanceNum:short{
        Resistance2 = 0,
        Resistance3 = 1,
    }
}
