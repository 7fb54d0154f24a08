/*
 * Preflight hook for setting a property. In a manual context it logs
 * ERROR_ManualDuringRunExecution with the symbol name whenever the device run state isn't Idle.
 * Outside manual context it does nothing. The code shown only logs a message; it does not cancel
 * the set.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    public class HS20PreflightNotSetDuringRunAction : ISetPropertyAction
    {
        private readonly DriverLogger _logger;
        private readonly IDeviceControl _control;
        private readonly string _ddkName;

        public HS20PreflightNotSetDuringRunAction(DriverLogger logger, IDeviceControl control, string ddkName)
        {
            _logger = logger;
            _control = control;
            _ddkName = ddkName;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            // Non-manual contexts such as programs skip the check entirely.
            if (!args.RunContext.IsManual)
                return;

            // Any run state other than Idle, not only Running, triggers the message.
            if (_control.DDKRunState != DDKRunState.Idle)
                _logger.LogMessage(EAuditLevel.Message, string.Format(Message.ERROR_ManualDuringRunExecution, _ddkName));
        }
    }
}
