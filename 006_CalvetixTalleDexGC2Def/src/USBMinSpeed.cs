namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// USB minimum spped.
    /// </summary>
    public enum USBMinSpeed : int
    {
        /// <summary>
        /// No setting.
        /// </summary>
        NoSetting = 0,

        /// <summary>
        /// Full speed.
        /// </summary>
        FullSPeed = 1,

        /// <summary>
        /// High speed.
        /// </summary>
        HighSpeed = 2,
    }
}
