/*
 * Builds the Chromeleon DDK inject handler for the HS20 device. It loads the device's CBM
 * configuration into a config interface and reads the "injector" resource from it.
 * VialMin..VialMax gives the position names and LoopVolume gives the upper volume limit, with "1"
 * and 6000 used when a value can't be read. A position symbol, and a volume symbol whose unit
 * comes from the default factory, are then handed to the device. Both converter factories return a
 * new HS20InjectionInfoConverter and ignore their arguments.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    public class HS20InjectHandlingInfoFactory : IInjectHandlingInfoFactory
    {
        /// <summary>
        /// 現在の設定ファイルのコンフィグオブジェクトを取得する
        /// </summary>
        /// <param name="deviceSettings">デバイスセッティングオブジェクト</param>
        private IUCConfigIFBase GetConfigIfWithCurrentConfig(string packageKey, IDeviceSettings deviceSettings)
        {
            // An empty configuration yields null; GetPositionNames and GetMaxInjVolume then get
            // null, their `as` casts fail, and they return their fallbacks.
            string cbmConfig = deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(cbmConfig))
                return null;

            //モジュールID
            UCCreator _UCCreator = new UCCreator(packageKey);
            // The creator picks the config interface by the device's module ID; the CBM settings
            // are applied before it is returned so later resource reads see the current
            // configuration.
            IUCConfigIFBase configIf = _UCCreator.CreateConfigIForCombinedConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
            configIf.SetConfigSettings(cbmConfig);

            return configIf;
        }

        public IInjectHandler CreateDDKInjectHandler(IDDK ddk, IDevice device, IUCInjectorInfo injectorInfo, string packageKey, IDeviceSettings deviceSettings)
        {
            IUCConfigIFBase configIF = GetConfigIfWithCurrentConfig(packageKey, deviceSettings);

            List<string> positions = GetPositionNames(configIF);

            // Range is 1..N where N is the number of names; GetPositionNames never returns an
            // empty list, so the range is at least 1..1.
            ITypeInt ddkPosition = ddk.CreateInt(1, positions.Count);

            for (int i = 0; i < positions.Count(); i++)
            {
                // Names are bound to list indices, not to vial numbers: with VialMin 3 and VialMax
                // 5 the list is "3","4","5" and these map to 1, 2 and 3.
                ddkPosition.AddNamedValue(positions[i], i + 1); // ITypeInt の値は 1 スタートのため、インデックスに1足す
            }

            double maxVolume = GetMaxInjVolume(configIF);
            double defautVolume = 0;
            int resolution = 1;//Resolution is int only (not support float)
            string unit = GetUnit(injectorInfo, packageKey, deviceSettings);
            // Volume runs from 0 to the loop volume, or to 6000 when that can't be read, in
            // whole-number steps.
            ITypeDouble ddkVolume = ddk.CreateDouble(defautVolume, maxVolume, resolution);
            ddkVolume.Unit = unit;

            return device.CreateInjectHandler(ddkVolume, ddkPosition);
        }

        /// <summary>
        /// Returns a converter that does not depend on the settings; the overload below does the
        /// same.
        /// </summary>
        public IInjectionInfoConverter CreatePositionNameConverter(IDeviceSettings deviceSettings)
        {
            return new HS20InjectionInfoConverter();
        }

        public IInjectionInfoConverter CreatePositionNameConverter(IConfiguration configuration, string ucInjectorID)
        {
            return new HS20InjectionInfoConverter();
        }

        /// <summary>
        /// 設定ファイルから、最大注入量を取得します
        /// </summary>
        private double GetMaxInjVolume(IUCConfigIFBase configIF)
        {
            // Returned by every early exit below, whenever the loop volume can't be read as a
            // double.
            double defaultMaxValue = 6000;

            IUCResourcesProvider resourceProvider = configIF as IUCResourcesProvider;
            if (resourceProvider == null)
                return defaultMaxValue;

            IUCResources resource;
            resourceProvider.GetResourceInterface("injector", out resource);
            if (resource == null)
                return defaultMaxValue;

            IUCKeyValue value;
            IUCResourceResult result = resource.GetResourceProperty("LoopVolume", out value);
            if (result.ResourceResult != EResourceResult.OK)
                return defaultMaxValue;

            // The `is` test also fails for a null value, so a missing key returns the default as
            // well.
            if (!(value is IUCKeyValueDouble))
                return defaultMaxValue;

            return (value as IUCKeyValueDouble).Value;
        }

        /// <summary>
        /// Returns the inclusive vial range VialMin..VialMax as strings; "1" when the config,
        /// resource or VialMin is unavailable, and just VialMin when VialMax is missing, not an
        /// int, or smaller than VialMin.
        /// </summary>
        private List<string> GetPositionNames(IUCConfigIFBase configIF)
        {
            IUCResourcesProvider configProvider = configIF as IUCResourcesProvider;
            if (configProvider == null)
                return new List<string>() { "1" };

            IUCResources resource;
            configProvider.GetResourceInterface("injector", out resource);
            if (resource == null)
                return new List<string>() { "1" };

            IUCKeyValue minKey;
            var getMiniResult = resource.GetResourceProperty("VialMin", out minKey);
            if (getMiniResult.ResourceResult != EResourceResult.OK)
                return new List<string>() { ("1") };

            //1 also for failure
            var minValue = minKey as IUCKeyValueInt;
            if (minValue == null)
                return new List<string>() { ("1") };

            IUCKeyValue maxKey;
            var getMaxResult = resource.GetResourceProperty("VialMax", out maxKey);
            if (getMaxResult.ResourceResult != EResourceResult.OK)
                return new List<string>() { minValue.Value.ToString() };

            //Shows only mini if max is less than mini.(Don't set -1)
            var maxValue = maxKey as IUCKeyValueInt;
            if (maxValue == null)
                return new List<string>() { minValue.Value.ToString() };

            // Example: VialMin 5 and VialMax 2 gives only "5" instead of an empty list.
            if (maxValue.Value < minValue.Value)
                return new List<string>() { minValue.Value.ToString() };

            var result = new List<string>();
            // Inclusive loop, one entry per vial: VialMin 1 and VialMax 3 gives "1","2","3".
            for (int i = minValue.Value; i <= maxValue.Value; i++)
            {
                result.Add(i.ToString());
            }

            return result;
        }

        /// <summary>
        /// Gets the volume unit for the injector's type ID from the default factory's process
        /// interface; an empty string is returned when TryGetVolumeUnit reports failure in Key.
        /// </summary>
        private string GetUnit(IUCInjectorInfo injectorInfo, string packageKey, IDeviceSettings deviceSettings)
        {
            var injectorInfoService = new InjectorInfoService();
            string injectorTypeID = injectorInfoService.GetInjectorTypeID(injectorInfo);

            DefaultInjectHandlingInfoFactory defaultFactory = new DefaultInjectHandlingInfoFactory();
            IUCProcessIFMethod configIf = defaultFactory.GetProcessIfWithDefaultConfig(packageKey, deviceSettings);
            var result = defaultFactory.TryGetVolumeUnit(injectorTypeID, configIf);
            if (result.Key == false)
                return string.Empty;

            return result.Value;
        }
    }
}
