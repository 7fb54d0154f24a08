namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// GC RDY signal polarity.
    /// </summary>
    public enum ReadySignalPolarity: short
    {
        /// <summary>
        /// Open.
        /// </summary>
        Open = 0,
        /// <summary>
        /// Close.
        /// </summary>
        Close = 1
    }
}
