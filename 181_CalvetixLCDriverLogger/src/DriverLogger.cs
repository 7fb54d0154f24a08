/*
 * Routes driver log output to two places at once: each method writes a line to
 * System.Diagnostics.Trace and then to one shared NLog logger. The NLog level comes from a local
 * LogLevel, a UniversalControl error code, a UC action or the helper's own fixed choice. Most
 * typed exception helpers build a prefixed summary line and log it at Error or Fatal. They then
 * log the exception under a fixed header at a lower level, so full detail appears only when that
 * lower level is enabled. Null messages become empty strings before any output, and the only
 * shared state is the one static logger.
 */
using System.Diagnostics;
using System.Data;

namespace Calvetix.LCDriver.Logger
{
    public static class DriverLogger
    {
        /// <summary>
        /// Ordered from None to Fatal. Only the six named severities map to NLog calls below, so
        /// None is written to System.Diagnostics.Trace but never reaches NLog.
        /// </summary>
        public enum LogLevel
        {
            None = 0,
            Trace = 1,
            Debug = 2,
            Info = 3,
            Warn = 4,
            Error = 5,
            Fatal = 6
        }

        /// <summary>
        /// One named logger is shared by every method, so all driver output lands under the
        /// "Calvetix.LCLogger" rules.
        /// </summary>
        static NLog.Logger _logger = NLog.LogManager.GetLogger("Calvetix.LCLogger");

        /// <summary>
        /// Fixed text that heads the second, detail entry written by the exception helpers; the
        /// exception object passed with it supplies the detail.
        /// </summary>
        private static readonly string EXCEPTION_HEADDER = "Exception detail:";

        public static void LogMessage(LogLevel logLevel, string message)
        {
            // Null becomes empty so the concatenation and the NLog call below always get a string.
            if (message == null) message = string.Empty;

            // Fully qualified because the class's own Trace method would otherwise be found first.
            // Level and text are joined with no separator, e.g. Warn with "lamp cold" gives
            // "Warnlamp cold".
            System.Diagnostics.Trace.WriteLine(logLevel.ToString()+message);

            // No default case: LogLevel.None, or any value cast from an integer outside 1 to 6,
            // skips NLog entirely.
            switch (logLevel)
            {
                case LogLevel.Fatal:
                    _logger.Fatal(message);
                    break;
                case LogLevel.Error:
                    _logger.Error(message);
                    break;
                case LogLevel.Warn:
                    _logger.Warn(message);
                    break;
                case LogLevel.Info:
                    _logger.Info(message);
                    break;
                case LogLevel.Debug:
                    _logger.Debug(message);
                    break;
                case LogLevel.Trace:
                    _logger.Trace(message);
                    break;
            }
        }

        public static void LogException(LogLevel logLevel, string message, System.Exception exception)
        {
            if (message == null) message = "";

            System.Diagnostics.Trace.WriteLine(logLevel.ToString()+message);

            // Same level mapping as LogMessage, but each call hands NLog the exception together
            // with the message; None again reaches only System.Diagnostics.Trace.
            switch (logLevel)
            {
                case LogLevel.Fatal:
                    _logger.FatalException(message, exception);
                    break;
                case LogLevel.Error:
                    _logger.ErrorException(message, exception);
                    break;
                case LogLevel.Warn:
                    _logger.WarnException(message, exception);
                    break;
                case LogLevel.Info:
                    _logger.InfoException(message, exception);
                    break;
                case LogLevel.Debug:
                    _logger.DebugException(message, exception);
                    break;
                case LogLevel.Trace:
                    _logger.TraceException(message, exception);
                    break;
            }
        }

        public static void LogMessage(Calvetix.UniversalControl.Types.ELogErrorCodes errorCode, string message)
        {
            if (message == null) message = "";

            System.Diagnostics.Trace.WriteLine(errorCode.ToString() + message);

            // Maps run-control codes to severities: aborting the whole sequence is Fatal, aborting
            // a run is Error, user stops and audit entries are Info. Any code not listed falls to
            // Error, so it is still recorded.
            switch (errorCode)
            {
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndAbortSequence:
                    _logger.Fatal(message);
                    break;
				case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes:
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndAbortCurrentRunOnly:
                    _logger.Error(message);
                    break;
				case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogWarningMessage:
                    _logger.Warn(message);
                    break;
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogInformationMessage:
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogDataAuditTrailEntry:
				case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndUserStoppedCurrentRun:
                    _logger.Info(message);
                    break;
                default:
                    _logger.Error(message);
                    break;
            }
        }

        public static void LogException(Calvetix.UniversalControl.Types.ELogErrorCodes errorCode, string message, System.Exception exception)
        {
            if (message == null) message = "";

            System.Diagnostics.Trace.WriteLine(errorCode.ToString() + message);

            // This mapping mirrors the message-only overload above; keep the two switches in step
            // when codes are added.
            switch (errorCode)
            {
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndAbortSequence:
                    _logger.FatalException(message, exception);
                    break;
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes:
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndAbortCurrentRunOnly:
                    _logger.ErrorException(message, exception);
                    break;
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogWarningMessage:
                    _logger.WarnException(message, exception);
                    break;
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogInformationMessage:
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogDataAuditTrailEntry:
                case Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndUserStoppedCurrentRun:
                    _logger.InfoException(message, exception);
                    break;
                default:
                    _logger.ErrorException(message, exception);
                    break;
            }
        }

