/*
 * Turns a device's enabled signal settings into Chromeleon channel objects: aux signals,
 * chromatograms and, when a PDA type factory is set, spectra. Before the loop it builds a map from
 * property category to resource descriptions, taken from a cached unified control interface or
 * from a plain control interface. Unified interfaces are cached by class name, and each device
 * order's configuration is remembered so it is applied only once. Aux signal names are rewritten,
 * and the source and generated names are kept so a later Create on the same settings starts again
 * from the source name. ReleaseMemory disposes the cached unified interfaces.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using System;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// ChannelDevice作成を行うクラス
    /// </summary>
    public class DefaultChannelDeviceFactory : IChannelDeviceFactory
    {
        /// <summary>
        /// When this is null, spectrum signals produce no channel.
        /// </summary>
        private IPDAChannelPropertyTypeFactoryCreator _pdaChannelPropertyTypeFactoryCreator;
        /// <summary>
        /// When this is null, aux names are built as ModuleID_DeviceOrder_Name.
        /// </summary>
        private IAuxChannelPropertyNameFactory _auxChannelPropertyNameFactory;
        /// <summary>
        /// Unified control interfaces cached by class name, so modules of the same class share one
        /// instance across device orders.
        /// </summary>
        private Dictionary<string, IUCUnifiedControlIFBase> _unifiedControlIFTable = new Dictionary<string, IUCUnifiedControlIFBase>();
        /// <summary>
        /// Maps each device order to the configuration string last applied to the shared unified
        /// interface.
        /// </summary>
        private Dictionary<int, string> _configurationMap = new Dictionary<int, string>();
        /// <summary>
        /// Keeps the source name and the generated name of each auxiliary signal.
        /// </summary>
        private Dictionary<ISignalSettings, string> _auxSourceNames = new Dictionary<ISignalSettings, string>();
        private Dictionary<ISignalSettings, string> _auxGeneratedNames = new Dictionary<ISignalSettings, string>();

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DefaultChannelDeviceFactory()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pdaChannelPropertyTypeFactoryCreator">PDA信号用のChannelDevice生成時に使用するインスタンスの型を生成するクラス</param>
        public DefaultChannelDeviceFactory(IPDAChannelPropertyTypeFactoryCreator pdaChannelPropertyTypeFactoryCreator)
            : this()
        {
            _pdaChannelPropertyTypeFactoryCreator = pdaChannelPropertyTypeFactoryCreator;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pdaChannelPropertyTypeFactoryCreator">PDA信号用のChannelDevice生成時に使用するインスタンスの型を生成するクラス</param>
        /// <param name="auxChannelPropertyNameFactory">AUXデバイス作動時のプロパティ名称文字列生成クラス</param>
        public DefaultChannelDeviceFactory(IPDAChannelPropertyTypeFactoryCreator pdaChannelPropertyTypeFactoryCreator, IAuxChannelPropertyNameFactory auxChannelPropertyNameFactory)
            : this(pdaChannelPropertyTypeFactoryCreator)
        {
            _auxChannelPropertyNameFactory = auxChannelPropertyNameFactory;
        }

        #region IChannelDeviceFactory メンバ

        /// <summary>
        /// ChannelDeviceを生成して、List型で返す
        /// </summary>
        /// <param name="ddk">DDK</param>
        /// <param name="instrumentName">デバイスの名称</param>
        /// <param name="parentDevice">親デバイス</param>
        /// <param name="packageKey">デバイスに設定のパッケージKey</param>
        /// <param name="deviceSettings">デバイス信号設定</param>
        /// <param name="control">デバイスとのやりとり用のデバイスコントロール</param>
        /// <returns>List 型 の ICMChannel</returns>
        public List<ICMChannel> Create(IDDK ddk, string instrumentName, IDevice parentDevice, string packageKey, IDeviceSettings deviceSettings, DeviceControl.IDeviceControl control)
        {
            // A device with no signal list gets an empty channel list.
            if (deviceSettings.SignalSettingsList == null)
            {
                return new List<ICMChannel>();
            }

            // Disabled signals are skipped; the filter runs when the loop walks it.
            var signalsToMeasure = deviceSettings.SignalSettingsList.Where(signal => signal.Enabled);
            // The resource map is built once per call and shared by every aux name and spectrum
            // factory below.
            var resourseMap = CreateResoucesMap(packageKey, deviceSettings);

            List<ICMChannel> channelList = new List<ICMChannel>();

            foreach (ISignalSettings signal in signalsToMeasure)
            {
                if (signal.Type == SignalType.Aux)
                {
                    string generatedName;
                    // If the name still equals the one generated last time, the source name is put
                    // back first, so names do not stack. For example, with ModuleID "M", order 1
                    // and name "Temp", the first call gives "M_1_Temp"; a second call finds
                    // "M_1_Temp", restores "Temp" and again gives "M_1_Temp" rather than
                    // "M_1_M_1_Temp". A name changed in between is kept as the new source name.
                    if (_auxGeneratedNames.TryGetValue(signal, out generatedName) && signal.Name == generatedName)
                    {
                        signal.Name = _auxSourceNames[signal];
                    }
                    _auxSourceNames[signal] = signal.Name;
                    signal.Name = CreateAuxSignalName(deviceSettings, signal, resourseMap);
                    _auxGeneratedNames[signal] = signal.Name;
                    channelList.Add(new ChannelDeviceAux(ddk, instrumentName, parentDevice, control, signal));
                }
                else if (signal.Type == SignalType.Chromatogram)
                {
                    channelList.Add(new ChannelDeviceChrom(ddk, instrumentName, parentDevice, control, signal));
                }
                else if (signal.Type == SignalType.Spectrum && _pdaChannelPropertyTypeFactoryCreator != null)
                {
                    // A new property type factory is created for each spectrum signal from the
                    // shared resource map.
                    IPDAChannelPropertyTypeFactory createor = _pdaChannelPropertyTypeFactoryCreator.Create(ddk, resourseMap);
                    channelList.Add(new SpectrumChannelDevice(ddk, instrumentName, parentDevice, control, signal, createor));
                }
            }
            return channelList;
        }

        /// <summary>
        /// Returns an empty map when the device has no CBM configuration. A module with a unified
        /// control interface class is preferred; otherwise a plain control interface is created,
        /// configured and queried. Only the Method and Status categories are filled.
        /// </summary>
        private Dictionary<PropertyCategory, IUCResourceDescriptions> CreateResoucesMap(string packageKey, IDeviceSettings deviceSettings)
        {
            Dictionary<PropertyCategory, IUCResourceDescriptions> resourceMap = new Dictionary<PropertyCategory, IUCResourceDescriptions>();
            string CBMConfiguration = deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(CBMConfiguration)) { return resourceMap; }

            UCCreator creator = new UCCreator(packageKey);
            IModuleCategory moduleCategory = PackageDefinisionHelper.FindModule(PackageDefinitionFactory.GetPackage(packageKey), deviceSettings.ModuleID);
            if (moduleCategory.UnifiedControlIF != null && !string.IsNullOrEmpty(moduleCategory.UnifiedControlIF.ClassName))
            {
                IUCUnifiedControlIFBase unifiedControlIF = CreateUnifiedControl(creator, deviceSettings, moduleCategory);
                AddResourceMap(resourceMap, PropertyCategory.Method, unifiedControlIF, deviceSettings.DeviceOrder);
                AddResourceMap(resourceMap, PropertyCategory.Status, unifiedControlIF, deviceSettings.DeviceOrder);
            }
            else if (moduleCategory.ControlIF != null && !string.IsNullOrEmpty(moduleCategory.ControlIF.ClassName))
            {
                IUCControlIFBase controlIF = creator.CreateControlIF(deviceSettings.ModuleID) as IUCControlIFBase;
                // The configuration must be set before the resources are read, since it comes from
                // the device settings.
                controlIF.SetConfigSettings(CBMConfiguration);
                AddResourceMap(resourceMap, PropertyCategory.Method, controlIF);
                AddResourceMap(resourceMap, PropertyCategory.Status, controlIF);
            }

            return resourceMap;
        }

        private IUCUnifiedControlIFBase CreateUnifiedControl(UCCreator creator, IDeviceSettings config, IModuleCategory module)
        {
            IUCUnifiedControlIFBase unifiedControl;
            // The lookup uses the class name, not the module ID, so every module with the same
            // class gets the same cached instance.
            if (_unifiedControlIFTable.ContainsKey(module.UnifiedControlIF.ClassName))
            {
                unifiedControl = _unifiedControlIFTable[module.UnifiedControlIF.ClassName];
            }
            else
            {
                unifiedControl = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
                _unifiedControlIFTable.Add(module.UnifiedControlIF.ClassName, unifiedControl);
            }

            // The first configuration for a device order is applied once. A different
            // configuration later disposes the cached control and replaces it with a new one;
            // every device order is then set up again on its next use.
            if (!_configurationMap.ContainsKey(config.DeviceOrder))
            {
                unifiedControl.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                _configurationMap.Add(config.DeviceOrder, config.CBMConfiguration);
            }
            else if (_configurationMap[config.DeviceOrder] != config.CBMConfiguration)
            {
                (unifiedControl as IDisposable)?.Dispose();
                unifiedControl = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
                unifiedControl.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                _unifiedControlIFTable[module.UnifiedControlIF.ClassName] = unifiedControl;
                _configurationMap.Clear();
                _configurationMap[config.DeviceOrder] = config.CBMConfiguration;
            }

            return unifiedControl;
        }

        /// <summary>
        /// Asks the unified interface for the resources of one device number and category. If the
        /// interface provides no resources or returns no descriptions, the map is left as it was;
        /// otherwise the entry for the category is added or replaced.
        /// </summary>
        private void AddResourceMap(Dictionary<PropertyCategory, IUCResourceDescriptions> resourceMap, PropertyCategory propertyCategory, IUCUnifiedControlIFBase unifiedControlIF, int deviceNumber)
        {
            IUCUnifiedControlResourcesProvider resourcesProvider = unifiedControlIF as IUCUnifiedControlResourcesProvider;
            if (resourcesProvider == null) { return; }

            IUCResources res = null;
            // The category identifier string expected by the interface comes from
            // DefaultPropertyFactory.
            string category = DefaultPropertyFactory.GetUCIdentifierString(propertyCategory);
            resourcesProvider.GetResourceInterface(deviceNumber, category, out res);

            IUCResourceDescriptions description = res as IUCResourceDescriptions;
            if (description == null) { return; }

            if (resourceMap.ContainsKey(propertyCategory))
            {
                resourceMap[propertyCategory] = description;
            }
            else
            {
                resourceMap.Add(propertyCategory, description);
            }
        }

        /// <summary>
        /// Same as the unified overload, but the plain interface serves a single device, so no
        /// device number is passed.
        /// </summary>
        private void AddResourceMap(Dictionary<PropertyCategory, IUCResourceDescriptions> resourceMap, PropertyCategory propertyCategory, IUCControlIFBase controlIF)
        {
            IUCResourcesProvider resourcesProvider = controlIF as IUCResourcesProvider;
            if (resourcesProvider == null) { return; }

            string category = DefaultPropertyFactory.GetUCIdentifierString(propertyCategory);
            IUCResources res = null;
            resourcesProvider.GetResourceInterface(category, out res);

            IUCResourceDescriptions description = res as IUCResourceDescriptions;
            if (description == null) { return; }

            if (resourceMap.ContainsKey(propertyCategory))
            {
                resourceMap[propertyCategory] = description;
            }
            else
            {
                resourceMap.Add(propertyCategory, description);
            }
        }

        /// <summary>
        /// Without a name factory, the name joins module ID, device order and the signal's own name
        /// with underscores. For example, "M", 2 and "Temp" give "M_2_Temp".
        /// </summary>
        private string CreateAuxSignalName(IDeviceSettings deviceSettings, ISignalSettings signalSettings, Dictionary<PropertyCategory, IUCResourceDescriptions> resourseMap)
        {
            string name = "";
            if (_auxChannelPropertyNameFactory == null)
            {
                name = deviceSettings.ModuleID + "_" + deviceSettings.DeviceOrder + "_" + signalSettings.Name;
            }
            else
            {
                name = _auxChannelPropertyNameFactory.Create(deviceSettings, signalSettings, resourseMap);
            }
            return name;
        }

        /// <summary>
        /// リソース破棄処理
        /// </summary>
        public void ReleaseMemory()
        {
            // Disposes each cached unified interface that implements IDisposable; entries that do
            // not are skipped.
            foreach (var unifiedControl in _unifiedControlIFTable)
            {
                (unifiedControl.Value as IDisposable)?.Dispose();
            }
        }

        #endregion
    }
}
