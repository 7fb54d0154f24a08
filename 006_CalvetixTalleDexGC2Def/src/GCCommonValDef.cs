namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// GC共通の定数定義を行うクラス
    /// </summary>
    public static class GCCommonValDef
    {
        #region 正常/異常を表す値

        /// <summary>正常</summary>
        public const int OKVAL = 0;
        /// <summary>異常</summary>
        public const int NGVAL = -1;

        #endregion

        #region 注入モード

        /// <summary>0:スプリット</summary>
        public const int INJMODE_SPLIT = 0;
        /// <summary>1:スプリットレス</summary>
        public const int INJMODE_SPLITLESS = 1;
        /// <summary>2:ダイレクト</summary>
        public const int INJMODE_DIRECT = 2;

        #endregion

        #region 流量制御モード

        /// <summary>0:流量</summary>
        public const int FLOWCTRLMODE_FLOW = 0;
        /// <summary>1:線速度</summary>
        public const int FLOWCTRLMODE_VEL = 1;
        /// <summary>2:圧力</summary>
        public const int FLOWCTRLMODE_PRESS = 2;

        #endregion

        #region 一次圧

        /// <summary>0:600kPa</summary>
        public const int PRIMPRESS_600 = 0;
        /// <summary>1:400kPa</summary>
        public const int PRIMPRESS_400 = 1;
        /// <summary>2:980kPa</summary>
        public const int PRIMPRESS_980 = 2;

        #endregion

        #region キャピラリセントラルトレイン フラグ

        /// <summary>0:Column Oven</summary>
        public const ushort CRG_COLUMNOVEN_ON = (0x01);
        /// <summary>1:Inj 2</summary>
        public const ushort CRG_INJ2_ON = (0x02);

        #endregion

        #region PTV ON/OFF (CRG) フラグ

        /// <summary>PTV FAN On</summary>
        public const ushort OCI_PTV_FAN_ON = (0x01);

        #endregion

        #region CRG_GC2030_PRG フラグ

        /// <summary>0:A/Bライン</summary>
        public const ushort GC2030_PRG_A_B_ON = (0x02);
        /// <summary>1:A/Cライン</summary>
        public const ushort GC2030_PRG_A_C_ON = (0x04);

        #endregion

        #region 詳細メソッドのビットフラグ

        /// <summary>0:バーコード使用フラグ</summary>
        public const short USE_OPTION_USEBARCODE_BIT = (0x1);
        /// <summary>1:AOC-20S不使用フラグ</summary>
        public const short USE_OPTION_NOTUSEAOC20S_BIT = (0x2);

        #endregion

        #region 高圧パルス注入 OFF/ON

        /// <summary>高圧パルス注入 OFF</summary>
        public const bool USE_HIGH_PRESSURE_OFF = false;
        /// <summary>高圧パルス注入 ON</summary>
        public const bool USE_HIGH_PRESSURE_ON = true;

        #endregion

        #region クライオフォーカス OFF/ON

        /// <summary>クライオフォーカス OFF</summary>
        public const bool USE_CRYOFOCUS_OFF = false;
        /// <summary>クライオフォーカス ON</summary>
        public const bool USE_CRYOFOCUS_ON = true;

        #endregion

        #region バックフラッシュ OFF/ON

        /// <summary>バックフラッシュ OFF</summary>
        public const bool USE_BACKFLUSH_OFF = false;
        /// <summary>バックフラッシュ ON</summary>
        public const bool USE_BACKFLUSH_ON = true;

        #endregion
    }
}
