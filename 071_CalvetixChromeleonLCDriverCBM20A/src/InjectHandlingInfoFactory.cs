/*
 * Builds the Chromeleon DDK inject handler and vial position converters for a CBM20A sampler from
 * its device settings. When rack settings and a configured VialPositionConverter are available,
 * the handler pairs the converter's position type with a volume range from 0 up to the configured
 * maximum injection volume. Otherwise the request is handed to DefaultInjectHandlingInfoFactory
 * unchanged. Each lookup builds a fresh combined configuration interface from the stored CBM
 * configuration string and reads its "config" resource, so no state is kept between calls.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using System.Linq;
using UCKeyValue = Calvetix.UniversalControl.KeyValueInterfaces;
using UCInjectorIF = Calvetix.ChromeleonLCDriver.DeviceControl;
using UCData = Calvetix.UniversalControl.DataInterfaces;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonLCDriver.DataHelper;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    class InjectHandlingInfoFactory : IInjectHandlingInfoFactory
    {
        public Dionex.Chromeleon.Symbols.IInjectHandler CreateDDKInjectHandler(IDDK ddk, IDevice device, UCData.IUCInjectorInfo injectorInfo, string packageKey, IDeviceSettings deviceSettings)
        {
            // Settings that carry no rack information, or whose RackSetting is null, go to the
            // default factory unchanged.
            var rackOrder = deviceSettings as IRackSettings;
            if (rackOrder == null || rackOrder.RackSetting == null)
            {
                return new DefaultInjectHandlingInfoFactory().CreateDDKInjectHandler(ddk, device, injectorInfo, packageKey, deviceSettings);
            }
            // The cast fails when CreateVialPositionConverter returns a
            // DefaultVialPositionConverter, which happens when there is no configuration or no
            // "config" resource; that case also goes to the default factory.
            var converter = this.CreateVialPositionConverter(deviceSettings, packageKey) as VialPositionConverter;
            if (converter == null)
            {
                return new DefaultInjectHandlingInfoFactory().CreateDDKInjectHandler(ddk, device, injectorInfo, packageKey, deviceSettings);
            }
            var ddkPosition = converter.CreatePositionDDKType(ddk);
            var maxVolume = GetMaxInjVolume(packageKey, deviceSettings);
            var minVolume = 0.0;
            // Volume runs from 0 to the configured maximum with resolution 1, so with no readable
            // maximum the range is 0 to 2000.0.
            var volumeResolution = 1;
            var volumeUnit = GetUnit(injectorInfo, packageKey, deviceSettings);
            var ddkVolume = ddk.CreateDouble(minVolume, maxVolume, volumeResolution);
            ddkVolume.Unit = volumeUnit;
            return device.CreateInjectHandler(ddkVolume, ddkPosition);
        }

        /// <summary>
        /// Reads "MaximumInjectionVolume" from the current configuration. A missing interface, a
        /// failed lookup or a value that is not a double each yield 2000.0.
        /// </summary>
        private double GetMaxInjVolume(string packageKey, IDeviceSettings deviceSettings)
        {
            var configIf = GetConfigIfWithCurrentConfig(packageKey, deviceSettings) as IUCResourcesProvider;
            if (configIf == null)
            { return 2000.0; }

            IUCResources resourceIF;
            configIf.GetResourceInterface("config", out resourceIF);
            if (resourceIF == null)
            { return 2000.0; }

            UCKeyValue.IUCKeyValue keyValue;
            var rtn = resourceIF.GetResourceProperty("MaximumInjectionVolume", out keyValue);
            if (rtn.ResourceResult != EResourceResult.OK)
            { return 2000.0; }

            var intKeyValue = keyValue as UCKeyValue.IUCKeyValueDouble;
            if (intKeyValue == null)
            { return 2000.0; }
            return intKeyValue.Value;
        }

        /// <summary>
        /// Returns null when the stored configuration string is null or empty, and callers treat
        /// null as "no configuration". Otherwise a new combined configuration interface for the
        /// module is created and loaded with that string, so each caller works on its own instance.
        /// </summary>
        private IUCConfigIFBase GetConfigIfWithCurrentConfig(string packageKey, IDeviceSettings deviceSettings)
        {
            var config = deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(config))
            { return null; }

            var uCCreator = new UCCreator(packageKey);
            IUCConfigIFBase combinedConfigIf = uCCreator.CreateConfigIForCombinedConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
            combinedConfigIf.SetConfigSettings(config);
            return combinedConfigIf;
        }
        /// <summary>
        /// The unit is resolved through the default factory, using its default-config process
        /// interface and the injector type ID. An unresolved unit gives an empty string rather than
        /// null.
        /// </summary>
        private string GetUnit(UCData.IUCInjectorInfo injectorInfo, string packageKey, IDeviceSettings deviceSettings)
        {
            var defaultFactory = new DefaultInjectHandlingInfoFactory();
            var processIf = defaultFactory.GetProcessIfWithDefaultConfig(packageKey, deviceSettings);
            var type = UCInjectorIF.InjectorInfoService.GetInjectorTypeID(injectorInfo);
            var rtn = defaultFactory.TryGetVolumeUnit(type, processIf);
            if (!rtn.Key)
            {
                return string.Empty;
            }
            return rtn.Value;
        }

        public IVialPositionConverter CreatePositionNameConverter(IDeviceSettings deviceSettings, string packageKey)
        {
            return CreateVialPositionConverter(deviceSettings, packageKey);
        }

        /// <summary>
        /// Chooses the converter from the "RackOrder" resource. With no configuration the default
        /// converter is returned, and a failed lookup gives a VialPositionConverter built from the
        /// settings alone. A value of 0 passes true as isColmunFirst, and any other value passes
        /// false.
        /// </summary>
        private IVialPositionConverter CreateVialPositionConverter(IDeviceSettings deviceSettings, string packageKey)
        {
            var configIf = GetConfigIfWithCurrentConfig(packageKey, deviceSettings) as IUCResourcesProvider;
            if (configIf == null)
            { return new DefaultVialPositionConverter(); }

            IUCResources resourceIF;
            configIf.GetResourceInterface("config", out resourceIF);
            if (resourceIF == null)
            { return new DefaultVialPositionConverter(); }

            UCKeyValue.IUCKeyValue keyValue;
            var rtn = resourceIF.GetResourceProperty("RackOrder", out keyValue);
            if (rtn.ResourceResult != EResourceResult.OK)
            { return new VialPositionConverter(deviceSettings); }

            var intKeyValue = keyValue as UCKeyValue.IUCKeyValueInt;
            var isColmunFirst = intKeyValue.Value == 0 ? true : false;
            return new VialPositionConverter(deviceSettings, isColmunFirst);
        }

        public IVialPositionConverter CreatePositionNameConverter(IConfiguration configuration, string ucInjectorID)
        {
            // Only the first SAMPLER entry in the configuration is used to build the converter.
            var deviceSettings = configuration.DeviceSettingsList.FirstOrDefault(one => one.UnitID.ToEnum(UnitID.Unknown) == UnitID.SAMPLER);
            // A configuration with no SAMPLER entry gets the default converter.
            if (deviceSettings == null)
            {
                return new DefaultVialPositionConverter();
            }

            return CreateVialPositionConverter(deviceSettings, configuration.PackageKey);
        }
    }
}
