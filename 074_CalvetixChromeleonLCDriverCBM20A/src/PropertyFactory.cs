/*
 * Builds the Chromeleon DDK property list for one CBM20A module. It reads resource descriptions
 * from the module's unified-control interfaces and maps each resource ID to a DDK name. Create
 * runs the whole pass: it prepares a symbol helper and a module-specific custom factory, then
 * gathers config, method, status, optional and command properties in that order. Standard
 * properties go through CreateProperties, which expands collection resources, CreateDDKProperty,
 * which turns a value description into a typed DDK property, and CreateDDKID, which maps IDs
 * through per-category map files. Unified-control objects are cached by class name across Create
 * calls and are disposed by ReleaseMemory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// State is split between calls: the unified-control cache and the configuration map survive
    /// across Create calls, while device control, logger, symbol helper and custom factory are
    /// replaced each time Create runs.
    /// </summary>
    public class PropertyFactory : ICMPropertyFactory
    {
        /// <summary>
        /// When this stays empty, Create returns an empty list without touching the device.
        /// </summary>
        string _packageKey = string.Empty;
        ICustomPropertyFactory _customFactory;
        IPropertyUpdator _updator;
        IDeviceControl _deviceControl;
        DriverLogger _logger;
        /// <summary>
        /// Passed by ref when the module custom factory is created, so that factory can fill it in.
        /// </summary>
        DDKProperties.CMSystemStatusProperty.ConnectedDeviceInfo _connectedDeviceInfo
            = new DDKProperties.CMSystemStatusProperty.ConnectedDeviceInfo();
        SymbolHelper _symbolHelper;
        IEnumValueTableFactory _valueTableFactory;
        /// <summary>
        /// Cache of unified-control objects keyed by the package's UnifiedControlIF class name,
        /// reused across Create calls.
        /// </summary>
        Dictionary<string, IUCUnifiedControlIFBase> _unifiedControlIFTable
             = new Dictionary<string, IUCUnifiedControlIFBase>();
        /// <summary>
        /// Device order to the configuration string last applied for that order; keyed only by
        /// device order, not by class name.
        /// </summary>
        Dictionary<int, string> _configurationMap = new Dictionary<int, string>();
        /// <summary>
        /// One converter factory per category, built from the map file named in the constructor;
        /// CreateDDKID returns an empty ID for categories with no entry here.
        /// </summary>
        Dictionary<PropertyCategory, MapConverterFactory> _mapConverterFactories = new Dictionary<PropertyCategory, MapConverterFactory>();

        public PropertyFactory(string packageKey, IPropertyUpdator updator, IEnumValueTableFactory valueTableFactory, Dictionary<PropertyCategory, string> propertyFileMap)
        {
            _packageKey = packageKey;
            _updator = updator;
            _valueTableFactory = valueTableFactory;
            // Each category's map file gets its own converter factory; categories not in
            // propertyFileMap produce no standard properties.
            foreach (KeyValuePair<PropertyCategory, string> propertyFile in propertyFileMap) {
                _mapConverterFactories[propertyFile.Key] = new MapConverterFactory(propertyFile.Value, valueTableFactory);
            }
        }
        /// <summary>
        /// Collects all properties for one device. The shared createdIDs list carries over from
        /// category to category, so the order config, method, status, then command decides which
        /// duplicate DDK names get a category prefix. Nulls from any source are removed before
        /// returning.
        /// </summary>
        public List<ICMProperty> Create(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger)
        {
            _deviceControl = deviceControl;
            _logger = logger;
            List<ICMProperty> result = new List<ICMProperty>();
            // With no package key no module definition can be found, so nothing is created.
            if (string.IsNullOrEmpty(_packageKey)) {
                return result;
            }

            // Rebuilt per call; CreateDDKProperty uses it to pick the owner symbol of every
            // property.
            _symbolHelper = new SymbolHelper(ddkDevice, config, cmChannels);
            // The custom factory must exist and be initialized before any category pass, because
            // CreateDDKID asks it which IDs are custom and skips them.
            _customFactory = CustomPropertyFactory.CreateModulePropertyFactory(_packageKey, config, _updator, deviceControl, ref _connectedDeviceInfo);
            _customFactory.Initialize(ddk, deviceControl, config, _symbolHelper, _logger);
            UCCreator creator = new UCCreator(_packageKey);
            // Shared by every standard category below; an ID already present here makes a later
            // category's duplicate get a prefix such as "Method_Flow".
            List<string> createdIDs = new List<string>();
            List<ICMProperty> configProperties = CreateConfigProperties(ddk, ddkDevice, deviceControl, config, creator, createdIDs);
            if (configProperties != null && 0 < configProperties.Count) {
                result.AddRange(configProperties);
            }
            List<ICMProperty> methodProperties = CreateMethodProperties(ddk, ddkDevice, deviceControl, config, creator, createdIDs);
            if (methodProperties != null && 0 < methodProperties.Count) {
                result.AddRange(methodProperties);
            }
            List<ICMProperty> statusProperties = CreateStatusProperties(ddk, ddkDevice, deviceControl, config, creator, createdIDs);
            if (statusProperties != null && 0 < statusProperties.Count) {
                result.AddRange(statusProperties);
            }
            List<ICMProperty> optionalProperties = CreateOptionalProperties(ddk, ddkDevice, deviceControl);
            if (optionalProperties != null && 0 < optionalProperties.Count) {
                result.AddRange(optionalProperties);
            }
            List<ICMProperty> commandProperties = CreateCommand(ddk, ddkDevice, deviceControl, config, creator, createdIDs);
            if (commandProperties != null && 0 < commandProperties.Count) {
                result.AddRange(commandProperties);
            }

            // Runs after all properties exist so channel help can be updated from the finished
            // symbol helper.
            PropertyHelpFactory.UpdateChannelsHelp(config.UnitID, _symbolHelper);
            List<ICMProperty> ret = new List<ICMProperty>();
            // Custom and optional factories may hand back null entries, so they are filtered out
            // here.
            foreach (ICMProperty item in result) {
                if (null != item) {
                    ret.Add(item);
                }
            }

            return ret;
        }

        /// <summary>
        /// Config properties are created writable unless a resource is marked read-only. Custom
        /// config properties are added only when the config resources were found.
        /// </summary>
        private List<ICMProperty> CreateConfigProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs)
        {
            ModuleUniqueID moduleID = GetModuleUniqueID(config);
            List<ICMProperty> result = new List<ICMProperty>();
            IUCConfigIFBase ucConfigIF = null;
            IUCResources configResources = GetConfigResources(creator, config, out ucConfigIF);
            if (null != configResources) {
                List<ICMProperty> ddkProperties = CreateProperties(ddk, ddkDevice, deviceControl, moduleID, configResources, PropertyCategory.Config, createdIDs, string.Empty, true);
                result.AddRange(ddkProperties);
                List<ICMProperty> customProperties = CreateCustomConfigProperties(ucConfigIF);
                result.AddRange(customProperties);
            }
            return result;
        }

        private List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            // No config interface means there is nothing for the custom factory to inspect.
            if (null == ucConfigIF) {
                return new List<ICMProperty>();
            }
            return _customFactory.CreateCustomConfigProperties(ucConfigIF);
        }

        /// <summary>
        /// Method properties are writable like config ones. GetMethodResources has already applied
        /// the default method settings, so current values reflect those defaults.
        /// </summary>
        private List<ICMProperty> CreateMethodProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs)
        {
            ModuleUniqueID moduleID = GetModuleUniqueID(config);
            List<ICMProperty> result = new List<ICMProperty>();
            IUCProcessIFBase ucProcessIF = null;
            IUCResources methodResources = GetMethodResources(creator, config, out ucProcessIF);
            if (null != methodResources) {
                List<ICMProperty> ddkProperties = CreateProperties(ddk, ddkDevice, deviceControl, moduleID, methodResources, PropertyCategory.Method, createdIDs, string.Empty, true);
                result.AddRange(ddkProperties);
                List<ICMProperty> customProperties = CreateCustomMethodProperties(ucProcessIF);
                result.AddRange(customProperties);
            }
            return result;
        }

        private List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            if (null == ucProcessIF) {
                return new List<ICMProperty>();
            }
            return _customFactory.CreateCustomMethodProperties(ucProcessIF);
        }

        /// <summary>
        /// Status properties are created read-only. Both the plain control and the unified control
        /// are offered to the custom factory, and at most one of them is non-null.
        /// </summary>
        private List<ICMProperty> CreateStatusProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs)
        {
            ModuleUniqueID moduleID = GetModuleUniqueID(config);
            List<ICMProperty> result = new List<ICMProperty>();
            IUCControlIFBase ucControlIF = null;
            IUCUnifiedControlIFBase ucUnifiedControlIF = null;
            IUCResources statusResources = GetStatusResources(creator, config, out ucControlIF, out ucUnifiedControlIF);
            if (null != statusResources) {
                List<ICMProperty> ddkProperties = CreateProperties(ddk, ddkDevice, deviceControl, moduleID, statusResources, PropertyCategory.Status, createdIDs, string.Empty, false);
                result.AddRange(ddkProperties);
                List<ICMProperty> customProperties = CreateCustomStatusProperties(ucControlIF);
                result.AddRange(customProperties);
                customProperties = CreateCustomStatusProperties(ucUnifiedControlIF);
                result.AddRange(customProperties);
            }

            // The plain control object is used only for this pass and is disposed here. The
            // unified control is not disposed because it stays in the cache for later calls.
            if (ucControlIF is IDisposable) {
                ((IDisposable)ucControlIF).Dispose();
            }
            return result;
        }

        private List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            if (null == ucControlIF) {
                return new List<ICMProperty>();
            }
            return _customFactory.CreateCustomStatusProperties(ucControlIF);
        }
        private List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            if (null == ucUnifiedControlIF) {
                return new List<ICMProperty>();
            }
            return _customFactory.CreateCustomStatusProperties(ucUnifiedControlIF);
        }

        /// <summary>
        /// Null settings fall back to the SYSCON unit with order 1; otherwise the device's own unit
        /// ID and order identify the module.
        /// </summary>
        private static ModuleUniqueID GetModuleUniqueID(IDeviceSettings settings)
        {
            if (null == settings) {
                return new ModuleUniqueID(Configuration.UnitID.SYSCON.ToString(), 1);
            }
            return new ModuleUniqueID(settings.UnitID, settings.DeviceOrder);
        }

        /// <summary>
        /// Commands come entirely from the custom factory; no standard command properties are built
        /// here.
        /// </summary>
        private List<ICMProperty> CreateCommand(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs)
        {
            List<ICMProperty> result = new List<ICMProperty>();
            return _customFactory.CreateCustomCommand();
        }

        /// <summary>
        /// Optional properties also come only from the custom factory.
        /// </summary>
        private List<ICMProperty> CreateOptionalProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl)
        {
            return _customFactory.CreateOptionalProperties();
        }

        /// <summary>
        /// Creates the module's config interface and applies the CBM configuration before asking
        /// for the "config" resources. If the creator returns null or the object is not a resources
        /// provider, the out parameter is null and null is returned, so CreateConfigProperties adds
        /// nothing.
        /// </summary>
        private IUCResources GetConfigResources(UCCreator creator, IDeviceSettings config, out IUCConfigIFBase ucConfigIF)
        {
            string ucID = GetUCIdentifierString(PropertyCategory.Config);

            IUCConfigIFBase configIF = creator.CreateConfigIF(config.ModuleID) as IUCConfigIFBase;
            if (null == configIF) {
                ucConfigIF = null;
                return null;
            }

            // Settings must be applied first, since the resources read next are taken from this
            // configured object.
            configIF.SetConfigSettings(config.CBMConfiguration);
            IUCResourcesProvider resourceProvider = configIF as IUCResourcesProvider;
            if (null == resourceProvider) {
                ucConfigIF = null;
                return null;
            }

            IUCResources configResources = null;
            resourceProvider.GetResourceInterface(ucID, out configResources);
            ucConfigIF = configIF;
            return configResources;
        }

        /// <summary>
        /// Like GetConfigResources, but for the "method" resources; it needs an IUCProcessIFMethod,
        /// so other process interfaces are treated as missing.
        /// </summary>
        private IUCResources GetMethodResources(UCCreator creator, IDeviceSettings config, out IUCProcessIFBase ucProcessIF)
        {
            string ucID = GetUCIdentifierString(PropertyCategory.Method);

            IUCProcessIFMethod processIF = creator.CreateProcessIF(config.ModuleID) as IUCProcessIFMethod;
            if (null == processIF) {
                ucProcessIF = null;
                return null;
            }

            processIF.SetConfigSettings(config.CBMConfiguration);
            string methodDefault = null;
            // When a non-empty default method is offered it is loaded, so the values read as
            // defaults come from it; an empty default leaves the method settings untouched.
            processIF.GetDefaultMethodSettings(out methodDefault);
            if (!string.IsNullOrEmpty(methodDefault)) {
                processIF.SetMethodSettings(methodDefault);
            }

            IUCResourcesProvider resourceProvider = processIF as IUCResourcesProvider;
            if (null == resourceProvider) {
                ucProcessIF = null;
                return null;
            }

            IUCResources methodResources = null;
            resourceProvider.GetResourceInterface(ucID, out methodResources);
            ucProcessIF = processIF;
            return methodResources;
        }

        /// <summary>
        /// Chooses the status source from the package definition. A module with a unified-control
        /// class name uses the cached unified control and passes its device order; failing that,
        /// one with a control class name gets a new plain control interface. If neither yields a
        /// resources provider, both outs and the result are null.
        /// </summary>
        private IUCResources GetStatusResources(UCCreator creator, IDeviceSettings deviceSettings, out IUCControlIFBase ucControlIF, out IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            string ucID = GetUCIdentifierString(PropertyCategory.Status);

            IModuleCategory module = PackageDefinisionHelper.FindModule(PackageDefinitionFactory.GetPackage(_packageKey), deviceSettings.ModuleID);
            // The unified control takes precedence: the plain control branch is only tried when no
            // unified class name is defined.
            if (null != module.UnifiedControlIF && !string.IsNullOrEmpty(module.UnifiedControlIF.ClassName)) {
                ucUnifiedControlIF = CreateUnifiedControl(creator, deviceSettings, module);
                if (null != ucUnifiedControlIF && ucUnifiedControlIF is IUCUnifiedControlResourcesProvider) {
                    IUCResources statusResources = null;
                    ((IUCUnifiedControlResourcesProvider)ucUnifiedControlIF).GetResourceInterface(deviceSettings.DeviceOrder, ucID, out statusResources);
                    ucControlIF = null;
                    return statusResources;
                }
            }
            else if (null != module.ControlIF && !string.IsNullOrEmpty(module.ControlIF.ClassName)) {
                ucControlIF = creator.CreateControlIF(deviceSettings.ModuleID) as IUCControlIFBase;
                ucControlIF.SetConfigSettings(deviceSettings.CBMConfiguration);
                if (null != ucControlIF && ucControlIF is IUCResourcesProvider) {
                    IUCResources statusResources = null;
                    ((IUCResourcesProvider)ucControlIF).GetResourceInterface(ucID, out statusResources);
                    ucUnifiedControlIF = null;
                    return statusResources;
                }
            }

            ucControlIF = null;
            ucUnifiedControlIF = null;
            return null;
        }

        /// <summary>
        /// Returns the cached unified control for the module's class, creating it on first use.
        /// Settings are applied once per device order; an unchanged configuration reuses the object
        /// without applying again.
        /// </summary>
        private IUCUnifiedControlIFBase CreateUnifiedControl(UCCreator creator, IDeviceSettings config, IModuleCategory module)
        {
            IUCUnifiedControlIFBase ucUnifiedControlIFBase;
            // Objects are shared by class name, so devices of the same class in one package get
            // the same instance.
            if (_unifiedControlIFTable.ContainsKey(module.UnifiedControlIF.ClassName)) {
                ucUnifiedControlIFBase = _unifiedControlIFTable[module.UnifiedControlIF.ClassName];
            }
            else {
                ucUnifiedControlIFBase = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
                _unifiedControlIFTable.Add(module.UnifiedControlIF.ClassName, ucUnifiedControlIFBase);
            }

            // First time this device order is seen: apply its configuration and remember it.
            if (!_configurationMap.ContainsKey(config.DeviceOrder)) {
                //初回登録
                ucUnifiedControlIFBase.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                _configurationMap.Add(config.DeviceOrder, config.CBMConfiguration);
            }
            else if (_configurationMap[config.DeviceOrder] != config.CBMConfiguration) {
                //デバイス構成が変わった場合
                IDisposable ic = ucUnifiedControlIFBase as IDisposable;
                // A changed configuration disposes the cached object and builds a new one, since
                // settings are applied only once per object here; every other device order is applied to
                // the new object again when it is next created.
                if (null != ic) { ic.Dispose(); }
                ucUnifiedControlIFBase = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
                ucUnifiedControlIFBase.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                _unifiedControlIFTable[module.UnifiedControlIF.ClassName] = ucUnifiedControlIFBase;
                // The map is cleared so every other device order counts as new and has its
                // settings applied again to the new object.
                _configurationMap.Clear();
                _configurationMap[config.DeviceOrder] = config.CBMConfiguration;
            }

            return ucUnifiedControlIFBase;
        }

        /// <summary>
        /// Gives the resource ID each category uses. None, Action and any other value yield an
        /// empty string, which CreateProperties takes as "no standard properties".
        /// </summary>
        public static string GetUCIdentifierString(PropertyCategory propertyCategory)
        {
            string result = "";
            switch (propertyCategory) {
                case PropertyCategory.Config:
                    result = "config";
                    break;
                case PropertyCategory.Method:
                    result = "method";
                    break;
                case PropertyCategory.Status:
                    result = "status";
                    break;
                case PropertyCategory.SystemCheck:
                    result = "SystemCheck";
                    break;
                case PropertyCategory.None:
                    break;
                case PropertyCategory.Action:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Turns every resource description in one category into CM properties. A collection
        /// resource is expanded into one property per child entry; others become a single property.
        /// Each gets a DDK property and a mapped ID, and pairs with an empty mapped ID are skipped.
        /// </summary>
        List<ICMProperty> CreateProperties(
            IDDK ddk,
            IDevice ddkDevice,
            IDeviceControl deviceControl,
            ModuleUniqueID moduleID,
            IUCResources resources,
            PropertyCategory propertyCategory,
            List<string> createdIDs,
            string ucCommandCategory,
            bool writable)
        {
            if (string.IsNullOrEmpty(GetUCIdentifierString(propertyCategory))) {
                return new List<ICMProperty>();
            }
            IUCResourceDescriptions descriptions = resources as IUCResourceDescriptions;
            if (null == descriptions) { return new List<ICMProperty>(); }

            List<ICMProperty> result = new List<ICMProperty>();
            // All callers pass an empty command category, so it is the descriptions for that key
            // that are read.
            IUCKeyIdentification[] resourceDescriptions = descriptions.GetResourceDescriptions(ucCommandCategory);
            if (null == resourceDescriptions) { return new List<ICMProperty>(); }
            foreach (IUCKeyIdentification identification in resourceDescriptions) {
                IUCKeyValue parentKeyValue = null;
                // Resources whose value cannot be read are skipped without error.
                if (resources.GetResourceProperty(identification.ID, out parentKeyValue).ResourceResult == EResourceResult.OK) {
                    IUCKeyValueCollection parentKeyValueCollection = parentKeyValue as IUCKeyValueCollection;
                    List<UCKeyIdentificationHelper> helperList = new List<UCKeyIdentificationHelper>();
                    if (null != parentKeyValueCollection) {
                        IUCKeyIdentificationCollection parentKeyIdentification = descriptions.GetResourceDescription(parentKeyValueCollection.ID) as IUCKeyIdentificationCollection;
                        foreach (IUCKeyIdentification childIdentification in parentKeyIdentification.Entries) {
                            UCKeyIdentificationHelper helper = new UCKeyIdentificationHelper(childIdentification, parentKeyValueCollection);
                            // Child IDs are qualified by the parent, e.g. parent "Pump" with child
                            // "Flow" becomes "Pump.Flow", and that combined ID is what the map
                            // files must list.
                            helper.ChangeID(string.Format("{0}.{1}", identification.ID, childIdentification.ID));
                            helperList.Add(helper);
                        }
                    }
                    else {
                        helperList.Add(new UCKeyIdentificationHelper(identification, parentKeyValue));
                    }

                    foreach (UCKeyIdentificationHelper helper in helperList) {
                        IProperty ddkProperty = CreateDDKProperty(ddk, ddkDevice, helper, createdIDs, propertyCategory, moduleID);
                        if (null != ddkProperty) {
                            // Access mode comes from the parent description, so every child of a
                            // collection shares the parent's read-only flag.
                            IUCKeyIdentificationAccessMode accessMode = identification as IUCKeyIdentificationAccessMode;
                            // Read-only resources are never writable; otherwise the category's
                            // flag decides (true for config and method, false for status).
                            ddkProperty.Writeable = (accessMode.AccessMode == eKeyIdentificationAccessModeTypes.ReadOnly) ? false : writable;
                            // A new empty list is passed, so this ID never gets the duplicate
                            // prefix and the shared createdIDs stays unchanged; it can therefore
                            // differ from the DDK property's own name.
                            string id = CreateDDKID(helper.ID, new List<string>(), propertyCategory, moduleID);
                            if (!string.IsNullOrEmpty(id)) {
                                ICMProperty cmProperty = DefaultPropertyFactory.CreateCmProperty(_deviceControl, _updator, propertyCategory, id, identification.ID, ddkProperty, _logger);
                                result.Add(cmProperty);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a typed DDK property for one value description, or returns null when the ID is
        /// custom, not mapped, or the value type is not double, int, bool or string. The mapped ID
        /// is added to createdIDs here, so a later duplicate gets a category prefix.
        /// </summary>
        public IProperty CreateDDKProperty(IDDK ddk, IDevice ddkDevice, UCKeyIdentificationHelper identification, List<string> createdIDs, PropertyCategory category, ModuleUniqueID moduleID)
        {
            string ddkID = CreateDDKID(identification.ID, createdIDs, category, moduleID);
            if (string.IsNullOrEmpty(ddkID)) {
                return null;
            }

            string unit = identification.GetUnit();

            string help = PropertyHelpFactory.CreateHelpText(moduleID.GetUnitID(), ddkID);

            // The owner symbol is chosen from the ID, and the ID may be rewritten by reference, so
            // the name passed on below is the one the helper returns.
            ISymbol owner = _symbolHelper.GetOwnerSymbol(ref ddkID);

            if (identification.Value is IUCKeyIdentificationDouble) {
                IUCKeyIdentificationDouble valueIdentification = identification.Value as IUCKeyIdentificationDouble;
                // Three decimal places are used when the description carries no formatting.
                int decimalPlaces = (valueIdentification is IUCKeyIdentificationFormattingDouble) ? (int)((IUCKeyIdentificationFormattingDouble)valueIdentification).DecimalPlaces : 3;

                // The upper limit is capped at float.MaxValue, e.g. a declared maximum of 1e40
                // becomes about 3.4e38; a missing limit also gives float.MaxValue.
                double max = (valueIdentification is IUCKeyIdentificationLimitDouble && ((IUCKeyIdentificationLimitDouble)valueIdentification).MaxValue <= Convert.ToDouble(float.MaxValue))
                    ? ((IUCKeyIdentificationLimitDouble)valueIdentification).MaxValue
                    : Convert.ToDouble(float.MaxValue);
                // The lower limit is likewise floored at float.MinValue.
                double min = (valueIdentification is IUCKeyIdentificationLimitDouble && Convert.ToDouble(float.MinValue) <= ((IUCKeyIdentificationLimitDouble)valueIdentification).MinValue)
                    ? ((IUCKeyIdentificationLimitDouble)valueIdentification).MinValue
                    : Convert.ToDouble(float.MinValue);

                IUCKeyIdentificationPossibleValuesDouble possibleIdentification = valueIdentification as IUCKeyIdentificationPossibleValuesDouble;
                // A list of possible values replaces any declared limits with the list's own
                // minimum and maximum.
                if (possibleIdentification != null) {
                    max = possibleIdentification.PossibleValues.Max();
                    min = possibleIdentification.PossibleValues.Min();
                }

                ITypeDouble ddkTypeDouble = ddk.CreateDouble(min, max, decimalPlaces);
                ddkTypeDouble.Unit = unit;
                if (null != possibleIdentification) {
                    foreach (double possibleValue in possibleIdentification.PossibleValues) {
                        ddkTypeDouble.AddNamedValue(possibleValue.ToString(), possibleValue);
                    }
                    // Only the listed values are accepted unless the description has both
                    // formatting and limits, in which case free values inside the range are
                    // allowed as well.
                    ddkTypeDouble.NamedValuesOnly = valueIdentification is IUCKeyIdentificationFormattingDouble == false || valueIdentification is IUCKeyIdentificationLimitDouble == false;
                }

                double defaultValue = (double)identification.GetCurrentValue(0d);
                return DefaultPropertyFactory.CreateProperty(owner, ddkID, help, ddkTypeDouble, defaultValue);
            }
            else if (identification.Value is IUCKeyIdentificationInt) {
                IUCKeyIdentificationInt valueIdentification = identification.Value as IUCKeyIdentificationInt;

                // The integer maximum is capped at 10,000,000 and defaults to it when no limit is
                // given.
                int max = (valueIdentification is IUCKeyIdentificationLimitInt && ((IUCKeyIdentificationLimitInt)valueIdentification).MaxValue <= Convert.ToInt32(10000000))
                                ? ((IUCKeyIdentificationLimitInt)valueIdentification).MaxValue
                                : Convert.ToInt32(10000000);
                // The minimum is floored at short.MinValue, so a declared minimum of -100000
                // becomes -32768.
                int min = (valueIdentification is IUCKeyIdentificationLimitInt && Convert.ToInt32(short.MinValue) <= ((IUCKeyIdentificationLimitInt)valueIdentification).MinValue)
                                ? ((IUCKeyIdentificationLimitInt)valueIdentification).MinValue
                                : Convert.ToInt32(short.MinValue);

                IUCKeyIdentificationPossibleValuesInt possibleIdentification = valueIdentification as IUCKeyIdentificationPossibleValuesInt;
                // Unlike doubles, possible values set the range only when no limits are declared;
                // declared limits win.
                if (possibleIdentification != null && valueIdentification is IUCKeyIdentificationLimitInt == false) {
                    max = possibleIdentification.PossibleValues.Max();
                    min = possibleIdentification.PossibleValues.Min();
                }

                ITypeInt ddkTypeInt = ddk.CreateInt(min, max);
                ddkTypeInt.Unit = unit;
                if (null != possibleIdentification) {
                    foreach (int possibleValue in possibleIdentification.PossibleValues) {
                        ddkTypeInt.AddNamedValue(possibleValue.ToString(), possibleValue);
                    }
                    // Without limits only the listed values are accepted; with limits any value in
                    // range is allowed too.
                    ddkTypeInt.NamedValuesOnly = valueIdentification is IUCKeyIdentificationLimitInt == false;
                }

                int defaultValue = (int)identification.GetCurrentValue(0);
                return DefaultPropertyFactory.CreateProperty(owner, ddkID, help, ddkTypeInt, defaultValue);
            }
            else if (identification.Value is IUCKeyIdentificationBool) {
                // Booleans become an int of 0 or 1 with localized false/true labels, and only
                // those two values are accepted.
                ITypeInt ddkTypeInt = ddk.CreateInt(0, 1);
                ddkTypeInt.AddNamedValue(CMDriver.Properties.Resources.DefaultFalseLabel, 0);
                ddkTypeInt.AddNamedValue(CMDriver.Properties.Resources.DefaultTrueLabel, 1);
                ddkTypeInt.NamedValuesOnly = true;

                int value = ((bool)identification.GetCurrentValue(false)) == true ? 1 : 0;
                return DefaultPropertyFactory.CreateProperty(owner, ddkID, help, ddkTypeInt, value);
            }
            else if (identification.Value is IUCKeyIdentificationString) {
                IUCKeyIdentificationString valueIdentification = identification.Value as IUCKeyIdentificationString;
                IUCKeyIdentificationPossibleValuesString possibleIdentification = valueIdentification as IUCKeyIdentificationPossibleValuesString;

                // A string with possible values becomes an enumeration only when the value table
                // factory supplies a string-to-int table for it.
                IEnumValueTableProvider<string, int> table = _valueTableFactory.Create(moduleID, valueIdentification.ID, valueIdentification) as IEnumValueTableProvider<string, int>;
                if (null != possibleIdentification && null != table) {
                    Dictionary<string, int> namedPair = table.GetTable();
                    List<string> keys = new List<string>();
                    // The range runs from 0 to the table size minus one; a table with 3 entries
                    // gives 0..2.
                    ITypeInt ddkTypeInt = ddk.CreateInt(0, namedPair.Count() - 1);
                    foreach (KeyValuePair<string, int> pair in namedPair) {
                        ddkTypeInt.AddNamedValue(pair.Key, pair.Value);
                        keys.Add(pair.Key);
                    }
                    ddkTypeInt.NamedValuesOnly = true;

                    string textInit = (string)identification.GetCurrentValue("");
                    int value = 0;
                    // The start value is the current text's position in the table's enumeration
                    // order, not the int mapped to it; text not in the table gives 0.
                    if (keys.Contains(textInit)) {
                        value = keys.FindIndex((string m) => m == textInit);
                    }
                    return DefaultPropertyFactory.CreateProperty(owner, ddkID, help, ddkTypeInt, value);
                }
                else {
                    // Free text uses a maximum length looked up by unit ID and DDK name.
                    int maxLength = PropertyTextMaxLengthFactory.GetMaxLength(moduleID.GetUnitID(), ddkID);
                    ITypeString ddkTypeString = ddk.CreateString(maxLength);
                    string jsonI = (string)identification.GetCurrentValue("");
                    return DefaultPropertyFactory.CreateProperty(owner, ddkID, help, ddkTypeString, jsonI);
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a resource ID to its DDK name. Custom IDs and IDs with no entry in the category's
        /// map file give an empty string, which makes callers skip them. When the name already
        /// exists in createdIDs, the category name is prefixed: "Flow" seen in Config becomes
        /// "Method_Flow" in Method.
        /// </summary>
        private string CreateDDKID(string ucID, List<string> createdIDs, PropertyCategory category, ModuleUniqueID moduleID)
        {
            List<string> ucIDs = new List<string>();
            List<PropertyIDMap> propertyIDMaps = null;

            if (_customFactory.IsCustomProperty(ucID, category)) {
                return "";
            }

            ucIDs.Add(ucID);
            if (_mapConverterFactories.ContainsKey(category)) {
                propertyIDMaps = _mapConverterFactories[category].CreateUCtoDDKIDConverters(moduleID, ucIDs);
            }
            if (null == propertyIDMaps || propertyIDMaps.Count == 0) {
                return ""; //マッピングファイルに指定されていない
            }

            // Only the first mapping is used, and its DDK name replaces the ID only when its UC ID
            // matches exactly; otherwise the ID is kept as given.
            if (ucID == propertyIDMaps[0].UCID) {
                ucID = propertyIDMaps[0].DDKName;
            }

            string id = (createdIDs.Contains(ucID)) ? category.ToString() + "_" + ucID : ucID;
            // The ID returned, prefixed or not, is recorded so later duplicates are detected.
            createdIDs.Add(id);
            return id;
        }

        /// <summary>
        /// Disposes every cached unified control that implements IDisposable; the table entries
        /// themselves remain.
        /// </summary>
        public void ReleaseMemory()
        {
            foreach (KeyValuePair<string, IUCUnifiedControlIFBase> item in _unifiedControlIFTable) {
                var disposable = item.Value as IDisposable;
                if (null != disposable) {
                    disposable.Dispose();
                }
            }
        }
    }
}
