using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using System.Linq;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.DataHelper;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    /// <summary>
    /// Preflight for manual acquisition on: the device must be online and the run state Ready.
    /// </summary>
    class PreflightAcqOnCommand : IPreflightCommandAction
    {
        private readonly DriverLogger _logger;
        private readonly IPDACMControl _control;

        public PreflightAcqOnCommand(DriverLogger logger, IPDACMControl control)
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
            if (!args.RunContext.IsManual)
            {
                return;
            }

            // The offline check comes first, so a disconnected device reports Offline rather than
            // a duplicate run.
            if (_control.ConnectionState != DDKConnectionState.Online)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.Error_Offline);
                return;
            }


            // Any run state other than Ready counts as a run already in progress.
            if (_control.DDKRunState != DDKRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_DuplicateRun));
                return;
            }
        }
    }
}
