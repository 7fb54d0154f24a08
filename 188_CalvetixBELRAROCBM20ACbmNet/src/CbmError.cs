/*
 * Turns numeric error codes into a severity, a unit number and display text, using an error list
 * embedded as XML in the resources. The static constructor deserializes that list twice, once
 * through the invariant culture and once through the resource property's culture, and fills one
 * shared dictionary keyed by code. The localized pass only replaces Message on entries the
 * invariant pass created. The lookup methods then read that dictionary without changing it, and
 * each has its own fallback for a missing code, which covers every code when deserialization
 * failed.
 */
using Calvetix.BELRARO.CBM20A.CbmNet.Resources;
using Calvetix.BELRARO.CBM20A.CbmNet.Serializers.ErrorList;
using Calvetix.BELRARO.CBM20A.CommonData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet {
    public class CbmError {

        #region クラス定義変数

        /// <summary>
        /// Non-negative codes: IsError treats 0 and above as errors, and 0 is also what
        /// GetErrorUnit returns for a code it cannot find.
        /// </summary>
        public const int ERRORCODE_CBMERROR = 0x0000;
        public const int ERRORCODE_INSTREMOTE = 0x0001;
        public const int ERRORCODE_INSTLOCAL = 0x0002;
        public const int ERRORCODE_LINKERROR = 0x0003;
        public const int ERRORCODE_UNCONFIGUREDUNIT = 0x0004;
        public const int ERRORCODE_UNITNOTPRESENT = 0x0005;
        public const int ERRORCODE_PROGRAM_OVER_STOPTIME = 0x0006;
        public const int ERRORCODE_MONITOR_TRACE_DATA_PURGED = 0x0007;
        public const int ERRORCODE_RACKMISMATCH = 0x0008;
        public const int ERRORCODE_UNCONFIGUREDPDA = 0x0009;
        public const int ERRORCODE_UNITNOTPRESENTPDA = 0x000A;
        public const int ERRORCODE_PDAERROR = 0x000B;

        // Special system errors
        public const int ERRORCODE_SYSTEMCHECK_STARTED = -(0x0001); // -0x0001
        /// <summary>
        /// Negative codes here and in the auto-purge group below are reported by IsError as not
        /// being errors. A dictionary entry for one of them needs its XML hex code in 32-bit
        /// two's-complement form, since Convert.ToInt32 with base 16 reads "FFFFFFFE" as -2.
        /// </summary>
        public const int ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR = -0x0002; // -0x0002
        public const int ERRORCODE_SYSTEMCHECK_FINISHED = -0x0003; // -0x0003
        public const int ERRORCODE_SYSTEMCHECK_STOPPED = -0x0004; // -0x0004

        // Special auto-purge errors
        public const int ERRORCODE_AUTOPURGE_STARTED = -0x0005; // -0x0005
        public const int ERRORCODE_AUTOPURGE_ABORTED_BYERROR = -0x0006; // -0x0006
        public const int ERRORCODE_AUTOPURGE_FINISHED = -0x0007; // -0x0007
        public const int ERRORCODE_AUTOPURGE_CANCELED_ALL = -0x0008; // -0x0008
        public const int ERRORCODE_AUTOPURGE_CANCELED_1ST_LINE = -0x0009; // -0x0009
        public const int ERRORCODE_AUTOPURGE_CANCELED_2ND_LINE = -0x000A; // -0x000A
        public const int ERRORCODE_AUTOPURGE_CANCELED_3RD_LINE = -0x000B; // -0x000B
        public const int ERRORCODE_AUTOPURGE_CANCELED_4TH_LINE = -0x000C; // -0x000C
        public const int ERRORCODE_AUTOPURGE_CANCELED_SAMPLER = -0x000D; // -0x000D
        public const int ERRORCODE_AUTOPURGE_SKIPPED_ML = -0x000E; // -0x000E
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT1_R0 = -0x000F; // -0x000F
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT1_R1 = -0x0010; // -0x0010
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT1_R2 = -0x0011; // -0x0011
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT2_R1 = -0x0012; // -0x0012
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT2_R2 = -0x0013; // -0x0013
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT3_R0 = -0x0014; // -0x0014
        public const int ERRORCODE_AUTOPURGE_CANCELED_INITCONC = -0x0015; // -0x0015
        public const int ERRORCODE_AUTOPURGE_CANCELED_WARMUP = -0x0016; // -0x0016

        /// <summary>
        /// ERRORTYPE_UNDEFINED is what GetErrorType returns for an unknown code; the other three
        /// are values a caller can compare with its result.
        /// </summary>
        public const int ERRORTYPE_UNDEFINED = -1;
        public const int ERRORTYPE_WARNING = 0;
        public const int ERRORTYPE_ERROR = 1;
        public const int ERRORTYPE_FATAL = 2;

        #endregion


        /// <summary>
        /// Error Messageデータ格納用.<br/>
        /// </summary>
        class ErrorDef {
            /// <summary>
            /// One entry per error code. Type and Unit come straight from the XML, and Message
            /// holds the invariant text until the localized pass overwrites it.
            /// </summary>
            public int Type { get; set; }
            public int Code { get; set; }
            public int Unit { get; set; }
            public string Message { get; set; }
            /// <summary>
            /// Keeps the invariant-culture text even after the localized pass, so the four-argument
            /// GetErrorMessage can return it alongside the localized one.
            /// </summary>
            public string InvariantMessage { get; set; }
        }


        /// <summary>
        /// Error Messageデータ格納用Dictionary.<br/>
        /// </summary>
        static Dictionary<int, ErrorDef> _errorDict;


        /// <summary>
        /// 静的クラスコンストラクタ関数.<br/>
        /// エラーコードデータを取得する.<br/>
        /// </summary>
        static CbmError() {

            //
            // for Error Message
            //
            _errorDict = new Dictionary<int, ErrorDef>();

            //
            // Deserialize [ErrorMessageList.xml]
            //
            var xml = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("ERROR_MSG_XML", System.Globalization.CultureInfo.InvariantCulture);
            // The generated resource property resolves ERROR_MSG_XML in the resources class's
            // current culture, so it may differ from the invariant text loaded just above.
            var xml_languages = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ERROR_MSG_XML;
            ErrorList result = null;
            ErrorList result_languages = null;
            var sr = new StringReader(xml);
            var sr_laguages = new StringReader(xml_languages);
            var serializer = new ErrorListSerializer();

            // Both deserializations share one try block. If the invariant one throws, the
            // localized one is never attempted and the dictionary stays empty. If only the
            // localized one throws, the invariant messages are still loaded below.
            try {
                result = (ErrorList)serializer.Deserialize(sr);
                result_languages = (ErrorList)serializer.Deserialize(sr_laguages);

            } catch (Exception) {
                // Deserialize失敗時、処理を行わない
            }

            // set error messages.
            if (result != null && result.Error != null) {
                foreach (var error in result.Error) {

                    var errData = new ErrorDef();
                    errData.Type = error.ErrorType;
                    // ErrorCode is a hex string, so "000B" becomes 11. A malformed string throws
                    // here, outside the try, and the exception escapes the static constructor.
                    errData.Code = Convert.ToInt32(error.ErrorCode, 16);
                    errData.Unit = error.ErrorUnit;
                    errData.Message = error.ErrorMsg;
                    errData.InvariantMessage = error.ErrorMsg;

                    // Indexer assignment rather than Add, so a repeated code keeps the last entry
                    // read instead of throwing.
                    _errorDict[errData.Code] = errData;
                }
            }

            if (result_languages != null && result_languages.Error != null) {
                foreach (var error_language in result_languages.Error) {
                    int language_code = Convert.ToInt32(error_language.ErrorCode, 16);
                    ErrorDef nowErrData;

                    // Localized entries whose code is not in the invariant list are dropped, and
                    // codes missing from the localized list keep the invariant text.
                    if (_errorDict.TryGetValue(language_code, out nowErrData)) {
                        nowErrData.Message = error_language.ErrorMsg;
                    }

                }
            }

        }


        /// <summary>
        /// エラーコード定義チェック関数.<br/>
        /// </summary>
        /// <param name="code">
        ///     エラーコード.<br/>
        /// </param>
        /// <returns>
        /// true            :  エラーと判定された場合.<br/>
        /// false           :  エラーではないと判定された場合.<br/>
        /// </returns>
        public static bool IsError(int code) {
            // ERRORCODE_CBMERROR (0) gives true and ERRORCODE_AUTOPURGE_STARTED (-5) gives false.
            // No dictionary lookup is done, so unknown codes are classified by sign alone.
            return (0 <= code);
        }


        /// <summary>
        /// エラーコードにより、エラータイプ(ERRORTYPE)取得関数.<br/>
        /// </summary>
        /// <param name="code">
        ///     エラーコード.<br/>
        /// </param>
        /// <returns>
        ///     エラータイプ.<br/>
        /// </returns>
        public static int GetErrorType(int code) {

            ErrorDef errData;
            if (_errorDict.TryGetValue(code, out errData) == true) {
                return errData.Type;
            }
            return ERRORTYPE_UNDEFINED;
        }


        /// <summary>
        /// エラーコードにより、モジュール名(ERRORCODE_***)取得関数.<br/>
        /// </summary>
        /// <param name="code">
        ///     エラーコード.<br/>
        /// </param>
        /// <returns>
        ///     モジュール名.<br/>
        /// </returns>
        public static int GetErrorUnit(int code) {

            ErrorDef errData;
            if (_errorDict.TryGetValue(code, out errData) == true) {
                return errData.Unit;
            }
            return ERRORCODE_CBMERROR;
        }


        /// <summary>
        /// エラーコードにより、エラーメッセージ文字列取得関数.<br/>
        /// </summary>
        /// <param name="code">
        ///     エラーコード.<br/>
        /// </param>
        /// <param name="message">
        ///     エラーメッセージ.<br/>
        /// </param>
        public static void GetErrorMessage(int code, out string message) {
            message = string.Empty;

            ErrorDef errData;
            // An unknown code falls through to text of the form "<UndefinedError> [1234]." for
            // 0x1234. A negative code such as -5 prints as FFFFFFFB, because X4 on a negative int
            // gives all eight hex digits.
            if (_errorDict.TryGetValue(code, out errData) == true) {
                message = errData.Message;
                return;
            }

            // 不明なエラーメッセージ
            message = string.Format("{0} [{1:X4}].",
             Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.UndefinedError, code);
        }

        /// <summary>
        /// エラーコードにより、エラーメッセージ文字列取得関数.<br/>
        /// </summary>
        /// <param name="code">
        ///     エラーコード.<br/>
        /// </param>
        /// <param name="errorUnit">
        ///     エラーモジュール.<br/>
        /// </param>
        /// <param name="message">
        ///     エラーメッセージ.<br/>
        /// </param>
        /// <param name="invariantMessage">
        ///     エラーメッセージ(英語).<br/>
        /// </param>
        public static void GetErrorMessage(int code, ErrorDetailData.ErrorModuleType errorUnit, out string message, out string invariantMessage) {
            // Both unit texts are built before the lookup, even though only the known-code branch
            // uses them.
            var errorUnitString = ErrorDetailData.CreateModuleText(errorUnit);
            var errorUnitString_English = ErrorDetailData.CreateModuleText_Invariant(errorUnit);

            message = string.Empty;
            invariantMessage = string.Empty;
            ErrorDef errData;
            if (_errorDict.TryGetValue(code, out errData) == true) {
                message = errData.Message;
                // For a known code 0x000B and unit text U, this gives "U:0x000B - <message>". The
                // invariant line uses the invariant unit text and message in the same format.
                message = string.Format("{0}:0x{1:X4} - {2}", errorUnitString, code, errData.Message);
                invariantMessage = errData.InvariantMessage;
                invariantMessage = string.Format("{0}:0x{1:X4} - {2}", errorUnitString_English, code, errData.InvariantMessage);
                return;
            }

            // 不明なエラーメッセージ
            message = string.Format("{0} [{1:X4}].",
             Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.UndefinedError, code);
            // For an unknown code, both outputs are the same localized UndefinedError string,
            // without the unit prefix.
            invariantMessage = message;
        }
    }

}
