namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC Solvent Flush
    /// <summary>
    /// All is zero and means A, B and C together; 1 to 3 pick one.
    /// </summary>
    public enum AOCSolventSelect { //CASE_879
        /// <summary>
        /// A and B and C
        /// </summary>
        All = 0,
        OnlyA = 1,
        OnlyB = 2,
        OnlyC = 3,
    }
}
