/*
 * Handles a set of the oven on/off value through system-controller commands. A set outside a
 * manual, idle, initial-time context only stores the value. Otherwise a switch-on first writes the
 * remembered temperature into the method values and then sends the mapped OvenOn or OffOff
 * command.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Switches the oven through the system controller (OvenOn / OvenOff); switching on also sends
    /// the last temperature that was in force while the oven was on.
    /// </summary>
    public class DoDirectControlOvenOnAction : ISetPropertyAction
    {
        private const string TemperatureName = "Temperature";
        /// <summary>
        /// Maps the on/off state to the command name sent, and must hold both the true and false
        /// keys.
        /// </summary>
        private readonly Dictionary<bool, string> _commands;
        private readonly string _ddkName;
        private readonly IDeviceControl _deviceControl;
        private readonly DriverLogger _logger;
        private readonly IDoDirectControlRecentDoubleValueAcquirable _temperature;

        public DoDirectControlOvenOnAction(Dictionary<bool, string> commands, string ddkName, IDeviceControl deviceControl, DriverLogger logger, IDoDirectControlRecentDoubleValueAcquirable temperature)
        {
            _commands = commands;
            _ddkName = ddkName;
            _deviceControl = deviceControl;
            _logger = logger;
            _temperature = temperature;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            var intArgs = args as SetIntPropertyEventArgs;
            var dc = _deviceControl as IDeviceControlDirect;
            // If any of these holds, nothing is sent: a non-int argument, no new value, no direct
            // control, a non-manual context, a non-idle run state, or a manual run past its
            // initial time. Only the stored value changes.
            if (intArgs == null || !intArgs.NewValue.HasValue || dc == null
                || !args.RunContext.IsManual
                || _deviceControl.DDKRunState != DDKRunState.Idle
                || (_deviceControl.IsManualRun && !args.RetentionTime.Initial))
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            // Any nonzero value counts as on. For example, 2 sends the true command.
            bool on = intArgs.NewValue.Value != 0;
            if (on && _temperature != null)
            {
                double temperature;
                // The call's return value is ignored, and only a temperature above zero is sent.
                _temperature.GetRecentEnabledValue(out temperature);
                if (temperature > 0)
                {
                    // The temperature is written before the on command, so the oven starts with
                    // that setpoint; its result is not checked.
                    dc.SetProperty(PropertyFactory.GetUCIdentifierString(PropertyCategory.Method), new UCKeyValueDouble(TemperatureName, temperature).GetInterface());
                }
            }
            string response;
            // The command is sent with an empty argument and true as the last argument, and the
            // response is not read.
            dc.DoRequestResponse(DoDirectControlData.CreateControlRequestXml(_commands[on], string.Empty), out response, true);
            _logger.LogMessage(EAuditLevel.Message, string.Format("{0}: executed {1}.", _ddkName, _commands[on]));
            // The stored value follows once the command has been sent.
            DDKPropertyUpdater.UpdatePropertyOnly(args);
        }
    }
}
