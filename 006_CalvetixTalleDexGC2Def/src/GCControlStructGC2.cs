namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// ヒートプロ圧送出口管理リスト
    /// </summary>
    public enum HPC
    {
        /// <summary> 未接続 </summary>
        NoUse = 0,
        /// <summary> HPC1:Carrier1 </summary>
        CAR1 = 1,
        /// <summary> HPC2:Carrier2 </summary>
        CAR2 = 2,
        /// <summary> HPC3:Carrier3 </summary>
        CAR3 = 3,
        /// <summary> HPC4:Carrier4 </summary>
        CAR4 = 4,
        /// <summary> HPC5:FID1 </summary>
        DETAPC1 = 5,
        /// <summary> HPC6:FID2 </summary>
        DETAPC2 = 6,
        /// <summary> HPC7:FID3 </summary>
        DETAPC3 = 7,
        /// <summary> HPC8:FID4 </summary>
        DETAPC4 = 8
    }

    /// <summary>
    /// Port selector for a heat-pro unit; zero means none, and the two ports are numbered from one
    /// so that zero never names a real port.
    /// </summary>
    public enum HPPort
    {
        /// <summary>
        /// Zero is the default value of the enum, so an unset field reads as no port rather than as
        /// the first port.
        /// </summary>
        None = 0,
        HP_1 = 1,
        HP_2 = 2
    }
}
