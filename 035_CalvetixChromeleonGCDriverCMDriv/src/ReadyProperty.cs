/*
 * Publishes the device's Ready status as a Chromeleon standard property with two named values: 0
 * for not ready and 1 for ready. The constructor creates the property and starts it at 1. Update
 * recomputes the value from the device control: offline gives 0, and an idle run-capable control
 * gives its IsReadyForRun result. Any other state leaves the value as it was. Update(bool) sets
 * the value directly. Both updates lock the instance, so they never interleave with each other.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Properties = Calvetix.ChromeleonGCDriver.CMDriver.Properties;
using Resources = Calvetix.ChromeleonGCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class ReadyProperty : ICMProperty, ICMMonitoringPropery, ICMMProperyUpdateWithValue<bool>
    {
        private const string DDK_ID = "Ready";
        private IDeviceControl _control;
        private Dionex.Chromeleon.Symbols.IIntProperty _ddkProperty;
        private PropertyType _propertyType;
        private DriverLogger _logger;

        public ReadyProperty(
            Dionex.Chromeleon.DDK.IDDK ddk,
            Dionex.Chromeleon.Symbols.IDevice ddkDevice,
            IDeviceControl control,
            DriverLogger logger,
            string helpText)
        {
            // The value range is limited to 0..1, matching the two named values added next.
            ITypeInt typeParam = ddk.CreateInt(0, 1);
            typeParam.AddNamedValue(Properties.Resources.NotReayStateLabel, 0);
            typeParam.AddNamedValue(Properties.Resources.ReadyStateLabel, 1);
            _ddkProperty = ddkDevice.CreateStandardProperty(StandardPropertyID.Ready, typeParam);
            _ddkProperty.HelpText = helpText;
            _ddkProperty.Update(1);

            _propertyType = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);

            _control = control;
            _logger = logger;
        }

        public void Update()
        {
            lock (this)
            {
                if (_control.ConnectionState != DDKConnectionState.Online)
                {
                    this._ddkProperty.Update(0);
                    return;
                }

                // A control that does not implement IDeviceControlRun, or one not idle, falls
                // through with no update, so the last published value stays.
                IDeviceControlRun runControl = _control as IDeviceControlRun;
                if (runControl != null && runControl.DDKRunState == DDKRunState.Idle)
                {
                    this._ddkProperty.Update(runControl.IsReadyForRun() ? 1 : 0);
                    return;
                }
            }
        }

        public void Update(bool newValue)
        {
            lock (this)
            {
                this._ddkProperty.Update(newValue ? 1 : 0);
            }
        }

        public PropertyType PropertyType
        {
            get { return _propertyType; }
        }

        public string DDKKey
        {
            get { return DDK_ID; }
        }

        public string Name
        {
            get { return this._ddkProperty.Name; }
        }

        /// <summary>
        /// This property has no UC key; its DDK key is the fixed "Ready".
        /// </summary>
        public string UCKey
        {
            get { return string.Empty; }
        }

        public ISymbol Symbol
        {
            get { return _ddkProperty; }
        }
    }
}
