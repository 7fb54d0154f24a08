namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Primary Pressure.(Define value for HW)
    /// </summary>
    public enum PrimaryPressure: int
    {
        /// <summary>
        /// e600
        /// </summary>
        e600 = 0,
        /// <summary>
        /// e400
        /// </summary>
        e400 = 1,
        /// <summary>
        /// e980
        /// </summary>
        e980 = 2

    }
}
