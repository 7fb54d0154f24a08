/*
 * Builds the Chromeleon DDK properties for one device module from the resources that a Universal
 * Control package exposes. Create first reads method resources through a process interface. It
 * then reads status resources through one of two routes: a unified control, cached by class name
 * and reconfigured per DeviceOrder, or a control interface that is disposed right after use. Each
 * resource description is wrapped as a method, status, config or demo CM property, and the method
 * and status passes share one list of created property names. The static helpers create typed int,
 * double and string DDK properties on a device, struct, channel or PDA channel symbol, using a
 * standard DDK property when the ID names a StandardPropertyID member.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;
using Calvetix.ChromeleonLCDriver.CMInfrastructure;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// プロパティの作成を行うクラスです
    /// </summary>
    public partial class DefaultPropertyFactory : ICMPropertyFactory
    {
        /// <summary>
        /// Package key that builds the UCCreator and finds the package definition; when it is null
        /// or empty, Create returns an empty list at once.
        /// </summary>
        string _packageKey = string.Empty;
        /// <summary>
        /// Handed to every CMStatusProperty built here so that monitored status values can be
        /// written into their DDK properties.
        /// </summary>
        IPropertyUpdator _updator;
        readonly List<string> _systemReservedIDs = new List<string>() { "PercentA", "PercentB", "PercentC", "PercentD", "Flow", "Volume", "SerialNo", "Step", "Signal" };
        /// <summary>
        /// Unified control instances keyed by the module's UnifiedControlIF class name, so modules
        /// that name the same class share one instance; ReleaseMemory disposes them.
        /// </summary>
        Dictionary<string, IUCUnifiedControlIFBase> _unifiedControlIFTable = new Dictionary<string, IUCUnifiedControlIFBase>();
        /// <summary>
        /// CBM configuration string last applied to the cached unified control for each
        /// DeviceOrder; a different string for a known order makes CreateUnifiedControl replace the
        /// instance.
        /// </summary>
        Dictionary<int, string> _configurationMap = new Dictionary<int, string>();
        IEnumValueTableFactory _enumValueTableFactory;

        /// <summary>
        /// Only stores its dependencies; no Universal Control object is created until Create runs.
        /// </summary>
        public DefaultPropertyFactory(string packageKey, IPropertyUpdator updator, IEnumValueTableFactory enumValueTableFactory)
        {
            _packageKey = packageKey;
            _updator = updator;
            _enumValueTableFactory = enumValueTableFactory;
        }

        /// <summary>
        /// CMPropertyの作成
        /// </summary>
        public List<ICMProperty> Create(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger)
        {
            var properties = new List<ICMProperty>();

            // Without a package key no creator can be built, so nothing is produced.
            if (string.IsNullOrEmpty(_packageKey))
            {
                return properties;
            }

            var creator = new UCCreator(_packageKey);
            var createdIDs = new List<string>();
            //メソッドの処理
            var methodResources = GetMethodResources(creator, config);
            // When method resources cannot be obtained, the status pass is skipped as well and the
            // result stays empty.
            if (methodResources == null)
            {
                return properties;
            }

            // Built from UnitID and DeviceOrder, this ID is passed to every DDK property created
            // in both passes.
            var moduleID = new ModuleUniqueID(config.UnitID, config.DeviceOrder);
            // Method properties are asked for as writable under the root resource category (empty
            // string); createdIDs collects every created DDK property name and is reused by the
            // status pass below.
            var methodProperties = CreateProperties(moduleID, ddk, ddkDevice, deviceControl, methodResources, PropertyCategory.Method, createdIDs, string.Empty,true, logger);

            properties.AddRange(methodProperties);
            //ステータスの処理
            var statusResources = GetStatusResources(creator, config);
            // A missing status resource still returns the method properties gathered above.
            if (statusResources == null)
            {
                return properties;
            }

            // Status properties are created with writable false, so none of them can be set from
            // the DDK side.
            var statusProperties = CreateProperties(moduleID, ddk, ddkDevice, deviceControl, statusResources, PropertyCategory.Status, createdIDs, string.Empty, false, logger);

            properties.AddRange(statusProperties);
            // Only a controller device gets the Ready property, and it is appended after all
            // resource-based properties.
            if (deviceControl.IsController())
            {
                properties.Add(CreateReadyProperty(ddk, ddkDevice, deviceControl, logger));
            }
            return properties;
        }

        /// <summary>
        /// Ready プロパティの作成
        /// </summary>
        public static ReadyProperty CreateReadyProperty(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, DriverLogger logger)
        {
            // Help text comes from the PropertyHelp resources.
            return new ReadyProperty(ddk, ddkDevice, deviceControl, logger, PropertyHelp.Ready);
        }

        /// <summary>
        /// UniversalControlのメソッドから、UniversalControlのリソースを取得する
        /// </summary>
        IUCResources GetMethodResources(UCCreator creator, IDeviceSettings config)
        {
            // Resolves to "method", the key under which the process interface exposes its method
            // resources.
            var UCKey = GetUCIdentifierString(PropertyCategory.Method);
            //UC作成
            var ucProcessIF = creator.CreateProcessIF(config.ModuleID) as IUCProcessIFMethod;
            if (ucProcessIF == null)
            {
                return null;
            }

            // The configuration is applied first, so the default method settings read next come
            // from the configured instance.
            ucProcessIF.SetConfigSettings(config.CBMConfiguration);

            var methodSettings = string.Empty;
            // The defaults are written back through SetMethodSettings only when non-empty; an
            // empty string leaves the instance as configured.
            ucProcessIF.GetDefaultMethodSettings(out methodSettings);
            if (!string.IsNullOrEmpty(methodSettings))
            {
                ucProcessIF.SetMethodSettings(methodSettings);
            }
            // The resources come from the same process object, through its IUCResourcesProvider
            // interface.
            var ucResourceIF = ucProcessIF as IUCResourcesProvider;
            if (ucResourceIF == null)
            {
                return null;
            }

            IUCResources resources;
            // Whatever the out parameter holds is returned, null included.
            ucResourceIF.GetResourceInterface(UCKey, out resources);

            return resources;
        }

        /// <summary>
        /// UniversalStatusのメソッドから、UniversalControlのリソースを取得する
        /// </summary>
        IUCResources GetStatusResources(UCCreator creator, IDeviceSettings deviceSettings)
        {
            // Stays null when the module names neither interface class, or when the created object
            // does not provide resources.
            IUCResources resources = null;
            var UCKey = GetUCIdentifierString(PropertyCategory.Status);
            // The module definition found by ModuleID decides the route: a unified control class
            // takes precedence over a control interface class.
            var mc = PackageDefinisionHelper.FindModule(PackageDefinitionFactory.GetPackage(_packageKey), deviceSettings.ModuleID);
            //ステータスパネルに依存している物
            if (mc.UnifiedControlIF != null && !string.IsNullOrEmpty(mc.UnifiedControlIF.ClassName))
            {
                // Unified route: the instance may be shared between devices, so resources are
                // selected by DeviceOrder as well as by the "status" key.
                var ucStatusIF = CreateUnifiedControl(creator, deviceSettings, mc) as IUCUnifiedControlResourcesProvider;
                if (ucStatusIF != null)
                {
                    ucStatusIF.GetResourceInterface(deviceSettings.DeviceOrder, UCKey, out resources);
                }
            }
            else if (mc.ControlIF != null && !string.IsNullOrEmpty(mc.ControlIF.ClassName))
            {
                //開放しないとステータスパネルから処理が返ってこない
                var ucStatusIF = creator.CreateControlIF(deviceSettings.ModuleID) as IUCControlIFBase;
                // Control route: a new instance is created on each call and configured with the
                // CBM configuration before its resources are read.
                ucStatusIF.SetConfigSettings(deviceSettings.CBMConfiguration);
                var ucResourceIF = ucStatusIF as IUCResourcesProvider;
                if (ucResourceIF != null)
                {
                    ucResourceIF.GetResourceInterface(UCKey, out resources);
                }

                // Disposal comes after GetResourceInterface, so the resources are read while the
                // instance is still live.
                var disposable = ucStatusIF as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            return resources;
        }

        /// <summary>
        /// UnifiedControlIFを作成する
        /// </summary>
        IUCUnifiedControlIFBase CreateUnifiedControl(UCCreator creator, IDeviceSettings config, IModuleCategory module)
        {
            IUCUnifiedControlIFBase unifiedControl;

            // 生成したUnifiedControlIFを再利用
            if (_unifiedControlIFTable.ContainsKey(module.UnifiedControlIF.ClassName))
            {
                // A class name seen before reuses the cached instance, whatever DeviceOrder asks
                // for it.
                unifiedControl = _unifiedControlIFTable[module.UnifiedControlIF.ClassName];
            }
            else
            {
                // The first request for this class name creates the instance and caches it.
                unifiedControl = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
                _unifiedControlIFTable.Add(module.UnifiedControlIF.ClassName, unifiedControl);
            }

            // CBMのコンフィグ情報を反映  
            if (!_configurationMap.ContainsKey(config.DeviceOrder))
            {
                // The first time a DeviceOrder is seen, its configuration is applied to the
                // possibly shared instance and remembered.
                unifiedControl.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                _configurationMap.Add(config.DeviceOrder, config.CBMConfiguration);
            }
            else if (_configurationMap[config.DeviceOrder] != config.CBMConfiguration)
            {
                //新たに作成
                var disposable = unifiedControl as IDisposable;
                // A changed configuration for a known DeviceOrder replaces the instance: the old
                // one is disposed, a new one is created and configured, and the cache entry is
                // overwritten.
                if (disposable != null)
                {
                    disposable.Dispose();
                }

                unifiedControl = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
                unifiedControl.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                _unifiedControlIFTable[module.UnifiedControlIF.ClassName] = unifiedControl;
                // The map is cleared because the new instance has only this order's configuration.
                // Example: orders 1 and 2 are recorded and order 1 arrives with a new string;
                // afterwards only order 1 remains, so order 2 gets SetConfigSettings again on its
                // next request.
                _configurationMap.Clear();
                _configurationMap[config.DeviceOrder] = config.CBMConfiguration;
            }

            return unifiedControl;
        }

        /// <summary>
        /// リソースからプロパティを作成する
        /// </summary>
        List<ICMProperty> CreateProperties(ModuleUniqueID uid, IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IUCResources resources, PropertyCategory propertyCategory, List<string> createdIDs, string ucCategory, bool writable, DriverLogger logger)
        {
            // Categories with no identifier string, meaning anything other than Method, Config or
            // Status, produce an empty list.
            if (string.IsNullOrEmpty(GetUCIdentifierString(propertyCategory)))
            {
                return new List<ICMProperty>();
            }

            // The resources must also describe their keys; without IUCResourceDescriptions there
            // is nothing to iterate.
            var resourceDescriptions = resources as IUCResourceDescriptions;
            if (resourceDescriptions == null)
            {
                return new List<ICMProperty>();
            }

            var properties = new List<ICMProperty>();
            // Descriptions are taken for the given resource category; Create always passes the
            // empty string.
            var ideities = resourceDescriptions.GetResourceDescriptions(ucCategory);
            if (ideities == null)
            {
                return new List<ICMProperty>();
            }

            foreach (var target in ideities)
            {
                IUCKeyValue keyValue;
                //キーの取得
                var result = resources.GetResourceProperty(target.ID, out keyValue);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    continue;
                }
                // A null result skips the item, and its name is not added to createdIDs.
                var ddkProperty = CreateDDKProperty(uid, ddk, ddkDevice, target, createdIDs, propertyCategory);
                if (ddkProperty == null)
                {
                    continue;
                }

                // The name is recorded before the category checks, so it is listed even when no CM
                // property is made for it below.
                createdIDs.Add(ddkProperty.Name);

                //targetは親から継承で、直下の子が持つ変数はキャストできない
                var targetTest = target as IUCKeyIdentificationAccessMode;
                // A ReadOnly key is never writable; any other access mode follows the writable
                // argument. Example: in the method pass a ReadOnly key becomes false, while in the
                // status pass every key is false.
                ddkProperty.Writeable = targetTest.AccessMode == eKeyIdentificationAccessModeTypes.ReadOnly ? false : writable;

                if (propertyCategory == PropertyCategory.Status)
                {
                    // Status entries are flagged for monitoring and receive deviceControl and
                    // _updator so their values can be refreshed from the device.
                    var monitoringProperty = new CMStatusProperty(new PropertyType(propertyCategory, PropertyOption.NeedsMonitoring), ddkProperty.Name, ddkProperty, target.ID, deviceControl, _updator, logger, null);
                    properties.Add(monitoringProperty);
                }
                else if (propertyCategory == PropertyCategory.Config)
                {
                    var configCMProperty = new CMConfigProperty(ddkProperty.Name, ddkProperty, target.ID);
                    properties.Add(configCMProperty);
                }
                else if (propertyCategory == PropertyCategory.Method)
                {
                    //ReadNotを除くと落ちる。
                    if (targetTest.AccessMode != eKeyIdentificationAccessModeTypes.ReadOnly && targetTest.AccessMode != eKeyIdentificationAccessModeTypes.WriteOnly)
                    {
                        // Only keys that are neither ReadOnly nor WriteOnly get a
                        // CMMethodProperty; for other keys the DDK property still exists and its
                        // name stays in createdIDs.
                        var methodCMProperty = new CMMethodProperty(ddkProperty.Name, ddkProperty, target.ID, logger);
                        properties.Add(methodCMProperty);
                    }
                }
                else
                {
                    var demoProperty = new CMDemoProperty(new PropertyType(propertyCategory, PropertyOption.None), ddkProperty.Name, ddkProperty, target.ID);
                    properties.Add(demoProperty);
                }
            }

            return properties;
        }

        /// <summary>
        ///カテゴリ文字列の取得
        /// </summary>
        public static string GetUCIdentifierString(PropertyCategory propertyCategory)
        {
            // Maps a category to its resource key; None and Other give the empty string, which
            // CreateProperties treats as nothing to create.
            if (propertyCategory == PropertyCategory.Method)
            {
                return "method";
            }

            if (propertyCategory == PropertyCategory.Config)
            {
                return "config";
            }

            if (propertyCategory == PropertyCategory.Status)
            {
                return "status";
            }

            return string.Empty;
        }

        /// <summary>
        /// IntProperty
        /// </summary>
        public static IIntProperty CreateProperty(ISymbol ownerSymbol, string ddkID, string helpText, ITypeInt type, int? newValue)
        {
            // When the ID names a standard property, the owner's CreateStandardProperty is used
            // and the help text is set afterwards; otherwise CreateProperty receives the ID and
            // help text directly. Channel and PDA channel owners are cast to IDevice for both
            // calls.
            IIntProperty realProperty = null;
            StandardPropertyID standardID;

            if (IsStandardProperty(ddkID, out standardID))
            {
                if (ownerSymbol.Type == SymbolType.Device)
                {
                    realProperty = ((IDevice)ownerSymbol).CreateStandardProperty(standardID, type);
                    realProperty.HelpText = helpText;
                }
                else if (ownerSymbol.Type == SymbolType.Struct)
                {
                    var structSymbol = ownerSymbol as IStruct;
                    realProperty = structSymbol.CreateStandardProperty(standardID, type);
                    // Struct owners also get DefaultGetProperty or DefaultSetProperty pointed at
                    // this property when the standard ID is one of those.
                    SetStructDefaultValue(structSymbol, standardID, realProperty);
                    realProperty.HelpText = helpText;
                }
                else if (ownerSymbol.Type == SymbolType.Channel)
                {
                    realProperty = ((IDevice)((IChannel)ownerSymbol)).CreateStandardProperty(standardID, type);
                    realProperty.HelpText = helpText;
                }
                else if (ownerSymbol.Type == SymbolType.PDAChannel)
                {
                    realProperty = ((IDevice)((IPDAChannel)ownerSymbol)).CreateStandardProperty(standardID, type);
                    realProperty.HelpText = helpText;
                }
            }
            else
            {
                if (ownerSymbol.Type == SymbolType.Device)
                {
                    realProperty = ((IDevice)ownerSymbol).CreateProperty(ddkID, helpText, type);
                }
                else if (ownerSymbol.Type == SymbolType.Struct)
                {
                    realProperty = ((IStruct)ownerSymbol).CreateProperty(ddkID, helpText, type);
                }
                else if (ownerSymbol.Type == SymbolType.Channel)
                {
                    realProperty = ((IDevice)((IChannel)ownerSymbol)).CreateProperty(ddkID, helpText, type);
                }
                else if (ownerSymbol.Type == SymbolType.PDAChannel)
                {
                    realProperty = ((IDevice)((IPDAChannel)ownerSymbol)).CreateProperty(ddkID, helpText, type);
                }
            }

            // newValue is passed to Update as given, null included.
            realProperty.Update(newValue);
            return realProperty;
        }

        /// <summary>
        /// DoubleProperty
        /// </summary>
        public static IDoubleProperty CreateProperty(ISymbol ownerSymbol, string ddkID, string helpText, ITypeDouble type, double? newValue)
        {
            // Follows the same owner and standard-ID rules as the int overload.
            IDoubleProperty realProperty = null;
            StandardPropertyID standardID;

            if (IsStandardProperty(ddkID, out standardID))
            {
                if (ownerSymbol.Type == SymbolType.Device)
                {
                    realProperty = ((IDevice)ownerSymbol).CreateStandardProperty(standardID, type);
                    realProperty.HelpText = helpText;
                }
                else if (ownerSymbol.Type == SymbolType.Struct)
                {
                    var structSymbol = ownerSymbol as IStruct;
                    realProperty = structSymbol.CreateStandardProperty(standardID, type);
                    SetStructDefaultValue(structSymbol, standardID, realProperty);
                    realProperty.HelpText = helpText;
                }
                else if (ownerSymbol.Type == SymbolType.Channel)
                {
                    realProperty = ((IDevice)((IChannel)ownerSymbol)).CreateStandardProperty(standardID, type);
                    realProperty.HelpText = helpText;
                }
                else if (ownerSymbol.Type == SymbolType.PDAChannel)
                {
                    realProperty = ((IDevice)((IPDAChannel)ownerSymbol)).CreateStandardProperty(standardID, type);
                    realProperty.HelpText = helpText;
                }
            }
            else
            {
                if (ownerSymbol.Type == SymbolType.Device)
                {
                    realProperty = ((IDevice)ownerSymbol).CreateProperty(ddkID, helpText, type);
                }
                else if (ownerSymbol.Type == SymbolType.Struct)
                {
                    realProperty = ((IStruct)ownerSymbol).CreateProperty(ddkID, helpText, type);
                }
                else if (ownerSymbol.Type == SymbolType.Channel)
                {
                    realProperty = ((IDevice)((IChannel)ownerSymbol)).CreateProperty(ddkID, helpText, type);
                }
                else if (ownerSymbol.Type == SymbolType.PDAChannel)
                {
                    realProperty = ((IDevice)((IPDAChannel)ownerSymbol)).CreateProperty(ddkID, helpText, type);
                }
            }

            realProperty.Update(newValue);
            return realProperty;
        }

        /// <summary>
        /// StringProperty
        /// </summary>
        public static IStringProperty CreateProperty(ISymbol ownerSymbol, string ddkID, string helpText, ITypeString type, string newValue)
        {
            // Follows the same owner and standard-ID rules as the int overload.
            IStringProperty realProperty = null;
            StandardPropertyID standardID;

            if (IsStandardProperty(ddkID, out standardID))
            {
                if (ownerSymbol.Type == SymbolType.Device)
                {
                    realProperty = ((IDevice)ownerSymbol).CreateStandardProperty(standardID, type);
                    realProperty.HelpText = helpText;
                }
                else if (ownerSymbol.Type == SymbolType.Struct)
                {
                    var structSymbol = ownerSymbol as IStruct;
                    realProperty = structSymbol.CreateStandardProperty(standardID, type);
                    SetStructDefaultValue(structSymbol, standardID, realProperty);
                    realProperty.HelpText = helpText;
                }
                else if (ownerSymbol.Type == SymbolType.Channel)
                {
                    realProperty = ((IDevice)((IChannel)ownerSymbol)).CreateStandardProperty(standardID, type);
                    realProperty.HelpText = helpText;
                }
                else if (ownerSymbol.Type == SymbolType.PDAChannel)
                {
                    realProperty = ((IDevice)((IPDAChannel)ownerSymbol)).CreateStandardProperty(standardID, type);
                    realProperty.HelpText = helpText;
                }
            }
            else
            {
                if (ownerSymbol.Type == SymbolType.Device)
                {
                    realProperty = ((IDevice)ownerSymbol).CreateProperty(ddkID, helpText, type);
                }
                else if (ownerSymbol.Type == SymbolType.Struct)
                {
                    realProperty = ((IStruct)ownerSymbol).CreateProperty(ddkID, helpText, type);
                }
                else if (ownerSymbol.Type == SymbolType.Channel)
                {
                    realProperty = ((IDevice)((IChannel)ownerSymbol)).CreateProperty(ddkID, helpText, type);
                }
                else if (ownerSymbol.Type == SymbolType.PDAChannel)
                {
                    realProperty = ((IDevice)((IPDAChannel)ownerSymbol)).CreateProperty(ddkID, helpText, type);
                }
            }

            // Unlike the numeric overloads, Update is skipped for a null or empty value, so an
            // empty string is never written.
            if(!string.IsNullOrEmpty(newValue))
            {
                realProperty.Update(newValue);
            }
            return realProperty;
        }

        /// <summary>
        /// DDKに登録されているプロパティかどうか
        /// </summary>
        public static bool IsStandardProperty(string ddkID, out StandardPropertyID standardID)
        {
            // Enum.IsDefined with a string compares member names exactly and case-sensitively, so
            // a numeric string such as "3" or a name differing only in case is not treated as
            // standard.
            var result = Enum.IsDefined(typeof(StandardPropertyID), ddkID);
            if (result)
            {
                standardID = (StandardPropertyID)Enum.Parse(typeof(StandardPropertyID), ddkID);
                return result;
            }
            else
            {
                // Non-standard IDs report StandardPropertyID.None alongside false.
                standardID = StandardPropertyID.None;
                return result;
            }
        }

        /// <summary>
        /// Struct型にデフォルト Gettingプロパティ、デフォルトSettingプロパティの設定を行う。
        /// </summary>
        static void SetStructDefaultValue(IStruct structSymbol, StandardPropertyID standardID, IProperty property)
        {

            // A null struct is ignored.
            if (structSymbol == null)
            {
                return;
            }

            // Any other standard ID leaves the struct's default properties untouched.
            if (standardID == StandardPropertyID.DefaultGetProperty)
            {
                structSymbol.DefaultGetProperty = property;
            }

            if (standardID == StandardPropertyID.DefaultSetProperty)
            {
                structSymbol.DefaultSetProperty = property;
            }
        }

        /// <summary>
        /// CMProperty作成
        /// </summary>
        public static ICMProperty CreateCmProperty(IDeviceControl deviceControl, IPropertyUpdator updator, PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None)
        {
            // Uses the same category mapping as CreateProperties but without its access-mode
            // filter; None, Other and any unlisted value produce a CMDemoProperty.
            ICMProperty cmProperty = null;
            switch (category)
            {
                case PropertyCategory.Config:
                    cmProperty = new CMConfigProperty(ddkFullKey, property, ucKey);
                    break;
                case PropertyCategory.Method:
                    cmProperty = new CMMethodProperty(ddkFullKey, property, ucKey, logger);
                    break;
                case PropertyCategory.Status:
                    cmProperty = new CMStatusProperty(new PropertyType(category, PropertyOption.NeedsMonitoring), ddkFullKey, property, ucKey, deviceControl, updator, logger, null);
                    break;
                case PropertyCategory.None:
                case PropertyCategory.Other:
                default:
                    cmProperty = new CMDemoProperty(new PropertyType(category, PropertyOption.None), ddkFullKey, property, ucKey);
                    break;
            }

            return cmProperty;
        }

        /// <summary>
        /// リソースの開放
        /// </summary>
        public void ReleaseMemory()
        {
            // Disposes each cached unified control that implements IDisposable.
            foreach (var ucIF in _unifiedControlIFTable)
            {
                var disposable = ucIF.Value as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
    }
}
