/*
 * Writes a double method value straight to the instrument on a manual set, together with an
 * optional bool value. Execute first decides whether a direct write is allowed; if it is not, or
 * the value is null, it only updates the DDK property. Otherwise it sets the bool, when a target
 * name is given, and then the double, both in the Method category. The DDK property is updated
 * only after the instrument accepted the double.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Sets a double method value of the module directly, and with it the bool value that has to
    /// go along (for example a temperature together with UseTemperatureControl = true).
    /// </summary>
    public class SetPropertyDoubleAction : ISetPropertyAction
    {
        private readonly string _ucName;
        private readonly string _ddkName;
        private readonly IDeviceControl _deviceControl;
        private readonly DriverLogger _logger;
        private readonly string _targetName;
        private readonly bool _targetValue;

        public SetPropertyDoubleAction(string ucName, string ddkName, IDeviceControl deviceControl, DriverLogger logger, string targetName, bool targetValue)
        {
            _ucName = ucName;
            _ddkName = ddkName;
            _deviceControl = deviceControl;
            _logger = logger;
            _targetName = targetName;
            _targetValue = targetValue;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            var doubleArgs = args as SetDoublePropertyEventArgs;
            var dc = _deviceControl as IDeviceControlDirect;
            // A direct write happens only when the device is idle, the set is manual and a value
            // is present, and during a manual run only for the initial step. Everything else, args
            // of another type included, is only recorded on the property.
            if (doubleArgs == null || !doubleArgs.NewValue.HasValue || dc == null
                || !args.RunContext.IsManual
                || _deviceControl.DDKRunState != DDKRunState.Idle
                || (_deviceControl.IsManualRun && !args.RetentionTime.Initial))
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            string identifier = PropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            if (!string.IsNullOrEmpty(_targetName))
            {
                // The bool is written before the double, and its result does not affect what
                // follows.
                dc.SetProperty(identifier, new UCKeyValueBool(_targetName, _targetValue).GetInterface());
            }
            // On a failed set, the message names the DDK property. The property keeps its old
            // value because UpdatePropertyOnly is not reached.
            if (!dc.SetProperty(identifier, new UCKeyValueDouble(_ucName, doubleArgs.NewValue.Value).GetInterface()))
            {
                _logger.LogMessage(EAuditLevel.Message, string.Format("{0} - Failed to set on instrument.", _ddkName));
                return;
            }
            DDKPropertyUpdater.UpdatePropertyOnly(args);
        }
    }
}
