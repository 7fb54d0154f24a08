namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// システム診断のテーブルの形式
    /// </summary>
    public enum ESystemCheckTableType
    {
        Full,           // ResultType, Status, Condition, difftable, thresholdを含む
        OnlyResult,     // ResultType, Statusのみ
        /// <summary>
        /// Compared with Full, only the threshold is left out.
        /// </summary>
        NoThreshold
    }
}
