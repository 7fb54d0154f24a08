namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Relay Status.
    /// </summary>
    public enum RelayStatus : int
    {
        /// <summary>
        /// Open or PtB
        /// </summary>
        OpenOrPtB = 0,

        /// <summary>
        /// Close or PtA
        /// </summary>
        CloseOrPtA = 1
    }
}
