namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Auxiliary Pneumatics Mode.(Define value for control)
    /// </summary>
    public enum PxMode: int
    {
        /// <summary>
        /// Kept at 0 so an unset PxMode field reads as PX_NONE.
        /// </summary>
        PX_NONE = 0,
        PX_BID = 1,
        PX_AFT = 2,
        PX_AFT_NOTAPC = 3
    }
}
