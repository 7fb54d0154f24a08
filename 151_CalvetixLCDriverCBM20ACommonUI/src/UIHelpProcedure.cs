/*
 * Opens context help for the driver's screens by resolving a compiled help file and jumping to a
 * numbered topic in it. A caller passes an EnumHelpID, and optionally a system type string. One of
 * two path resolvers picks the help file, trying the current UI culture's subfolder first, then
 * the parent culture's subfolder, then the assembly folder itself. The enum value is then handed
 * to the WinForms help viewer as a topic ID. Failures that surface as ArgumentException are turned
 * into a false return.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Reflection;
using System.Globalization;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// HelpProcedureクラス
    /// </summary>

    public class UIHelpProcedure
    {
        /// <summary>
        /// Read once, when the class is first initialized, because it is static readonly; a
        /// settings change after that point is not picked up until the process restarts. This is
        /// the file name used by the parameterless resolver and by the default branch of the
        /// system-type resolver.
        /// </summary>
        private static readonly string LC_NEXELA_HELP_FILE = Calvetix.LCDriver.CBM20A.CommonData.OptionalSettings_CBM20A.Settings.HelpFileName;

        /// <summary>
        /// Each value is sent to the help viewer as its decimal topic ID, so changing a number
        /// breaks the link to its help page. For example, Introduction 0x10001 becomes "65537".
        /// </summary>
        public enum EnumHelpID
        {
            Unknown = 0,

            // はじめに
            Introduction = 0x10001,

            // 装置登録
            // 接続ウィザード
            UC_Config_General_AutoConfiguration = 0x120004,
            UC_Config_General_Instruments = 0x120018,
            UC_Config_Modules_SystemSetting = 0x120006,
            UC_Config_Modules_SystemController = 0x120007,
            UC_Config_Modules_Pump_Pump = 0x120008,
            UC_Config_Modules_Pump_SystemCheck = 0x120009,
            UC_Config_Modules_AutoSampler_AutoSampler = 0x12000a,
            UC_Config_Modules_Autosampler_NeedleStroke = 0x12000b,
            UC_Config_Modules_Autosampler_SystemCheck = 0x12000c,
            UC_Config_Modules_Oven_Oven = 0x12000d,
            UC_Config_Modules_Oven_ColumnSettings = 0x12000e,
            UC_Config_Modules_Oven_SystemCheck = 0x12000f,
            UC_Config_Modules_Detector_UVDetector_UVDetector = 0x120010,
            UC_Config_Modules_Detector_UVDetector_SystemCheck = 0x120011,
            UC_Config_Modules_Detector_RFDetector_RFDetector = 0x120012,
            UC_Config_Modules_Detector_RFDetector_SystemCheck = 0x120013,
            UC_Config_Modules_AnalogInput = 0x120014,                     // AnalogInput
            UC_Config_Modules_SubController = 0x120015,                     // SubController
            UC_Config_Modules_Detector_RIDetector_RIDetector = 0x120016,    // RIDetector
            UC_Config_Modules_Detector_RIDetector_SystemCheck = 0x120017,

            /// <summary>
            /// The leading zero in 0x0130025 does not change the value, which equals 0x130025.
            /// </summary>
            UC_Config_Modules_PDADetector_PDADetector = 0x0130025,        // PDADetector
            UC_Config_Modules_PDADetector_SystemCheck = 0x0130026,

            UC_Config_Modules_CalvetixPDADetector_CalvetixPDADetector = 0x0130027,                   // CalvetixPDADetector
            UC_Config_Modules_CalvetixPDADetector_Connection = 0x0130028,
            UC_Config_Modules_CalvetixPDADetector_SystemCheck = 0x0130029,

            // メソッド
            // メソッドウィザード(対象ユニット)
            UC_Method_Wizard_SystemController = 0x130003,                   // メソッドウィザードシステムコントローラ
            UC_Method_Wizard_Oven = 0x130004,                   // メソッドウィザードオーブン
            UC_Method_Wizard_Pump = 0x130005,                   // メソッドウィザードポンプ
            UC_Method_Wizard_Autosampler = 0x130006,                   // メソッドウィザードオートサンプラ
            UC_Method_Wizard_Acquisition = 0x130007,                   // メソッドウィザード解析条件
            UC_Method_Wizard_UVDetector = 0x130008,                   // メソッドウィザードUVディテクタ
            UC_Method_Wizard_RFDetector = 0x130009,                   // メソッドウィザードRFディテクタ
            UC_Method_Wizard_AnalogInput = 0x13000a,                   // メソッドウィザードAnalogInput
            UC_Method_Wizard_Subcontroller = 0x13000b,                   // メソッドウィザードSubcontroller
            UC_Method_Oven = 0x13000c,                   // オーブン
            UC_Method_Pump = 0x13000d,                   // ポンプ
            UC_Method_Autosampler_Autosampler = 0x13000e,                   // オートサンプラ オートサンプラ
            UC_Method_Autosampler_Pretreatment = 0x13000f,                   // オートサンプラ 前処理プログラム設定
            UC_Method_Autosampler_Flow_Direct_Off = 0x130010,                   // オートサンプラ Directモード:流路制御なし
            UC_Method_Autosampler_Flow_Direct_External = 0x130011,                   // オートサンプラ Directモード:Direct･外部
            UC_Method_Autosampler_Flow_Direct_Internal_External = 0x130012,                   // オートサンプラ Directモード:流路制御あり
            UC_Method_Autosampler_Flow_Direct_Off_Fast = 0x130013,                   // オートサンプラ Directモード:ﾊｲｽﾙｰﾌﾟﾋﾟｯｸなし

            UC_Method_Autosampler_Flow_Loop_Off = 0x130014,                   // オートサンプラ ループモード:Loop･流路制御なし
            UC_Method_Autosampler_Flow_Loop_External = 0x130015,                   // オートサンプラ ループモード:Loop･Direct･外部
            UC_Method_Autosampler_Flow_Loop_Internal_External = 0x130016,                   // オートサンプラ ループモード:Loop･流路制御あり
            UC_Method_Autosampler_Flow_Loop_Off_Fast = 0x130017,                   // オートサンプラ ループモード:Loop･ﾊｲｽﾙｰﾌﾟﾋﾟｯｸなし

            UC_Method_Acquisition = 0x130018,                   // 解析条件
            UC_Method_Detector_UVDetector = 0x130019,                   // 検出器 UVディテクタ
            UC_Method_Detector_RFDetector = 0x13001a,                   // 検出器 RFディテクタ
            UC_Method_Detector_AnalogInput = 0x13001b,                   // 検出器 アナログｲﾝﾌﾟｯﾄ
            UC_Method_SystemController_SystemController = 0x13001c,                   // システムコントローラ

            UC_Method_Detector_RIDetector = 0x13001d,                   // 検出器 RI検出器
            UC_Method_SubController = 0x130020,                   // サブコントローラ

            UC_Instrument_Status = 0x130021,                   // 装置状態

            UC_System_Check = 0x130022,                   // 装置点検
            UC_Autopurge = 0x130023,                   // Auto Purge

            UC_Method_Autosampler_Autosampler_20AC = 0x130024,                   // オートサンプラ (AD) オートサンプラ
            UC_Method_PDADetector = 0x013002a,        // PDAディテクタ

            UC_Config_General_AutoConfiguration_Offline = 0x013002b,

            UC_Instrument_Status_CalvetixPDA = 0x013002c,                   // 装置状態　PDA

            UC_Instrument_Info = 0x013002d,                   // 装置情報
        }

        /// <summary>
        /// The constructor is private and every member is static, so the class is used only through
        /// its static ShowHelp methods.
        /// </summary>
        private UIHelpProcedure() { }

        public static bool ShowHelp(Control parent, EnumHelpID helpID)
        {
            try
            {
                // HelpNavigator.TopicId makes the last argument a topic number rather than a
                // keyword. The enum is cast to int first so that ToString yields digits, not the
                // member name. For example, UC_Config_General_AutoConfiguration 0x120004 becomes
                // "1179652".
                Help.ShowHelp(parent,
                          GetHelpPath(),
                          HelpNavigator.TopicId,
                          ((int)helpID).ToString());

                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Works like the two-argument overload, but the help file name is chosen from systemType.
        /// A null or unrecognized value uses the same default file as that overload.
        /// </summary>
        public static bool ShowHelp(Control parent, EnumHelpID helpID, string systemType)
        {
            try
            {
                Help.ShowHelp(parent,
                          GetHelpPath(systemType),
                          HelpNavigator.TopicId,
                          ((int)helpID).ToString());

                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static string GetHelpPath()
        {
            // All candidate paths are built relative to the folder that holds this assembly, not
            // the process working directory.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (Directory.Exists(Path.Combine(path, CultureInfo.CurrentUICulture.ToString())))
            {
                string filePath = Path.Combine(path, CultureInfo.CurrentUICulture.ToString());

                filePath = Path.Combine(filePath, LC_NEXELA_HELP_FILE);
                if (File.Exists(filePath))
                {
                    return filePath;
                }
            }

            if (CultureInfo.CurrentUICulture.Parent != null &&
                Directory.Exists(Path.Combine(path, CultureInfo.CurrentUICulture.Parent.ToString())))
            {
                string filePath = Path.Combine(path, CultureInfo.CurrentUICulture.Parent.ToString());

                filePath = Path.Combine(filePath, LC_NEXELA_HELP_FILE);
                if (File.Exists(filePath))
                {
                    return filePath;
                }
            }

            // This last fallback is returned without an existence check. If the file is missing
            // here too, the problem only shows up when the help viewer tries to open it.
            return Path.Combine(path, LC_NEXELA_HELP_FILE);
        }

        /// <summary>
        /// Applies the same three-step culture fallback as the parameterless resolver, except that
        /// the file name depends on systemType.
        /// </summary>
        private static string GetHelpPath(string systemType)
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string helpFileName;
            // C# string switches compare exactly and case-sensitively, so a value that differs
            // only in letter case falls to the default branch. A null systemType also reaches
            // default rather than throwing.
            switch( systemType )
            {
                case "OEM_AB":
                    helpFileName = "ExionLC.chm";
                    break;

                case "OEM_AB100":
                    helpFileName = "ExionLC100.chm";
                    break;

                case "JASPER":
                    helpFileName = "Jasper.chm";
                    break;

                case "TOPAZ":
                    helpFileName = "Topaz.chm";
                    break;

                // Any system type not listed above shares LC_NEXELA_HELP_FILE with the
                // parameterless overload.
                default:
                    helpFileName = LC_NEXELA_HELP_FILE;
                    break;
            }

            // The file chosen above is searched for under the culture folders in the same order,
            // and each folder is accepted only if it contains that particular file. For example, a
            // ja-JP folder that holds only the default file is skipped when systemType selects
            // another file.
            if (Directory.Exists(Path.Combine(path, CultureInfo.CurrentUICulture.ToString())))
            {
                string filePath = Path.Combine(path, CultureInfo.CurrentUICulture.ToString());

                filePath = Path.Combine(filePath, helpFileName);
                if (File.Exists(filePath))
                {
                    return filePath;
                }
            }

            if (CultureInfo.CurrentUICulture.Parent != null &&
                Directory.Exists(Path.Combine(path, CultureInfo.CurrentUICulture.Parent.ToString())))
            {
                string filePath = Path.Combine(path, CultureInfo.CurrentUICulture.Parent.ToString());

                filePath = Path.Combine(filePath, helpFileName);
                if (File.Exists(filePath))
                {
                    return filePath;
                }
            }

            // This path is likewise returned unchecked, so a missing system-specific file is not
            // replaced with the default one.
            return Path.Combine(path, helpFileName);
        }
    }
}
