namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC Syringe Size
    /// <summary>
    /// Low is zero, so an unset syringe speed reads as Low.
    /// </summary>
    public enum AOCSyringeSpeed{ //CASE_879
        Low = 0,
        High = 1,
    }
}
