/*
 * Wraps an NLog logger named from the owner's full type name (or a given name) plus "_" and the
 * instrument name, e.g. "Foo.Pump_LC1", and maps EAuditLevel values onto NLog levels. The
 * LogMessage overloads first pass the level and text to an IActionBeforeLogging, then write to
 * NLog. The LogMessageWithoutAudit overloads skip that action and only write. The action defaults
 * to NullActionBeforeLogging, so it is never null and needs no check.
 */
using System.Diagnostics;
using NLog;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// 全ドライバ共通のログ出力機能
    /// </summary>
    public class DriverLogger
    {
        private Logger _logger;
        private IActionBeforeLogging _action = new NullActionBeforeLogging();

        public DriverLogger(object owner, string instrumentName)
        {
            _logger = LogManager.GetLogger(owner.GetType().FullName + "_" + instrumentName);
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so the logger exists before the action is
        /// set. Passing null keeps the no-op default.
        /// </summary>
        public DriverLogger(object owner, string instrumentName, IActionBeforeLogging action): this(owner,instrumentName)
        {
            if (action != null)
            {
                _action = action;
            }
        }

        public DriverLogger(string name, string instrumentName)
        {
            _logger = LogManager.GetLogger(name + "_" + instrumentName);
        }

        public DriverLogger(string name, string instrumentName, IActionBeforeLogging action) : this(name, instrumentName)
        {
            if (action != null)
            {
                _action = action;
            }
        }

        public void LogMessage(EAuditLevel auditLevel, string message, System.Exception exception)
        {
            // The action runs before the write, so it sees every audited message even when NLog
            // filters that level out. If the action throws, nothing is written.
            _action.Execute(auditLevel, message);
            LogExceptionMessage(auditLevel, message, exception);
        }

        public void LogMessageWithoutAudit(EAuditLevel auditLevel, string message)
        {
            LogMessageWithoutException(auditLevel, message);
        }

        public void LogMessageWithoutAudit(EAuditLevel auditLevel, string message, System.Exception exception)
        {
            LogExceptionMessage(auditLevel, message, exception);
        }

        private void LogExceptionMessage(EAuditLevel auditLevel, string message, System.Exception exception)
        {
            // Abort maps to Fatal, Warning to Warn and Message to Info. Expert has no case here
            // and falls to default, which also gives Info, the same level the plain-message switch
            // uses for it.
            switch (auditLevel)
            {
                case EAuditLevel.Abort:
                    _logger.FatalException(message, exception);
                    return;
                case EAuditLevel.Error:
                    _logger.ErrorException(message, exception);
                    return;
                case EAuditLevel.Warning:
                    _logger.WarnException(message, exception);
                    return;
                case EAuditLevel.Message:
                    _logger.InfoException(message, exception);
                    return;
                case EAuditLevel.Debug:
                    _logger.DebugException(message, exception);
                    return;
                default:
                    _logger.InfoException(message, exception);
                    return;
            }
        }

        public void LogMessage(EAuditLevel auditLevel, string message)
        {
            _action.Execute(auditLevel, message);
            LogMessageWithoutException(auditLevel, message);
        }

        private void LogMessageWithoutException(EAuditLevel auditLevel, string message)
        {
            switch (auditLevel)
            {
                case EAuditLevel.Abort:
                    _logger.Fatal(message);
                    return;
                case EAuditLevel.Error:
                    _logger.Error(message);
                    return;
                case EAuditLevel.Warning:
                    _logger.Warn(message);
                    return;
                case EAuditLevel.Message:
                    _logger.Info(message);
                    return;
                // Expert messages go out at Info, the same as Message.
                case EAuditLevel.Expert:
                    _logger.Info(message);
                    return;
                case EAuditLevel.Debug:
                    _logger.Debug(message);
                    return;
                default:
                    _logger.Info(message);
                    return;
            }
        }

        /// <summary>
        /// Writes to NLog at Trace level and also to System.Diagnostics.Trace listeners, so the
        /// text reaches attached listeners even when NLog's Trace level is disabled.
        /// </summary>
        public void Trace(string messeage)
        {
            _logger.Trace(messeage);
            System.Diagnostics.Trace.WriteLine(messeage);
        }
    }
}
