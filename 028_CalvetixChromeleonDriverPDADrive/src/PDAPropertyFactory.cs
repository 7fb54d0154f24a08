/*
 * Builds the Chromeleon DDK property list for one PDA module from the resource library's key
 * descriptions and the per-instrument XML ID maps. Configuration, method and status properties go
 * through the same steps. Each step reads its map file and drops the names that are built by hand.
 * It keeps only rows for the configured module ID whose resource ID has a description, and groups
 * the rows by owner path. For each group it resolves an owner symbol and a logger. It then creates
 * a typed property from the kind of the description, and appends the hand-made properties at the
 * end. The resource provider built in the constructor is shared by all three steps, and structs
 * created for owner paths are cached in _structList for the life of the factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    ///<summary>
    ///Create IDDKProperty
    ///</summary>
    internal class PDAPropertyFactory
    {
        /// <summary>IP address</summary>
        private static readonly string DDKNameIPAddress = "IPAddress";
        /// <summary>Model Variant</summary>
        private static readonly string DDKNameModelVariant = "ModelVariant";
        /// <summary>Configuration property list created manually</summary>
        private List<string> _customConfigPropertyIDList = new List<string>()
        {
            DDKNameIPAddress,
            DDKNameModelVariant
        };
        /// <summary>Method property list created manually</summary>
        private static readonly List<string> _customMethodPropertyIDList = new List<string>()
        {
            "Data_Collection_Rate",
            "LampMode",
            "Response",
            "Polarity",
            "@Signal#Spectrum.MinWavelength",
            "@Signal#Spectrum.MaxWavelength",
            "@Signal#Spectrum.BunchWidth"
        };
        /// <summary>Status String property's map of name and number of length.</summary>
        private static readonly Dictionary<string, int> _statusStringPropertyLengthMap = new Dictionary<string, int>()
        {
            {
                "ValidationDate",
                "00/00/0000 00:00 PM".Length
            },
            {
                "FlowCellType",
                "STD".Length
            },
            {
                "FlowCellID",
                16
            },
            {
                "ValidationResult",
                "Fail".Length
            }
        };
        /// <summary>Status property list created manually</summary>
        private static readonly List<string> _customStatusPropertyIDList = new List<string>()
        {
            "Status",
            "Ready",
            "Lamp"
        };
        /// <summary>Configuration setting</summary>
        private DDKConfig _config;
        /// <summary>Control Resource</summary>
        private IPDACMControl _control;
        /// <summary>Channel devices collection</summary>
        private List<ICMChannel> _channelDevices;
        /// <summary>Chromeleon Driver Kit</summary>
        private IDDK _ddk;
        /// <summary>Instruemnt Name(used for xml name)</summary>
        private string _instrumentName;
        /// <summary>Device(Module)</summary>
        private ICMDevice _device;
        /// <summary>Shortcut</summary>
        private DriverLogger _rootLogger;
        /// <summary>Identifier of Struct and SignalDevice</summary>
        private static readonly string SignalDevicePrefix = "@Signal#";
        /// <summary>Resource/Provider</summary>
        private IUCResourcesProvider _rcResourceProvider;
        /// <summary>Struct manager</summary>
        private List< IStruct> _structList = new List<IStruct>();

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ddk">Chromeleon Driver Kit</param>
        /// <param name="instrumentName">Instruemnt Name(used for xml name)</param>
        /// <param name="config">Configuration setting</param>
        /// <param name="control">Control Resource</param>
        /// <param name="device">Device(Module)</param>
        /// <param name="channelDevices">Channel Devices Collection</param>
        public PDAPropertyFactory(IDDK ddk, string instrumentName, DDKConfig config, IPDACMControl control, ICMDevice device, List<ICMChannel> channelDevices)
        {
            // All arguments are stored as given; nothing is checked for null here, so every later
            // build step depends on them being set.
            this._ddk = ddk;
            this._instrumentName = instrumentName;
            this._config = config;
            this._control = control;
            this._device = device;
            // The device must implement ICMDeviceLoggingService: the as-cast gives null otherwise,
            // and reading Logger then throws, so construction fails.
            this._rootLogger = (this._device as ICMDeviceLoggingService).Logger;
            this._channelDevices = channelDevices;
            // The provider is built once here, and every description map, resource lookup and
            // hand-made property in this class reads from it.
            this._rcResourceProvider = CreateRCResourcesProvider(config);
        }

        /// <summary>
        /// Create RC Resource/Provider
        /// </summary>
        /// <param name="config">for connection info to communicate device</param>
        /// <returns></returns>
        private IUCResourcesProvider CreateRCResourcesProvider(DDKConfig config)
        {
            // The package key selects which resource library the creator opens; the module ID then
            // picks the module's control and configuration interfaces within it.
            RCCreator rcCreator = new RCCreator(config.PackageKey);
            // The control and config interfaces are created from the module ID and given the same
            // CBM configuration string.
            IUCControlIFBase rcControl = rcCreator.CreateControlIF(config.DeviceSettings.ModuleID) as IUCControlIFBase;
            rcControl.SetConfigSettings(config.DeviceSettings.CBMConfiguration);
            string cbmConfiguration = config.DeviceSettings.CBMConfiguration;
            IUCConfigIFBase rcConfig = rcCreator.CreateConfigIF(config.DeviceSettings.ModuleID) as IUCConfigIFBase;
            rcConfig.SetConfigSettings(cbmConfiguration);
            IUCConnectionInfo connectionInfo;
            // Connection info can be read only from the configuration interface, so it is fetched
            // there and handed to the control interface before that interface is returned as the
            // provider.
            rcConfig.GetConnectionInfo(out connectionInfo);
            rcControl.SetConnectionInfo(connectionInfo);
            // The as-cast yields null if the control interface does not also implement
            // IUCResourcesProvider, and the constructor stores that null without a check.
            return rcControl as IUCResourcesProvider;
        }

        /// <summary>
        /// Create Property List
        /// </summary>
        /// <returns>Property List</returns>
        public List<ICMProperty> Create()
        {
            // The three categories are built in this order, so a struct owner path seen first in
            // the configuration map is created there and reused by the method and status steps.
            var configProperties = CreateConfigProperties();
            var methodProperites = CreateMethodProperties();
            var statusProperties = CreateStatusProperties();

            // Null entries from any of the three lists are dropped, so the caller gets only built
            // properties, in the order configuration, method, status.
            return configProperties.Concat(methodProperites).Concat(statusProperties).Where(item => item != null).ToList();
        }

        /// <summary>
        /// Communicate with resource library and create configuration propertie list
        /// </summary>
        /// <returns>Property List</returns>
        private List<ICMProperty> CreateConfigProperties()
        {
            // Create Propety's definition of xml and resource
            var descriptions = PropertyHelper.CreateDescriptionMap(this._rcResourceProvider, RCResourceIdentifier.Config);
            // Only this device's module rows are read (the map file is shared with other families).
            // Hand-made config entries are excluded here so they are not created twice. Entries
            // whose resource ID has no description are dropped silently, with no warning. Grouping
            // by owner path lets the owner symbol and logger be resolved once per group.
            var pdaIDMaps = PropertyHelper.CreatePropertyIDMap(this._instrumentName, "ConfigPropertyMap.xml").Where(configID => _customConfigPropertyIDList.All(id => configID.DDKName != id)).Where(configID => configID.ModuleID == _config.DeviceSettings.ModuleID && descriptions.ContainsKey(configID.RCID)).GroupBy(configID => PropertyHelper.GetOwnerPath(configID));

            // The configuration resource is fetched once and used below to read the current value
            // of each mapped key.
            IUCResources resource;
            this._rcResourceProvider.GetResourceInterface(RCResourceIdentifier.Config.ToStringExt(), out resource);

            InvariantPropertyFactory factory = new InvariantPropertyFactory(_ddk);
            var list = new List<ICMProperty>();
            foreach (var pdaIDMap in pdaIDMaps)
            {
                // Owner symbol and logger are resolved once per owner path group and shared by all
                // entries in that group, rather than once per entry.
                var owner = GetOwnerSymbol(pdaIDMap.Key);
                var logger = GetOwnerLogger(pdaIDMap.Key);
                foreach (var configID in pdaIDMap.AsEnumerable())
                {
                    IUCKeyValue keyvalue;
                    resource.GetResourceProperty(configID.RCID, out keyvalue);
                    // A key with no current value in the resource is logged as a warning against
                    // the root logger and skipped, so one missing key does not stop the rest.
                    if (keyvalue == null)
                    {
                        this._rootLogger.LogMessage(EAuditLevel.Warning, string.Format(Message.ERROR_FailedToCreateProperty, configID.DDKName));
                        continue;
                    }
                    IProperty property = null;
                    // The description's interface picks the factory method. These are separate
                    // if-blocks rather than else-ifs, so if a description matched more than one
                    // interface, the last match would win. If none match, property stays null.
                    if (descriptions[configID.RCID] is IUCKeyIdentificationBool)
                    {
                        // The key value is cast with as, so a value whose type differs from its
                        // description reaches the factory as null.
                        property = factory.CreateBoolPropertyFromRCKeyValue(owner, configID.DDKName, keyvalue as IUCKeyValueBool);
                    }
                    if (descriptions[configID.RCID] is IUCKeyIdentificationInt)
                    {
                        property = factory.CreateIntPropertyFromRCKeyValue(owner, configID.DDKName, keyvalue as IUCKeyValueInt, descriptions[configID.RCID]);
                    }
                    if (descriptions[configID.RCID] is IUCKeyIdentificationDouble)
                    {
                        property = factory.CreateDoublePropertyFromRCKeyValue(owner, configID.DDKName, keyvalue as IUCKeyValueDouble, descriptions[configID.RCID]);
                    }
                    if (descriptions[configID.RCID] is IUCKeyIdentificationString)
                    {
                        property = factory.CreateStringPropertyFromRCKeyValue(owner, configID.DDKName, keyvalue as IUCKeyValueString);
                    }
                    // An unmatched description kind, or a factory that returned null, is logged
                    // and skipped, just like a missing value.
                    if (property == null)
                    {
                        this._rootLogger.LogMessage(EAuditLevel.Warning, string.Format(Message.ERROR_FailedToCreateProperty, configID.DDKName));
                        continue;
                    }
                    // Configuration wrappers keep the DDK name and resource ID together but take
                    // no logger or control, unlike the method and status wrappers.
                    list.Add(new PDAConfigProperty(configID.DDKName, property, configID.RCID));
                }
            }
            // Hand-made configuration properties always follow the mapped ones, and because their
            // names were filtered out above they appear only once.
            return list.Concat(CreateCustomConfigProperties()).ToList();
        }

        /// <summary>
        /// Create custom configuration properties
        /// </summary>
        /// <returns>Property list</returns>
        private List<ICMProperty> CreateCustomConfigProperties()
        {
            // A second configuration interface is built with the same package key, module ID and
            // CBM settings as in CreateRCResourcesProvider, only to read the connection address.
            RCCreator rcCreator = new RCCreator(_config.PackageKey);
            string cbmConfiguration = _config.DeviceSettings.CBMConfiguration;
            IUCConfigIFBase rcConfig = rcCreator.CreateConfigIF(_config.DeviceSettings.ModuleID) as IUCConfigIFBase;
            rcConfig.SetConfigSettings(cbmConfiguration);
            IUCConnectionInfo connectionInfo;
            rcConfig.GetConnectionInfo(out connectionInfo);

            InvariantPropertyFactory factory = new InvariantPropertyFactory(_ddk);
            // The IP address property is owned by the device itself, and its value is the
            // connection info's address as it was when the factory ran.
            var ipProperty = factory.CreateStringPropertyFromValue(_device.AsIDevice(), DDKNameIPAddress, connectionInfo.Address);
            // The model variant text depends only on the simulation flag in the config: one
            // resource string when simulating, another when online.
            var responseProperty = factory.CreateStringPropertyFromValue(_device.AsIDevice(), DDKNameModelVariant,
                (_config.IsSimulationMode) ? Properties.Resources.ModelVariantSimulation : Properties.Resources.ModelVariantOnline);
            // These entries get an empty resource ID because their values come from connection
            // info and resources rather than from a resource-library key.
            return new List<ICMProperty>()
            {
                new PDAConfigProperty(DDKNameIPAddress, ipProperty, ""),
                new PDAConfigProperty(DDKNameModelVariant, responseProperty, "")
            };
        }

        /// <summary>
        /// Communicate with resource library and create method property list.
        /// </summary>
        /// <returns>Property List</returns>
        private List<ICMProperty> CreateMethodProperties()
        {
            // The filters are the same as for configuration properties, but they use the method
            // map and the hand-made method name list.
            var descriptions = PropertyHelper.CreateDescriptionMap(this._rcResourceProvider, RCResourceIdentifier.Method);
            var pdaIDMaps = PropertyHelper.CreatePropertyIDMap(this._instrumentName, "MethodPropertyMap.xml").Where(methodID => _customMethodPropertyIDList.All(id => methodID.DDKName != id)).Where(methodID => methodID.ModuleID == _config.DeviceSettings.ModuleID && descriptions.ContainsKey(methodID.RCID)).GroupBy(methodID => PropertyHelper.GetOwnerPath(methodID));

            // Method properties are built from the descriptions alone; unlike configuration
            // properties, no current value is read from the resource here.
            PropertyFactoryFromResource factory = new PropertyFactoryFromResource(_ddk);
            var list = new List<ICMProperty>();
            foreach (var pdaIDMap in pdaIDMaps)
            {
                var owner = GetOwnerSymbol(pdaIDMap.Key);
                var logger = GetOwnerLogger(pdaIDMap.Key);
                foreach (var methodID in pdaIDMap.AsEnumerable())
                {
                    IProperty property = null;
                    if (descriptions[methodID.RCID] is IUCKeyIdentificationBool)
                    {
                        property = factory.CreateBoolPropertyFromResource(owner, methodID.DDKName, descriptions[methodID.RCID] as IUCKeyIdentificationBool);
                    }
                    if (descriptions[methodID.RCID] is IUCKeyIdentificationInt)
                    {
                        property = factory.CreateIntPropertyFromResource(owner, methodID.DDKName, descriptions[methodID.RCID] as IUCKeyIdentificationInt);
                    }
                    if (descriptions[methodID.RCID] is IUCKeyIdentificationDouble)
                    {
                        property = factory.CreateDoublePropertyFromResource(owner, methodID.DDKName, descriptions[methodID.RCID] as IUCKeyIdentificationDouble);
                    }
                    if (descriptions[methodID.RCID] is IUCKeyIdentificationString)
                    {
                        // Every string method property gets a fixed length of 10, with no per-name
                        // override.
                        property = factory.CreateStringPropertyFromResourceWithLength(owner, methodID.DDKName, descriptions[methodID.RCID] as IUCKeyIdentificationString, 10);
                    }
                    if (property == null)
                    {
                        this._rootLogger.LogMessage(EAuditLevel.Warning, string.Format(Message.ERROR_FailedToCreateProperty, methodID.DDKName));
                        continue;
                    }
                    // Method wrappers get the owner's logger, so entries under a signal log to
                    // that channel's logger where one exists, plus the control used to reach the
                    // device.
                    list.Add(new PDAMethodProperty(methodID.DDKName, property, methodID.RCID, logger, this._control));
                }
            }
            return list.Concat(CreateCustomMethodProperties()).ToList();
        }

        /// <summary>
        /// Create custom method properties
        /// </summary>
        /// <returns>Property list</returns>
        private IEnumerable<ICMProperty> CreateCustomMethodProperties()
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            // Wavelength and bunch-width properties come only from the first PDA channel. With no
            // PDA channel these three are left out, and their mapped names are excluded above, so
            // they do not exist at all.
            if (0 < this._channelDevices.Count(channel => channel is ICMPDAChannel))
            {
                var pdaChannel = this._channelDevices.First(channel => channel is ICMPDAChannel) as ICMPDAChannel;

                // These are the channel's own property objects, added as they are and not copied,
                // so the channel and this list share them.
                properties.Add(pdaChannel.MaxWavelengthProperty);
                properties.Add(pdaChannel.MinWavelengthProperty);
                properties.Add(pdaChannel.BunchWidthProperty);
            }
            // The remaining four hand-made method properties are always added, and each gets the
            // same DDK, device, provider, control and root logger.
            properties.Add(DataCollectionRateProperty.Create(this._ddk, this._device, this._rcResourceProvider,
                this._control, this._rootLogger));
            properties.Add(LampModeProperty.Create(this._ddk, this._device, this._rcResourceProvider,
                this._control, this._rootLogger));
            properties.Add(ResponseProperty.Create(this._ddk, this._device, this._rcResourceProvider,
                this._control, this._rootLogger));
            properties.Add(PolarityProperty.Create(this._ddk, this._device, this._rcResourceProvider,
                this._control, this._rootLogger));
            return properties;

        }

        /// <summary>
        /// Communicate with resource library and create status property list.
        /// </summary>
        /// <returns>Property List</returns>
        private List<ICMProperty> CreateStatusProperties()
        {
            // The filters are the same as above, applied to the status map and the hand-made
            // status names.
            var descriptions = PropertyHelper.CreateDescriptionMap(this._rcResourceProvider, RCResourceIdentifier.Status);
            var pdaIDMaps = PropertyHelper.CreatePropertyIDMap(this._instrumentName, "StatusPropertyMap.xml").Where(statusID => _customStatusPropertyIDList.All(id => statusID.DDKName != id)).Where(statusID => statusID.ModuleID == _config.DeviceSettings.ModuleID && descriptions.ContainsKey(statusID.RCID)).GroupBy(statusID => PropertyHelper.GetOwnerPath(statusID));

            IUCResources resource;
            this._rcResourceProvider.GetResourceInterface(RCResourceIdentifier.Status.ToStringExt(), out resource);

            PropertyFactoryFromResource factory = new PropertyFactoryFromResource(_ddk);
            var list = new List<ICMProperty>();
            foreach (var pdaIDMap in pdaIDMaps)
            {
                var owner = GetOwnerSymbol(pdaIDMap.Key);
                var logger = GetOwnerLogger(pdaIDMap.Key);
                foreach (var statusID in pdaIDMap.AsEnumerable())
                {
                    IProperty property = null;
                    if (descriptions[statusID.RCID] is IUCKeyIdentificationBool)
                    {
                        property = factory.CreateBoolPropertyFromResource(owner, statusID.DDKName, descriptions[statusID.RCID] as IUCKeyIdentificationBool);
                    }
                    if (descriptions[statusID.RCID] is IUCKeyIdentificationInt)
                    {
                        property = factory.CreateIntPropertyFromResource(owner, statusID.DDKName, descriptions[statusID.RCID] as IUCKeyIdentificationInt);
                    }
                    if (descriptions[statusID.RCID] is IUCKeyIdentificationDouble)
                    {
                        property = factory.CreateDoublePropertyFromResource(owner, statusID.DDKName, descriptions[statusID.RCID] as IUCKeyIdentificationDouble);
                    }
                    if (descriptions[statusID.RCID] is IUCKeyIdentificationString)
                    {
                        // String status properties default to length 10; names in
                        // _statusStringPropertyLengthMap override it, for example ValidationResult
                        // becomes "Fail".Length = 4 and ValidationDate becomes "00/00/0000 00:00
                        // PM".Length = 19.
                        int length = 10;
                        if (_statusStringPropertyLengthMap.ContainsKey(statusID.DDKName))
                        {
                            length = _statusStringPropertyLengthMap[statusID.DDKName];
                        }
                        property = factory.CreateStringPropertyFromResourceWithLength(owner, statusID.DDKName, descriptions[statusID.RCID] as IUCKeyIdentificationString, length);
                    }
                    if (property == null)
                    {
                        _rootLogger.LogMessage(EAuditLevel.Warning, string.Format(Message.ERROR_FailedToCreateProperty, statusID.DDKName));
                        continue;
                    }
                    // Status wrappers get the same owner logger and control as method wrappers.
                    list.Add(new PDAStatusProperty(statusID.DDKName, property, statusID.RCID, logger, this._control));
                }
            }
            // The three hand-made status properties are always appended after the mapped ones.
            return list.Concat(CreateCustomStatusProperties()).ToList();
        }

        /// <summary>
        /// Create custom status properties
        /// </summary>
        /// <returns>Property list</returns>
        private List<ICMProperty> CreateCustomStatusProperties()
        {
            // These three are built from the shared dependencies only and have no map entry,
            // because their names are excluded from the status map.
            return new List<ICMProperty>()
            {
                StatusProperty.Create(this._ddk, this._device, this._rcResourceProvider,
                    this._control, this._rootLogger),
                ReadyProperty.Create(this._ddk, this._device, this._rcResourceProvider,
                    this._control, this._rootLogger),
                LampProperty.Create(this._ddk, this._device, this._rcResourceProvider,
                    this._control, this._rootLogger)
            };
        }

        /// <summary>
        ///  Get symbol to own property
        /// </summary>
        /// <param name="ownerPath"></param>
        /// <returns>Symbol is stored property.</returns>
        private ISymbol GetOwnerSymbol(string ownerPath)
        {
            // An owner path equal to the module ID means the property belongs directly to the
            // device.
            if (ownerPath == _config.DeviceSettings.ModuleID)
            {
                return this._device.AsIDevice();
            }
            else if (ownerPath.StartsWith(SignalDevicePrefix))
            {
                // Replace removes every occurrence of the prefix, so an owner path of
                // "@Signal#Spectrum" yields the signal ID "Spectrum".
                var signalID = ownerPath.Replace(SignalDevicePrefix, "");
                // A signal ID that is not in the configured signal settings falls back to the
                // device, so its properties are still created under the module.
                if (_config.DeviceSettings.SignalSettingsList.All(signal => signal.SignalID != signalID))
                {
                    return _device.AsIDevice();
                }
                else
                {
                    // The first settings entry with this ID gives the signal name, and that name
                    // is then matched against channel device names.
                    var signalName = _config.DeviceSettings.SignalSettingsList.First(signal => signal.SignalID == signalID).Name;
                    // When no channel carries that name, the device is used again, so every signal
                    // path still resolves to some symbol.
                    if (_channelDevices.All(channel => channel.Name != signalName))
                    {
                        return _device.AsIDevice();
                    }
                    else
                    {
                        // The first channel with a matching name owns the property; duplicate
                        // channel names beyond the first are never chosen.
                        return _channelDevices.First(channel => channel.Name == signalName).AsIDevice();
                    }
                }
            }
            else
            {
                // Any other owner path is treated as a struct name under the device. The struct is
                // created on first use and cached, so later groups and later categories with the
                // same path share it.
                if (_structList.Count == 0 || _structList.All(structProperty => structProperty.Name != ownerPath))
                {
                    var newStruct = CreateStruct(ownerPath);
                    _structList.Add(newStruct);
                    return newStruct;
                }
                return _structList.First(structProperty => structProperty.Name == ownerPath);
            }
        }

        /// <summary>
        /// Create stract for module or signal groups
        /// </summary>
        /// <param name="ddkName">DDK Name</param>
        /// <returns>Struct</returns>
        private IStruct CreateStruct(string ddkName)
        {
            // The struct's help text is looked up by its DDK name in the PropertyHelp resources.
            return _device.AsIDevice().CreateStruct(ddkName, PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName));
        }

        /// <summary>
        /// Get logger for writing log
        /// </summary>
        /// <param name="ownerPath">Property's own path</param>
        /// <returns>Logger</returns>
        private DriverLogger GetOwnerLogger(string ownerPath)
        {
            // Logger resolution follows the same signal lookup as GetOwnerSymbol; module and
            // struct owners always get the root logger.
            if (ownerPath.StartsWith(SignalDevicePrefix))
            {
                var signalID = ownerPath.Replace(SignalDevicePrefix, "");
                if (_config.DeviceSettings.SignalSettingsList.All(signal => signal.SignalID != signalID))
                {
                    return _rootLogger;
                }
                else
                {
                    var signalName = _config.DeviceSettings.SignalSettingsList.First(signal => signal.SignalID == signalID).Name;
                    if (_channelDevices.All(channel => channel.Name != signalName))
                    {
                        return _rootLogger;
                    }
                    else
                    {
                        // A matching channel that does not implement ICMDeviceLoggingService falls
                        // back to the root logger instead of returning null.
                        var loggingChannel = _channelDevices.First(channel => channel.Name == signalName) as ICMDeviceLoggingService;
                        if (loggingChannel == null)
                        {
                            return _rootLogger;
                        }
                        return loggingChannel.Logger;
                    }
                }
            }
            else
            {
                return _rootLogger;
            }
        }

    }
}
