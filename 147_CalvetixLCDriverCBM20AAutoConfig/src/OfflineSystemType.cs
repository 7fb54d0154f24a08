namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    /// <summary>
    /// オフラインシステムの識別用列挙
    /// </summary>
    public enum OfflineSystemType
    {
        /// <summary>
        /// オリジナル
        /// </summary>
        Calvetix,
        /// <summary>
        /// OEM2
        /// </summary>
        OEM2,

        /// <summary>
        /// ジャスパー
        /// </summary>
        Jasper
    }
}
