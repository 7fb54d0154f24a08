/*
 * Wraps an NLog Logger named after an owner and an instrument name. It maps the five EAuditLevel
 * categories onto NLog levels. Before each LogMessage write it runs an IActionBeforeLogging hook.
 * Trace bypasses the hook and writes to both NLog and System.Diagnostics.Trace.
 */
using System;
using System.Diagnostics;
using NLog;
using LogManager = NLog.LogManager;

namespace Calvetix.ChromeleonDriver.Infrastructure
{
    /// <summary>
    /// ドライバのロガー
    /// </summary>
    public class DriverLogger
    {
        private Logger _logger;
        /// <summary>
        /// Starts as the do-nothing hook, so LogMessage can call Execute without a null check. Only
        /// a non-null action passed to a constructor replaces it.
        /// </summary>
        private IActionBeforeLogging _action = new NullActionBeforeLogging();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">ロガーのオーナー</param>
        /// <param name="instrumentName">名称</param>
        public DriverLogger(object owner, string instrumentName)
        {
            // The logger name is the owner's runtime type full name plus "_" plus the instrument
            // name. For example, an XMLStore for instrument "LC1" logs as
            // "Calvetix.ChromeleonDriver.Infrastructure.XMLStore_LC1".
            _logger = LogManager.GetLogger(owner.GetType().FullName + "_" + instrumentName);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">ロガーのオーナー</param>
        /// <param name="instrumentName">名称</param>
        /// <param name="action">ログ出力時に実行する処理</param>
        public DriverLogger(object owner, string instrumentName, IActionBeforeLogging action)
        {
            _logger = LogManager.GetLogger(owner.GetType().FullName + "_" + instrumentName);
            if (action != null)
                _action = action;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">ロガーの名称</param>
        /// <param name="instrumentName">名称</param>
        public DriverLogger(string name, string instrumentName)
        {
            // Uses the same "_" scheme as the owner-based constructors. A name string equal to a
            // type's full name therefore shares that owner's logger.
            _logger = LogManager.GetLogger(name + "_" + instrumentName);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">ロガーの名称</param>
        /// <param name="instrumentName">名称</param>
        /// <param name="action">ログ出力時に実行する処理</param>
        public DriverLogger(string name, string instrumentName, IActionBeforeLogging action)
        {
            _logger = LogManager.GetLogger(name + "_" + instrumentName);
            if (action != null)
                _action = action;
        }

        /// <summary>
        /// ログ
        /// </summary>
        /// <param name="auditLevel">ログレベル</param>
        /// <param name="message">メッセージ</param>
        /// <param name="exception">Exceptionオブジェクト</param>
        public void LogMessage(EAuditLevel auditLevel, string message, Exception exception)
        {
            // The hook runs first, for every level including Debug. It runs whether or not NLog is
            // configured to write that level.
            _action.Execute(auditLevel, message);
            switch (auditLevel)
            {
                case EAuditLevel.Abort:
                    // Abort, the most severe category, maps to NLog Fatal. The exception object
                    // goes to NLog together with the message.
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
                // Any value outside the five declared members, such as an integer cast to
                // EAuditLevel, is logged at Info.
                default:
                    _logger.InfoException(message, exception);
                    break;
            }
        }

        /// <summary>
        /// ログ
        /// </summary>
        /// <param name="auditLevel">ログレベル</param>
        /// <param name="message">メッセージ</param>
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
                case EAuditLevel.Debug:
                    _logger.Debug(message);
                    break;
                // The default branch sends unknown levels to Info, matching the overload that
                // takes an exception.
                default:
                    _logger.Info(message);
                    break;
            }
        }

        /// <summary>
        /// TRACE
        /// </summary>
        /// <param name="messeage"></param>
        public void Trace(string messeage)
        {
            // Writes at NLog Trace level and also to every System.Diagnostics.Trace listener. The
            // pre-logging hook is not called here.
            _logger.Trace(messeage);
            System.Diagnostics.Trace.WriteLine(messeage);
        }
    }
}
