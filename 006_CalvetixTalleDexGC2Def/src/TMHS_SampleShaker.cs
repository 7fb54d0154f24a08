namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage Sample Shaker selection condition.(set value)
    /// </summary>
    public enum TMHS_SampleShaker : short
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
