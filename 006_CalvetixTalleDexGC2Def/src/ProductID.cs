namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Product ID
    /// </summary>
    public enum ProductID : int
    {
        /// <summary>
        /// GC-2010 Plus AFSeries
        /// </summary>
        GC_Z = 0x1021,

        /// <summary>
        /// GC-2018 AFsc
        /// </summary>
        GC_2018 = 0x101F,
    }
}
