/*
 * Port numbers 1 to 4 match their names, with None as 0.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum CARPort{
        None = 0,
        Car1 = 1,
        Car2 = 2,
        Car3 = 3,
        Car4 = 4,
    }
}
