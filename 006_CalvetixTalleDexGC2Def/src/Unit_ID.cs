namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Unit id.
    /// </summary>
    public enum Unit_ID : int
    {
        /// <summary>
        /// UNKNOWN.
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// GC-2010 Plus AF
        /// </summary>
        GCZ = 4102,

        /// <summary>
        /// CAGC-2030
        /// </summary>
        CAGC2030 = 4103,

        /// <summary>
        /// AOC-20i
        /// </summary>
        AOC20i = 4129,

        /// <summary>
        /// AOC-20is
        /// </summary>
        AOC20is = 4130,

        /// <summary>
        /// AOC-20d master
        /// </summary>
        AOC20dMaster = 4131,

        /// <summary>
        /// AOC-20d Slave
        /// </summary>
        AOC20dSlave = 4132,

        /// <summary>
        /// AOC-20s
        /// </summary>
        AOC20s = 4133,

        /// <summary>
        /// Headspace turbomatrix
        /// </summary>
        HSS_TurboMatrix = 4149,

        /// <summary>
        /// HS-20
        /// </summary>
        HSS_CalvetixHS20 = 4150,

        /// <summary>
        /// GL HS-10
        /// </summary>
        HSS_GLHS10 = 4151
    }
}
