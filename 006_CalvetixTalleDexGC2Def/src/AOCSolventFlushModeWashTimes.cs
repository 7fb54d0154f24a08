namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC Solvent Flush
    /// <summary>
    /// SameAsRinseWithSolvent is zero and is therefore the default setting here.
    /// </summary>
    public enum AOCSolventFlushModeWashTimes { //CASE_879
        SameAsRinseWithSolvent = 0,
        SameAsRinseWithSample = 1,
    }
}
