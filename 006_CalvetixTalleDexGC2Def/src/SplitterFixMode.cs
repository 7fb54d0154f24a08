namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Splitter Fix Mode.(Define value for HW)
    /// </summary>
    public enum SplitterFixMode: short
    {
        /// <summary>
        /// Off
        /// </summary>
        Off = 0,
        /// <summary>
        /// On
        /// </summary>
        On = 1
    }
}
