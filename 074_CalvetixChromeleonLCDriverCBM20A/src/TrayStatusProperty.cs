/*
 * A monitoring property that publishes a text description of the sampler tray. On Update it asks a
 * tray description factory to build the text from the device settings and the current property
 * list. It wraps the result as a string key value and passes it to the property updater.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property {
    /// <summary>
    /// The base receives a SetDemoPropertyAction for the same property, so set requests follow that
    /// demo action rather than this class.
    /// </summary>
    public class TrayStatusProperty : CMProperty , ICMMonitoringPropery {


        readonly IPropertyUpdator _updater;
        private DriverLogger _logger;

        private IDeviceSettings _deviceSettings;

        /// <summary>
        /// Held by reference, so entries the caller adds to the list later are included when Update
        /// builds the description.
        /// </summary>
        private List<ICMProperty> _properties;

        private ITrayDescriptionFactory _trayDescriptionFactory;


        public TrayStatusProperty(PropertyType type, string ddkKey, IProperty property, string ucKey, IPropertyUpdator updator, IDeviceSettings deviceSettings, List<ICMProperty> properties, ITrayDescriptionFactory trayDescrptionFactory)
            : base(type, ddkKey, property, ucKey, new SetDemoPropertyAction(property)) {
            _logger = new DriverLogger(this, "");

            _updater = updator;

            _deviceSettings = deviceSettings;
            _properties = properties;
            _trayDescriptionFactory = trayDescrptionFactory;
        }


        /// <summary>
        /// Missing dependencies make the call a silent no-op. An empty description is logged as an
        /// error and nothing is pushed, so the property keeps its previous value.
        /// </summary>
        public void Update() {
            if (_deviceSettings == null)
            {
                return;
            }
            if (_properties == null)
            {
                return;
            }
            if (_trayDescriptionFactory == null)
            {
                return;
            }

            string trayDescription = _trayDescriptionFactory.CreateDescription(_deviceSettings, _properties);
            if (string.IsNullOrEmpty(trayDescription))
            {
                _logger.LogMessage( EAuditLevel.Error,"Can not get the TrayDescription.");
                return;
            }
            // The value is keyed by the DDK key, while the failure message below reports the UC
            // key.
            IUCKeyValue ucValue = new UCKeyValueString(_ddkKey, trayDescription).GetInterface();

            if (ucValue == null) {
                _logger.LogMessage(EAuditLevel.Abort, string.Format("Failed to get property. UCKey = {0} ", base.UCKey));
                return;
            }

            _updater.UpdateProperty(_property, ucValue);
        }
    }

}
