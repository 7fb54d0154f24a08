/*
 * Builds the Chromeleon inject handler and the vial position converters for an autosampler from
 * its rack settings and its module configuration. CreateDDKInjectHandler combines three parts: a
 * position type from CreateVialPositionConverter, a volume range whose maximum comes from
 * GetMaxInjVolume, and a unit from GetUnit. The converter and the maximum volume both read the
 * module's "config" resource. They read it through a configuration interface that
 * GetAutosamplerConfigIfWithCurrentConfig rebuilds from the stored configuration string on each
 * call. When settings, resources or properties are missing, the methods fall back to
 * DefaultInjectHandlingInfoFactory, DefaultVialPositionConverter or fixed values.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    public class InjectHandlingInfoFactory : IInjectHandlingInfoFactory
    {
        #region IInjectHandlingInfoFactory メンバ

        /// <summary>
        /// Create IUCConfigIFBase with device configration.
        /// </summary>
        /// <param name="packageKey">package key.</param>
        /// <param name="deviceSettings">device settings.</param>
        /// <returns>configuration if.</returns>
        private IUCConfigIFBase GetAutosamplerConfigIfWithCurrentConfig(string packageKey, IDeviceSettings deviceSettings)
        {
            // For a combined device, the first sub-module whose ModuleID passes IsAutosampler is
            // used. Plain settings are used as they are, without checking their module ID.
            IDeviceSettings deviceSettingsAutosamplerIncluded = deviceSettings;
            if (deviceSettings is IDeviceSettingsCombined)
            {
                deviceSettingsAutosamplerIncluded =
                    (deviceSettings as IDeviceSettingsCombined).GetSubDeviceSettings().FirstOrDefault(module =>
                                                                                                       IsAutosampler(
                                                                                                           module.
                                                                                                               ModuleID));
            }

            // Null when a combined device has no matching sub-module.
            if (deviceSettingsAutosamplerIncluded == null)
            {
                return null;
            }

            string cbmConfiguration = deviceSettingsAutosamplerIncluded.CBMConfiguration;
            // A module without a stored configuration string yields null, which the callers turn
            // into their own defaults.
            if (string.IsNullOrEmpty(cbmConfiguration))
            {
                return null;
            }

            // A new creator and configuration interface are built on each call, so nothing is
            // shared between CreateVialPositionConverter and GetMaxInjVolume.
            UCCreator ifCreator = new UCCreator(packageKey);

            IUCConfigIFBase configIfWithCurrentConfigSettings =
                ifCreator.CreateConfigIForCombinedConfigIF(deviceSettingsAutosamplerIncluded.ModuleID) as
                IUCConfigIFBase;

            // Loading the stored configuration string makes the interface's resources describe the
            // module's current configuration rather than a default one.
            configIfWithCurrentConfigSettings.SetConfigSettings(cbmConfiguration);

            return configIfWithCurrentConfigSettings;
        }

        private static bool IsAutosampler(string moduleID)
        {
            // Exact, case-sensitive comparison of the module ID string.
            return moduleID == "LC2030_SIL";
        }

        public Dionex.Chromeleon.Symbols.IInjectHandler CreateDDKInjectHandler(Dionex.Chromeleon.DDK.IDDK ddk, Dionex.Chromeleon.Symbols.IDevice device, Calvetix.UniversalControl.DataInterfaces.IUCInjectorInfo injectorInfo, string packageKey, IDeviceSettings samplerDeviceSettings)
        {
            // Settings that are not IRackSettings, or that carry no RackSetting, are handled
            // entirely by the default factory.
            IRackSettings rackSettings = samplerDeviceSettings as IRackSettings;

            if (rackSettings == null || rackSettings.RackSetting == null)
            {
                // use default
                return new DefaultInjectHandlingInfoFactory().CreateDDKInjectHandler(ddk, device, injectorInfo, packageKey, samplerDeviceSettings);
            }

            // make position type from rack settings
            Dionex.Chromeleon.Symbols.ITypeInt positionType =
                (CreateVialPositionConverter(samplerDeviceSettings, packageKey) as VialPositionConverter).CreatePositionDDKType(ddk);

            // make volume type
            double max = GetMaxInjVolume(packageKey, samplerDeviceSettings);
            // The volume range runs from 0 to max with resolution 1. Max is the configured
            // MaximumInjectionVolume, or 2000 when it cannot be read.
            double min = 0;
            int resolution = 1;
            // The unit is empty when no volume unit is found for the injector type.
            string unit = GetUnit(injectorInfo, packageKey, samplerDeviceSettings);

            Dionex.Chromeleon.Symbols.ITypeDouble typeDouble = ddk.CreateDouble(min, max, resolution);
            typeDouble.Unit = unit;

            // The device receives the volume type first and the position type second.
            return device.CreateInjectHandler(typeDouble, positionType);
        }

        public IVialPositionConverter CreatePositionNameConverter(IDeviceSettings samplerDeviceSettings, string packageKey)
        {
            return CreateVialPositionConverter(samplerDeviceSettings, packageKey);
        }

        public IVialPositionConverter CreatePositionNameConverter(IConfiguration configuration, string ucInjectorID)
        {
            // Only the first settings entry implementing IRackSettings is used; ucInjectorID is
            // not consulted.
            IDeviceSettings settings = configuration.DeviceSettingsList.FirstOrDefault(one => one is IRackSettings);

            if (settings == null)
            {
                return new DefaultVialPositionConverter();
            }

            return CreateVialPositionConverter(settings, configuration.PackageKey);
        }

        private IVialPositionConverter CreateVialPositionConverter(IDeviceSettings deviceSettings, string packageKey)
        {
            IUCResourcesProvider configIfProvider =
                GetAutosamplerConfigIfWithCurrentConfig(packageKey, deviceSettings) as IUCResourcesProvider;

            if (configIfProvider == null)
            {
                return new DefaultVialPositionConverter();
            }

            IUCResources resources;
            // Reads the resource set named "config" from the module configuration interface.
            configIfProvider.GetResourceInterface("config", out resources);
            if (resources == null)
            {
                return new DefaultVialPositionConverter();
            }

            IUCKeyValue rackOrderKeyValue;

            // When RackOrder cannot be read, the single-argument constructor is used, which keeps
            // column-major ordering.
            if (resources.GetResourceProperty("RackOrder", out rackOrderKeyValue).ResourceResult != EResourceResult.OK)
            {
                return new VialPositionConverter(deviceSettings);
            }

            // The module gives the rack order as a number: 0 is ColumnMajor, any other value row major.
            bool columnMajor = (rackOrderKeyValue as IUCKeyValueInt).Value == 0;

            return new VialPositionConverter(deviceSettings, columnMajor);

        }

        /// <summary>
        /// Every fallback step returns 2000: when there is no configuration interface, no "config"
        /// resources, no MaximumInjectionVolume property, or a property that is not a double.
        /// </summary>
        private double GetMaxInjVolume(string packageKey, IDeviceSettings deviceSettings)
        {
            IUCResourcesProvider configIfProvider =
                GetAutosamplerConfigIfWithCurrentConfig(packageKey, deviceSettings) as IUCResourcesProvider;

            if (configIfProvider == null)
            {
                return 2000;
            }

            // get config resource
            IUCResources resources;
            configIfProvider.GetResourceInterface("config", out resources);
            if (resources == null)
            {
                return 2000;
            }

            // get max inj vol
            IUCKeyValue maxInjVol;
            if (resources.GetResourceProperty("MaximumInjectionVolume", out maxInjVol).ResourceResult != EResourceResult.OK)
            {
                return 2000;
            }

            IUCKeyValueDouble maxInjValue = maxInjVol as IUCKeyValueDouble;

            if (maxInjValue == null)
            {
                return 2000;
            }

            return maxInjValue.Value;
        }

        private string GetUnit(IUCInjectorInfo injectorInfo, string packageKey, IDeviceSettings deviceSettings)
        {
            // The volume unit is looked up by injector type ID against a process interface built
            // with the default configuration, not the stored one.
            string injType = InjectorInfoService.GetInjectorTypeID(injectorInfo);

            DefaultInjectHandlingInfoFactory fact = new DefaultInjectHandlingInfoFactory();

            IUCProcessIFMethod process = fact.GetProcessIfWithDefaultConfig(packageKey, deviceSettings);

            // Key tells whether a unit was found; Value holds the unit.
            KeyValuePair<bool, string> retVal = fact.TryGetVolumeUnit(injType, process);

            if (!retVal.Key)
            {
                return string.Empty;
            }

            return retVal.Value;
        }

        #endregion
    }
}
