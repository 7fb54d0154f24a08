namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage Water Drap selection condition.(set value)
    /// </summary>
    public enum TMHS_WaterTrap : short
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
