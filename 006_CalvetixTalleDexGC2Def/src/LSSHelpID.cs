/*
 * Defines help page identifiers as integer constants for GC configuration tabs, GC analysis
 * condition pages and GC control panel pages. Within each group the IDs rise by one per tab or
 * page, with no gaps. All members are const, so their values are compiled into every caller.
 */
using System;

namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// The decimal IDs sit just above the hexadecimal bases at the top of the class.
    /// HID_CONFIG_HELP_GC2 equals CONFIG_HELP_GC (0x42000 = 270336), and HID_CONFIG_HELP_GC2_AFT is
    /// 270336 + 19 = 270355. The analysis condition IDs start 48 above GC_ACQPARA_HELP (1441792 +
    /// 48 = 1441840, that is 0x160030) and run to 1441864. The control panel IDs start 84 above
    /// DATAACQ_HELP (327680 + 84 = 327764, that is 0x50054) and run to 327772. Each ID is written
    /// out as a literal rather than derived from its base, so changing a base moves none of them.
    /// </summary>
    public static class LSSHelpID
    {
        /// <summary>HELP ID</summary>
        public const int CONFIG_HELP = 0x00040000;
        /// <summary>HELP ID</summary>
        public const int CONFIG_HELP_GC = 0x00042000;
        /// <summary>HELP ID</summary>
        public const int DATAACQ_HELP = 0x00050000;
        /// <summary>HELP ID</summary>
        public const int GC_ACQPARA_HELP = 0x00160000;

        #region GC2

        /// <summary>GCの構成設定時に使用するヘルプID</summary>
        public const Int32 HID_CONFIG_HELP_GC2 = 270336;
        /// <summary>GCの構成設定時に使用するヘルプID(全般タブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_GENERAL = 270337;
        /// <summary>GCの構成設定時に使用するヘルプID(装置設定タブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_DEVICE = 270338;
        /// <summary>GCの構成設定時に使用するヘルプID(CRGタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_CRG = 270339;
        /// <summary>GCの構成設定時に使用するヘルプID(ユニットタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_UNIT = 270340;
        /// <summary>GCの構成設定時に使用するヘルプID(ヘリウムピュリファイヤタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_HEPURIF = 270341;
        /// <summary>GCの構成設定時に使用するヘルプID(AOCタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_AOC = 270342;
        /// <summary>GCの構成設定時に使用するヘルプID(AOC20iタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_AOC20I = 270343;
        /// <summary>GCの構成設定時に使用するヘルプID(AOC20iSタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_AOC20IS = 270344;
        /// <summary>GCの構成設定時に使用するヘルプID(TMHSタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_TMHS = 270345;
        /// <summary>GCの構成設定時に使用するヘルプID(TMHS装置設定タブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_TMHS_SETSYSTEM = 270346;
        /// <summary>GCの構成設定時に使用するヘルプID(HS20タブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_HS20 = 270347;
        /// <summary>GCの構成設定時に使用するヘルプID(HS10タブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_HS10 = 270348;
        /// <summary>GCの構成設定時に使用するヘルプID(注入口タブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_INJ = 270349;
        /// <summary>GCの構成設定時に使用するヘルプID(検出器タブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_DET = 270350;
        /// <summary>GCの構成設定時に使用するヘルプID(カラムタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_COL = 270351;
        /// <summary>GCの構成設定時に使用するヘルプID(カラムリストタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_COLUMNLIST = 270352;
        /// <summary>GCの構成設定時に使用するヘルプID(追加配管タブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_ADDFLOW = 270353;
        /// <summary>GCの構成設定時に使用するヘルプID(追加ヒータタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_ADDHEATER = 270354;
        /// <summary>GCの構成設定時に使用するヘルプID(AFTタブ)</summary>
        public const Int32 HID_CONFIG_HELP_GC2_AFT = 270355;
        /// <summary>GCの分析条件設定時に使用するヘルプID</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_GC2 = 1441840;
        /// <summary>GCの分析条件設定時に使用するヘルプID(全般)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_GENERAL = 1441841;
        /// <summary>GCの分析条件設定時に使用するヘルプID(注入パラメータ)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_AOC = 1441842;
        /// <summary>GCの分析条件設定時に使用するヘルプID(注入パラメータ・注入条件)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_AOC_INJ = 1441843;
        /// <summary>GCの分析条件設定時に使用するヘルプID(注入パラメータ・詳細項目)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_AOC_DETAIL = 1441844;
        /// <summary>GCの分析条件設定時に使用するヘルプID(TMHSパラメータ)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_TMHS = 1441845;
        /// <summary>GCの分析条件設定時に使用するヘルプID(HS20パラメータ)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_HS20 = 1441846;
        /// <summary>GCの分析条件設定時に使用するヘルプID(HS20パラメータ・詳細項目)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_HS20_DETAIL = 1441847;
        /// <summary>GCの分析条件設定時に使用するヘルプID(HS10パラメータ)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_HS10 = 1441848;
        /// <summary>GCの分析条件設定時に使用するヘルプID(HS10パラメータ・詳細項目)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_HS10_DETAIL = 1441849;
        /// <summary>GCの分析条件設定時に使用するヘルプID(注入口パラメータ)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_INJ = 1441850;
        /// <summary>GCの分析条件設定時に使用するヘルプID(注入口パラメータ・詳細項目)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_INJ_DETAIL = 1441851;
        /// <summary>GCの分析条件設定時に使用するヘルプID(カラムパラメータ)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_COL = 1441852;
        /// <summary>GCの分析条件設定時に使用するヘルプID(AFT配管パラメータ)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_AFT = 1441853;
        /// <summary>GCの分析条件設定時に使用するヘルプID(AFT配管パラメータ・制御プログラム)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_AFT_PROGRAM = 1441854;
        /// <summary>GCの分析条件設定時に使用するヘルプID(検出器パラメータ(FID/WFID))</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_DET_FID = 1441855;
        /// <summary>GCの分析条件設定時に使用するヘルプID(検出器パラメータ(FTD/WFTD))</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_DET_FTD = 1441856;
        /// <summary>GCの分析条件設定時に使用するヘルプID(検出器パラメータ(FPD))</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_DET_FPD = 1441857;
        /// <summary>GCの分析条件設定時に使用するヘルプID(検出器パラメータ(ECD/WECD))</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_DET_ECD = 1441858;
        /// <summary>GCの分析条件設定時に使用するヘルプID(検出器パラメータ(TCD-S))</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_DET_TCDS = 1441859;
        /// <summary>GCの分析条件設定時に使用するヘルプID(検出器パラメータ(TCD-L))</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_DET_TCDL = 1441860;
        /// <summary>GCの分析条件設定時に使用するヘルプID(検出器パラメータ(BID/WBID))</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_DET_BID = 1441861;
        /// <summary>GCの分析条件設定時に使用するヘルプID(検出器パラメータ(FPDplus,WFTD他))</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_DET_OTHER = 1441862;
        /// <summary>GCの分析条件設定時に使用するヘルプID(追加ヒータパラメータ)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_ADDHEATER = 1441863;
        /// <summary>GCの分析条件設定時に使用するヘルプID(追加配管パラメータ)</summary>
        public const Int32 HID_GC2_ACQPARA_HELP_ADDFLOW = 1441864;
        #endregion // GC2

        #region DataAcq

        /// <summary>GC制御パネルの使用方法に関するページのID</summary>
        public const int HID_DATAACQ_HELP_INST_GC_CONTROLPANEL = 327764;
        /// <summary>GC制御パネル - 注入部モニタの使用方法に関するページのID</summary>
        public const int HID_DATAACQ_HELP_INST_GC_CONTROLPANEL_MON_AOCINJ = 327765;
        /// <summary>GC制御パネル - カラムモニタの使用方法に関するページのID</summary>
        public const int HID_DATAACQ_HELP_INST_GC_CONTROLPANEL_MON_COL = 327766;
        /// <summary>GC制御パネル - 検出器モニタの使用方法に関するページのID</summary>
        public const int HID_DATAACQ_HELP_INST_GC_CONTROLPANEL_MON_DET = 327767;
        /// <summary>GC制御パネル - AFTモニタの使用方法に関するページのID</summary>
        public const int HID_DATAACQ_HELP_INST_GC_CONTROLPANEL_MON_AFT = 327768;
        /// <summary>GC制御パネル - 追加配管モニタの使用方法に関するページのID</summary>
        public const int HID_DATAACQ_HELP_INST_GC_CONTROLPANEL_MON_ADD = 327769;
        /// <summary>GC制御パネル - 表示設定ウィンドウの使用方法に関するページのID</summary>
        public const int HID_DATAACQ_HELP_INST_GC_CONTROLPANEL_DISP_SETTING = 327770;
        /// <summary>GC制御パネル - Auto Selector設定ウィンドウの使用方法に関するページのID</summary>
        public const int HID_DATAACQ_HELP_INST_GC_CONTROLPANEL_AOC_SETTING = 327771;
        /// <summary>GC制御パネル - 制御パラメータ設定ウィンドウの使用方法に関するページのID</summary>
        public const int HID_DATAACQ_HELP_INST_GC_CONTROLPANEL_PARAM_SETTING = 327772;

        #endregion
    }
}
