namespace Calvetix.TalleDex.GC2Def{
    /// <summary>
    /// Failed is zero, so an unset flag reads as failed, not good.
    /// </summary>
    public enum AnlLogErrFlg : int {
        /// <summary>
        /// Failed
        /// </summary>
        Failed = 0,
        /// <summary>
        /// Good
        /// </summary>
        Good = 1
    }
}
