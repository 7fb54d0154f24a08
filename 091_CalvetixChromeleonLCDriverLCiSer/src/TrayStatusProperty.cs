/*
 * Publishes a text description of the sample tray as a monitored property value. Update asks the
 * tray description factory to build a string from the device settings and the shared property
 * list. It wraps that string as a key/value under the DDK key and passes it to the updater
 * together with the wrapped base property. If any dependency is missing, Update stops without a
 * log entry, and an empty description is logged as an error.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    internal class TrayStatusProperty : CMProperty, ICMMonitoringPropery
    {
        readonly IPropertyUpdator _updater;
        DriverLogger _logger;
        IDeviceSettings _deviceSettings;
        List<ICMProperty> _properties;
        ITrayDescriptionFactory _trayDescriptionFactory;
        public TrayStatusProperty(
            PropertyType type,
            string ddkKey,
            IProperty property,
            string ucKey,
            IPropertyUpdator updator,
            IDeviceSettings deviceSettings,
            List<ICMProperty> properties,
            ITrayDescriptionFactory trayDescrptionFactory)
            : base(type, ddkKey, property, ucKey, new SetDemoPropertyAction(property))
        {
            _logger = new DriverLogger(this, "");
            _updater = updator;
            _deviceSettings = deviceSettings;
            _properties = properties;
            _trayDescriptionFactory = trayDescrptionFactory;
        }

        public void Update()
        {
            // A missing dependency makes Update return silently, so the property keeps whatever
            // value it last had.
            if (this._deviceSettings == null) return;
            if (this._properties == null) return;
            if (this._trayDescriptionFactory == null) return;

            // The description is rebuilt from the current settings and properties on every call,
            // and nothing is cached between updates.
            var description=this._trayDescriptionFactory.CreateDescription(this._deviceSettings, this._properties);
            if (string.IsNullOrEmpty(description))
            {
                this._logger.LogMessage(EAuditLevel.Error, "Can not get the TrayDescription.");
                return;
            }

            // The new value is keyed by the DDK key, while the warning below reports the UC key.
            IUCKeyValue value = new UCKeyValueString(base._ddkKey, description).GetInterface();

            if (value == null)
            {
                this._logger.LogMessage(EAuditLevel.Warning, string.Format("Failed to get property. UCKey = {0} ", base.UCKey));
                return;
            }
            // The updater receives the wrapped base property, not this object, together with the
            // new string value.
            this._updater.UpdateProperty(this._property, value);

        }
    }
}
