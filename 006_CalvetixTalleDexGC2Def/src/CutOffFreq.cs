/*
 * Time-constant choices use codes 0 to 9 in rising order, while Auto jumps to 99, outside that
 * run.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum CutOffFreq{
        T2msec = 0,
        T4msec = 1,
        T10msec = 2,
        T20msec = 3,
        T50msec = 4,
        T100msec = 5,
        T200msec = 6,
        T500msec = 7,
        T1s = 8,
        T2s = 9,
        Auto = 99
    }
}
