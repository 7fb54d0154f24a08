namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// 通信種別
    /// </summary>
    public enum HWConnectType
    {
        /// <summary>RS232C接続</summary>
        HwRS232C = 1,
        /// <summary>Sailnet接続</summary>
        HwSailnet = 2,
        /// <summary>SCSI接続</summary>
        HwSCSI = 3,
        /// <summary>Firewire接続</summary>
        HwIEEE1394 = 4,
        /// <summary>MC接続</summary>
        HwMS_TypeA = 5,
        /// <summary>Ethernet接続</summary>
        HwEthernet = 6,
        /// <summary>USB接続</summary>
        HwUSB = 7,
    }
}
