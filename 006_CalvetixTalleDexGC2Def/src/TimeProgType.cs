namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Time program type.
    /// </summary>
    public enum TimeProgType : int
    {
        /// <summary>
        /// Time program.
        /// </summary>
        TimePrg = 0,
        /// <summary>
        /// Preparatin program.
        /// </summary>
        PrePrg = 1
    }
}
