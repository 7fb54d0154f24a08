namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// SPL Mode.(Define value for HW)
    /// </summary>
    public enum SPLMode : short
    {
        /// <summary>
        /// Split
        /// </summary>
        Split = 0,
        /// <summary>
        /// Splitless
        /// </summary>
        Splitless = 1,
        /// <summary>
        /// Direct
        /// </summary>
        Direct = 2
    }
}
