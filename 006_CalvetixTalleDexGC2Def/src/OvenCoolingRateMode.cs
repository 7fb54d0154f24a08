namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// カラムオーブン冷却速度設定値
    /// </summary>
    public enum OvenCoolingRateMode
    {
        /// <summary>高速</summary>
        HighSpeed = 0,
        /// <summary>中速</summary>
        MediumSpeed = 1,
        /// <summary>低速</summary>
        LowSpeed = 2,
        /// <summary>個別指定</summary>
        Custom = 3
    }
}
