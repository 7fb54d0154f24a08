using System;
using System.Diagnostics;
using System.IO;
using NLog;
using NLog.Config;

namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    /// <summary>
    /// Writes NLog output prefixed with the instrument info ID and suffixed with the calling
    /// method's stack frame.
    /// </summary>
    public class DriverLogger
    {
        /// <summary>
        /// Generates an Instance for Error Trapping.
        /// </summary>
        /// <returns>An instance for Error Trapping.</returns>
        public static DriverLogger CreateErrorLogger()
        {
            return new DriverLogger("Calvetix.CMGC2030.Error", string.Empty);
        }

        /// <summary>
        /// Generates an Instance for UC Configuration check.
        /// </summary>
        /// <returns>An instance for UC Configiguraton check.</returns>
        public static DriverLogger CreateConfigLogger()
        {
            return new DriverLogger("Calvetix.CMGC2030.Config", string.Empty);
        }

        private string _loggerName = string.Empty;
        private string _instrumentInfoID = string.Empty;
        private Logger _logger;

        /// <summary>
        /// Initializes the driver logger with specified Logger Name and Instrument Info ID
        /// </summary>
        /// <param name="loggerName">Logger Name</param>
        /// <param name="instrumentInfoID">InstrumentInfoID</param>
        public DriverLogger(string loggerName, string instrumentInfoID)
        {
            bool isFirst = false;
            // The NLog configuration is loaded only once per process, by whichever logger is
            // created first; later loggers reuse it.
            if (LogManager.Configuration == null)
            {
                string nlogPath = PathCreator.GetUnderDriverFolder("Nlog.dll.nlog");

                // If the config file is absent the configuration stays null, so the next logger
                // created tries to load it again.
                if (File.Exists(nlogPath))
                {
                    LogManager.Configuration = new XmlLoggingConfiguration(nlogPath);
                }

                isFirst = true;
            }

            _logger = LogManager.GetLogger(loggerName);
            _instrumentInfoID = instrumentInfoID;

            // The trace goes to the new logger, so it is written only if the loaded configuration
            // enables Trace for that logger name.
            if (isFirst)
                _logger.Trace("Nlog.dll.nlog was loaded.");

        }

        /// <summary>
        /// Logs a Exception and a Message.
        /// </summary>
        /// <param name="auditLevel">An audit level of the message.</param>
        /// <param name="message">The message to be logged.</param>
        /// <param name="exception">An exception to be logged.</param>
        public void LogMessage(EAuditLevel auditLevel, string message, Exception exception)
        {
            var ms = CreateFullMessage(message);

            // Unlike the overload without an exception, Expert has no case here and falls through
            // to Info by default.
            switch (auditLevel)
            {
                case EAuditLevel.Abort:
                    _logger.FatalException(ms, exception);
                    break;
                case EAuditLevel.Error:
                    _logger.ErrorException(ms, exception);
                    break;
                case EAuditLevel.Warning:
                    _logger.WarnException(ms, exception);
                    break;
                case EAuditLevel.Message:
                    _logger.InfoException(ms, exception);
                    break;
                case EAuditLevel.Debug:
                    _logger.DebugException(ms, exception);
                    break;
                default:
                    _logger.InfoException(ms, exception);
                    break;
            }
        }

        /// <summary>
        /// Logs a Message.
        /// </summary>
        /// <param name="auditLevel">An audit level of the message.</param>
        /// <param name="message">The message to be logged.</param>
        public void LogMessage(EAuditLevel auditLevel, string message)
        {
            var ms = CreateFullMessage(message);

            switch (auditLevel)
            {
                case EAuditLevel.Abort:
                    _logger.Fatal(ms);
                    break;
                case EAuditLevel.Error:
                    _logger.Error(ms);
                    break;
                case EAuditLevel.Warning:
                    _logger.Warn(ms);
                    break;
                case EAuditLevel.Message:
                    _logger.Info(ms);
                    break;
                // Expert is logged at Info level, the same as Message.
                case EAuditLevel.Expert:
                    _logger.Info(ms);
                    break;
                case EAuditLevel.Debug:
                    _logger.Debug(ms);
                    break;
                default:
                    _logger.Info(ms);
                    break;
            }
        }

        /// <summary>
        /// Logs a string for tracing.
        /// </summary>
        /// <param name="message">The string to be logged.</param>
        public void Trace(string message)
        {
            var ms = CreateFullMessage(message);
            _logger.Trace(ms);
        }

        /// <summary>
        /// Logs an argument information.
        /// </summary>
        /// <param name="name">Argument name.</param>
        /// <param name="value">Argument value.</param>
        public void LogArgument(string name, string value)
        {
            LogMessage(EAuditLevel.Message, string.Format("Argument {0}:{1}", name, value));
        }

        /// <summary>
        /// Logs a function state message.
        /// </summary>
        /// <param name="state">Function state.</param>
        public void LogFunctionState(string state)
        {
            LogMessage(EAuditLevel.Message, state);
        }

        /// <summary>
        /// Logs a function enter message.
        /// </summary>
        public void LogFunctionEnter()
        {
            LogMessage(EAuditLevel.Message, "===>");
        }

        /// <summary>
        /// Logs a function exit message.
        /// </summary>        
        public void LogFunctionExit()
        {
            LogMessage(EAuditLevel.Message, "<===");
        }

        /// <summary>
        /// Logs function no executed resion.
        /// </summary>
        /// <param name="reason">Reason of no execution.</param>
        public void LogFunctionNoExec(string reason)
        {
            // Writes enter, reason and exit as three separate entries so the skipped call still
            // shows as a bracketed block.
            LogMessage(EAuditLevel.Message, "===>");
            LogMessage(EAuditLevel.Message, reason);
            LogMessage(EAuditLevel.Message, "<===");
        }


        /// <summary>
        /// Logs a driver related message.
        /// </summary>
        /// <param name="auditLevel">An audit level of the message.</param>
        /// <param name="instrumentID">Instrument ID of the instrument.</param>
        /// <param name="message">A message for log.</param>
        /// <param name="exception">An exception to be loggeds.</param>
        public void LogDriverMessage(EAuditLevel auditLevel, string instrumentID, string message, Exception exception)
        {
            LogMessage(auditLevel, string.Format("{0} {1}", instrumentID, message), exception);
        }

        /// <summary>
        /// Logs a driver related argument information.
        /// </summary>
        /// <param name="instrumentID">Instrument ID of the instrument related.</param>
        /// <param name="name">Argument name.</param>
        /// <param name="value">Argument value.</param>
        public void LogDriverArgument(string instrumentID, string name, string value)
        {
            LogMessage(EAuditLevel.Message, string.Format("{0} Argument {1}:{2}", instrumentID, name, value));
        }

        /// <summary>
        /// Logs a driver related function state.
        /// </summary>
        /// <param name="instrumentID">Instrument ID of the instrument related.</param>
        /// <param name="state">state message to be logged.</param>
        public void LogDriverFunctionState(string instrumentID, string state)
        {
            LogMessage(EAuditLevel.Message, string.Format("{0} {1}", instrumentID, state));
        }


        /// <summary>
        /// Log a message for instrument function enter.
        /// </summary>
        /// <param name="instrumentID">Instrument id.</param>
        public void LogDriverFunctionEnter(string instrumentID)
        {
            LogMessage(EAuditLevel.Message, string.Format("{0} ===>", instrumentID));
        }


        /// <summary>
        /// Log a message for instrument function exit.
        /// </summary>
        /// <param name="instrumentID">Instrument id.</param>
        public void LogDriverFunctionExit(string instrumentID)
        {
            LogMessage(EAuditLevel.Message, string.Format("{0} <===", instrumentID));
        }


        /// <summary>
        /// A null message becomes empty, so the output is at least "[id]" plus caller info.
        /// </summary>
        private string CreateFullMessage(string message)
        {
            string messageText = message == null ? string.Empty : message;
            var builder = new System.Text.StringBuilder(string.Format("[{0}]", _instrumentInfoID));
            builder.Append(messageText);
            // Skips three frames above the public caller: this method, LogMessage or Trace, and
            // the public wrapper. Calling CreateFullMessage from a different depth reports the
            // wrong method.
            builder.Append(GetCallMethodInfo(3));

            return builder.ToString();
        }


        private string GetCallMethodInfo(int callHierarchy)
        {
            // Adds 1 to also skip GetCallMethodInfo itself, so the frame taken is 4 levels up.
            var frame = new StackFrame(1 + callHierarchy, true);
            var stackTrace = new StackTrace(frame);
            var info = stackTrace.ToString();
            // Strips line breaks so each log entry stays on a single line.
            info = info.Replace(Environment.NewLine, "");

            return info;
        }

    }
}
