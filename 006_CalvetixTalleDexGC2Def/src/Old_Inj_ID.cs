namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// 旧注入口機種IDとの匹換用クラス
    /// </summary>
    public static class Old_Inj_ID
    {
        #region 値はopenFCの値をそのまま使用している
        /// <summary>SPL-2010</summary>
        public const uint SPL = 0x1042;
        /// <summary>PTV-2010</summary>
        public const uint PTV = 0x1043;
        /// <summary>OCI-5</summary>
        public const uint OCI = 0x1044;
        /// <summary>WBI</summary>
        public const uint WBI = 0x1045;
        /// <summary>SINJ-2010</summary>
        public const uint SINJ = 0x1046;
        /// <summary>DINJ-2010</summary>
        public const uint DINJ = 0x1047;
        #endregion
    }
}
