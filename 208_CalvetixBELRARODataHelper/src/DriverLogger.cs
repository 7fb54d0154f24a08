/*
 * Routes log messages to two sinks at once. Each method first writes a line through
 * System.Diagnostics.Trace, then hands the text to one shared NLog logger at a level chosen from
 * its arguments. Three method groups map a local LogLevel, an ELogErrorCodes code or a
 * UCControlException.UCActions value to an NLog level. The remaining methods wrap specific
 * exception types with a fixed prefix. Most of those wrappers write a summary line and then log
 * the exception itself as a separate entry at Trace or Debug. Full exception details therefore
 * appear only when the NLog configuration enables those low levels. Every method first turns a
 * null message into an empty string.
 */
using System;
using NLog;
using Calvetix.UniversalControl.Types;
//NLog.config
//Debug log level
// trace | debug | info | warn | error | fatal

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Sends every message both to System.Diagnostics.Trace and to the NLog logger
    /// "Calvetix.LCLogger"; which NLog levels are written out is set by NLog configuration.
    /// </summary>
    public static class DriverLogger
    {
        /// <summary>
        /// Obtained once when the class is first used and shared by every method. NLog
        /// configuration, not this class, decides where entries go and which levels pass.
        /// </summary>
        private static Logger _logger = LogManager.GetLogger("Calvetix.LCLogger");
        /// <summary>
        /// Used as the message of the follow-up entry that carries the exception object. That entry
        /// is written right after the summary line.
        /// </summary>
        private static readonly string EXCEPTION_HEADDER= "Exception detail:";
        /// <summary>
        /// Enumeration to handle exceptions with different log levels.
        /// </summary>
        public enum LogLevel
        {
            /// <summary>
            /// None has no branch in either LogLevel method, so a message at None reaches only
            /// System.Diagnostics.Trace and never NLog.
            /// </summary>
            None,
            Trace,
            Debug,
            Info,
            Warn,
            Error,
            Fatal,
        }

        // Log level/message 
        public static void LogMessage(LogLevel logLevel, string message)
        {
            // The level name is prefixed only on the Diagnostics line; NLog receives the bare
            // message and records the level itself.
            if (message == null) { message = string.Empty; }
            System.Diagnostics.Trace.WriteLine(logLevel.ToString() + message);
            if (logLevel == LogLevel.Fatal) { _logger.Fatal(message); }
            else if (logLevel == LogLevel.Error) { _logger.Error(message); }
            else if (logLevel == LogLevel.Warn) { _logger.Warn(message); }
            else if (logLevel == LogLevel.Info) { _logger.Info(message); }
            else if (logLevel == LogLevel.Debug) { _logger.Debug(message); }
            //trace
            else if (logLevel == LogLevel.Trace) { _logger.Trace(message); }
        }

        //exception
        public static void LogException(LogLevel logLevel, string message, Exception exception)
        {
            // Same level mapping as the LogLevel LogMessage overload, but each NLog call also gets
            // the exception. The exception is passed through without a null check.
            if (message == null) { message = string.Empty; }
            System.Diagnostics.Trace.WriteLine(logLevel.ToString() + message);
            if (logLevel == LogLevel.Fatal) { _logger.FatalException(message, exception); }
            else if (logLevel == LogLevel.Error) { _logger.ErrorException(message, exception); }
            else if (logLevel == LogLevel.Warn) { _logger.WarnException(message, exception); }
            else if (logLevel == LogLevel.Info) { _logger.InfoException(message, exception); }
            else if (logLevel == LogLevel.Debug) { _logger.DebugException(message, exception); }
            //trace
            else if (logLevel == LogLevel.Trace) { _logger.TraceException(message, exception); }
        }

        // Log level/message 
        public static void LogMessage(ELogErrorCodes errorCode, string message)
        {
            if (message == null) { message = string.Empty; }
            System.Diagnostics.Trace.WriteLine(errorCode.ToString() + message);
            // A sequence abort maps to Fatal and the two run-level aborts to Error. A warning maps
            // to Warn, while information, audit trail and user-stopped entries map to Info. Any
            // other code falls to default and is logged as Error rather than dropped; for example,
            // eLogDataAuditTrailEntry is written with _logger.Info.
            switch (errorCode)
            {
                case ELogErrorCodes.eLogAndAbortSequence:
                    _logger.Fatal(message);
                    break;
                case ELogErrorCodes.eLogAndAbortCurrentRunOnly:
                case ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes:
                    _logger.Error(message);
                    break;
                case ELogErrorCodes.eLogWarningMessage:
                    _logger.Warn(message);
                    break;
                //info
                case ELogErrorCodes.eLogInformationMessage:
                case ELogErrorCodes.eLogDataAuditTrailEntry:
                case ELogErrorCodes.eLogAndUserStoppedCurrentRun:
                    _logger.Info(message);
                    break;
                default:
                    _logger.Error(message);
                    break;
            }
        }

        //exception
        public static void LogException(ELogErrorCodes errorCode, string message, Exception exception)
        {
            if (message == null) { message = string.Empty; }
            System.Diagnostics.Trace.WriteLine(errorCode.ToString() + message);
            // Mirrors the switch in the ELogErrorCodes LogMessage overload case for case. Changing
            // one mapping without the other would give the same code different levels with and
            // without an exception.
            switch (errorCode)
            {
                case ELogErrorCodes.eLogAndAbortSequence:
                    _logger.FatalException(message, exception);
                    break;
                case ELogErrorCodes.eLogAndAbortCurrentRunOnly:
                case ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes:
                    _logger.ErrorException(message, exception);
                    break;
                case ELogErrorCodes.eLogWarningMessage:
                    _logger.WarnException(message, exception);
                    break;
                //info
                case ELogErrorCodes.eLogInformationMessage:
                case ELogErrorCodes.eLogDataAuditTrailEntry:
                case ELogErrorCodes.eLogAndUserStoppedCurrentRun:
                    _logger.InfoException(message, exception);
                    break;
                default:
                    _logger.ErrorException(message, exception);
                    break;
            }
        }

        /// <summary>
        /// Inform informal Log, handling Exception.
        /// </summary>
        /// <param name="action">Type of exception handling.</param>
        /// <param name="message">String of information.</param>
        /// <param name="exception">Exception itself.</param>
        public static void LogRCControlException(UCControlException.UCActions action, string message, Exception exception)
        {
            if (message == null) { message = string.Empty; }
            // One text serves both sinks. For example, action LogWarningMessage with message "lamp
            // off" gives "RCControlException: LogWarningMessage, lamp off", logged at Warn.
            string text = String.Format("RCControlException: {0}, {1}", action.ToString(), message);
            System.Diagnostics.Trace.WriteLine(text);
            // The level follows how serious the requested action is: abort of the sequence is Fatal, the other aborts
            // are Error, a warning is Warn; an unlisted action is logged as Error.
            switch (action)
            {
                case UCControlException.UCActions.LogAndAbortSequence:
                    _logger.Fatal(text);
                    break;
                case UCControlException.UCActions.LogAndAbortCurrentRunOnly:
                case UCControlException.UCActions.LogAndAbortSequenceAfterRunCompletes:
                    _logger.Error(text);
                    break;
                case UCControlException.UCActions.LogWarningMessage:
                    _logger.Warn(text);
                    break;
                //info
                case UCControlException.UCActions.LogInformationMessage:
                case UCControlException.UCActions.LogDataAuditTrailEntry:
                case UCControlException.UCActions.LogAndUserStoppedCurrentRun:
                    _logger.Info(text);
                    break;
                default:
                    _logger.Error(text);
                    break;
            }
            // The exception follows at Trace whatever level the summary used, so a Fatal summary
            // can appear without its details when Trace is disabled.
            _logger.TraceException(EXCEPTION_HEADDER, exception);
        }

        /// <summary>
        /// Inform fatal LOG, handling Exception.
        /// </summary>
        /// <param name="message">String of information.</param>
        /// <param name="exception">Exception itself.</param>
        public static void LogRCFatalException(string message, Exception exception)
        {
            if (message == null) { message = string.Empty; }
            string text = String.Format("RCFatalException: {0}", message);
            System.Diagnostics.Trace.WriteLine(text);
            // Unlike the other wrappers, the exception detail goes out at Debug rather than Trace,
            // so it is kept under a less verbose configuration.
            _logger.Fatal(text);
            _logger.DebugException(EXCEPTION_HEADDER,exception);
        }

        /// <summary>
        /// Inform minor LOG, handling Exception.
        /// </summary>
        /// <param name="message">String of information.</param>
        /// <param name="exception">Exception itself.</param>
        public static void LogRCNotImplementedException(string message, Exception exception)
        {
            if (message == null) { message = string.Empty; }
            // The "RCNotImplementedException" prefix keeps these entries apart from
            // LogNotImplementedException. That method puts the exception into its Error entry
            // instead of a Trace follow-up.
            string text = String.Format("RCNotImplementedException: {0}", message);
            System.Diagnostics.Trace.WriteLine(text);
            _logger.Error(text);
            _logger.TraceException(EXCEPTION_HEADDER, exception);
        }

        /// <summary>
        /// Output LOG.
        /// </summary>
        /// <param name="message">String of information.</param>
        public static void Trace(string message)
        {
            // Writes at NLog's Trace level and adds no prefix on either sink.
            if (message == null) { message = string.Empty; }
            System.Diagnostics.Trace.WriteLine(message);
            _logger.Trace(message);
        }

        /// <summary>
        /// Inform Argument LOG, handling Exception.
        /// </summary>
        /// <param name="message">String of information.</param>
        /// <param name="exception">Exception itself.</param>
        public static void LogArgumentException(string message, ArgumentException exception)
        {
            if (message == null) { message = string.Empty; }
            // exception must not be null, since ParamName is read before anything is logged. With
            // message "bad size" and ParamName "count", the text is "ArgumentException: bad size,
            // Param=count". A null or empty ParamName leaves the suffix off.
            string paramName = exception.ParamName;
            string infomation = String.Format("ArgumentException: {0}", message);
            if (!string.IsNullOrEmpty(paramName))
            {
                infomation = String.Format("{0}, Param={1}", infomation, paramName);
            }
            System.Diagnostics.Trace.WriteLine(infomation);
            _logger.Error(infomation);
            _logger.TraceException(EXCEPTION_HEADDER, exception);
        }

        /// <summary>
        /// Inform NotImplemented LOG, handling Exception.
        /// </summary>
        /// <param name="message">String of information.</param>
        /// <param name="exception">Exception itself.</param>
        public static void LogNotImplementedException(string message, NotImplementedException exception)
        {
            if (message == null) { message = string.Empty; }
            string infomation = String.Format("NotImplementedException: {0}", message);
            System.Diagnostics.Trace.WriteLine(infomation);
            // The exception is attached to the Error entry itself rather than to a separate Trace
            // entry, so its details are logged at Error.
            _logger.ErrorException(infomation, exception);
        }

        /// <summary>
        /// Inform InvalidOperation LOG, handling Exception.
        /// </summary>
        /// <param name="message">String of information.</param>
        /// <param name="exception">Exception itself.</param>
        public static void LogInvalidOperationException(string message, InvalidOperationException exception)
        {
            if (message == null) { message = string.Empty; }
            // Same two-step pattern as LogArgumentException, minus the parameter name: an Error
            // summary, then the exception at Trace under EXCEPTION_HEADDER.
            string infomation = String.Format("InvalidOperationException: {0}", message);
            System.Diagnostics.Trace.WriteLine(infomation);
            _logger.Error(infomation);
            _logger.TraceException(EXCEPTION_HEADDER, exception);
        }

        /// <summary>
        /// Inform DataException LOG, handling Exception.
        /// </summary>
        /// <param name="message">String of information.</param>
        /// <param name="exception">Exception itself.</param>
        public static void LogDataException(string message, System.Data.DataException exception)
        {
            if (message == null) { message = string.Empty; }
            // The prefix is the only difference from LogInvalidOperationException; the levels and
            // order of the two entries are the same.
            string information = String.Format("DataException: {0}", message);
            System.Diagnostics.Trace.WriteLine(information);
            _logger.Error(information);
            _logger.TraceException(EXCEPTION_HEADDER, exception);
        }
    }
}
