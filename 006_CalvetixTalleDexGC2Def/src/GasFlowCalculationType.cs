namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// ガス流量計算 計算方式 CalculationType (GC2)
    /// </summary>
    public enum GasFlowCalculationType : short
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        None = -1 * 10000,

        /// <summary>標準計算方式</summary>
        Normal = 0
    };
}
