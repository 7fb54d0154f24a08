/*
 * Preflight action for manual runs that queues an error naming the command on the run context's
 * custom data instead of logging it at once; non-manual runs pass without any message.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Preflight command action.
    /// </summary>
    public class PreflightCommandAction : IPreflightCommandAction
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="logger">Logger.</param>
		public PreflightCommandAction(DriverLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Preflightチェックの際に呼ばれます.
        /// </summary>
        /// <param name="args">Arguments.</param>
        public void Execute(CommandEventArgs args)
        {
            // In manual runs, CustomData is expected to hold a RunContextData. The lambda captures
            // args, so the command name is formatted only when the queued message is logged.
            if (!args.RunContext.IsManual)
            {
                return;
            }

            (args.RunContext.CustomData as RunContextData).AddManualExecutionAuditMessage(() => _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_ManualMethodPropertyExecution, args.Command.Name)));
        }
    }
}
