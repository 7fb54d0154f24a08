/*
 * Wraps an NLog logger named after an owner type, or after a given name, joined to an instrument
 * name, and maps the driver's audit levels onto NLog levels. Before each LogMessage write, an
 * IActionBeforeLogging hook receives the level and the message. When no hook is supplied, or null
 * is passed, a no-op instance stays in place, so the hook is never null.
 */
using System;
using NLog;

namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public class DriverLogger
    {
        /// <summary>
        /// ログ
        /// </summary>
        private Logger _logger;

        private IActionBeforeLogging _action = new NullActionBeforeLogging();

        public DriverLogger(object owner, string instrumentName)
        {
            // The logger name joins the owner's full type name and the instrument name with an
            // underscore, e.g. owner type Ns.Foo and instrument "GC1" give "Ns.Foo_GC1", so each
            // instrument logs under its own name.
            _logger = LogManager.GetLogger(owner.GetType().FullName + "_" + instrumentName);
        }

        public DriverLogger(object owner, string instrumentName, IActionBeforeLogging action) 
        {
            _logger = LogManager.GetLogger(owner.GetType().FullName + "_" + instrumentName);

            // A null action keeps the no-op default instead of replacing it.
            if ( null != action )
            {
                _action = action;
            }
        }

        public DriverLogger(string name, string instrumentName)
        {
            // With an empty instrument name the logger name ends in "_", e.g. "Calvetix.Log_".
            _logger = LogManager.GetLogger(name + "_" + instrumentName);
        }

        public DriverLogger(string name, string instrumentName, IActionBeforeLogging action) : this(name, instrumentName)
        {
            if (null != action)
            {
                _action = action;
            }
        }

        /// <summary>
        ///ログ出力
        /// </summary>
        /// <param name="auditLevel"></param>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void LogMessage(EAuditLevel auditLevel, string message, Exception exception)
        {

            // The hook runs before the level switch, so it sees every message, including ones the
            // NLog configuration may later filter out.
            _action.Execute(auditLevel, message);

            // Expert has no case in this overload, so it falls to default and is logged at Info,
            // the same as Message.
            switch (auditLevel)
            {
                case EAuditLevel.Abort:
                    _logger.FatalException(message, exception);
                    break;
                case EAuditLevel.Error:
                    _logger.ErrorException(message, exception);
                    break;
                case EAuditLevel.Warning:
                    _logger.WarnException(message, exception);
                    break;
                case EAuditLevel.Message:
                    _logger.InfoException(message, exception);
                    break;
                case EAuditLevel.Debug:
                    _logger.DebugException(message, exception);
                    break;
                default:
                    _logger.InfoException(message, exception);
                    break;
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="auditLevel"></param>
        /// <param name="message"></param>
        public void LogMessage(EAuditLevel auditLevel, string message)
        {
            _action.Execute(auditLevel, message);

            switch (auditLevel)
            {
                case EAuditLevel.Abort:
                    _logger.Fatal(message);
                    break;
                case EAuditLevel.Error:
                    _logger.Error(message);
                    break;
                case EAuditLevel.Warning:
                    _logger.Warn(message);
                    break;
                case EAuditLevel.Message:
                    _logger.Info(message);
                    break;
                case EAuditLevel.Expert:
                    _logger.Info(message);
                    break;
                case EAuditLevel.Debug:
                    _logger.Debug(message);
                    break;
                default:
                    _logger.Info(message);
                    break;
            }
        }

        /// <summary>
        /// Skips the pre-logging hook; the message is written at NLog's Trace level and also goes
        /// to any System.Diagnostics trace listeners.
        /// </summary>
        public void Trace(string messeage)
        {
            _logger.Trace(messeage);

            System.Diagnostics.Trace.WriteLine(messeage);
        }
    }
}
