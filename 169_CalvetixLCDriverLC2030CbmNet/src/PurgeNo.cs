namespace Calvetix.LCDriver.LC2030.CbmNet
{
    /// <summary>
    /// パージライン番号（AutoPurgeMethodData.PurgeLine の値）。
    /// 101-104 は溶媒A-Dの1番目のライン（STATUS2 で監視）、105-108 は2番目のライン（STATUS6 で監視）。
    /// </summary>
    internal enum PurgeNo
    {
        PURGE_A = 101,
        PURGE_B = 102,
        PURGE_C = 103,
        PURGE_D = 104,
        PURGE_A2 = 105,
        PURGE_B2 = 106,
        PURGE_C2 = 107,
        PURGE_D2 = 108,
    }
}
