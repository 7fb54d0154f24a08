using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Preflight invalid method property action.
    /// </summary>
    internal class PreflightInvalidMethodPropertyAction : ISetPropertyAction
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Calvetix.ChromeleonLCDriver.CMDriver.PreflightInvalidMethodPropertyAction"/> class.
        /// </summary>
        /// <param name="logger">Logger.</param>
        public PreflightInvalidMethodPropertyAction(DriverLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Execute the specified args.
        /// </summary>
        /// <param name="args">Arguments.</param>
        public void Execute(SetPropertyEventArgs args)
        {
            // A ready check for a sample means the property comes from a sequence script, which
            // this property does not accept. Other contexts pass without a message.
            if (args.RunContext.IsReadyCheck && args.RunContext.IsSample)
            {
                // Logged as ERROR, which makes the ready check report the script as invalid.
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_InvalidScriptIsSet, args.Property.Name));
                return;
            }
        }
    }
}
