namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    /// <summary>
    /// レジスタに書くON/OFF値 (ARIDPRG, BRIDPRG, PPURGE)
    /// </summary>
    public enum EnumSwitch
    {
        OFF = 0,
        ON = 1,
    }

    /// <summary>
    /// オートパージメソッドのサンプラ洗浄タイプ (AutoPurgeMethodData.SamplerRinseType)
    /// </summary>
    public enum EnumRinseOption
    {
        /// <summary>
        /// 左ポート/任意のリンスポート: the rinse line skip is reported as the port 3 skip.
        /// </summary>
        LeftPort_Any_Rinse_Port = 2,
    }

    /// <summary>
    /// オートパージメソッドの洗浄ポート溶液 (AutoPurgeMethodData.SamplerRinsingPortSolution)
    /// </summary>
    public enum EnumRinsingPortSolution
    {
        Port1 = 1,
    }

    /// <summary>
    /// PDA のエラーレベル (PdaErrorInfo.ErrLevel)。PdaErrorInfo.FromM20ACode gives levels 1, 3
    /// and 4, and 4 to any code it does not know.
    /// </summary>
    public enum EnumPdaLogLevel
    {
        Warning = 3,
        Error = 4,
    }
}
