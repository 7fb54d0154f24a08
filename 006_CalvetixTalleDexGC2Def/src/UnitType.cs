namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Modular unit type.
    /// </summary>
    public enum UnitType
    {
        /// <summary>
        /// GC system.
        /// </summary>
        GCSystem = 0,

        /// <summary>
        /// AOC-20i
        /// </summary>
        AOC_20i = 1,

        /// <summary>
        /// AOC-20s
        /// </summary>
        AOC_20s = 2,


        /// <summary>
        /// Headspace turbomatrix
        /// </summary>
        HS_TM = 3,

        /// <summary>
        /// HS-20
        /// </summary>
        HS_20 = 4,

        /// <summary>
        /// HS-10
        /// </summary>
        HS_10 = 5,

        /// <summary>
        /// AFCsc
        /// </summary>
        AFC_Z = 6,

        /// <summary>
        /// APCsc
        /// </summary>
        APC_Z = 7,
    }
}
