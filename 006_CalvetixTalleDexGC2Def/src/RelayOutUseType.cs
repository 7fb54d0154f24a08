namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Relay Out Use Type.
    /// </summary>
    public enum RelayOutUseType : int
    {
        /// <summary>
        /// No use.
        /// </summary>
        NoUse = 99,
        /// <summary>
        /// Ready.
        /// </summary>
        Ready = 0,
        /// <summary>
        /// Run.
        /// </summary>
        Run = 1,
        /// <summary>
        /// Start.
        /// </summary>
        Start = 2,
        /// <summary>
        /// Error.
        /// </summary>
        Error = 3,
        /// <summary>
        /// Event91.
        /// </summary>
        Event91 = 4,
        /// <summary>
        /// Event92.
        /// </summary>
        Event92 = 5
    }
}
