namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage MHE Control.(set value)
    /// </summary>
    public enum TMHS_MHEMode : short
    {
        /// <summary>
        /// OFF
        /// </summary>
        Off = 0,
        /// <summary>
        /// ON
        /// </summary>
        On = 1
    }
}
