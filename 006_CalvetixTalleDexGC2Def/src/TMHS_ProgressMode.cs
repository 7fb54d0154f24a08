namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage Constant Temp/Constant Press/Constant Time, Progressive Temp/Progressive Press/Progressive Time control.(set value)
    /// </summary>
    public enum TMHS_ProgressMode : short
    {
        /// <summary>
        /// Constant
        /// </summary>
        Off = 0,
        /// <summary>
        /// Progarm(Ramp)
        /// </summary>
        On = 1
    }
}
