namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Relay polarity.(Define value for HW)
    /// </summary>
    public enum RelayPolarity : int
    {
        /// <summary>
        /// Open
        /// </summary>
        Open_PtB = 0,
        /// <summary>
        /// Close
        /// </summary>
        Close_PtA = 1
    }
}