        public static void LogUCControlException(Calvetix.UniversalControl.Types.UCControlException.UCActions action, string message, System.Exception exception)
        {
            if (message == null) message = string.Empty;

            // Example: LogWarningMessage with "lamp cold" gives "UCControlException: LogWarningMessage, lamp cold".
            string outputMsg = string.Format("UCControlException: {0}, {1}", action.ToString(), message);
            // Example: LogWarningMessage with "lamp cold" sends the Warn entry
            // "UCControlException: LogWarningMessage, lamp cold".
            System.Diagnostics.Trace.WriteLine(outputMsg);

            // Same action-to-level mapping as the ELogErrorCodes overloads, applied to the
            // prefixed summary rather than the raw message.
            switch (action)
            {
                case Calvetix.UniversalControl.Types.UCControlException.UCActions.LogAndAbortSequence:
                    _logger.Fatal(outputMsg);
                    break;
                case Calvetix.UniversalControl.Types.UCControlException.UCActions.LogAndAbortCurrentRunOnly:
                case Calvetix.UniversalControl.Types.UCControlException.UCActions.LogAndAbortSequenceAfterRunCompletes:
                    _logger.Error(outputMsg);
                    break;
                case Calvetix.UniversalControl.Types.UCControlException.UCActions.LogWarningMessage:
                    _logger.Warn(outputMsg);
                    break;
                case Calvetix.UniversalControl.Types.UCControlException.UCActions.LogInformationMessage:
                case Calvetix.UniversalControl.Types.UCControlException.UCActions.LogDataAuditTrailEntry:
                case Calvetix.UniversalControl.Types.UCControlException.UCActions.LogAndUserStoppedCurrentRun:
                    _logger.Info(outputMsg);
                    break;
                default:
                    _logger.Error(outputMsg);
                    break;
            }
            // The detail is written for every action, including LogAndAbortSequence. When Trace is
            // disabled, only the summary line above is recorded.
            _logger.TraceException(EXCEPTION_HEADDER, exception);
        }

        public static void LogUCFatalException(string message, System.Exception exception)
        {
            if (message == null) message = string.Empty;

            // Example: "pump stalled" becomes "UCFatalException: pump stalled".
            string outputMsg = string.Format("UCFatalException: {0}", message);
            System.Diagnostics.Trace.WriteLine(outputMsg);

            // Summary goes out at Fatal and the exception detail at Debug, one level above the
            // Trace level the other UC helpers use, so it shows once Debug logging is on.
            _logger.Fatal(outputMsg);
            _logger.DebugException(EXCEPTION_HEADDER,exception);
        }

        public static void LogUCNotImplementedException(string message, System.Exception exception)
        {
            if (message == null) message = string.Empty;

            string outputMsg = string.Format("UCNotImplementedException: {0}", message);
            System.Diagnostics.Trace.WriteLine(outputMsg);

            // Always Error regardless of context; the detail follows at Trace.
            _logger.Error(outputMsg);
            _logger.TraceException(EXCEPTION_HEADDER, exception);
        }

        /// <summary>
        /// Plain text with no level prefix, written to both sinks. Trace is NLog's lowest level, so
        /// the NLog entry appears only when Trace is enabled for this logger.
        /// </summary>
        public static void Trace(string message)
        {
            if (message == null) message = string.Empty;

            System.Diagnostics.Trace.WriteLine(message);
            _logger.Trace(message);
        }

        public static void LogArgumentException(string message, System.ArgumentException exception)
        {
            if (message == null) message = string.Empty;

            // The exception must not be null, since ParamName is read from it before anything is
            // written.
            string paramName = exception.ParamName;

            string outputMsg = string.Format("ArgumentException: {0}", message);
            // The parameter name is appended only when present, e.g. "bad rate" with ParamName
            // "flow" gives "ArgumentException: bad rate, Param=flow".
            if (!(string.IsNullOrEmpty(paramName))) outputMsg = string.Format("{0}, Param={1}", outputMsg, paramName);
            System.Diagnostics.Trace.WriteLine(outputMsg);

            _logger.Error(outputMsg);
            _logger.TraceException(EXCEPTION_HEADDER, exception);
        }

        public static void LogNotImplementedException(string message, System.NotImplementedException exception)
        {
            if (message == null) message = string.Empty;

            string outputMsg = string.Format("NotImplementedException: {0}", message);
            System.Diagnostics.Trace.WriteLine(outputMsg);

            // Unlike the other typed helpers, one Error entry carries both the summary and the
            // exception, so no separate detail entry follows.
            _logger.ErrorException(outputMsg, exception);
        }

        public static void LogInvalidOperationException(string message, System.InvalidOperationException exception)
        {
            if (message == null) message = string.Empty;

            string outputMsg = string.Format("InvalidOperationException: {0}", message);
            System.Diagnostics.Trace.WriteLine(outputMsg);

            _logger.Error(outputMsg);
            // The exception is passed through NLog's generic Trace overload as the argument to the
            // header message, at Trace level like the other detail entries.
            _logger.Trace<System.InvalidOperationException>(EXCEPTION_HEADDER, exception);
        }

        public static void LogDataException(string message, System.Data.DataException exception)
        {
            if (message == null) message = string.Empty;

            string outputMsg = string.Format("DataException: {0}", message);
            System.Diagnostics.Trace.WriteLine(outputMsg);

            _logger.Error(outputMsg);
            // Same two-entry pattern as LogInvalidOperationException: an Error summary, then a
            // Trace-level detail entry.
            _logger.Trace<System.Data.DataException>(EXCEPTION_HEADDER, exception);
        }
    }
}
