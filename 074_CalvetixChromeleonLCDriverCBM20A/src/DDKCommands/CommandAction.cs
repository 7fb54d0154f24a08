/*
 * Runs when a DDK command fires and sends one control request built from the stored UC name and
 * argument. It works only when the control also implements IDeviceControlDirect; otherwise it logs
 * a warning and sends nothing.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{
    /// <summary>
    /// Sends the module command (UC name) with its argument when the DDK command runs.
    /// </summary>
    public class CommandAction : ICommandAction
    {
        private readonly DriverLogger _logger;
        private readonly IDeviceControl _control;
        private readonly string _ddkName;
        private readonly string _ucName;
        private readonly string _argument;

        public CommandAction(DriverLogger logger, IDeviceControl control, string ddkName, string ucName, string argument)
        {
            _logger = logger;
            _control = control;
            _ddkName = ddkName;
            _ucName = ucName;
            _argument = argument;
        }

        public void Execute(CommandEventArgs args)
        {
            // With no direct control, nothing is sent and the command still returns normally.
            var dc = _control as IDeviceControlDirect;
            if (dc == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, "Module not supported Direct Control.");
                return;
            }
            string response;
            // The response is not read, so the "Executed" log line is written whatever the module
            // answered.
            dc.DoRequestResponse(DoDirectControlData.CreateControlRequestXml(_ucName, _argument), out response, false);
            _logger.LogMessage(EAuditLevel.Message, string.Format("Executed {0} command.", _ddkName));
        }
    }
}
