using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    /// <summary>
    /// Preflight for turning acquisition off; it only logs and never cancels the command.
    /// </summary>
    class PreflightAcqOffCommand : IPreflightCommandAction
    {
        private readonly DriverLogger _logger;
        private readonly IPDACMControl _control;
        
        public PreflightAcqOffCommand(DriverLogger logger, IPDACMControl control)
        {
            _logger = logger;
            _control = control;
        }

        /// <summary>
        /// Preflight command action.
        /// This function is called from the Chromeleon system to preflight the command.
        /// </summary>
        /// <param name="args">Provides context for the command, including the parameters of the command to action.</param>
        public void Execute(CommandEventArgs args)
        {
            // Commands from a non-manual run context pass without a check.
            if (!args.RunContext.IsManual)
            {
                return;
            }

            // Stopping is accepted only while a manual run is active; otherwise a message is
            // logged at Info level.
            if (_control.IsManualRun)
            {
                return;
            }

            _logger.LogMessage(EAuditLevel.Message, Message.ERROR_ManualAcqOnOffNotAllowed);
        }

    }
}
