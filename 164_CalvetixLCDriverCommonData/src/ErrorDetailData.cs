/*
 * Describes one reported error, with its level, source module type, port and codes, and turns the
 * level and the module into display text. GetModuleText gets its text from CreateModuleText and,
 * for an Unknown module, appends the raw module ID in hex. CreateModuleText reads names through
 * ComponentName's properties, while CreateModuleText_Invariant looks up the same resource keys in
 * the invariant culture. Both methods map each module type to the same name, so their switches
 * must be changed together. CreateErrorTypeText maps the error level to resource text.
 */
using System;
using System.ComponentModel;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// 発生しているエラー情報を保持します。
    /// </summary>
    [System.ComponentModel.TypeConverterAttribute( typeof( ExpandableObjectConverter ) )]
    public class ErrorDetailData
    {
        /// <summary>
        /// Levels start at Warning = 0 and count up, so Error is 1 and Fatal is 2, and the negative
        /// values sit below every real level. The constructor does not set ErrorType, so a new
        /// ErrorDetailData has ErrorType 0, which is Warning.
        /// </summary>
        public enum EnumErrorType
        {
            /// <summary>
            /// 不定(未使用)
            /// </summary>
            Unknown = -2,
            /// <summary>
            /// エラー無し。
            /// </summary>
            NoError = -1,
            /// <summary>
            /// ワーニング。
            /// </summary>
            Warning = 0,
            /// <summary>
            /// エラー。
            /// </summary>
            Error,
            /// <summary>
            /// 致命的なエラー。
            /// </summary>
            Fatal
        }

        /// <summary>
        /// The named modules run from SystemController = 0 to OvenD = 15 by implicit numbering.
        /// Inserting a member in the middle shifts every later value and breaks any stored number
        /// that refers to them.
        /// </summary>
        public enum ErrorModuleType
        {
            /// <summary>
            /// 不定(未使用)
            /// </summary>
            Unknown = -2,
            /// <summary>
            /// エラー無し(未使用)
            /// </summary>
            NoError = -1,
            /// <summary>
            /// システムコントローラ
            /// </summary>
            SystemController,
            /// <summary>
            /// ポンプA
            /// </summary>
            PumpA,
            /// <summary>
            /// ポンプB
            /// </summary>
            PumpB,
            /// <summary>
            /// ポンプC
            /// </summary>
            PumpC,
            /// <summary>
            /// ポンプD
            /// </summary>
            PumpD,
            /// <summary>
            /// 自動注入装置
            /// </summary>
            Autosampler,
            /// <summary>
            /// カラムオーブンシステム
            /// </summary>
            Oven,
            /// <summary>
            /// 検出器A
            /// </summary>
            DetectorA,
            /// <summary>
            /// 検出器B
            /// </summary>
            DetectorB,
            /// <summary>
            /// フラクションコレクタ
            /// </summary>
            FractionCollector,
            /// <summary>
            /// サブコントローラーA
            /// </summary>
            SubControllerA,
            /// <summary>
            /// サブコントローラーB
            /// </summary>
            SubControllerB,
            /// <summary>
            /// PDA
            /// </summary>
            PDA,
            /// <summary>
            /// カラムオーブンB
            /// </summary>
            OvenB,
            /// <summary>
            /// カラムオーブンC
            /// </summary>
            OvenC,
            /// <summary>
            /// カラムオーブンD
            /// </summary>
            OvenD
        }

        /// <summary>
        /// Unlike the other two enums, each member has an explicit code, so reordering members does
        /// not change their values. NoError is 0 here, not -1.
        /// </summary>
        public enum PumpErrorCode
        {
            /// <summary>
            /// no error
            /// </summary>
            NoError = 0,
            /// <summary>
            /// Communication failure with the ProcessController, Timed out.
            /// </summary>
            LinkTimeOut = 0x0000000a,
            /// <summary>
            /// Exceeds Maximum Pressure.
            /// </summary>
            ExceedMaximumPressure = 0x00000030,
            /// <summary>
            /// Exceeds Mimimum Pressure.
            /// </summary>
            ExceedMimimumPressure = 0x00000031,
            /// <summary>
            /// dose not detect the home position of plunger.
            /// </summary>
            NotDetectHomePosition = 0x00000032,
            /// <summary>
            /// leak
            /// </summary>
            LeakError = 0x00000034,
            /// <summary>
            /// purge failure
            /// </summary>
            PurgeFailure = 0x00008224,
            /// <summary>
            /// Exceeds the flow upper limit
            /// </summary>
            ExceedFlowUpperLimit = 0x000001E1
        }
        /// <summary>
        /// エラーの発生元モジュール種別
        /// </summary>
        public ErrorModuleType ModuleType { get; set; }
        /// <summary>
        /// モジュールのポート
        /// </summary>
        public EnumModulePort Port { get; set; }
        /// <summary>
        /// エラーを識別するコード。
        /// </summary>
        public Int32 ErrorCode { get; set; }
        /// <summary>
        /// 発信ユニットアプリケーションのモジュールID。
        /// </summary>
        public EnumComponentID SenderComponentID { get; set; }
        /// <summary>
        /// 発生エラーのモジュールID。
        /// </summary>
        public byte ErrorModuleID { get; set; }
        /// <summary>
        /// エラーレベル。
        /// </summary>
        public EnumErrorType ErrorType { get; set; }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        public ErrorDetailData()
        {
            // ModuleType starts as Unknown, so until a caller sets it, GetModuleText appends the
            // module ID. That ID is 0 by default and shows as Unknown(0000).
            ErrorCode = 0;
            ModuleType = ErrorModuleType.Unknown;
            Port = EnumModulePort.A;
            // SenderComponentID defaults to SYSCON and Port to A. ErrorCode 0 is the same value as
            // PumpErrorCode.NoError.
            SenderComponentID = EnumComponentID.SYSCON;
        }

        /// <summary>
        /// 画面表示用文字列
        /// </summary>
        /// <returns>ユニット種別文字列</returns>
        public string GetModuleText()
        {
            // 不定の場合は、モジュールIDを付加して表示
            if( ModuleType == ErrorModuleType.Unknown )
            {
                // X4 pads the byte to four uppercase hex digits, and CreateModuleText returns the
                // enum name for Unknown. For example, ErrorModuleID 42 gives Unknown(002A).
                return string.Format( "{0}({1:X4})", CreateModuleText( ModuleType ), ErrorModuleID );
            }

            // All other types give only the mapped text, which is empty for NoError and
            // FractionCollector.
            return CreateModuleText( ModuleType );
        }

        /// <summary>
        /// エラーメッセージを取得します。
        /// </summary>
        /// <param name="errorType">送信するエラータイプ</param>
        /// <returns>エラーメッセージ</returns>
        public static string CreateErrorTypeText( EnumErrorType errorType )
        {
            // Starts empty, but every switch branch assigns it, so this initial value is never the
            // one returned.
            string message = "";

            // Values outside the enum, such as (EnumErrorType)5, fall to the default branch and
            // get the same text as Unknown.
            switch( errorType )
            {
            case EnumErrorType.Unknown:
                message = Properties.Resources.StatusErrorMessage_Unknown;//"不明";
                break;
            case EnumErrorType.NoError:
                // NoError gives an empty string rather than a resource text, so a display of no
                // error shows nothing.
                message = "" ;//"正常";
                break;
            case EnumErrorType.Warning:
                message = Properties.Resources.StatusErrorType_Warning;
                break;
            case EnumErrorType.Error:
                message = Properties.Resources.StatusErrorType_Error;
                break;
            case EnumErrorType.Fatal:
                message = Properties.Resources.StatusErrorType_Fatal;
                break;
            default:
                message = Properties.Resources.StatusErrorMessage_Unknown;//"不明";
                break;
            }

            return message;
        }

        /// <summary>
        /// ユニット種別を取得します。
        /// </summary>
        /// <param name="errorModule">エラー箇所の種別</param>
        /// <returns>ユニット種別文字列</returns>
        public static string CreateModuleText(ErrorModuleType errorModule)
        {
            // This empty initial value is the result for NoError and FractionCollector, whose
            // cases assign nothing.
            string module = "";

            // Several module types share one name: all four pumps give the PUMP text, both
            // detectors the DET text and the four ovens the OVEN text. The returned string alone
            // therefore cannot tell them apart.
            switch( errorModule )
            {
            case ErrorModuleType.Unknown:
                // Unknown is not localized; Enum.ToString gives the member name, Unknown.
                module = errorModule.ToString();
                break;
            case ErrorModuleType.SystemController:
                module = ComponentName.SYSCON;
                break;
            case ErrorModuleType.PumpA:
                module = ComponentName.PUMP;
                break;
            case ErrorModuleType.PumpB:
                module = ComponentName.PUMP;
                break;
            case ErrorModuleType.PumpC:
                module = ComponentName.PUMP;
                break;
            case ErrorModuleType.PumpD:
                module = ComponentName.PUMP;
                break;
            case ErrorModuleType.Autosampler:
                module = ComponentName.SAMPLER;
                break;
            case ErrorModuleType.Oven:
                module = ComponentName.OVEN;
                break;
            case ErrorModuleType.DetectorA:
                module = ComponentName.DET;
                break;
            case ErrorModuleType.DetectorB:
                module = ComponentName.DET;
                break;
            case ErrorModuleType.SubControllerA:
                module = ComponentName.SUBCON;
                break;
            case ErrorModuleType.SubControllerB:
                // SubControllerB has its own name, unlike the pump, detector and oven variants.
                module = ComponentName.SUBCONB;
                break;
            case ErrorModuleType.PDA:
                module = ComponentName.PDA;
                break;
            case ErrorModuleType.OvenB:
                module = ComponentName.OVEN;
                break;
            case ErrorModuleType.OvenC:
                module = ComponentName.OVEN;
                break;
            case ErrorModuleType.OvenD:
                module = ComponentName.OVEN;
                break;
            case ErrorModuleType.NoError:
                break;
            case ErrorModuleType.FractionCollector:
                break;
            default:
                // Reached only by values outside the named members, such as (ErrorModuleType)20,
                // which get fixed English text.
                module = "Common to all devices";
                break;
            }

            return module;
        }


        /// <summary>
        /// ユニット種別を取得します。
        /// </summary>
        /// <param name="errorModule">エラー箇所の種別</param>
        /// <returns>ユニット種別文字列</returns>
        public static string CreateModuleText_Invariant( ErrorModuleType errorModule )
        {
            string module = "";

            // Must map each module type the same way as CreateModuleText, so the localized and
            // invariant texts name the same module. Here, grouped cases take the place of the
            // repeated cases there.
            switch( errorModule )
            {
                case ErrorModuleType.Unknown:
                    module = errorModule.ToString();
                    break;
                case ErrorModuleType.SystemController:
                    // ResourceManager.GetString with InvariantCulture reads the neutral resource
                    // for key SYSCON. It returns null if no such key exists, so a renamed resource
                    // shows as null rather than causing a failure.
                    module = ComponentName.ResourceManager.GetString( "SYSCON", System.Globalization.CultureInfo.InvariantCulture );
                    break;
                case ErrorModuleType.PumpA:
                case ErrorModuleType.PumpB:
                case ErrorModuleType.PumpC:
                case ErrorModuleType.PumpD:
                    // The four pump types fall through to one lookup, matching the single PUMP
                    // text in CreateModuleText.
                    module = ComponentName.ResourceManager.GetString( "PUMP", System.Globalization.CultureInfo.InvariantCulture );
                    break;
                case ErrorModuleType.Autosampler:
                    module = ComponentName.ResourceManager.GetString( "SAMPLER", System.Globalization.CultureInfo.InvariantCulture );
                    break;
                case ErrorModuleType.Oven:
                    module = ComponentName.ResourceManager.GetString( "OVEN", System.Globalization.CultureInfo.InvariantCulture );
                    break;
                case ErrorModuleType.DetectorA:
                case ErrorModuleType.DetectorB:
                    module = ComponentName.ResourceManager.GetString( "DET", System.Globalization.CultureInfo.InvariantCulture );
                    break;
                case ErrorModuleType.SubControllerA:
                    module = ComponentName.ResourceManager.GetString( "SUBCON", System.Globalization.CultureInfo.InvariantCulture );
                    break;
                case ErrorModuleType.SubControllerB:
                    module = ComponentName.ResourceManager.GetString( "SUBCONB", System.Globalization.CultureInfo.InvariantCulture );
                    break;
                case ErrorModuleType.PDA:
                    module = ComponentName.ResourceManager.GetString( "PDA", System.Globalization.CultureInfo.InvariantCulture );
                    break;
                case ErrorModuleType.OvenB:
                case ErrorModuleType.OvenC:
                case ErrorModuleType.OvenD:
                    module = ComponentName.ResourceManager.GetString( "OVEN", System.Globalization.CultureInfo.InvariantCulture );
                    break;
                case ErrorModuleType.NoError:
                    break;
                case ErrorModuleType.FractionCollector:
                    break;
                default:
                    // Gives the same fixed text as the localized method for values outside the
                    // enum.
                    module = "Common to all devices";
                    break;
            }

            return module;
        }
    }
}
