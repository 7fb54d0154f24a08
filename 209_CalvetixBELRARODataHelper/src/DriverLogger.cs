/*
 * Sends every log call to two outputs, a System.Diagnostics.Trace line and the one shared NLog
 * logger. The NLog level comes from the driver LogLevel, an ELogErrorCodes value, an
 * RCControlException action or the exception kind. A null message is always replaced by an empty
 * string first. The exception-specific methods prefix the message with the exception kind and log
 * it at Error or Fatal. Most of them then write the exception itself as a second entry at Trace or
 * Debug level, so its details appear only when NLog enables those levels.
 */
using System;
using System.Data;
using NLog;
using Calvetix.UniversalControl.Util;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Driver logging. Each call writes to System.Diagnostics.Trace and to the NLog logger named
    /// "Calvetix.LCLogger", mapping driver levels, framework error codes and exception kinds to NLog
    /// levels.
    /// </summary>
    public static class DriverLogger
    {
        /// <summary>
        /// Created once during type initialization and shared by every method. Output depends on
        /// NLog rules matching this logger name.
        /// </summary>
        private static readonly NLog.Logger _logger = LogManager.GetLogger("Calvetix.LCLogger");

        /// <summary>
        /// Used as the message text of the second entry that carries the exception in the RC,
        /// argument, invalid-operation and data-exception methods.
        /// </summary>
        private static readonly string EXCEPTIONHEADDER = "Exception detail:";

        /// <summary>
        /// ドライバ内のログメッセージの重要度レベルです。
        /// </summary>
        public enum LogLevel
        {
            /// <summary>
            /// ログ出力しません。
            /// </summary>
            None = 0,
            /// <summary>
            /// 自動化/制御操作を監視するコンポーネントを開発者が使用するため、トレースメッセージが含まれます。
            /// 通常このログは本番中に使用してはいけません。
            /// </summary>
            Trace,
            /// <summary>
            /// アプリケーションをデバッグするために
            /// </summary>
            Debug,
            /// <summary>
            /// 通常操作。
            /// </summary>
            Info,
            /// <summary>
            /// エラー状態が検出されており、エラー条件をすぐに取り除く必要のないオペレータアクションが必要な場合。
            /// （LC実行が継続され、VWDのように制御操作が実行され続ける）
            /// </summary>
            Warn,
            /// <summary>
            /// オペレータアクションか技術者が確認する必要がある、ドライバが制御操作を停止したアプリケーションのための致命的でないエラー。
            /// </summary>
            Error,
            /// <summary>
            /// アプリケーションまたは制御/監視の致命的なエラー。
            /// </summary>
            Fatal,
        }

        /// <summary>
        /// 指定されたレベルのメッセージをログに出力します。
        /// </summary>
        /// <param name="logLevel">このログメッセージの重要度レベル</param>
        /// <param name="message">出力するメッセージ</param>
        public static void LogMessage(LogLevel logLevel, string message)
        {
            // Normalizing here means the Trace line and NLog both get an empty string rather than
            // null.
            if (message == null)
                message = string.Empty;

            // The level name and message are joined with no separator, so Warn with "pump stalled"
            // writes "Warnpump stalled".
            System.Diagnostics.Trace.WriteLine(logLevel.ToString() + message);

            // LogLevel.None, and any value outside the enum, matches no branch. Such calls produce
            // only the Trace line and nothing in NLog.
            if (logLevel == LogLevel.Fatal)
                _logger.Fatal(message);
            else if (logLevel == LogLevel.Error)
                _logger.Error(message);
            else if (logLevel == LogLevel.Warn)
                _logger.Warn(message);
            else if (logLevel == LogLevel.Info)
                _logger.Info(message);
            else if (logLevel == LogLevel.Debug)
                _logger.Debug(message);
            else if (logLevel == LogLevel.Trace)
                _logger.Trace(message);
        }

        /// <summary>
        /// 指定されたレベルの例外メッセージをログに出力します。
        /// </summary>
        /// <param name="logLevel">このログメッセージの重要度レベル</param>
        /// <param name="message">出力する例外メッセージ</param>
        public static void LogException(LogLevel logLevel, string message, Exception exception)
        {
            // Uses the same level mapping as LogMessage but calls NLog's *Exception methods so the
            // exception is attached to the entry. The Trace line carries only the level and
            // message, never the exception.
            if (message == null)
                message = string.Empty;

            System.Diagnostics.Trace.WriteLine(logLevel.ToString() + message);

            if (logLevel == LogLevel.Fatal)
                _logger.FatalException(message, exception);
            else if (logLevel == LogLevel.Error)
                _logger.ErrorException(message, exception);
            else if (logLevel == LogLevel.Warn)
                _logger.WarnException(message, exception);
            else if (logLevel == LogLevel.Info)
                _logger.InfoException(message, exception);
            else if (logLevel == LogLevel.Debug)
                _logger.DebugException(message, exception);
            else if (logLevel == LogLevel.Trace)
                _logger.TraceException(message, exception);
        }

        /// <summary>
        /// 指定されたレベルのメッセージをログに出力します。
        /// </summary>
        /// <param name="errorCode">このログメッセージの重要度レベル</param>
        /// <param name="message">出力するメッセージ</param>
        public static void LogMessage(ELogErrorCodes errorCode, string message)
        {
            // Groups framework codes onto four NLog levels. Recoverable and Unrecoverable both
            // become Error, and Counter, Event and Track become Info.
            if (message == null)
                message = string.Empty;

            // As with LogLevel, the code name is joined to the message directly, e.g.
            // "LogError_Warning" followed by the text.
            System.Diagnostics.Trace.WriteLine(errorCode.ToString() + message);

            switch (errorCode)
            {
                //safe fatal
                case ELogErrorCodes.LogError_Fatal:
                    _logger.Fatal(message);
                    break;

                //warn or error
                case ELogErrorCodes.LogError_Recoverable:
                case ELogErrorCodes.LogError_Unrecoverable:
                    _logger.Error(message);
                    break;
                case ELogErrorCodes.LogError_Warning:
                    _logger.Warn(message);
                    break;

                //info
                case ELogErrorCodes.LogError_Counter:
                case ELogErrorCodes.LogError_Event:
                case ELogErrorCodes.LogError_Track:
                    _logger.Info(message);
                    break;
                // Codes not listed still reach NLog, at Error, so a new code is never dropped
                // silently.
                default:
                    _logger.Error(message);
                    break;
            }
        }

        /// <summary>
        /// 指定されたレベルの例外メッセージをログに出力します。
        /// </summary>
        /// <param name="errorCode">このログメッセージの重要度レベル</param>
        /// <param name="message">出力する例外メッセージ</param>
        public static void LogException(ELogErrorCodes errorCode, string message, Exception exception)
        {
            // Same code-to-level grouping as the message overload, with the exception attached
            // through the *Exception calls. Unlisted codes fall back to ErrorException.
            if (message == null)
                message = string.Empty;

            System.Diagnostics.Trace.WriteLine(errorCode.ToString() + message);

            switch (errorCode)
            {
                //safe fatal
                case ELogErrorCodes.LogError_Fatal:
                    _logger.FatalException(message, exception);
                    break;
                
                //warn or error
                case ELogErrorCodes.LogError_Recoverable:
                case ELogErrorCodes.LogError_Unrecoverable:
                    _logger.ErrorException(message, exception);
                    break;
                case ELogErrorCodes.LogError_Warning:
                    _logger.WarnException(message, exception);
                    break;

                //info
                case ELogErrorCodes.LogError_Counter:
                case ELogErrorCodes.LogError_Event:
                case ELogErrorCodes.LogError_Track:
                    _logger.InfoException(message, exception);
                    break;
                default:
                    _logger.ErrorException(message, exception);
                    break;
            }
        }

        /// <summary>
        /// The action sets the level of the summary line. For example, IgnoreInstruction with
        /// "timeout" writes "RCControlException: IgnoreInstruction, timeout" at Warn. ResetHardware
        /// goes to Fatal, and the no-action values go to Info.
        /// </summary>
        public static void LogRCControlException(RCControlException.RCActions action, string message, Exception exception)
        {
            if (message == null)
                message = string.Empty;

            string logText = string.Format("RCControlException: {0}, {1}", action.ToString(), message);

            System.Diagnostics.Trace.WriteLine(logText);


            switch (action)
            {
                case RCControlException.RCActions.ResetHardware:
                    _logger.Fatal(logText);
                    break;
                case RCControlException.RCActions.SwitchHardware:
                case RCControlException.RCActions.SuspendPeriodicTask:
                case RCControlException.RCActions.DrainHardware:
                case RCControlException.RCActions.SuspendEvents:
                    _logger.Error(logText);
                    break;
                case RCControlException.RCActions.IgnoreInstruction:
                    _logger.Warn(logText);
                    break;
                case RCControlException.RCActions.NoAction:
                case RCControlException.RCActions.NoTimeout:
                case RCControlException.RCActions.None:
                    _logger.Info(logText);
                    break;
                default:
                    _logger.Error(logText);
                    break;
            }
            
            // Written after the summary at Trace level whatever the action was, so the exception
            // appears only where Trace output is enabled.
            _logger.TraceException(EXCEPTIONHEADDER, exception);
        }

        /// <summary>
        /// Always Fatal for the summary. The exception goes to a separate entry at Debug rather
        /// than Trace.
        /// </summary>
        public static void LogRCFatalException(string message, Exception exception)
        {
            if (message == null)
                message = string.Empty;

            string logText = string.Format("RCFatalException: {0}", message);

            System.Diagnostics.Trace.WriteLine(logText);

            _logger.Fatal(logText);

            _logger.DebugException(EXCEPTIONHEADDER, exception);
        }

        /// <summary>
        /// Summary at Error, exception detail as a separate Trace-level entry.
        /// </summary>
        public static void LogRCNotImplementedException(string message, Exception exception)
        {
            if (message == null)
                message = string.Empty;

            string logText = string.Format("RCNotImplementedException: {0}", message);

            System.Diagnostics.Trace.WriteLine(logText);

            _logger.Error(logText);

            _logger.TraceException(EXCEPTIONHEADDER, exception);
        }

        /// <summary>
        /// Adds no level or kind prefix to either output and logs only at NLog Trace level.
        /// </summary>
        public static void Trace(string message)
        {
            if (message == null)
                message = string.Empty;

            System.Diagnostics.Trace.WriteLine(message);

            _logger.Trace(message);
        }

        /// <summary>
        /// exception must not be null because ParamName is read before anything is written.
        /// </summary>
        public static void LogArgumentException(string message, ArgumentException exception)
        {
            if (message == null)
                message = string.Empty;

            string param = exception.ParamName;

            string logText = string.Format("ArgumentException: {0}", message);
            // The parameter is appended only when set. For example, "bad flow" with ParamName
            // "flowRate" gives "ArgumentException: bad flow, Param=flowRate".
            if (!string.IsNullOrEmpty(param))
                logText = string.Format("{0}, Param={1}", logText, param);

            System.Diagnostics.Trace.WriteLine(logText);

            _logger.Error(logText);

            _logger.TraceException(EXCEPTIONHEADDER, exception);
        }

        /// <summary>
        /// Unlike the other kind-specific methods, this attaches the exception to the Error entry
        /// itself instead of writing a second Trace entry.
        /// </summary>
        public static void LogNotImplementedException(string message, NotImplementedException exception)
        {
            if (message == null)
                message = string.Empty;

            string logText = string.Format("NotImplementedException: {0}", message);

            System.Diagnostics.Trace.WriteLine(logText);

            _logger.ErrorException(logText, exception);
        }

        /// <summary>
        /// Writes the summary at Error, then a Trace-level entry that passes the header and the
        /// exception to NLog's Trace overload.
        /// </summary>
        public static void LogInvalidOperationException(string message, InvalidOperationException exception)
        {
            if (message == null)
                message = string.Empty;

            string logText = string.Format("InvalidOperationException: {0}", message);

            System.Diagnostics.Trace.WriteLine(logText);

            _logger.Error(logText);

            _logger.Trace(EXCEPTIONHEADDER, exception);
        }

        /// <summary>
        /// Follows the same Error-then-Trace pattern as LogInvalidOperationException, with the same
        /// text prefix.
        /// </summary>
        public static void LogDataException(string message, DataException exception)
        {
            if (message == null)
                message = string.Empty;

            string logText = string.Format("InvalidOperationException: {0}", message);

            System.Diagnostics.Trace.WriteLine(logText);

            _logger.Error(logText);

            _logger.Trace(EXCEPTIONHEADDER, exception);
        }
    }
}
