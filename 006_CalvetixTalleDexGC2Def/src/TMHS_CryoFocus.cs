namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage Cryo Focus selection condition.(set value)
    /// </summary>
    public enum TMHS_CryoFocus : short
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
