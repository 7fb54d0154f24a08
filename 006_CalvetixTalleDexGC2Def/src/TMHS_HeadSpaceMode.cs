namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Stage Headspace mode.(set value)
    /// </summary>
    public enum TMHS_HeadSpaceMode : byte
    {
        /// <summary>
        /// Constant
        /// </summary>
        Constant = 1,
        /// <summary>
        /// Progressive
        /// </summary>
        Progressive = 2,
        /// <summary>
        /// MHE
        /// </summary>
        MHE = 3
    }
}
