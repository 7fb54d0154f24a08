namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC Solvent Flush
    /// <summary>
    /// Values are 0 and 1, not the vial counts 1 and 3 in the names.
    /// </summary>
    public enum AOCSolventVialNum { //CASE_879
        /// <summary>
        /// 1本
        /// </summary>
        Vial_1 = 0,
        /// <summary>
        /// 3本
        /// </summary>
        Vial_3 = 1,
    }
}
