using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Preflight Invalid method command action.
    /// </summary>
    internal class PreflightInvalidMethodCommandAction : IPreflightCommandAction
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Calvetix.ChromeleonLCDriver.CMDriver.PreflightInvalidMethodCommandAction"/> class.
        /// </summary>
        /// <param name="logger">Logger.</param>
        public PreflightInvalidMethodCommandAction(DriverLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Execute the specified args.
        /// </summary>
        /// <param name="args">Arguments.</param>
        public void Execute(CommandEventArgs args)
        {
            // Same rule as for properties: a ready check on a sample means the command comes from
            // a sequence script, and only that case is rejected.
            if (args.RunContext.IsReadyCheck && args.RunContext.IsSample)
            {
                // Logged as ERROR so the ready check fails. Other contexts are accepted without a
                // message.
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_InvalidScriptIsSet, args.Command.Name));
                return;
            }
        }
    }
}
