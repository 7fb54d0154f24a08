/*
 * Preflight check for a reset command. Outside a manual context it logs an error naming the
 * command, and in a manual context it logs a warning. Initialize does nothing, because the check
 * uses only its logger.
 */
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>
    /// リセット実行前にメソッドに直接書かれていた場合に通知音とメッセージで通知する為に使用する
    /// </summary>
    public class ResetPreflightCommandAction : IPreflightCommandDirectAction, IPreflightCommandAction
    {
        private ILoggingAndSystemAudit _logger;
        public ResetPreflightCommandAction(ILoggingAndSystemAudit logger)
        {
            _logger = logger;
        }
        public void Execute(Dionex.Chromeleon.Symbols.CommandEventArgs args)
        {
            if (!args.RunContext.IsManual)
            {
                // The command is cast to ISymbol to read its Name for the error message format.
                _logger.Execute(AssemblyInfrastructure.EAuditLevel.Error , string.Format(Messages.ERROR_ManualMethodPropertyExecution,((Dionex.Chromeleon.Symbols.ISymbol)( args.Command )).Name ) );
                return;
            }
            _logger.Execute(AssemblyInfrastructure.EAuditLevel.Warning, Messages.WARNING_PreflightResetCommand);
        }

        /// <summary>
        /// 今回は使わない
        /// </summary>
        public  void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState)
        {
        } 
    }
}
