namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// PRG 搭載ライン
    /// </summary>
    public enum PRGInst
    {
        /// <summary>なし</summary>
        None = 0,
        /// <summary>A/Bライン</summary>
        PRG_AandB = 3,
        /// <summary>A/Cライン</summary>
        PRG_AandC = 5
    }
}
