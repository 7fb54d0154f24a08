using System;
using Calvetix.BELRARO.CBM20A.CommonData.Properties;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// エラー情報
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ErrorDetailData
    {
        #region Public Defines

        /// <summary>
        /// エラーレベル
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// <para>不明</para>
            /// <para>Unknow</para>
            /// </summary>
            Unknown = -2,

            /// <summary>
            /// <para>エラーなし</para>
            /// <para>No error</para>
            /// </summary>
            NoError = -1,

            /// <summary>
            /// <para>警告</para>
            /// <para>Warning</para>
            /// </summary>
            Warning = 0,

            /// <summary>
            /// <para>エラー</para>
            /// <para>Error</para>
            /// </summary>
            Error,

            /// <summary>
            /// <para>致命的なエラー</para>
            /// <para>Fatal error</para>
            /// </summary>
            Fatal,
        }

        /// <summary>
        /// <para>エラーモジュール種別</para>
        /// <para>Error module type</para>
        /// </summary>
        public enum ErrorModuleType
        {
            /// <summary>
            /// <para>内部不正値</para>
            /// <para>Internal-caused invalid value</para>
            /// </summary>
            Unknown = -2,

            /// <summary>
            /// <para>エラーなし</para>
            /// <para>No error</para>
            /// </summary>
            NoError = -1,

            /// <summary>
            /// <para>システムコントローラ</para>
            /// <para>System controller</para>
            /// </summary>
            SystemController = 0,

            /// <summary>
            /// <para>ポンプA</para>
            /// <para>Pump A</para>
            /// </summary>
            PumpA,

            /// <summary>
            /// <para>ポンプB</para>
            /// <para>Pump B</para>
            /// </summary>
            PumpB,

            /// <summary>
            /// <para>ポンプC</para>
            /// <para>Pump C</para>
            /// </summary>
            PumpC,

            /// <summary>
            /// <para>ポンプD</para>
            /// <para>Pump D</para>
            /// </summary>
            PumpD,

            /// <summary>
            /// <para>オートサンプラ</para>
            /// <para>Autosampler</para>
            /// </summary>
            Autosampler,

            /// <summary>
            /// <para>オーブン</para>
            /// <para>Oven</para>
            /// </summary>
            Oven,

            /// <summary>
            /// <para>検出器A</para>
            /// <para>Detector A</para>
            /// </summary>
            DetectorA,

            /// <summary>
            /// <para>検出器B</para>
            /// <para>Detector B</para>
            /// </summary>
            DetectorB,

            /// <summary>
            /// <para>フラクションコレクタ</para>
            /// <para>Fraction Collector</para>
            /// </summary>
            FractionCollector,

            /// <summary>
            /// <para>サブコントローラA</para>
            /// <para>Sub controller A</para>
            /// </summary>
            SubControllerA,

            /// <summary>
            /// <para>サブコントローラB</para>
            /// <para>Sub controller B</para>
            /// </summary>
            SubControllerB,

            /// <summary>
            /// <para>PDA</para>
            /// <para>PDA</para>
            /// </summary>
            PDA,

            /// <summary>
            /// <para>オーブンB</para>
            /// <para>Oven B</para>
            /// </summary>
            OvenB,

            /// <summary>
            /// <para>オーブンC</para>
            /// <para>Oven C</para>
            /// </summary>
            OvenC,

            /// <summary>
            /// <para>オーブンD</para>
            /// <para>Oven D</para>
            /// </summary>
            OvenD
        }

        /// <summary>
        /// <para>ポンプエラーコード</para>
        /// <para>Pump Error Code</para>
        /// </summary>
        public enum PumpErrorCode
        {
            /// <summary>
            /// <para>正常</para>
            /// <para>Normal</para>
            /// </summary>
            NoError = 0,
            /// <summary>
            /// <para>通信エラー / タイムアウト</para>
            /// <para>Communication error or time-out</para>
            /// </summary>
            LinkTimeOut = 10,                // Um-7253(P)

            /// <summary>
            /// <para>A液最大圧過負荷</para>
            /// <para>Overload of A liquid upper-limit pressure</para>
            /// </summary>
            ExceedMaximumPressure = 0x00000030,      // Exceed Maximum Pressure  // Um-7253(P)

            /// <summary>
            /// <para>負荷エラー（負圧も含む）</para>
            /// <para>Load error (including negative pressure)</para>
            /// </summary>
            ExceedMimimumPressure = 0x00000031,      // Exceed Mimimum Pressure  // Um-7253(P)

            /// <summary>
            /// <para>プランジャーホームポジションを検出できませんでした</para>
            /// <para>Unable to detect plunger home position</para>
            /// </summary>
            NotDetectHomePosition = 0x00000032,              // Not Detect HomePosition (PLL Unlock?)    // Um-7253(P)

            /// <summary>
            /// <para>リーク発生</para>
            /// <para>Leak occurrence</para>
            /// </summary>
            LeakError = 0x00000034,      // Leak Error   // Um-7253(P)

            /// <summary>
            /// <para>PURGEバルブの圧力で安定しなかった</para>
            /// <para>Not stabilized due to PURGE valve pressure</para>
            /// </summary>
            PurgeFailure = 0x000081D4,               // Purge valve press    // Um-7253(P)

            /// <summary>
            /// <para>制約時間内で目的の流量値に達しなかった</para>
            /// <para>Failed to reach target</para>
            /// </summary>
            ExceedFlowUpperLimit = 0x000001E1          // 目的の流量値に達しなかった  // Um-7253(P)
        }

        /// <summary>
        /// <para>エラーモジュール種別</para>
        /// <para>Error module type</para>
        /// </summary>
        public ErrorModuleType ModuleType { get; set; }

        /// <summary>
        /// <para>モジュール有効ポート</para>
        /// <para>Module valid port</para>
        /// </summary>
        public EnumModulePort Port { get; set; }

        /// <summary>
        /// <para>エラーコード</para>
        /// <para>Error code</para>
        /// </summary>
        public Int32 ErrorCode { get; set; }

        /// <summary>
        /// <para>送信コンポーネントID</para>
        /// <para>Transmission component ID</para>
        /// </summary>
        public EnumComponentID SenderComponentID { get; set; }

        /// <summary>
        /// <para>エラーを通知したモジュールのID（SenderComponentID=ASの場合のみ）</para>
        /// <para>ID of module that issued error notification (only if SenderComponentID=AS)</para>
        /// </summary>
        public byte ErrorModuleID { get; set; }
        #endregion

        #region Public Function
        /// <summary>
        /// モジュール文字列取得
        /// </summary>
        /// <returns>モジュール文字列(ModuleType不明の場合のみErrorModuleIDを付加する)</returns>
        public string GetModuleText()
        {
            // The base text comes from CreateModuleText, so pump, oven and detector variants
            // collapse to one shared name here; only Unknown gets extra detail appended.
            var moduleText = CreateModuleText(ModuleType);

            // Only Unknown carries ErrorModuleID, because the module type alone cannot tell the
            // reader which device raised the error.
            if (ModuleType == ErrorModuleType.Unknown)
            {
                // ErrorModuleID is a byte, so X4 always pads it to four hex digits; for example a
                // value of 26 prints as "Unknown(001A)".
                return String.Format("{0}({1:X4})", moduleText, ErrorModuleID);
            }
            else
            {
                return moduleText;
            }
        }

        /// <summary>
        /// エラーレベル文字列取得
        /// </summary>
        /// <param name="errorType">エラーレベル</param>
        /// <returns>エラーレベル文字列</returns>
        public static string CreateErrorTypeText(ErrorType errorType)
        {
            // Every enum case assigns a value below, so this initial value is never what gets
            // returned.
            string resString = "";

            switch (errorType)
            {
                case ErrorType.Unknown:
                    // Unknown and any undefined numeric value share the same message, so
                    // out-of-range casts still produce readable text.
                    resString = Properties.Resources.StatusErrorMessage_Unknown;
                    break;
                case ErrorType.NoError:
                    // NoError returns an empty string rather than a label, so callers can show
                    // nothing for a healthy state.
                    resString = "";
                    break;
                case ErrorType.Warning:
                    resString = Properties.Resources.StatusErrorType_Warning;
                    break;
                case ErrorType.Error:
                    resString = Properties.Resources.StatusErrorType_Error;
                    break;
                case ErrorType.Fatal:
                    resString = Properties.Resources.StatusErrorType_Fatal;
                    break;
                // Reached for any integer cast to ErrorType outside -2..2, for example a raw
                // device value of 7.
                default:
                    resString = Properties.Resources.StatusErrorMessage_Unknown;
                    break;
            }
            return resString;
        }

        /// <summary>
        /// モジュール文字列取得
        /// </summary>
        /// <param name="errorModule">エラーモジュールタイプ</param>
        /// <returns>モジュール文字列</returns>
        public static string CreateModuleText(ErrorModuleType errorModule)
        {
            // NoError and FractionCollector skip every assignment, so for them this empty string
            // is what gets returned.
            string resString = "";

            switch (errorModule)
            {
                case ErrorModuleType.Unknown:
                    // Unknown has no resource entry and uses the enum member name, which is
                    // culture independent and is the text GetModuleText extends with the module
                    // ID.
                    resString = errorModule.ToString();       //"Device Unknown";
                    break;
                case ErrorModuleType.SystemController:
                    resString = ComponentName.SYSCON;         //"SYSCON";
                    break;
                case ErrorModuleType.PumpA:
                // All four pump channels map to one label; Port or ErrorModuleID must be used to
                // tell them apart.
                case ErrorModuleType.PumpB:
                case ErrorModuleType.PumpC:
                case ErrorModuleType.PumpD:
                    resString = ComponentName.PUMP;           // "PUMP";
                    break;
                case ErrorModuleType.Autosampler:
                    resString = ComponentName.SAMPLER;        // "SAMPLER";
                    break;
                case ErrorModuleType.Oven:
                // OvenB to OvenD reuse the main oven label, so the oven letter is not visible in
                // this text.
                case ErrorModuleType.OvenB:
                case ErrorModuleType.OvenC:
                case ErrorModuleType.OvenD:
                    resString = ComponentName.OVEN;           //"OVEN";
                    break;
                case ErrorModuleType.DetectorA:
                case ErrorModuleType.DetectorB:
                    resString = ComponentName.DET;            //"DET";
                    break;
                case ErrorModuleType.SubControllerA:
                    resString = ComponentName.SUBCON;         //"SUBCON";
                    break;
                case ErrorModuleType.SubControllerB:
                    resString = ComponentName.SUBCONB;        //"SUBCONB";
                    break;
                case ErrorModuleType.PDA:
                    resString = ComponentName.PDA;            //"PDA";
                    break;
                case ErrorModuleType.NoError:
                // FractionCollector gets no label in either text method; keep both switches in
                // step when adding one.
                case ErrorModuleType.FractionCollector:
                    break;
                default:
                    // Reached only for values outside the declared enum range; this literal is not
                    // localized.
                    resString = "Common to all devices";
                    break;
            }

            return resString;
        }

        /// <summary>
        /// モジュール種別からカルチャ非依存のモジュール文字列を取得する。
        /// </summary>
        /// <param name="errorModule">エラーモジュールタイプ</param>
        /// <returns>カルチャ非依存のモジュール文字列</returns>
        public static string CreateModuleText_Invariant(ErrorModuleType errorModule)
        {
            // Same mapping as CreateModuleText, but the text is read with the invariant culture so
            // that it stays stable for logs or keys whatever the UI language is.
            string resString = "";

            switch (errorModule)
            {
                case ErrorModuleType.Unknown:
                    resString = errorModule.ToString();       //"Device Unknown";
                    break;
                case ErrorModuleType.SystemController:
                    // The resource key strings here must match the ComponentName property names
                    // used in CreateModuleText, or the two methods will disagree.
                    resString = ComponentName.ResourceManager.GetString("SYSCON", System.Globalization.CultureInfo.InvariantCulture);         
                    break;
                case ErrorModuleType.PumpA:
                case ErrorModuleType.PumpB:
                case ErrorModuleType.PumpC:
                case ErrorModuleType.PumpD:
                    resString = ComponentName.ResourceManager.GetString("PUMP", System.Globalization.CultureInfo.InvariantCulture);           
                    break;
                case ErrorModuleType.Autosampler:
                    resString = ComponentName.ResourceManager.GetString("SAMPLER", System.Globalization.CultureInfo.InvariantCulture);        
                    break;
                case ErrorModuleType.Oven:
                    resString = ComponentName.ResourceManager.GetString("OVEN", System.Globalization.CultureInfo.InvariantCulture);           
                    break;
                case ErrorModuleType.DetectorA:
                case ErrorModuleType.DetectorB:
                    resString = ComponentName.ResourceManager.GetString("DET", System.Globalization.CultureInfo.InvariantCulture);            
                    break;
                case ErrorModuleType.SubControllerA:
                    resString = ComponentName.ResourceManager.GetString("SUBCON", System.Globalization.CultureInfo.InvariantCulture);         
                    break;
                case ErrorModuleType.SubControllerB:
                    resString = ComponentName.ResourceManager.GetString("SUBCONB", System.Globalization.CultureInfo.InvariantCulture);        
                    break;
                case ErrorModuleType.PDA:
                    resString = ComponentName.ResourceManager.GetString("PDA", System.Globalization.CultureInfo.InvariantCulture);            
                    break;
                // Listed apart from Oven but resolves to the same OVEN key, matching
                // CreateModuleText.
                case ErrorModuleType.OvenB:
                case ErrorModuleType.OvenC:
                case ErrorModuleType.OvenD:
                    resString = ComponentName.ResourceManager.GetString("OVEN", System.Globalization.CultureInfo.InvariantCulture);        
                    break;
                case ErrorModuleType.NoError:
                // Like CreateModuleText, these return an empty string rather than a label.
                case ErrorModuleType.FractionCollector:
                    break;
                default:
                    resString = "Common to all devices";
                    break;
            }

            return resString;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorDetailData()
        {
            // The default is an Unknown module, so GetModuleText on a fresh instance appends
            // ErrorModuleID, which is 0 unless it has been set.
            this.ErrorCode = 0;
            this.ModuleType = ErrorModuleType.Unknown;
            // Port A and SYSCON are starting values only; callers set the real sender and port
            // after construction.
            this.Port = EnumModulePort.A;
            this.SenderComponentID = EnumComponentID.SYSCON;
        }
        #endregion
    }
}
