/*
 * Shows help topics from a compiled help file, picking the copy of that file that matches the
 * current UI language. A caller turns an EnumIntegratedLCHelpID value into a topic ID string with
 * GetHelpID and passes it to one of the ShowHelp overloads. Each overload resolves the help file
 * path through GetHelpPath, which searches the culture folder, then the parent-culture folder,
 * then the assembly's own folder. Only the file name read once from the CBM20A optional settings
 * and one fixed file name in a literal are ever used as help files.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;
using Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    /// <summary>
    /// Holds only static members, so it is used without creating an instance.
    /// </summary>
    public class HelpProcedure
    {
        
        // IDTypeで定義する数値の前4bitは、コントロールのClass ID。
        // 後ろ4bitで、各コントロールのEnumを定義しておく。
        public enum EnumIntegratedLCHelpID
        {
            /// <summary>
            /// GetHelpID turns this value into the topic string "0".
            /// </summary>
            Unknown = 0,                                            // 無効値
            Introduction                                = 65537,    // ドライバ概要

            UC_Config_General_AutoConfiguration         = 1179652,  // 構成設定 - ドライバ基本設定 - 自動認識で構成作成
            UC_Config_General_IntegratedConfiguration   = 1245230,  // 構成設定 - ドライバ基本設定 - 統合LCドライバ基本設定
            UC_Config_Modules_SystemSetting             = 1179654,  // 構成設定 - システムコントローラ
            UC_Config_Modules_SystemController           = 1179655,  // 構成設定 - システムコントローラ

            UC_Config_Modules_Pump_Pump                 = 1179656,  // 構成設定 - ポンプ
            UC_Config_Modules_Pump_SystemCheck          = 1179657,  // 構成設定 - ポンプのシステムチェック

            UC_Config_Modules_AutoSampler_AutoSampler   = 1179658,  // 構成設定 - オートサンプラー
            UC_Config_Modules_Autosampler_NeedleStroke  = 1179659,  // 構成設定 - オートサンプラー針の押込み量
            UC_Config_Modules_Autosampler_SystemCheck   = 1179660,  // 構成設定 - オートサンプラーのシステムチェック

            UC_Config_Modules_Oven_Oven                 = 1179661,  // 構成設定 - オーブン
            UC_Config_Modules_Oven_ColumnSettings       = 1179662,  // 構成設定 - カラム設定
            UC_Config_Modules_Oven_SystemCheck          = 1179663,  // 構成設定 - オーブンのシステムチェック

            UC_Config_Modules_Detector_UVDetector_UVDetector        = 1179664,  // 構成設定 - UV／VIS検出器
            UC_Config_Modules_Detector_UVDetector_SystemCheck       = 1179665,  // 構成設定 - UV／VIS検出器のシステムチェック

            UC_Config_Modules_Detector_RFDetector_RFDetector        = 1179666,  // 構成設定 - 蛍光検出器
            UC_Config_Modules_Detector_RFDetector_SystemCheck       = 1179667,  // 構成設定 - 蛍光検出器のシステムチェック

            UC_Config_Modules_AnalogInput               = 1179668,  // 構成設定 - アナログ入力

            UC_Config_Modules_SubController             = 1179669,  // 構成設定 - サブコントローラ

            UC_Config_Modules_Detector_RIDetector_RIDetector        = 1179670,  // 構成設定 - RI検出器
            UC_Config_Modules_Detector_RIDetector_SystemCheck       = 1179671,  // 構成設定 - RI検出器のシステムチェック

            UC_Config_General_Instruments               = 1179672,  // 構成設定 - 機器情報を表示する

            
            
            UC_Method_Wizard_SystemController           = 1245187,  // クイックメソッドウィザード - システムコントローラ
            UC_Method_Wizard_Oven                       = 1245188,  // クイックメソッドウィザード - オーブン
            UC_Method_Wizard_Pump                       = 1245189,  // クイックメソッドウィザード - ポンプ
            UC_Method_Wizard_Autosampler                = 1245190,  // クイックメソッドウィザード - オートサンプラー
            UC_Method_Wizard_Acquisition                = 1245191,  // クイックメソッドウィザード - 収集
            UC_Method_Wizard_UVDetector                 = 1245192,  // クイックメソッドウィザード - UV／VIS検出器
            UC_Method_Wizard_RFDetector                 = 1245193,  // クイックメソッドウィザード - 蛍光検出器
            UC_Method_Wizard_AnalogInput                = 1245194,  // クイックメソッドウィザード - アナログ入力
            UC_Method_Wizard_Subcontroller              = 1245195,  // クイックメソッドウィザード - サブコントローラ

            UC_Method_Oven                              = 1245196,  // メソッド - オーブン

            UC_Method_Pump                              = 1245197,  // メソッド - ポンプ

            UC_Method_Autosampler_Autosampler                   = 1245198,  // メソッド - オートサンプラー
            UC_Method_Autosampler_Pretreatment                  = 1245199,  // メソッド - オートサンプラー - 誘導体作成
            UC_Method_Autosampler_Flow_Direct_Off               = 1245200,  // メソッド - オートサンプラー - フロー直接注入条件 - プレカラム誘導体化「なし」
            UC_Method_Autosampler_Flow_Direct_External          = 1245201,  // メソッド - オートサンプラー - フロー直接注入条件 - プレカラム誘導体化「あり」- 外部試薬反応器モード
            UC_Method_Autosampler_Flow_Direct_Internal_External = 1245202,  // メソッド - オートサンプラー - フロー直接注入条件 - プレカラム誘導体化「あり」 - 内部反応器＋外部試薬反応器モード
            UC_Method_Autosampler_Flow_Direct_Off_Fast          = 1245203,  // メソッド - オートサンプラー - フロー直接注入条件（高速） - プレカラム誘導体化「なし」
            UC_Method_Autosampler_Flow_Loop_Off                 = 1245204,  // メソッド - オートサンプラー - フローループ注入条件 - プレカラム誘導体化「なし」
            UC_Method_Autosampler_Flow_Loop_External            = 1245205,  // メソッド - オートサンプラー - フローループ注入条件 - プレカラム誘導体化「あり」- 外部試薬反応器モード
            UC_Method_Autosampler_Flow_Loop_Internal_External   = 1245206,  // メソッド - オートサンプラー - フローループ注入条件 - プレカラム誘導体化「あり」 - 内部反応器＋外部試薬反応器モード
            UC_Method_Autosampler_Flow_Loop_Off_Fast            = 1245207,  // メソッド - オートサンプラー - フローループ注入条件（高速） - プレカラム誘導体化「なし」

            UC_Method_Acquisition                       = 1245208,  // メソッド - 収集

            UC_Method_Detector_UVDetector               = 1245209,  // メソッド - UV／VIS検出器
            UC_Method_Detector_RFDetector               = 1245210,  // メソッド - 蛍光検出器
            UC_Method_Detector_AnalogInput              = 1245211,  // メソッド - アナログ入力

            UC_Method_SystemController_SystemController = 1245212, //メソッド　-　システムコントローラ
            UC_Method_Detector_RIDetector = 1245213, //メソッド　-　RI検出器

            UC_Method_SubController                     = 1245216, //メソッド　-　サブコントローラ

            // 既知エラーが発法した際に表示するヘルプ
            UC_Instrument_Status                        = 1245217, //機器情報ツール子フォーム

            // システムチェックのヘルプ
            UC_System_Check                             = 1245218,

            // オートセットのヘルプ 
            UC_Autopurge                                = 1245219,

            // メソッド　-　オートサンプラー　-　[Autosampler Type 20AC]
            UC_Method_Autosampler_Autosampler_20AC      = 1245220,

            UC_Config_Modules_PDADetector_PDADetector   = 1245221,
            UC_Config_Modules_PDADetector_SystemCheck   = 1245222,

            UC_Config_Modules_CalvetixPDADetector_CalvetixPDADetector   = 1245223,
            UC_Config_Modules_CalvetixPDADetector_Connection            = 1245224,
            UC_Config_Modules_CalvetixPDADetector_SystemCheck           = 1245225,

            UC_Method_PDADetector                       = 1245226,

            UC_Config_General_AutoConfiguration_Offline = 1245227,  //構成設定 - ドライバ基本設定 - 手動で構成作成

            UC_Instrument_Status_CalvetixPDA            = 1245228,  //機器情報ツール子フォーム - ステータス

            UC_Instrument_Info = 1245229, //機器情報ツール子フォーム

        }

        /// <summary>
        /// The static initializer reads the setting once, when the type is first initialized. A
        /// later change to the setting is not seen by this class.
        /// </summary>
        private static readonly string IntegratedLCHelpFile = 
            CBM20A.CommonData.OptionalSettings_CBM20A.Settings.IntegratedLCHelpFileName;



        /// <summary>
        /// Gives the enum's integer value as a decimal string, which is the form
        /// HelpNavigator.TopicId expects. For example, Introduction gives "65537". Because every
        /// value here is non-negative, the string holds digits only.
        /// </summary>
        public static string GetHelpID(EnumIntegratedLCHelpID helpIDType)
        {
            return ((int)helpIDType).ToString();
        }

        // ヘルプ表示
        public static bool ShowHelp(System.Windows.Forms.Control parent, string helpID)
        {
            // Help.ShowHelp opens the help viewer on the given topic, with parent as the owning
            // control.
            try
            {
                Help.ShowHelp(parent, GetHelpPath(IntegratedLCHelpFile),
                                        HelpNavigator.TopicId, helpID);
                // True only means Help.ShowHelp did not throw. It does not confirm that the file
                // or the topic exists.
                return true;
            }
            catch (System.ArgumentException)
            {
                // Only ArgumentException becomes false. Any other exception from Help.ShowHelp
                // reaches the caller.
                return false;
            }
        }

        // ヘルプ表示
        // systemType==OEM_AB100：ExionLC100出荷機器
        public static bool ShowHelp(System.Windows.Forms.Control parent, string helpID, string systemType)
        {
            try
            {
                // This is a case-sensitive string comparison. A null systemType, or any other
                // text, takes the else branch and uses the same file as the two-argument overload.
                if (systemType == "OEM_AB100")
                {
                    // ExionLC100
                    Help.ShowHelp(parent, GetHelpPath("ExionLC100.chm"),
                                        HelpNavigator.TopicId, helpID);
                }
                else
                {
                    // Prominence-i
                    Help.ShowHelp(parent, GetHelpPath(IntegratedLCHelpFile),
                                        HelpNavigator.TopicId, helpID);
                }
                // Either branch reaches this line only if Help.ShowHelp did not throw.
                // ArgumentException gives false below, as in the other overload.
                return true;
            }
            catch (System.ArgumentException)
            {
                return false;
            }
        }


        //--------------------------------------------
        private static string GetHelpPath(string helpFileName)
        {
            // CommonUIのディレクトリを基準として、言語毎ディレクトリにあるヘルプファイルを参照する。
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (Directory.Exists(Path.Combine(dir, CultureInfo.CurrentUICulture.ToString())))
            {
                // --- 設定ファイルと同じ言語のディレクトリがあれば、うそこを参照する。
                string filePath = Path.Combine(dir, CultureInfo.CurrentUICulture.ToString());
                filePath = Path.Combine(filePath, helpFileName);
                // If the culture folder exists but does not hold the file, the search goes on to
                // the parent culture instead of returning.
                if (File.Exists(filePath))
                {
                    return filePath;
                }
            }

            // --- 設定ファイルと、その言語の親言語が同じ場合は、その言語を参照する。
            if (CultureInfo.CurrentUICulture.Parent != null && Directory.Exists(Path.Combine(dir, CultureInfo.CurrentUICulture.Parent.ToString())))
            {
                string filePath = Path.Combine(dir, CultureInfo.CurrentUICulture.Parent.ToString());
                filePath = Path.Combine(filePath, helpFileName);
                if (File.Exists(filePath))
                {
                    // When neither culture folder holds the file, the path in the assembly folder
                    // itself is returned without an existence check. A missing file there is left
                    // to Help.ShowHelp.
                    return filePath;
                }
            }

            // --- この実行ファイル直下にある、ヘルプファイルを参照する。
            return Path.Combine(dir, helpFileName);
        }
    }
}
