/*
 * Groups GC configuration limits and code values as public constants: unit counts per line and per
 * GC, pressure unit and display codes, ECD maximum temperature codes, heater port bits, gas type
 * codes, FPD mode and filter codes, column slots and types, APC control modes and autoinjector
 * usage states. The class is static and has no state or methods. Every member is const, so its
 * value is copied into any assembly that reads it at compile time. Changing a value here needs
 * those assemblies rebuilt before they see it.
 */
using System;

namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// The HEATERPORT values are single bits, so several ports combine into one mask with |. For
    /// example, HEATERPORT_OVEN | HEATERPORT_DET1 = 0x1 | 0x4 = 0x5, and a port is tested with
    /// (mask &amp; HEATERPORT_DET1) != 0. Each bit equals 1 shifted left by one less than the
    /// matching HeaterPort enum value: DET1 is 3 there and 1 &lt;&lt; 2 = 0x4 here, and
    /// SatelliteOven is 9 there and 1 &lt;&lt; 8 = 0x100 here. The FPDFILTER values match
    /// InterferenceFilter (P = 0, S = 1, Sn = 2). The makeup, carrier and APC gas type groups share
    /// one numbering from 0 to 3.
    /// </summary>
    public static class LSSDef
    {
        #region プロパティ

        /// <summary>
        /// ラインの最大値
        /// </summary>
        public const Int32 LSS_MAX_LINE_NUM = 2;

        /// <summary>
        /// 検出器の最大値（ラインの合計数）
        /// </summary>
        public const Int32 LSS_MAX_DETECTOR_NUM = 5;

        /// <summary>ライン1 GC 検出器最大台数</summary>
        public const Int32 LSS_GC_MAX_LINE1_DETECTOR = 4;

        /// <summary>ライン2 GC 検出器最大台数</summary>
        public const Int32 LSS_GC_MAX_LINE2_DETECTOR = 4;

        /// <summary> 1Line内のGC検出器最大台数</summary>
        public const Int32 LSS_GC_MAX_LINE_DETECTOR = 3;

        /// <summary> 検出器の最大チャンネル数</summary>
        public const Int32 LSS_GC_MAX_DET_CHANNEL = 4;

        /// <summary> 注入口の最大台数</summary>
        public const Int32 LSS_GC_MAXUNIT_INJPORT = 4;

        /// <summary> 検出器の最大台数</summary>
        public const Int32 LSS_GC_MAXUNIT_DETECTOR = 4;

        /// <summary> APCの最大台数</summary>
        public const Int32 LSS_GC_MAXUNIT_APC = 18;

        /// <summary> ガス配管の最大チャンネル数</summary>
        public const Int32 LSS_GC_MAXUNIT_FLOWSLOT = 8;

        /// <summary> オーブンのヒーター数の最大</summary>
        public const Int32 LSS_GC_MAXUNIT_HEATER2 = 8;

        /// <summary> AFTの最大台数 </summary>
        public const Int32 LSS_GC_MAXUNIT_AFT = 4;

        /// <summary> 検出器ラインに搭載可能なリストリクタの最大数 </summary>
        public const Int32 LSS_GC_MAX_LINE_AFT_RESTRICTOR = 3;

        /// <summary> ラインに搭載可能なAFT数の最大</summary>
        public const Int32 LSS_GC_MAX_LINE_AFT = 1;

        #endregion

        ///// 圧力の単位kPa
        public const Int32 GASPRESSUNIT_KPA = 0;
        ///// 圧力の単位bar
        public const Int32 GASPRESSUNIT_BAR = 1;
        ///// 圧力の単位psi
        public const Int32 GASPRESSUNIT_PSI = 2;

        ///// 圧力値表示の桁数　マイクロ 1 未満
        public const Int32 GASPRESSDISP_DEF = 0;
        ///// 圧力値表示の桁数　マイクロ 1 以上
        public const Int32 GASPRESSDISP_UP = 1;

        #region ECD最高使用温度

        /// <summary>ECD最高使用温度 350度対応</summary>
        public const short ECDMAXTEMP_350 = 0;
        /// <summary>ECD最高使用温度 400度対応</summary>
        public const short ECDMAXTEMP_400 = 1;
        #endregion

        #region ヒータのポート番号
        /// <summary>ヒータのポート番号 オーブン</summary>
        public const int HEATERPORT_OVEN = 0x00000001;
        /// <summary>ヒータのポート番号 注入口１</summary>
        public const int HEATERPORT_INJ1 = 0x00000002;
        /// <summary>ヒータのポート番号 検出器１</summary>
        public const int HEATERPORT_DET1 = 0x00000004;
        /// <summary>ヒータのポート番号 注入口２</summary>
        public const int HEATERPORT_INJ2 = 0x00000008;
        /// <summary>ヒータのポート番号 検出器２</summary>
        public const int HEATERPORT_DET2 = 0x00000010;
        /// <summary>ヒータのポート番号 添加ヒータ３</summary>
        public const int HEATERPORT_AUX3 = 0x00000020;
        /// <summary>ヒータのポート番号 添加ヒータ４</summary>
        public const int HEATERPORT_AUX4 = 0x00000040;
        /// <summary>ヒータのポート番号 添加ヒータ５</summary>
        public const int HEATERPORT_AUX5 = 0x00000080;
        /// <summary>ヒータのポート番号 サテライトオーブン</summary>
        public const int HEATERPORT_SATTELITE = 0x00000100;
        #endregion

        #region HeGas使用メイクアップ読み替えガス
        /// <summary>HeGas使用メイクアップ読み替えガス ヘリウム</summary>
        public const int MAKEUPGASTYPE_HE = 0;
        /// <summary>HeGas使用メイクアップ読み替えガス 窒素空気</summary>
        public const int MAKEUPGASTYPE_N2AIR = 1;
        /// <summary>HeGas使用メイクアップ読み替えガス 水素</summary>
        public const int MAKEUPGASTYPE_H2 = 2;
        /// <summary>HeGas使用メイクアップ読み替えガス アルゴン</summary>
        public const int MAKEUPGASTYPE_AR = 3;
        #endregion

        #region HeGas使用Col1/2読み替えガス
        /// <summary>HeGas使用Col1/2読み替えガス ヘリウム</summary>
        public const int CARRIERGASTYPE_HE = 0;
        /// <summary>HeGas使用Col1/2読み替えガス 窒素空気</summary>
        public const int CARRIERGASTYPE_N2AIR = 1;
        /// <summary>HeGas使用Col1/2読み替えガス 水素</summary>
        public const int CARRIERGASTYPE_H2 = 2;
        /// <summary>HeGas使用Col1/2読み替えガス アルゴン</summary>
        public const int CARRIERGASTYPE_AR = 3;

        #endregion

        #region HeGas使用検出器付属APC読み替えガス
        /// <summary>HeGas使用検出器付属APC読み替えガス ヘリウム</summary>
        public const int APCFLOWGASTYPE_HE = 0;
        /// <summary>HeGas使用検出器付属APC読み替えガス 窒素空気</summary>
        public const int APCFLOWGASTYPE_N2AIR = 1;
        /// <summary>HeGas使用検出器付属APC読み替えガス 水素</summary>
        public const int APCFLOWGASTYPE_H2 = 2;
        /// <summary>HeGas使用検出器付属APC読み替えガス アルゴン</summary>
        public const int APCFLOWGASTYPE_AR = 3;
        #endregion

        #region FPD動作モード
        /// <summary>デュアルモード</summary>
        public const int MODE_DUAL = 0;
        /// <summary>シングルモード(L)</summary>
        public const int MODE_SINGLE_L = 1;
        /// <summary>シングルモード(R)</summary>
        public const int MODE_SINGLE_R = 2;
        #endregion

        #region FPD干渉フィルタ
        /// <summary>P：従来品</summary>
        public const int FPDFILTER_P = 0;
        /// <summary>S：KOG</summary>
        public const int FPDFILTER_S = 1;
        /// <summary>Sn：S+Nb</summary>
        public const int FPDFILTER_SN = 2;
        #endregion

        #region カラム分類
        /// <summary>カラム1</summary>
        public const int COLUMN_L = 0;
        /// <summary>カラム2</summary>
        public const int COLUMN_R = 1;
        /// <summary>追加カラム</summary>
        public const int SECOND_COLUMN = 2;
        #endregion

        #region カラムタイプ
        /// <summary>キャピラリカラム</summary>
        public const int COLUMN_TYPE_CAP = 1;
        /// <summary>パックドカラム</summary>
        public const int COLUMN_TYPE_PAC = 2;
        #endregion

        #region APCコントロールモード
        /// <summary>圧力制御</summary>
        public const int APC_CTRLMODE_PRESSURE = 0;
        /// <summary>流量制御</summary>
        public const int APC_CTRLMODE_FLOW = 1;
        #endregion

        #region オートインジェクタ使用状況
        /// <summary>不明</summary>
        public const int AUTOINJECTOR_USEDINFO_UNKNOWN = -1;
        /// <summary>未使用</summary>
        public const int AUTOINJECTOR_USEDINFO_NOTUSED = 0;
        /// <summary>使用中</summary>
        public const int AUTOINJECTOR_USEDINFO_USED = 1;
        #endregion
    }
}
