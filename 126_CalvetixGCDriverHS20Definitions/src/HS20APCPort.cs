namespace Calvetix.GCDriver.HS20Definitions
{
    /// <summary>
    /// セッティングトレイのAPC1-18ポートを定義します。
    /// </summary>
    public enum HS20APCPort : short
    {
        /// <summary>
        ///  設定なし。
        /// </summary>
        None = 0,

        /// <summary>
        /// ポートのNo.1
        /// </summary>
        Apc1 = 0x01,

        /// <summary>
        /// ポートのNo.2
        /// </summary>
        Apc2 = 0x02,

        /// <summary>
        /// ポートのNo.3
        /// </summary>
        Apc3 = 0x03,

        /// <summary>
        /// ポートのNo.4
        /// </summary>
        Apc4 = 0x04,

        /// <summary>
        /// ポートのNo.5
        /// </summary>
        Apc5 = 0x05,

        /// <summary>
        /// ポートのNo.6
        /// </summary>
        Apc6 = 0x06,

        /// <summary>
        /// ポートのNo.7
        /// </summary>
        Apc7 = 0x07,

        /// <summary>
        /// ポートのNo.8
        /// </summary>
        Apc8 = 0x08,

        /// <summary>
        /// ポートのNo.9
        /// </summary>
        Apc9 = 0x09,

        /// <summary>
        /// ポートのNo.10
        /// </summary>
        Apc10 = 0x0A,

        /// <summary>
        /// ポートのNo.11
        /// </summary>
        Apc11 = 0x0B,

        /// <summary>
        /// ポートのNo.12
        /// </summary>
        Apc12 = 0x0C,

        /// <summary>
        /// ポートのNo.13
        /// </summary>
        Apc13 = 0x0D,

        /// <summary>
        /// ポートのNo.14
        /// </summary>
        Apc14 = 0x0E,

        /// <summary>
        /// ポートのNo.15
        /// </summary>
        Apc15 = 0x0F,

        /// <summary>
        /// ポートのNo.16
        /// </summary>
        Apc16 = 0x10,

        /// <summary>
        /// ポートのNo.17
        /// </summary>
        Apc17 = 0x11,

        /// <summary>
        /// ポートのNo.18
        /// </summary>
        Apc18 = 0x12,
    }
}
