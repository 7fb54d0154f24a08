namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Pressure Unit.(Define value for HW)
    /// </summary>
    public enum PressUnit: int
    {
        /// <summary>
        /// kPa
        /// </summary>
        kPa = 0,
        /// <summary>
        /// bar
        /// </summary>
        bar = 1,
        /// <summary>
        /// psi
        /// </summary>
        psi = 2
    }
}
