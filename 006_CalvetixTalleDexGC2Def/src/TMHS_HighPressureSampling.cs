namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage High Pressure Sampling selection condition.(set value)
    /// </summary>
    public enum TMHS_HighPressureSampling : short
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
