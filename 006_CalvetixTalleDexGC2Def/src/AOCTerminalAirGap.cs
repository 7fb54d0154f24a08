namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC Terminal AirGap
    /// <summary>
    /// No is zero, so the default is no terminal air gap.
    /// </summary>
    public enum AOCTerminalAirGap { //CASE_885 将來拡張用
        No = 0,
        Yes = 1,
    }
}
