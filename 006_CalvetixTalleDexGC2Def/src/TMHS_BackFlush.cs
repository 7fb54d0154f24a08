namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage Back Flush selection condition.(set value)
    /// </summary>
    public enum TMHS_BackFlush : short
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
