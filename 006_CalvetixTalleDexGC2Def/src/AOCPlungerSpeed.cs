namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC 作業速度
    /// <summary>
    /// Low is zero, so it is the default, and values rise with speed.
    /// </summary>
    public enum AOCPlungerSpeed { //CASE_879
        Low = 0,
        Medium = 1,
        High = 2,
    }
}
