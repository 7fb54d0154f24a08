namespace Calvetix.TalleDex.GC2Def{
    /// <summary>
    /// Unknown is zero, so an unset connection type never reads as RS232C.
    /// </summary>
    public enum ComnSysType{//[MKM]GC通信形式
        /// <summary>
        /// 不明な通信形式
        /// </summary>
        Unknown = 0,
        
        /// <summary>
        /// RS232C通信
        /// </summary>
        RS232C = 1,

        /// <summary>
        /// GCZ-Sys イーサネット
        /// </summary>
        EthernetGCZ = 2,

        /// <summary>
        /// GCZ-Sys USB
        /// </summary>
        USBGCZ = 3
    }
}
