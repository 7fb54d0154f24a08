using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    /// <summary>
    /// The LCi series device settings: built as the default factory builds them, but each device's
    /// unit ID is its module's type name (ModuleID.ToModelTypeName), so the UV, FL and RI detectors,
    /// whose package role is DET, get UVD, FLD and RID, the names the driver, the method operator
    /// and the property maps read.
    /// </summary>
    public class DeviceSettingsFactory : DefaultDeviceSettingsFactory, IDeviceSettingsFactory
    {
        public DeviceSettingsFactory(string packageKey,
            IConverterSignalSettings signalSettingsConverter,
            IRackSettingsFactory rackSettingsFactory)
            : base(packageKey, signalSettingsConverter, rackSettingsFactory)
        { }

        /// <summary>
        /// Also reached by the combined settings' sub-modules: the default factory hands them this
        /// instance as their IDeviceSettingsFactory.
        /// </summary>
        public new IDeviceSettings CreateDeviceSettings(string packageKey, string moduleID, string configXML, string systemContorlerName, int deviceOrder, int unitOrder)
        {
            var settings = (DeviceSettings)base.CreateDeviceSettings(packageKey, moduleID, configXML, systemContorlerName, deviceOrder, unitOrder);
            return new DeviceSettings(settings.DeviceName, moduleID, ModuleID.ToModelTypeName(moduleID), settings.ModelName,
                                      settings.CBMConfiguration, settings.SignalSettingsList, settings.RackSetting, deviceOrder);
        }
    }
}
