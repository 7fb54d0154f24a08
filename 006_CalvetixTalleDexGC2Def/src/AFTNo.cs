/*
 * Numbers AFT units 1 to 4 by their own value, with None as 0.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum AFTNo{
        None = 0,
        AFT1 = 1,
        AFT2 = 2,
        AFT3 = 3,
        AFT4 = 4
    }
}
