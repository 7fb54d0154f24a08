namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage Injection mode.(set value)
    /// </summary>
    public enum TMHS_InjectionMode : byte
    {
        /// <summary>
        /// Time
        /// </summary>
        Time = 0,
        /// <summary>
        /// Volume
        /// </summary>
        Volume = 1
    }
}
