namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// 旧検出器機種IDとの匹換用クラス
    /// </summary>
    public static class Old_Det_ID
    {
        #region openFCの値をそのまま使用
        /// <summary>2GC FID</summary>
        public const uint FID = 4177;
        /// <summary>2GC WFID</summary>
        public const uint WFID = 4185;
        /// <summary>2GC FPD</summary>
        public const uint FPD = 4178;
        /// <summary>2GC FPD+</summary>
        public const uint FPDPlus = 4202;
        /// <summary>2GC FTD</summary>
        public const uint FTD = 4180;
        /// <summary>2GC WFTD</summary>
        public const uint WFTD = 4188;
        /// <summary>2GC ECD</summary>
        public const uint ECD = 4181;
        /// <summary>2GC WECD</summary>
        public const uint WECD = 4189;
        /// <summary>2GC TCD-S</summary>
        public const uint TCD_S = 4182;
        /// <summary>2GC TCD-L</summary>
        public const uint TCD_L = 4183;
        /// <summary>2GC BID</summary>
        public const uint BID = 4195;
        /// <summary>2GC WBID</summary>
        public const uint WBID = 4203;
        /// <summary>2GC DFID</summary>
        public const uint DFID = 4201;
        #endregion
    }
}
