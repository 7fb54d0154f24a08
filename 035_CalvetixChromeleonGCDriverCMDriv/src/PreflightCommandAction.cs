/*
 * Preflight action for commands that acts only in manual run contexts. It queues an audit callback
 * on the run context data, and the callback logs a warning naming the command. Non-manual contexts
 * return immediately without any effect.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class PreflightCommandAction : IPreflightCommandAction
    {
        DriverLogger _logger;
        public PreflightCommandAction(DriverLogger logger)
        {
            this._logger = logger;
        }

        public void Execute(CommandEventArgs args)
        {
            if(!args.RunContext.IsManual)
            {
                return;
            }
            // The custom data is expected to be RunContextData. Any other type makes the as cast
            // yield null, and the next call throws.
            RunContextData runContextData = args.RunContext.CustomData as RunContextData;
            runContextData.AddManualExecutionAuditMessage(() =>
            {
                // The lambda captures args and the logger. The warning is written only when
                // RunContextData runs the queued action, not during Execute.
                this._logger.LogMessage(EAuditLevel.Warning, string.Format(Message.ERROR_ManualMethodPropertyExecution, args.Command.Name));
            });
        }
    }

}
