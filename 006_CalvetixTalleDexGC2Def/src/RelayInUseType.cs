namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Relay IN Use type
    /// </summary>
    public enum RelayInUseType: int
    {
        /// <summary>
        /// Not Use.
        /// </summary>
        NoUse = 99,
        /// <summary>
        /// Use as Start.
        /// </summary>
        Start = 0,
        /// <summary>
        /// Use as Wait Start.
        /// </summary>
        Wait = 1,
        /// <summary>
        /// Use as Preparation Start.
        /// </summary>
        Prep = 2,
        /// <summary>
        /// Use as Stop.
        /// </summary>
        Stop = 3
    }
}
