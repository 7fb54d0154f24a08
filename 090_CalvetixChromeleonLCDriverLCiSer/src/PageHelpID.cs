namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
	/// <summary>
	/// HelpコンテキストID
	/// </summary>
	public enum PageHelpID
	{
		#region ヘッダ値、画面未登録
		/// <summary>未登録</summary>
		Unknown = 0
		#endregion

		#region iSeriesコンフィグ画面
		#region 構成管理（config\*.ctl）:0x12_0000
		/// <summary>はじめに</summary>
		, Introduction = 0x10_0001
		/// <summary>構成設定 > 構成 > 自動構成</summary>
		, UC_Config_General_AutoConfiguration = 0x12_0004
		/// <summary>構成設定 > 構成 > 一体型構成</summary>
		, UC_Config_General_IntegratedConfiguration = 0x13_002E
		/// <summary>構成設定 > モジュール > システム設定＞システム設定</summary>
		, UC_Config_Modules_SystemSetting = 0x12_0006
		/// <summary>構成設定 > モジュール > システム設定＞システムコントローラ</summary>
		, UC_Config_Modules_SystemController = 0x12_0007
		/// <summary>構成設定 > モジュール > ポンプ＞ポンプ構成</summary>
		, UC_Config_Modules_Pump_Pump = 0x12_0008
		/// <summary>構成設定 > モジュール > ポンプ＞システムチェック</summary>
		, UC_Config_Modules_Pump_SystemCheck = 0x12_0009
		/// <summary>構成設定 > モジュール > オートサンプラ＞オートサンプラ構成</summary>
		, UC_Config_Modules_AutoSampler_AutoSampler = 0x12_000A
		/// <summary>構成設定 > モジュール > オートサンプラ＞Needle Stroke</summary>
		, UC_Config_Modules_Autosampler_NeedleStroke = 0x12_000B
		/// <summary>構成設定 > モジュール > オートサンプラ＞システムチェック</summary>
		, UC_Config_Modules_Autosampler_SystemCheck = 0x12_000C
		/// <summary>構成設定 > モジュール > 恒温槽＞恒温槽構成</summary>
		, UC_Config_Modules_Oven_Oven = 0x12_000D
		/// <summary>構成設定 > モジュール > 恒温槽＞カラムの設定</summary>
		, UC_Config_Modules_Oven_ColumnSettings = 0x12_000E
		/// <summary>構成設定 > モジュール > モジュール > 恒温槽＞システムチェック</summary>
		, UC_Config_Modules_Oven_SystemCheck = 0x12_000F
		/// <summary>構成設定 > モジュール > 検出器 UVD＞UV 構成</summary>
		, UC_Config_Modules_Detector_UVDetector_UVDetector = 0x12_0010
		/// <summary>構成設定 > モジュール > 検出器 UVD＞システムチェック</summary>
		, UC_Config_Modules_Detector_UVDetector_SystemCheck = 0x12_0011
		/// <summary>構成設定 > モジュール > 検出器 RF＞RF 構成</summary>
		, UC_Config_Modules_Detector_RFDetector_RFDetector = 0x12_0012
		/// <summary>構成設定 > モジュール > 検出器 RF＞システムチェック</summary>
		, UC_Config_Modules_Detector_RFDetector_SystemCheck = 0x12_0013
		/// <summary>構成設定 > モジュール ＞A/D入力</summary>
		, UC_Config_Modules_AnalogInput = 0x12_0014
		/// <summary>構成設定 > モジュール ＞サブコントローラ</summary>
		, UC_Config_Modules_SubController = 0x12_0015
		/// <summary>構成設定 > モジュール > 検出器 RID＞RI 構成</summary>
		, UC_Config_Modules_Detector_RIDetector_RIDetector = 0x12_0016
		/// <summary>構成設定 > モジュール > 検出器 RID＞システムチェック</summary>
		, UC_Config_Modules_Detector_RIDetector_SystemCheck = 0x12_0017
		/// <summary>構成設定 ＞ 構成 ＞ 機種登録</summary>
		, UC_Config_General_Instruments = 0x12_0018
		#endregion
		
		#region メソッド一体型構成ウィザード画面（wizard\configuration.ctl）:0x13_0000
		/// <summary>メソッド一体型構成ウィザード ≫システムコントローラ</summary>
		, UC_Method_Wizard_SystemController = 0x13_0003
		/// <summary>メソッド一体型構成ウィザード ≫カラムオーブン</summary>
		, UC_Method_Wizard_Oven = 0x13_0004
		/// <summary>メソッド一体型構成ウィザード ≫ポンプ</summary>
		, UC_Method_Wizard_Pump = 0x13_0005
		/// <summary>メソッド一体型構成ウィザード ≫オートサンプラ</summary>
		, UC_Method_Wizard_Autosampler = 0x13_0006
		/// <summary>メソッド一体型構成ウィザード ≫データ取り込み</summary>
		, UC_Method_Wizard_Acquisition = 0x13_0007
		/// <summary>メソッド一体型構成ウィザード ≫ UV検出器</summary>
		, UC_Method_Wizard_UVDetector = 0x13_0008
		/// <summary>メソッド一体型構成ウィザード ≫ RF検出器</summary>
		, UC_Method_Wizard_RFDetector = 0x13_0009
		/// <summary>メソッド一体型構成ウィザード ≫ A/D入力</summary>
		, UC_Method_Wizard_AnalogInput = 0x13_000A
		/// <summary>メソッド一体型構成ウィザード ≫ Subcontroller </summary>
		, UC_Method_Wizard_Subcontroller = 0x13_000B
		#endregion
		
		#region メソッド基本設定画面（uc_method_**）
		/// <summary>カラムオーブン</summary>
		, UC_Method_Oven = 0x13_000C
		/// <summary>ポンプ</summary>
		, UC_Method_Pump = 0x13_000D
		/// <summary>オートサンプラ	Autosampler</summary>
		, UC_Method_Autosampler_Autosampler = 0x13_000E
		/// <summary>オートサンプラ	Pretreatment</summary>
		, UC_Method_Autosampler_Pretreatment = 0x13_000F
		/// <summary>オートサンプラ	フローサンプリング=「フローなしダイレクト」</summary>
		, UC_Method_Autosampler_Flow_Direct_Off = 0x13_0010
		/// <summary>オートサンプラ	フローサンプリング=「外部注入ダイレクト」</summary>
		, UC_Method_Autosampler_Flow_Direct_External = 0x13_0011
		/// <summary>オートサンプラ	フローサンプリング=「内部＋外部注入ダイレクト」</summary>
		, UC_Method_Autosampler_Flow_Direct_Internal_External = 0x13_0012
		/// <summary>オートサンプラ	フローサンプリング=「フローなしダイレクト（高速）」</summary>
		, UC_Method_Autosampler_Flow_Direct_Off_Fast = 0x13_0013
		/// <summary>オートサンプラ	フローサンプリング=「フローなしループ」</summary>
		, UC_Method_Autosampler_Flow_Loop_Off = 0x13_0014
		/// <summary>オートサンプラ	フローサンプリング=「外部注入ループ」</summary>
		, UC_Method_Autosampler_Flow_Loop_External = 0x13_0015
		/// <summary>オートサンプラ	フローサンプリング=「内部＋外部注入ループ」</summary>
		, UC_Method_Autosampler_Flow_Loop_Internal_External = 0x13_0016
		/// <summary>オートサンプラ	フローサンプリング=「フローなしループ（高速）」</summary>
		, UC_Method_Autosampler_Flow_Loop_Off_Fast = 0x13_0017
		/// <summary>データ取込み</summary>
		, UC_Method_Acquisition = 0x13_0018
		/// <summary>UV検出器</summary>
		, UC_Method_Detector_UVDetector = 0x13_0019
		/// <summary>RF検出器</summary>
		, UC_Method_Detector_RFDetector = 0x13_001A
		/// <summary>データ取込み</summary>
		, UC_Method_Detector_AnalogInput = 0x13_001B
		/// <summary>システムコントローラ</summary>
		, UC_Method_SystemController_SystemController = 0x13_001C
		/// <summary>RI検出器</summary>
		, UC_Method_Detector_RIDetector = 0x13_001D
		/// <summary>サブコントローラ	Subcontroller</summary>
		, UC_Method_SubController = 0x13_0020
		#endregion

		#region パネル（ctl\panel\uc_instrument_*.ctl）
		/// <summary>ステータス</summary>
		, UC_Instrument_Status = 0x13_0021
		/// <summary>システムチェック</summary>
		, UC_System_Check = 0x13_0022
		/// <summary>オートパージ</summary>
		, UC_Autopurge = 0x13_0023
		/// <summary>オートサンプラ	Autosampler</summary>
		, UC_Method_Autosampler_Autosampler_20AC = 0x13_0024
		/// <summary>PDA</summary>
		, UC_Config_Modules_PDADetector_PDADetector = 0x13_0025
		/// <summary>PDA</summary>
		, UC_Config_Modules_PDADetector_SystemCheck = 0x13_0026
		/// <summary>Calvetix_PDA</summary>
		, UC_Config_Modules_CalvetixPDADetector_CalvetixPDADetector = 0x13_0027
		/// <summary>Calvetix_PDA</summary>
		, UC_Config_Modules_CalvetixPDADetector_Connection = 0x13_0028
		/// <summary>Calvetix_PDA>システムチェック</summary>
		, UC_Config_Modules_CalvetixPDADetector_SystemCheck = 0x13_0029
		/// <summary>PDA</summary>
		, UC_Method_PDADetector = 0x13_002A
		/// <summary>構成設定 > 構成 ＞ 自動構成（オフライン）</summary>
		, UC_Config_General_AutoConfiguration_Offline = 0x13_002B
		/// <summary>ステータス</summary>
		, UC_Instrument_Status_CalvetixPDA = 0x13_002C
		/// <summary>機器情報</summary>
		, UC_Instrument_Info = 0x13_002D
		#endregion
		#endregion

		#region DDK:0x14_0000
		#region Configuration:0x14_0010
		/// <summary>Configuration Wizard</summary>
		, DDK_Config_Wizard = 0x14_0011
		/// <summary>Configuration General</summary>
		, DDK_Config_General = 0x14_0012
		/// <summary>Configuration Instruments</summary>
		, DDK_Config_Instruments = 0x14_0013
		/// <summary>Configuration Modules</summary>
		, DDK_Config_Modules = 0x14_0014
		/// <summary>Configuration Rack</summary>
		, DDK_Config_Rack = 0x14_0015
		/// <summary>Configuration Signals</summary>
		, DDK_config_Signals = 0x14_0016
		#endregion
		#region PGM:0x14_0100
		/// <summary>PGM Create Wizard</summary>
		, DDK_PGM_Wizard = 0x14_0101
		/// <summary>PGM Create</summary>
		, DDK_PGM_Create = 0x14_0102
		/// <summary>PGM iSeriesOption</summary>
		, DDK_PGM_iSeriesOption = 0x14_0103
		/// <summary>PGM Acquisition</summary>
		, DDK_PGM_Acquisition = 0x14_0104
		#endregion
		#region ControlPanel:0x14_0300
		/// <summary>ControlPanel</summary>
		, DDK_ControlPanel = 0x14_0301
		/// <summary>Home</summary>
		, DDK_ControlPanel_Home = 0x14_0302
		/// <summary>SystemCheck</summary>
		, DDK_ControlPanel_SystemCheck = 0x14_0303
		/// <summary>FLD</summary>
		, DDK_ControlPanel_FLD = 0x14_0305
		/// <summary>PDA</summary>
		, DDK_ControlPanel_PDA = 0x14_0304
		/// <summary>RID</summary>
		, DDK_ControlPanel_RID = 0x14_0306
		#endregion
		#region exPanel:0x14_0350
		/// <summary>exPanel Home</summary>
		, DDK_ePanel_Home = 0x14_0350
		/// <summary>exPanel Functions</summary>
		, DDK_ePanel_Functions = 0x14_0351
		/// <summary>exPanel Status > Pump</summary>
		, DDK_ePanel_Pump = 0x14_0352
		/// <summary>exPanel Wellness > Pump</summary>
		, DDK_ePanel_Pump_Wellness = 0x14_0353
		/// <summary>exPanel Status > Autosampler</summary>
		, DDK_ePanel_Autosampler = 0x14_0354
		/// <summary>exPanel Wellness > Autosampler</summary>
		, DDK_ePanel_Autosampler_Wellness = 0x14_0355
		/// <summary>exPanel Status > Column Oven</summary>
		, DDK_ePanel_ColumnOven = 0x14_0356
		/// <summary>exPanel Wellness > Column Oven</summary>
		, DDK_ePanel_ColumnOven_Wellness = 0x14_0357
		/// <summary>exPanel Status > UV</summary>
		, DDK_ePanel_UV = 0x14_0358
		/// <summary>exPanel Wellness > UV</summary>
		, DDK_ePanel_UV_Wellness = 0x14_0359
		/// <summary>exPanel Status > PDA</summary>
		, DDK_ePanel_PDA = 0x14_035A
		/// <summary>exPanel Wellness > PDA</summary>
		, DDK_ePanel_PDA_Wellness = 0x14_035B
		/// <summary>exPanel Status > RF</summary>
		, DDK_ePanel_RF = 0x14_035C
		/// <summary>exPanel Wellness > RF</summary>
		, DDK_ePanel_RF_Wellness = 0x14_035D
		/// <summary>exPanel Status > RI</summary>
		, DDK_ePanel_RI = 0x14_035E
		/// <summary>exPanel Wellness > RI</summary>
		, DDK_ePanel_RI_Wellness = 0x14_035F
		/// <summary>exPanel Status > iSeries</summary>
		, DDK_ePanel_iSeries = 0x14_0360
		/// <summary>exPanel Wellness > iSeries</summary>
		, DDK_ePanel_iSeries_Wellness = 0x14_0361
		/// <summary>exPanel SystemCheck</summary>
		, DDK_ePanel_iSeries_SystemCheck = 0x14_0362
		/// <summary>exPanel SystemCheck Details</summary>
		, DDK_ePanel_SystemCheckDetails = 0x14_0363
		#endregion
		#region Analysis:0x14_0400
		/// <summary>Analysis SequenceWizard Add Instrument</summary>
		, DDK_Analysis_SequenceWizard = 0x14_0401
		/// <summary>Analysis Data Acquisition</summary>
		, DDK_Analysis_DataAcquisition = 0x14_0402
		/// <summary>Analysis Data Acquisition iSeriesOption</summary>
		, DDK_Analysis_Acq_iSeriesOption = 0x14_0403
		/// <summary>Analysis Flow iSeriesOption</summary>
		, DDK_Analysis_Flow_iSeriesOption = 0x14_0404
		/// <summary>Analysis MonitorBaseline</summary>
		, DDK_Analysis_MonitorBaseline = 0x14_0405
		#endregion
		#region ErrorList:0x15_0000
		/// <summary>ErrorList Warning</summary>
		, DDK_ErrorList_Warning = 0x15_0001
		/// <summary>ErrorList Alarm</summary>
		, DDK_ErrorList_Alarm = 0x15_0002
		/// <summary>ErrorList FatalError</summary>
		, DDK_ErrorList_FatalError = 0x15_0003
		#endregion
		#endregion
	}
}
