namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Pre Amp X Value.(Define value for HW)
    /// </summary>
    public enum PreampX: int
    {
        /// <summary>
        /// One
        /// </summary>
        x1 = 0,
        /// <summary>
        /// Ten
        /// </summary>
        x10 = 1
    }
}
