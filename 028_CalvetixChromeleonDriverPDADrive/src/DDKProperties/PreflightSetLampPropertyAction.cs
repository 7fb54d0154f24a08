/*
 * Preflights manual lamp set commands by logging an error when the change can't go ahead. Checks
 * run in order and stop at the first failure: the connection must be online, the run state must be
 * idle, and the KeyLock status must not be set. Runs that are not manual pass without any check.
 */
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    class PreflightSetLampPropertyAction : ISetPropertyAction
    {
        private readonly DriverLogger _logger;
        private readonly IPDACMControl _control;

        public PreflightSetLampPropertyAction(DriverLogger logger, IPDACMControl control)
        {
            _logger = logger;
            _control = control;
        }

        /// <summary>
        /// Called from the Chromeleon system to preflight a Set Property command.
        /// </summary>
        /// <param name="args">The parameters of the set property command.</param>
        public void Execute(SetPropertyEventArgs args)
        {
            if (!args.RunContext.IsManual)
            {
                return;
            }
            
            if (_control.ConnectionState != DDKConnectionState.Online)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.Error_Offline);
                return;
            }

            // The message carries the property name from the set command.
            if (_control.DDKRunState != DDKRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_ManualControlDuringRun, args.Property.Name));
                return;
            }

            // A missing KeyLock value, or one that isn't a boolean, counts as unlocked; only a
            // true value logs the key lock error with the property name.
            IUCKeyValueBool keylock = _control.GetProperty(RCResourceIdentifier.Status, "KeyLock") as IUCKeyValueBool;
            if(keylock != null && keylock.Value)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_ManualControlKeyLock, args.Property.Name));
            }
        }

    }
}
