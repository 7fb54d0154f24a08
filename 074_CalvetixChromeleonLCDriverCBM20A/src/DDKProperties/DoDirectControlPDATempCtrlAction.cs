/*
 * Handles a set of the PDA temperature-control switch. It sets the UseTemperatureControl method
 * value directly instead of sending a controller command. It guards against the same non-manual,
 * non-idle and past-initial-time cases as the oven action. A switch-on first writes the remembered
 * cell temperature.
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
    /// Switches the PDA cell temperature control (UseTemperatureControl); switching on also sends
    /// the last cell temperature that was in force while control was on.
    /// </summary>
    public class DoDirectControlPDATempCtrlAction : ISetPropertyAction
    {
        private const string UseTemperatureControlName = "UseTemperatureControl";
        private const string CellTemperatureName = "CellTemperature";
        /// <summary>
        /// Display text for the on and off states, used only in the failure log, so both keys must
        /// be present.
        /// </summary>
        private readonly Dictionary<bool, string> _labels;
        private readonly string _ddkName;
        private readonly IDeviceControl _deviceControl;
        private readonly DriverLogger _logger;
        private readonly IDoDirectControlRecentDoubleValueAcquirable _temperature;

        public DoDirectControlPDATempCtrlAction(Dictionary<bool, string> labels, string ddkName, IDeviceControl deviceControl, DriverLogger logger, IDoDirectControlRecentDoubleValueAcquirable temperature)
        {
            _labels = labels;
            _ddkName = ddkName;
            _deviceControl = deviceControl;
            _logger = logger;
            _temperature = temperature;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            var intArgs = args as SetIntPropertyEventArgs;
            var dc = _deviceControl as IDeviceControlDirect;
            if (intArgs == null || !intArgs.NewValue.HasValue || dc == null
                || !args.RunContext.IsManual
                || _deviceControl.DDKRunState != DDKRunState.Idle
                || (_deviceControl.IsManualRun && !args.RetentionTime.Initial))
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            bool on = intArgs.NewValue.Value != 0;
            // Computed once and used for both the temperature write and the switch write.
            string identifier = PropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            if (on && _temperature != null)
            {
                double temperature;
                _temperature.GetRecentEnabledValue(out temperature);
                if (temperature > 0)
                {
                    // The outcome of this write is not checked; only the switch write below
                    // decides success.
                    dc.SetProperty(identifier, new UCKeyValueDouble(CellTemperatureName, temperature).GetInterface());
                }
            }
            // If the switch write fails, the failure is logged and the stored DDK value keeps its
            // old value.
            if (!dc.SetProperty(identifier, new UCKeyValueBool(UseTemperatureControlName, on).GetInterface()))
            {
                _logger.LogMessage(EAuditLevel.Message, string.Format("{0} - Failed to set {1} on instrument.", _ddkName, _labels[on]));
                return;
            }
            DDKPropertyUpdater.UpdatePropertyOnly(args);
        }
    }
}
