/*
 * A monitored property that publishes a tray description built from the device settings and the
 * driver's property list. Update does nothing if any of these dependencies is null. It logs a
 * warning and stops if the factory returns null or empty text, or if the key-value wrapper yields
 * no interface. Otherwise it passes the description to the updater for this property.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
	internal class TrayStatusProperty : CMProperty, ICMMonitoringPropery
	{
		private readonly IPropertyUpdator _updater;
		private DriverLogger _logger;
		private IDeviceSettings _deviceSettings;
		private List<ICMProperty> _properties;
		private ITrayDescriptionFactory _trayDescriptionFactory;

		public TrayStatusProperty(PropertyType type, string ddkKey, IProperty property, string ucKey,
			IPropertyUpdator updator, IDeviceSettings deviceSettings, List<ICMProperty> properties,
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
			if (_deviceSettings == null) return;
			if (_properties == null) return;
			if (_trayDescriptionFactory == null) return;

			string trayDescription = _trayDescriptionFactory.CreateDescription(_deviceSettings, _properties);
			if (string.IsNullOrEmpty(trayDescription))
			{
				_logger.LogMessage(EAuditLevel.Warning, "Can not get the TrayDescription.");
				return;
			}

			// The value is keyed by the DDK key, while the warning below reports the UC key.
			UCKeyValueString ddkKeyValue = new UCKeyValueString(_ddkKey, trayDescription);
			var ucKeyValue = ddkKeyValue.GetInterface();
			if (ucKeyValue == null)
			{
				_logger.LogMessage(EAuditLevel.Warning,
					string.Format("Failed to get property. UCKey = {0} ", base.UCKey));
				return;
			}
			_updater.UpdateProperty(_property, ucKeyValue);
		}
	}
}
