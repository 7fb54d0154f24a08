namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage ENT mode.(set value)
    /// </summary>
    public enum TMHS_TempZone : byte
    {
        /// <summary>
        /// ONT
        /// </summary>
        ONT = 0,
        /// <summary>
        /// Auto
        /// </summary>
        Auto = 1
    }
}
