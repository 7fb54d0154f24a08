namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Power On Way.(Define value for HW)
    /// </summary>
    public enum PowerOnWay: int
    {
        /// <summary>
        /// Manual
        /// </summary>
        Manual = 0,
        /// <summary>
        /// Auto
        /// </summary>
        Auto = 1,
        /// <summary>
        /// Semi Auto
        /// </summary>
        SemiAuto = 2
    }
}
