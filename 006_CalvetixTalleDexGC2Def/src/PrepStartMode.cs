namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Preparation Start Mode.(Define value for HW)
    /// </summary>
    public enum PrepStartMode: int
    {
        /// <summary>
        /// Auto
        /// </summary>
        Auto = 0,
        /// <summary>
        /// External
        /// </summary>
        External = 1
    }
}
