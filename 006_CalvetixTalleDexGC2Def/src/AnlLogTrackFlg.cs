namespace Calvetix.TalleDex.GC2Def{
    /// <summary>
    /// NoGood is zero; NotSoGood also stands for RidingWave in this flag.
    /// </summary>
    public enum AnlLogTrackFlg : int {
        /// <summary>
        /// NoGood
        /// </summary>
        NoGood = 0,
        /// <summary>
        /// NotSoGood or RidingWave
        /// </summary>
        NotSoGood = 1
    }
}
