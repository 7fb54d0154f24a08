/*
 * Builds the Chromeleon DDK property list for one LC module from the resources exposed by the
 * module's universal-control objects. Create first obtains a package-specific custom factory, then
 * gathers properties in a fixed order: config, method, status, optional, then commands. For
 * config, method and status it reads resource descriptions, maps each UC key ID to a DDK name
 * through per-category map converters, and builds a typed DDK property for each key. Each property
 * is then wrapped by the custom factory. Unified-control objects are cached by class name across
 * calls, together with the configuration last applied to each device order, and are disposed in
 * ReleaseMemory.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.CMDriver.Properties;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using CMSystemStatusProperty = Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties.CMSystemStatusProperty;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// Implements ICMPropertyFactory; one instance can serve several Create calls, and the
    /// unified-control cache fields below are shared across all of them.
    /// </summary>
    public class PropertyFactory : ICMPropertyFactory
    {
        /// <summary>
        /// Package-specific factory obtained in Create; every helper below depends on it, so none
        /// may run before Create has assigned it.
        /// </summary>
        private ICustomPropertyFactory _customFactory = null;
        private IPropertyUpdator _updator = null;
        private IDeviceControl _deviceControl = null;
        private DriverLogger _logger = null;
        private IEnumValueTableFactory _valueTableFactory = null;
        /// <summary>
        /// One ID-map converter per property category, built in the constructor; a category with no
        /// entry yields no standard properties, because CreateDDKID returns an empty ID for it.
        /// </summary>
        private Dictionary<PropertyCategory, MapConverterFactory> _mapConverterFactories = new Dictionary<PropertyCategory, MapConverterFactory>();
        private string _packageKey = string.Empty;
        /// <summary>
        /// Passed by ref to CustomPropertyFactory.CreateCustomFactory, so that call can fill it in.
        /// </summary>
        private CMSystemStatusProperty.DeviceNumbers _deviceNumbers = new CMSystemStatusProperty.DeviceNumbers();

        /// <summary>
        /// Cache of unified-control objects keyed by their class name, reused across device orders
        /// and disposed in ReleaseMemory.
        /// </summary>
        private Dictionary<string, IUCUnifiedControlIFBase> _unifiedControlIFTable = new Dictionary<string, IUCUnifiedControlIFBase>();
        /// <summary>
        /// Device order to the configuration string last applied to the cached unified control; it
        /// is keyed by device order only, not by class name.
        /// </summary>
        private Dictionary<int, string> _configurationMap = new Dictionary<int, string>();

        /// <summary>
        /// Stores the shared collaborators and turns the category-to-file map into converter
        /// factories; no resources are read until Create is called.
        /// </summary>
        public PropertyFactory(string packageKey, 
                                IPropertyUpdator updator, 
                                IEnumValueTableFactory valueTableFactory, 
                                Dictionary<PropertyCategory, string> propertyFileMap)
        {
            _packageKey = packageKey;
            _updator = updator;
            _valueTableFactory = valueTableFactory;
            foreach (var map in propertyFileMap)
            {
                // Indexer assignment, so a repeated category key keeps the last file name.
                _mapConverterFactories[map.Key] = new MapConverterFactory(map.Value, valueTableFactory);
            }
        }

        /// <summary>
        /// Create Items of DDKTree
        /// </summary>
        /// <param name="ddk">DDK Interface</param>
        /// <param name="ddkDevice">Dionex.Chromeleon.Symbols.IDevice device</param>
        /// <param name="deviceControl">IDeviceControl deviceControl</param>
        /// <param name="config">IDeviceSettings</param>
        /// <param name="cmChannels">List<ICMChannel></param>
        /// <param name="logger">Calvetix.ChromeleonLCDriver.Infrastructure.DriverLogger logger</param>
        /// <returns></returns>
        public List<ICMProperty> Create(IDDK ddk, 
                                        IDevice ddkDevice, 
                                        IDeviceControl deviceControl, 
                                        IDeviceSettings config,
                                        List<ICMChannel> cmChannels, 
                                        DriverLogger logger)
        {
            // Stored in fields for later use by the wrapping step in CreateProperties, which
            // passes _logger rather than the logger parameter.
            _deviceControl = deviceControl;
            _logger = logger;

            List<ICMProperty> properties = new List<ICMProperty>();
            // Without a package key no custom factory can be built, so the result is an empty list
            // and the field state set above is left as is.
            if (string.IsNullOrEmpty(_packageKey))
            {
                return properties;
            }

            // Must come before every helper call below, since they all reach through
            // _customFactory.
            _customFactory = CustomPropertyFactory.CreateCustomFactory(
                                                    _packageKey, 
                                                    config, 
                                                    _updator, 
                                                    deviceControl, 
                                                    ref _deviceNumbers);
            _customFactory.Initialize(ddk, ddkDevice, deviceControl, config, cmChannels, logger);

            // One creator and one createdIDs list are shared by the config, method and status
            // passes, so a DDK name already taken by an earlier category gets a category prefix in
            // a later one.
            UCCreator creator = new UCCreator(_packageKey);
            List<string> createdIDs = new List<string>();
            List<ICMProperty> configProperties = CreateConfigProperties(ddk, ddkDevice, deviceControl, config, creator, createdIDs, logger);
            if (configProperties != null && 0 < configProperties.Count)
            { properties.AddRange(configProperties); }

            List<ICMProperty> methodProperties = CreateMethodProperties(ddk, ddkDevice, deviceControl, config, creator, createdIDs, logger);
            if (methodProperties != null && 0 < methodProperties.Count)
            { properties.AddRange(methodProperties); }


            List<ICMProperty> statusProperties = CreateStatusProperties(ddk, ddkDevice, deviceControl, config, creator, createdIDs, logger);
            if (statusProperties != null && 0 < statusProperties.Count)
            { properties.AddRange(statusProperties); }

            // Optional properties and commands come entirely from the custom factory and are not
            // built from UC resources.
            List<ICMProperty> optionalProperties = CreateOptionalProperties(ddk, ddkDevice, deviceControl, logger);
            if (optionalProperties != null && 0 < optionalProperties.Count)
            { properties.AddRange(optionalProperties); }

            List<ICMProperty> customCommands = CreateCommand(ddk, ddkDevice, deviceControl, config, creator, createdIDs, logger);
            if (customCommands != null && 0 < customCommands.Count)
            { properties.AddRange(customCommands); }

            // Called last, after every property has been created.
            _customFactory.UpdateChannelDevice();
            return properties;
        }

        /// <summary>
        /// Builds writable config properties from the config interface's resources, then adds the
        /// custom factory's config properties for the same interface; both parts are skipped when
        /// no resources can be obtained.
        /// </summary>
        private List<ICMProperty> CreateConfigProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs, DriverLogger logger)
        {
            ModuleUniqueID moduleID = _customFactory.GetModuleID();
            List<ICMProperty> configProperties = new List<ICMProperty>();
            IUCConfigIFBase ucConfigIF = null;
            IUCResources configResources = GetConfigResources(creator, config, out ucConfigIF);
            if (configResources != null)
            {
                List<ICMProperty> afterProperties = CreateProperties(ddk, ddkDevice, deviceControl, moduleID, configResources, PropertyCategory.Config, createdIDs, string.Empty, true, logger);
                configProperties.AddRange(afterProperties);

                //  Custom Config
                List<ICMProperty> customConfigs = CreateCustomConfigProperties(ucConfigIF);
                configProperties.AddRange(customConfigs);
            }
            return configProperties;
        }

        /// <summary>
        /// Empty list when no config interface was created; otherwise the custom factory decides
        /// the extra properties.
        /// </summary>
        private List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            if (ucConfigIF == null)
            {
                return new List<ICMProperty>();
            }
            return _customFactory.CreateCustomConfigProperties(ucConfigIF);
        }

        /// <summary>
        /// Same pattern as the config pass but for method resources; the interface has already had
        /// its default method settings applied, so current values reflect those defaults.
        /// </summary>
        private List<ICMProperty> CreateMethodProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs, DriverLogger logger)
        {
            ModuleUniqueID moduleID = _customFactory.GetModuleID();
            List<ICMProperty> methodProperties = new List<ICMProperty>();
            IUCProcessIFBase ucProcessIF = null;
            IUCResources methodResources = GetMethodResources(creator, config, out ucProcessIF);
            if (methodResources != null)
            {
                List<ICMProperty> afterProperties = CreateProperties(ddk, ddkDevice, deviceControl, moduleID, methodResources,
                                                                        PropertyCategory.Method, createdIDs, string.Empty, true, logger);
                methodProperties.AddRange(afterProperties);

                //  Custom Method
                List<ICMProperty> customMethods = CreateCustomMethodProperties(ucProcessIF);
                methodProperties.AddRange(customMethods);
            }
            return methodProperties;
        }

        private List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            if (ucProcessIF == null)
            {
                return new List<ICMProperty>();
            }
            return _customFactory.CreateCustomMethodProperties(ucProcessIF);
        }

        /// <summary>
        /// Status properties are created read-only (writable false), then custom status properties
        /// are added for whichever of the two control interfaces GetStatusResources produced; the
        /// other is null and yields an empty list.
        /// </summary>
        private List<ICMProperty> CreateStatusProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs, DriverLogger logger)
        {
            ModuleUniqueID moduleID = _customFactory.GetModuleID();
            List<ICMProperty> statusProperties = new List<ICMProperty>();
            IUCControlIFBase ucControlIF = null;
            IUCUnifiedControlIFBase ucUnifiedControlIF = null;
            IUCResources statusResources = GetStatusResources(creator, config, out ucControlIF, out ucUnifiedControlIF);
            if (statusResources != null)
            {
                List<ICMProperty> afterProperties = CreateProperties(ddk, ddkDevice, deviceControl, moduleID, statusResources,
                                                                        PropertyCategory.Status, createdIDs, string.Empty, false, logger);
                statusProperties.AddRange(afterProperties);

                //  Custom Status
                List<ICMProperty> customStatusControl = CreateCustomStatusProperties(ucControlIF);
                statusProperties.AddRange(customStatusControl);

                List<ICMProperty> customStatusUnifiedControl = CreateCustomStatusProperties(ucUnifiedControlIF);
                statusProperties.AddRange(customStatusUnifiedControl);
            }
            return statusProperties;
        }

        /// <summary>
        /// Overload for the classic control interface; null yields an empty list.
        /// </summary>
        private List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            if (ucControlIF == null)
            {
                return new List<ICMProperty>();
            }
            return _customFactory.CreateCustomStatusProperties(ucControlIF);
        }

        /// <summary>
        /// Overload for the unified control interface; null yields an empty list.
        /// </summary>
        private List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            if (ucUnifiedControlIF == null)
            {
                return new List<ICMProperty>();
            }
            return _customFactory.CreateCustomStatusProperties(ucUnifiedControlIF);
        }

        /// <summary>
        /// The returned list comes only from the custom factory's CreateCustomCommand.
        /// </summary>
        private List<ICMProperty> CreateCommand(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs, DriverLogger logger)
        {
            List<ICMProperty> customCommands = new List<ICMProperty>();
            IUCControlIFBase ucControlIF = null;
            IUCUnifiedControlIFBase ucUnifiedControlIF = null;
            GetStatusResources(creator, config, out ucControlIF, out ucUnifiedControlIF);
            return _customFactory.CreateCustomCommand();
        }

        /// <summary>
        /// Delegates entirely to the custom factory; the parameters are not used.
        /// </summary>
        private List<ICMProperty> CreateOptionalProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, DriverLogger logger)
        {
            return _customFactory.CreateOptionalProperties();
        }

        /// <summary>
        /// Config リソース取得
        /// </summary>
        /// <param name="creator">UC生成クラス</param>
        /// <param name="config">IDeviceSetting</param>
        /// <param name="ucConfigIF">out 生成した IUCConfigIFBase</param>
        /// <returns></returns>
        private IUCResources GetConfigResources(UCCreator creator, IDeviceSettings config, out IUCConfigIFBase ucConfigIF)
        {
            // The identifier selects which resource set the provider returns; it comes from the
            // custom property factory for the Config category.
            string identifier = GetUCIdentifierString(PropertyCategory.Config);

            // The module ID chooses the concrete config class; a failed cast leaves both the out
            // value and the result null.
            IUCConfigIFBase ucConfigIF_impl = creator.CreateConfigIF(config.ModuleID) as IUCConfigIFBase;
            if (ucConfigIF_impl == null)
            {
                ucConfigIF = null;
                return null;
            }
            // Settings are applied before resources are requested, so the returned resources match
            // this configuration.
            ucConfigIF_impl.SetConfigSettings(config.CBMConfiguration);
            IUCResourcesProvider resourcesProvider = ucConfigIF_impl as IUCResourcesProvider;
            if (resourcesProvider == null)
            {
                ucConfigIF = null;
                return null;
            }
            IUCResources resources = null;
            // The return status of GetResourceInterface is not checked, so resources may still be
            // null here while ucConfigIF is set.
            resourcesProvider.GetResourceInterface(identifier, out resources);
            ucConfigIF = ucConfigIF_impl;
            return resources;
        }

        /// <summary>
        /// Method リソース取得
        /// </summary>
        /// <param name="creator">UC生成クラス</param>
        /// <param name="config">IDeviceSetting</param>
        /// <param name="ucProcessIF">out 生成した IUCProcessIFMethod</param>
        /// <returns></returns>
        private IUCResources GetMethodResources(UCCreator creator, IDeviceSettings config, out IUCProcessIFBase ucProcessIF)
        {
            // Same flow as GetConfigResources, with an extra step that loads the default method
            // before resources are read.
            string identifier = GetUCIdentifierString(PropertyCategory.Method);

            IUCProcessIFMethod ucProcessIF_impl = creator.CreateProcessIF(config.ModuleID) as IUCProcessIFMethod;
            if (ucProcessIF_impl == null)
            {
                ucProcessIF = null;
                return null;
            }
            ((IUCProcessIFBase)ucProcessIF_impl).SetConfigSettings(config.CBMConfiguration);

            string defaultMethodString;
            // An empty or null default string leaves the method settings untouched.
            ucProcessIF_impl.GetDefaultMethodSettings(out defaultMethodString);
            if (!string.IsNullOrEmpty(defaultMethodString))
            {
                ucProcessIF_impl.SetMethodSettings(defaultMethodString);
            }

            // The resource provider is a second interface on the same object; if it is absent, the
            // out value is reset to null even though the process object was created.
            IUCResourcesProvider resourcesProvider = ucProcessIF_impl as IUCResourcesProvider;
            if (resourcesProvider == null)
            {
                ucProcessIF = null;
                return null;
            }
            IUCResources resources = null;
            resourcesProvider.GetResourceInterface(identifier, out resources);
            ucProcessIF = ucProcessIF_impl;
            return resources;
        }

        /// <summary>
        /// Status リソース取得
        /// </summary>
        /// <param name="creator">UC生成クラス</param>
        /// <param name="config">IDeviceSetting</param>
        /// <param name="ucControlIF">out 生成した IUCControlIFBase</param>
        /// <param name="ucUnifiedControlIF">out 生成した IUCUnifiedControlIFBase</param>
        /// <returns></returns>
        private IUCResources GetStatusResources(UCCreator creator, IDeviceSettings config, 
                                                out IUCControlIFBase ucControlIF, out IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            // Both outs start null, so callers can tell from them which branch ran.
            ucControlIF = null;
            ucUnifiedControlIF = null;

            string identifier = GetUCIdentifierString(PropertyCategory.Status);

            // The module entry in the package definition decides which control kind to use; a
            // unified-control class name takes precedence over a classic control class name.
            IModuleCategory modPack = PackageDefinisionHelper.FindModule(PackageDefinitionFactory.GetPackage(_packageKey), config.ModuleID);
            if (modPack.UnifiedControlIF != null && !string.IsNullOrEmpty(modPack.UnifiedControlIF.ClassName))
            {
                // Goes through the cache, so several device orders of the same class share one
                // object.
                ucUnifiedControlIF = CreateUnifiedControl(creator, config, modPack);
                IUCUnifiedControlResourcesProvider resourcesProvider = ucUnifiedControlIF as IUCUnifiedControlResourcesProvider;
                if (resourcesProvider != null)
                {
                    IUCResources statusResources = null;
                    // Unified providers are asked per device order, unlike the single-device
                    // provider in the other branch.
                    resourcesProvider.GetResourceInterface(config.DeviceOrder, identifier, out statusResources);
                    return statusResources;
                }
            }
            else if (modPack.ControlIF != null && !string.IsNullOrEmpty(modPack.ControlIF.ClassName))
            {
                ucControlIF = creator.CreateControlIF(config.ModuleID) as IUCControlIFBase;
                ucControlIF.SetConfigSettings(config.CBMConfiguration);
                IUCResourcesProvider resourcesProvider = ucControlIF as IUCResourcesProvider;
                if (resourcesProvider != null)
                {
                    IUCResources statusResources = null;
                    resourcesProvider.GetResourceInterface(identifier, out statusResources);
                    return statusResources;
                }
            }

            // Reached when neither class name is set or the chosen object is not a resource
            // provider; the outs are cleared even if an object was created or cached above.
            ucControlIF = null;
            ucUnifiedControlIF = null;
            return null;
        }

        /// <summary>
        /// Returns the cached unified control for the module's class name, creating it on first
        /// use, and applies the configuration for this device order when needed. Example: order 1
        /// with config A sets and records A; order 2 with config B sets and records B; order 1
        /// again with A does nothing.
        /// </summary>
        private IUCUnifiedControlIFBase CreateUnifiedControl(UCCreator creator,
                                                                IDeviceSettings config,
                                                                IModuleCategory module)
        {
            IUCUnifiedControlIFBase unifiedControlIF = null;
            // Lookup is by class name only, so modules sharing a class name share one instance.
            if (_unifiedControlIFTable.ContainsKey(module.UnifiedControlIF.ClassName))
            {
                unifiedControlIF = _unifiedControlIFTable[module.UnifiedControlIF.ClassName];
            }
            else
            {
                unifiedControlIF = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
                _unifiedControlIFTable.Add(module.UnifiedControlIF.ClassName, unifiedControlIF);
            }

            // First time this device order is seen: apply and record its configuration.
            if (!_configurationMap.ContainsKey(config.DeviceOrder))
            {
                unifiedControlIF.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                _configurationMap.Add(config.DeviceOrder, config.CBMConfiguration);
            }
            else if (_configurationMap[config.DeviceOrder] != config.CBMConfiguration)
            {
                // When a device order comes back with a different configuration, the cached object
                // is disposed and replaced for every module that uses this class name; the new
                // object is set up for this device order, and every other one on its next use.
                IDisposable disposable = unifiedControlIF as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }

                unifiedControlIF = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
                unifiedControlIF.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                _unifiedControlIFTable[module.UnifiedControlIF.ClassName] = unifiedControlIF;
                // Clearing the map makes every other device order apply its configuration again on
                // its next call, since the new object has none of it.
                _configurationMap.Clear();
                _configurationMap[config.DeviceOrder] = config.CBMConfiguration;
            }

            return unifiedControlIF;
        }

        /// <summary>
        /// Empty result makes CreateProperties return an empty list for that category.
        /// </summary>
        private string GetUCIdentifierString(PropertyCategory propertyCategory)
        {
            return CustomPropertyFactory.GetUCIdentifierString(propertyCategory);
        }


        /// <summary>
        /// Resourceからプロパティを生成
        /// </summary>
        /// <param name="ddk">DDK interface</param>
        /// <param name="ddkDevice">DDK Device</param>
        /// <param name="moduleID">ModuleID</param>
        /// <param name="resources">IUCResources</param>
        /// <param name="propertyCategory">PropertyCategory prop cat</param>
        /// <param name="createdIDs">List<string> createdIDs</param>
        /// <param name="ucCommandCategory">string cmd</param>
        /// <param name="writable">bool write</param>
        /// <param name="logger">Calvetix.ChromeleonLCDriver.Infrastructure.DriverLogger logger</param>
        /// <returns>List<ICMProperty></returns>
        private List<ICMProperty> CreateProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, 
                                                    ModuleUniqueID moduleID, IUCResources resources,
                                                    PropertyCategory propertyCategory, List<string> createdIDs, 
                                                    string ucCommandCategory, bool writable, DriverLogger logger)
        {
            // Categories with no UC identifier produce no properties.
            if (string.IsNullOrEmpty(GetUCIdentifierString(propertyCategory)))
            {
                return new List<ICMProperty>();
            }

            IUCResourceDescriptions descriptions = resources as IUCResourceDescriptions;
            if (descriptions == null)
            {
                return new List<ICMProperty>();
            }

            List<ICMProperty> properties = new List<ICMProperty>();

            // Every caller here passes an empty string as ucCommandCategory.
            IUCKeyIdentification[] items = descriptions.GetResourceDescriptions(ucCommandCategory);
            if (items == null)
            {
                return new List<ICMProperty>();
            }

            foreach (var description in items)
            {
                IUCKeyValue keyValue = null;
                var getResult = resources.GetResourceProperty(description.ID, out keyValue);
                // Keys whose value cannot be read are skipped silently.
                if (getResult.ResourceResult != EResourceResult.OK) { continue; }

                // A collection value is expanded into one property per entry; any other value
                // becomes a single property.
                IUCKeyValueCollection valueCollection = keyValue as IUCKeyValueCollection;

                List<UCKeyIdentificationHelper> keyIdentificationList = new List<UCKeyIdentificationHelper>();
                
                if (valueCollection != null)
                {
                    IUCKeyIdentificationCollection keyCollection = descriptions.GetResourceDescription(valueCollection.ID) as IUCKeyIdentificationCollection;
                    foreach (var unit in keyCollection.Entries)
                    {
                        UCKeyIdentificationHelper helper = new UCKeyIdentificationHelper(unit, valueCollection);
                        // Entry IDs are qualified by the parent ID, e.g. parent "Gradient" with
                        // entries "A" and "B" gives "Gradient.A" and "Gradient.B", and these names
                        // are what the ID maps must match.
                        helper.ChangeID(string.Format("{0}.{1}", description.ID, unit.ID));
                        keyIdentificationList.Add(helper);
                    }
                }
                else
                {
                    keyIdentificationList.Add(new UCKeyIdentificationHelper(description, keyValue));
                }

                foreach (var helper in keyIdentificationList)
                {
                    IProperty property = CreateDDKProperty(ddk, ddkDevice, helper, createdIDs, propertyCategory, moduleID);
                    // Null means the key is custom-handled, has no ID map, or has an unsupported
                    // value type.
                    if (property == null) { continue; }

                    var access = description as IUCKeyIdentificationAccessMode;
                    // Read-only keys are never writable; otherwise the category's writable flag
                    // applies. The custom factory's read-only list can still turn the property off
                    // after this.
                    property.Writeable = (access.AccessMode == eKeyIdentificationAccessModeTypes.ReadOnly) ? false : writable;
                    if (_customFactory.IsReadOnly(property.Name))
                    {
                        property.Writeable = false;
                    }

                    // A fresh empty list is passed, so this yields the mapped name without the
                    // duplicate prefix and does not record it in createdIDs.
                    string identification = CreateDDKID(helper.ID, new List<string>(), propertyCategory, moduleID);
                    // The wrapper receives the undotted description ID, not the expanded entry ID,
                    // together with the DDK property.
                    ICMProperty addProperty = _customFactory.CreateCmCustomProperty(_updator, propertyCategory, identification, description.ID, property, _logger);
                    properties.Add(addProperty);
                }
            }

            return properties;
        }

        /// <summary>
        /// KeyIdentificationからIPropertyを生成
        /// </summary>
        /// <param name="ddk">DDK interface</param>
        /// <param name="ddkDevice">DDK Device</param>
        /// <param name="identification">UCKeyIdentificationHelper</param>
        /// <param name="createdIDs">List<string> createdIDs</param>
        /// <param name="category">PropertyCategory</param>
        /// <param name="moduleID">Module ID</param>
        /// <returns>Dionex.Chromeleon.Symbols.IProperty</returns>
        private IProperty CreateDDKProperty(IDDK ddk, IDevice ddkDevice, 
                                            UCKeyIdentificationHelper identification, 
                                            List<string> createdIDs, PropertyCategory category, ModuleUniqueID moduleID)
        {

            // Also records the ID in createdIDs, so the duplicate check sees it for later keys and
            // categories.
            string ddkID = CreateDDKID(identification.ID, createdIDs, category, moduleID);
            if (string.IsNullOrEmpty(ddkID)) { return null; }

            string unit = identification.GetUnit();
            // Help text is looked up with the ID before GetOwnerSymbol can rewrite it.
            string helpText = PropertyHelpFactory.CreateHelpText(moduleID.GetUnitID(), ddkID);

            // ddkID is passed by ref, so the owner lookup may change the name used for the
            // property below.
            var ownerSymbol = _customFactory.GetOwnerSymbol(ref ddkID);


            var valueDouble = identification.Value as IUCKeyIdentificationDouble;
            if (valueDouble != null)
            {
                /// double
                var valueFormatting = valueDouble as IUCKeyIdentificationFormattingDouble;
                // Three decimal places when the key gives no formatting.
                int numberOfDecimalPlaces = valueFormatting != null ? valueFormatting.DecimalPlaces : 3;
                var valueLimit = valueDouble as IUCKeyIdentificationLimitDouble;
                // Limits are kept only inside the float range; e.g. a MaxValue of 1e40 becomes
                // float.MaxValue, and a missing limit gives the full float range.
                double valueMax = valueLimit != null && valueLimit.MaxValue <= Convert.ToDouble(float.MaxValue) ? valueLimit.MaxValue : Convert.ToDouble(float.MaxValue);
                double valueMin = valueLimit != null && Convert.ToDouble(float.MinValue) <= valueLimit.MinValue ? valueLimit.MinValue : Convert.ToDouble(float.MinValue);
                var possibleValue = valueDouble as IUCKeyIdentificationPossibleValuesDouble;
                if (possibleValue != null)
                {
                    // Possible values override any limit, e.g. {0.5, 1, 2} gives the range 0.5 to
                    // 2.
                    valueMax = possibleValue.PossibleValues.Max();
                    valueMin = possibleValue.PossibleValues.Min();
                }

                var ddkValue = ddk.CreateDouble(valueMin, valueMax, numberOfDecimalPlaces);
                ddkValue.Unit = unit;

                if (possibleValue != null)
                {
                    // possible value

                    foreach (var value in possibleValue.PossibleValues)
                    {
                        ddkValue.AddNamedValue(value.ToString(), value);
                    }
                    // Only the listed values are accepted unless the key has both formatting and
                    // limits, in which case any value in range is allowed too.
                    ddkValue.NamedValuesOnly = valueFormatting == null || valueLimit == null;
                }

                // Zero when the key has no current value.
                double doubleInit = (double)identification.GetCurrentValue(0d);

                return CustomPropertyFactory.CreateProperty(ownerSymbol, ddkID, helpText, ddkValue, doubleInit);

            }

            var valueInt = identification.Value as IUCKeyIdentificationInt;
            if (valueInt != null)
            {
                /// int
                var valueLimit = valueInt as IUCKeyIdentificationLimitInt;
                // Max is capped at 10000000 and min floored at Int16.MinValue; e.g. limits
                // -100000..5 become -32768..5, and no limits give -32768..10000000.
                int valueMax = valueLimit != null && valueLimit.MaxValue <= Convert.ToInt32(10000000) ? valueLimit.MaxValue : Convert.ToInt32(10000000);
                int valueMin = valueLimit != null && Convert.ToInt32(Int16.MinValue) <= valueLimit.MinValue ? valueLimit.MinValue : Convert.ToInt32(Int16.MinValue);

                IUCKeyIdentificationPossibleValuesInt possibleValue = valueInt as IUCKeyIdentificationPossibleValuesInt;
                // Unlike doubles, possible values set the range only when there are no limits.
                if (possibleValue != null && valueLimit == null)
                {
                    valueMax = possibleValue.PossibleValues.Max();
                    valueMin = possibleValue.PossibleValues.Min();
                }

                var ddkValue = ddk.CreateInt(valueMin, valueMax);
                ddkValue.Unit = unit;

                if (possibleValue != null)
                {
                    // possible value

                    foreach (var value in possibleValue.PossibleValues)
                    {
                        ddkValue.AddNamedValue(value.ToString(), value);
                    }
                    // Restricted to the named values only when no limits exist.
                    ddkValue.NamedValuesOnly = valueLimit == null;
                }

                int intInit = (int)identification.GetCurrentValue(0);

                return CustomPropertyFactory.CreateProperty(ownerSymbol, ddkID, helpText, ddkValue, intInit);
            }


            var valueBool = identification.Value as IUCKeyIdentificationBool;
            if (valueBool != null)
            {
                // Booleans are shown as an int 0/1 with the localized false/true labels.
                ITypeInt intValue = ddk.CreateInt(0, 1);
                intValue.AddNamedValue(Properties.Resources.DefaultFalseLabel, 0);
                intValue.AddNamedValue(Properties.Resources.DefaultTrueLabel, 1);
                intValue.NamedValuesOnly = true;

                int intInit = (bool)identification.GetCurrentValue(false) ? 1 : 0;

                return CustomPropertyFactory.CreateProperty(ownerSymbol, ddkID, helpText, intValue, intInit);
            }

            var valueString = identification.Value as IUCKeyIdentificationString;
            if (valueString != null)
            {
                /// string, indexPropertyIndexConverter
                var valuePossible = valueString as IUCKeyIdentificationPossibleValuesString;

                // The value table turns the string choices into named ints; without both possible
                // values and a table the key falls back to a free-text property.
                var indexConverter = _valueTableFactory.Create(moduleID, valueString.ID, valueString) as IEnumValueTableProvider<string, int>;
                if (valuePossible != null && indexConverter != null)
                {
                    var indexDictionary = indexConverter.GetTable();
                    List<string> indexList = new List<string>();
                    // Range covers exactly the table entries, 0 to Count-1.
                    var intValue = ddk.CreateInt(0, indexDictionary.Count() - 1);
                    foreach (var pair in indexDictionary)
                    {
                        intValue.AddNamedValue(pair.Key, pair.Value);
                        indexList.Add(pair.Key);
                    }
                    intValue.NamedValuesOnly = true;

                    string textInit = (string)identification.GetCurrentValue("");
                    int intInit = 0;
                    // The initial value is the text's position in the table's enumeration order,
                    // e.g. table {"Off","On"} and current "On" gives 1; text not in the table
                    // gives 0.
                    if (indexList.Contains(textInit))
                    {
                        intInit = indexList.FindIndex(m => { return m == textInit; });
                    }

                    return CustomPropertyFactory.CreateProperty(ownerSymbol, ddkID, helpText, intValue, intInit);
                }
                else
                {
                    /// as string
                    var length = _customFactory.GetPropertyTextLength(ddkID);
                    ITypeString strValue = ddk.CreateString(length);

                    string textInit = (string)identification.GetCurrentValue("");
                    return CustomPropertyFactory.CreateProperty(ownerSymbol, ddkID, helpText, strValue, textInit);
                }
            }

            // Value types other than double, int, bool and string yield no property.
            return null;
        }

        /// <summary>
        /// DDKプロパティの識別IDを作成する
        /// </summary>
        /// <param name="ucID">UCのID</param>
        /// <param name="createdIDs">生成したプロパティの識別IDリスト</param>
        /// <param name="category">プロパティのカテゴリー</param>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>プロパティの識別ID</returns>
        private string CreateDDKID(string ucID, List<string> createdIDs, PropertyCategory category, ModuleUniqueID moduleID)
        {
            List<string> thisIDs = new List<string>();
            List<PropertyIDMap> maps = null;

            // Custom properties are created by the custom factory instead, so they get no standard
            // ID.
            if (_customFactory.IsCustomProperty(ucID, category))
            {
                return "";
            }
            else
            {
                thisIDs.Add(ucID);
            }

            if (_mapConverterFactories.ContainsKey(category))
            {
                maps = _mapConverterFactories[category].CreateUCtoDDKIDConverters(moduleID, thisIDs);
            }
            if (maps == null || maps.Count == 0)
            {
                return "";
            }
            // Only the first map entry is consulted, and only when its UC ID matches; otherwise
            // the UC ID itself is used as the name.
            if (ucID == maps[0].UCID)
            {
                ucID = maps[0].DDKName;
            }

            string retID = !createdIDs.Contains(ucID) ? ucID : category.ToString() + "_" + ucID;
            createdIDs.Add(retID);

            return retID;
        }

        /// <summary>
        /// Disposes every cached unified control that implements IDisposable.
        /// </summary>
        public void ReleaseMemory()
        {
            foreach (var unifiedControlIF in _unifiedControlIFTable)
            {
                IDisposable disposable = unifiedControlIF.Value as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
    }
}
