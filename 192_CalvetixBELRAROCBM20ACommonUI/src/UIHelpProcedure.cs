using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
	/// <summary>
	/// Helpの基本クラス
	/// </summary>
	public class UIHelpProcedure
	{
		/// <summary>
		/// Private constructor: all members are static and the class is not meant to be
		/// instantiated.
		/// </summary>
		private UIHelpProcedure()
		{

		}
		/// <summary>
		/// ヘルプ用ヘルプファイル名
		/// </summary>
		static readonly string LC_NEXELA_HELP_FILE = OptionalSettings.Settings.HelpFileName;

		/// <summary>
		/// ページ表示
		/// </summary>
		/// <param name="parent">親コントロール</param>
		/// <param name="helpID">ヘルプID</param>
		/// <returns>成否</returns>
		public static bool ShowHelp(Control parent, EnumHelpID helpID)
		{
			bool ret;

			try
			{
				// The enum value is passed as a decimal topic ID string. For example, Introduction
				// 0x00010001 becomes "65537".
				Help.ShowHelp(parent, GetHelpPath(), HelpNavigator.TopicId, ((int)helpID).ToString());
				ret = true;
			}
			catch (ArgumentException)
			{
				ret = false;
			}

			return ret;

		}

		/// <summary>
		/// ヘルプファイルへのパスを取得
		/// </summary>
		/// <returns></returns>
		private static string GetHelpPath()
		{
			// Help files are looked up beside this assembly, not beside the host executable.
			string currentPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			// Lookup order: the full culture folder (e.g. "ja-JP"), then the parent culture folder
			// (e.g. "ja"), then the assembly folder itself. Each folder is used only if the file
			// is actually there.
			if (Directory.Exists(Path.Combine(currentPath, System.Globalization.CultureInfo.CurrentCulture.ToString())))
			{
				string chelppath = Path.Combine(currentPath, System.Globalization.CultureInfo.CurrentCulture.ToString());
				chelppath = Path.Combine(chelppath, LC_NEXELA_HELP_FILE);
				if (File.Exists(chelppath))
				{
					return chelppath;
				}
			}
			// For a neutral culture, Parent is the invariant culture, whose name is empty.
			// Combining with it gives the assembly folder itself, so this step then checks the
			// same file as the final fallback.
			if (System.Globalization.CultureInfo.CurrentCulture.Parent != null)
			{
				if (Directory.Exists(Path.Combine(currentPath,
						System.Globalization.CultureInfo.CurrentCulture.Parent.ToString())))
				{
					string chelppath = Path.Combine(currentPath,
						System.Globalization.CultureInfo.CurrentCulture.Parent.ToString());
					chelppath = Path.Combine(chelppath, LC_NEXELA_HELP_FILE);
					if (File.Exists(chelppath))
					{
						return chelppath;
					}
				}
			}

			// The fallback path is returned without checking that the file exists. A missing file
			// is then left to the help call.
			return Path.Combine(currentPath, LC_NEXELA_HELP_FILE);
		}

		/// <summary>
		/// ヘルプID
		/// </summary>
		public enum EnumHelpID
		{
			Unknown = 0,

			/// <summary>
			/// 目次
			/// </summary>
			Introduction = 0x00010001,

			/// <summary>
			/// RapidControlの設定-一般-自動コンフィグ
			/// </summary>
			RC_Config_General_AutoConfiguration = 0x00120004,

			/// <summary>
			/// RapidControl のシステムの設定
			/// </summary>
			RC_Config_Modules_SystemSetting = 0x00120006,

			/// <summary>
			/// RapidControlの「付加モジュール」のシステムコントローラ
			/// </summary>
			RC_Config_Modules_SystemController,

			/// <summary>
			/// RapidControlの設定-付加モジュール-ポンプ-ポンプ
			/// </summary>
			RC_Config_Modules_Pump_Pump,
			/// <summary>
			/// RapidControlの設定-付加モジュール-ポンプ-システムチェック
			/// </summary>
			RC_Config_Modules_Pump_SystemCheck,
			/// <summary>
			/// RapidControlの設定-付加モジュール-オートサンプラ-オートサンプラー
			/// </summary>
			RC_Config_Modules_AutoSampler_AutoSampler,
			/// <summary>
			/// RapidControlの設定-付加モジュール-オートサンプラ-針ストローク
			/// </summary>
			RC_Config_Modules_Autosampler_NeedleStroke,
			/// <summary>
			/// RapidControlの設定-付加モジュール-オートサンプラ-システムチェック
			/// </summary>
			RC_Config_Modules_Autosampler_SystemCheck,
			/// <summary>
			/// RapidControlの設定-付加モジュール-オーブン-オーブン
			/// </summary>
			RC_Config_Modules_Oven_Oven,
			/// <summary>
			/// RapidControlの設定-付加モジュール-オーブン-カラム
			/// </summary>
			RC_Config_Modules_Oven_ColumnSettings,
			/// <summary>
			/// RapidControlの設定-付加モジュール-オーブン-システムチェック
			/// </summary>
			RC_Config_Modules_Oven_SystemCheck,
			/// <summary>
			/// RapidControlの設定-付加モジュール-検出器-UV検出器-検出器
			/// </summary>
			RC_Config_Modules_Detector_UVDetector_UVDetector,
			/// <summary>
			/// RapidControlの設定-付加モジュール-検出器-UV検出器-システムチェック
			/// </summary>
			RC_Config_Modules_Detector_UVDetector_SystemCheck,
			/// <summary>
			/// RapidControlの設定-付加モジュール-検出器-蛍光検出器-検出器
			/// </summary>
			RC_Config_Modules_Detector_RFDetector_RFDetector,
			/// <summary>
			/// RapidControlの設定-付加モジュール-検出器-蛍光検出器-システムチェック
			/// </summary>
			RC_Config_Modules_Detector_RFDetector_SystemCheck,
			/// <summary>
			/// RapidControlの設定-付加モジュール-アナログ入力
			/// </summary>
			RC_Config_Modules_AnalogInput,
			/// <summary>
			/// RapidControlの設定-付加モジュール-サブコントローラー
			/// </summary>
			RC_Config_Modules_SubController,
			/// <summary>
			/// RapidControlの設定-一般-機器構成
			/// </summary>
			RC_Config_General_Instruments = 0x00120018,

			/// <summary>
			/// RapidControlのメソッドウィザード-システムコントローラー
			/// </summary>
			RC_Method_Wizard_SystemController = 0x00130003,

			/// <summary>
			/// RapidControlのメソッドウィザード-オーブン
			/// </summary>
			RC_Method_Wizard_Oven,
			/// <summary>
			/// RapidControlのメソッドウィザード-ポンプ
			/// </summary>
			RC_Method_Wizard_Pump,
			/// <summary>
			/// RapidControlのメソッドウィザード-オートサンプラ
			/// </summary>
			RC_Method_Wizard_Autosampler,
			/// <summary>
			/// RapidControlのメソッドウィザード-データ収集
			/// </summary>
			RC_Method_Wizard_Acquisition,
			/// <summary>
			/// RapidControlのメソッドウィザード-UV検出器
			/// </summary>
			RC_Method_Wizard_UVDetector,
			/// <summary>
			/// RapidControlのメソッドウィザード-蛍光検出器
			/// </summary>
			RC_Method_Wizard_RFDetector,
			/// <summary>
			/// RapidControlのメソッドウィザード-アナログ入力
			/// </summary>
			RC_Method_Wizard_AnalogInput,
			/// <summary>
			/// RapidControlのメソッドウィザード-サブコントローラ
			/// </summary>
			RC_Method_Wizard_Subcontroller,

			/// <summary>
			/// RapidControlのメソッド-オーブン
			/// </summary>
			RC_Method_Oven,
			/// <summary>
			/// RapidControlのメソッド-ポンプ
			/// </summary>
			RC_Method_Pump,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-オートサンプラ
			/// </summary>
			RC_Method_Autosampler_Autosampler,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-前処理
			/// </summary>
			RC_Method_Autosampler_Pretreatment,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-流路-ダイレクト-オフ
			/// </summary>
			RC_Method_Autosampler_Flow_Direct_Off,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-流路-ダイレクト-外部
			/// </summary>
			RC_Method_Autosampler_Flow_Direct_External,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-流路-ダイレクト-内部+外部
			/// </summary>
			RC_Method_Autosampler_Flow_Direct_Internal_External,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-流路-ダイレクト-オフ 高速フラッシュ
			/// </summary>
			RC_Method_Autosampler_Flow_Direct_Off_Fast,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-流路-ループ-オフ
			/// </summary>
			RC_Method_Autosampler_Flow_Loop_Off,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-流路-ループ-外部
			/// </summary>
			RC_Method_Autosampler_Flow_Loop_External,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-流路-ループ-内部+外部
			/// </summary>
			RC_Method_Autosampler_Flow_Loop_Internal_External,
			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-流路-ループ-オフ 高速フラッシュ
			/// </summary>
			RC_Method_Autosampler_Flow_Loop_Off_Fast,
			/// <summary>
			/// RapidControlのメソッド-データ収集
			/// </summary>
			RC_Method_Acquisition,
			/// <summary>
			/// RapidControlのメソッド-検出器-UV検出器
			/// </summary>
			RC_Method_Detector_UVDetector,
			/// <summary>
			/// RapidControlのメソッド-検出器-蛍光検出器
			/// </summary>
			RC_Method_Detector_RFDetector,
			/// <summary>
			/// RapidControlのメソッド-アナログ入力
			/// </summary>
			RC_Method_Detector_AnalogInput,
			/// <summary>
			/// RapidControlのメソッド-システムコントローラ
			/// </summary>
			RC_Method_SystemController_SystemController,
			/// <summary>
			/// RapidControlのメソッド-サブコントローラ
			/// </summary>
			RC_Method_SubController = 0x00130020,
			/// <summary>
			/// RapidControlの機器状態
			/// </summary>
			RC_Instrument_Status,

			/// <summary>
			/// RapidControlのシステムチェック
			/// </summary>
			RC_System_Check,

			/// <summary>
			/// RapidControlのサンプル自動洗浄
			/// </summary>
			RC_Autopurge,

			/// <summary>
			/// RapidControlのメソッド-オートサンプラ-オートサンプラ
			/// </summary>
			RC_Method_Autosampler_Autosampler_20AC,

			/// <summary>
			/// RapidControlの設定-付加モジュール-アレイ検出器
			/// </summary>
			RC_Config_Modules_PDADetector_PDADetector,
			/// <summary>
			/// RapidControlの設定-付加モジュール-アレイ検出器-システムチェック
			/// </summary>
			RC_Config_Modules_PDADetector_SystemCheck,
			/// <summary>
			/// RapidControlの設定-付加モジュール-UFLC用アレイ検出器
			/// </summary>
			RC_Config_Modules_CalvetixPDADetector_CalvetixPDADetector,
			/// <summary>
			/// RapidControlの設定-付加モジュール-UFLC用アレイ検出器-接続
			/// </summary>
			RC_Config_Modules_CalvetixPDADetector_Connection,
			/// <summary>
			/// RapidControlの設定-付加モジュール-UFLC用アレイ検出器-システムチェック
			/// </summary>
			RC_Config_Modules_CalvetixPDADetector_SystemCheck,

			/// <summary>
			/// RapidControlのメソッド-検出器-アレイ検出器
			/// </summary>
			RC_Method_PDADetector,
			/// <summary>
			/// RapidControlの設定-一般-オフライン検索
			/// </summary>
			RC_Config_General_AutoConfiguration_Offline,
			/// <summary>
			/// RapidControlの機器状態-PDA
			/// </summary>
			RC_Instrument_Status_CalvetixPDA,
			/// <summary>
			/// 機器情報
			/// </summary>
			RC_Instrument_Info

		}

	}
}
