/*
 * Holds one GC device's saved settings and keeps its module info, logical-name table and signal
 * list in step with the CBM configuration XML. Assigning CBMConfiguration drives the rest. It
 * reloads the device's own module info from a config interface. For a combined module it then
 * builds one child GCDeviceSettings per sub-module and uses those children to key module info,
 * seed names and rebuild signals. When signals are regenerated, stored entries are kept by
 * SignalID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
    /// <summary>
    /// Device information to be saved and restored the configuration of the device.
    /// 
    /// Attention : Properties to save and restore need be public.
    /// </summary>
    class GCDeviceSettings : IGCDeviceSettings, IDeviceSettingsUnitTypeID
    {
        /// <summary>
        /// Whether to use a device or not.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Device name. It corresponds to the "Device Name".
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Module ID defined in the UCConfigIF of a device.
        /// </summary>
        /// <remarks>
        /// In a GC device name, the same UCConfig may be used by multiple UI units.
        /// To distinguish them, it gives a device order and generate unique id by linking a device order in this property.
        /// </remarks>
        public string ModuleID { get; set; }

        /// <summary>
        /// Unit ID.
        /// </summary>
        public string UnitID { get; set; }

        /// <summary>
        /// Unique number of the device. 0 start. If there are device of the same type in the device, then UnitID started from 0.
        /// </summary>
        public int DeviceOrder { get; set; }

        /// <summary>
        /// The Device type.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Device model.
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// UCConfigIF settings.
        /// </summary>
        public string CBMConfiguration
        {
            get
            {
                return _ucConfigXML;
            }
            set
            {
                // The XML is stored first because UpdateGCModulesInfo and the combined-module
                // lookup both read it. Module info must be refreshed before GetModuleInfoList,
                // whose fallback path reads _gcModulesInfoList.
                this._ucConfigXML = value;
                UpdateGCModulesInfo();

                // The table must exist before GetModuleInfoList, because extracting sub-devices
                // calls NameSettings.Extract. The non-default constructors reach this setter
                // before they assign NameSettings themselves.
                if (NameSettings == null) NameSettings = new LogicalIDNameTable();

                var isUpdateSignal = false;
                // GetModuleInfoList may also replace SignalSettings with the first sub-device's
                // signals; isUpdateSignal reports this so the replaced list is re-derived below.
                var moduleInfoList = GetModuleInfoList(out isUpdateSignal);
                NameSettings.UpdateByModuleInfo(moduleInfoList);

                if (isUpdateSignal)
                {
                    UpdateSignalSettings();
                }
            }
        }
        
        private string _ucConfigXML = string.Empty;

        /// <summary>
        /// Creates the config interface for ModuleID, applies the current XML, and copies out its
        /// module list and pressure digits. If the interface is not an IGCConfigIFModules, both
        /// keep their previous values.
        /// </summary>
        private void UpdateGCModulesInfo()
        {
            var creator = new UCCreator(this.PackageKey);
            var gcConfigIFMod = creator.CreateConfigIF(ModuleID) as IGCConfigIFModules;
            if (gcConfigIFMod == null) return;
            gcConfigIFMod.SetConfigSettings(_ucConfigXML);
            var gcModuleInfoList = gcConfigIFMod.GetModulesInfo();
            this._gcModulesInfoList = new List<GCModuleInfo>(gcModuleInfoList);
            this._pressureUnitDigits = gcConfigIFMod.GetPressureUnitDigits();
        }

        /// <summary>
        /// Default used until a module config interface supplies its own value.
        /// </summary>
        private int _pressureUnitDigits = 2;

        private List<GCModuleInfo> _gcModulesInfoList = new List<GCModuleInfo>();

        /// <summary>
        /// Device trigger settings.
        /// </summary>
        /// <remarks>
        /// To be Deserializable, need to set the Setter.
        /// </remarks>
        public List<GCSignalSettings> SignalSettings { get; set; }

        /// <summary>
        /// For deserialize.
        /// </summary>
        public GCDeviceSettings() : base()
        {
            // Only a name table is created here; SignalSettings stays null until something assigns
            // it.
            NameSettings = new LogicalIDNameTable();
        }

        public string PackageKey { get; set; }
        
        public LogicalIDNameTable NameSettings { get; set; }

        /// <summary>
        /// Constructor for normal constructor.
        /// </summary>
        /// <param name="packageKey"></param>
        /// <param name="deviceSettings"></param>
        public GCDeviceSettings(string packageKey, IDeviceSettings deviceSettings)
            : base()
        {
            // PackageKey must be set before CBMConfiguration, since the setter builds UCCreator
            // and package lookups from it.
            this.PackageKey = packageKey;
            var resourceProvider = new GCConfigResourceProvider();
            this.Enabled = deviceSettings.Enabled;
            // Display names pass through the resource provider, while IDs and the type name are
            // copied unchanged.
            this.DeviceName = resourceProvider.GetResource(deviceSettings.DeviceName);
            this.ModuleID = deviceSettings.ModuleID;
            this.UnitID = deviceSettings.UnitID;
            this.DeviceOrder = deviceSettings.DeviceOrder;
            this.TypeName = deviceSettings.TypeName;
            this.ModelName = resourceProvider.GetResource(deviceSettings.ModelName);
            // SignalSettings is still null at this point, so the setter's signal replacement and
            // sub-device signal carry-over do nothing. Signals are handled after the copy below.
            this.CBMConfiguration = deviceSettings.CBMConfiguration;
            // Replaces the table the setter created with a fresh one, filled from module info
            // keyed by this device or by its sub-devices.
            this.NameSettings = new LogicalIDNameTable();
            this.NameSettings.UpdateByModuleInfo(GetModuleInfoList());

            this.SignalSettings = new List<GCSignalSettings>();   
            deviceSettings.GetSignalSettingsList()
                .ForEach((one) => this.SignalSettings.Add(new GCSignalSettings(one)));
            // Rebuilds the copied signals against the sub-devices' signal lists, keeping copied
            // entries whose SignalID matches. For a non-combined device this returns early and the
            // copied list stays as it is.
            UpdateSignalSettings();
        }

        public GCDeviceSettings(string packageKey, XElement deviceXElement, DriverLogger logger)
        {
            // Reads the same element names that ToXElement writes.
            var getter = new XElementValueGetter(logger);
            this.PackageKey = packageKey;
            this.Enabled = getter.GetBoolValue(deviceXElement, "Enabled");
            this.DeviceName = getter.GetStringValueOfAttribute(deviceXElement, "Parameter", "name", "Device Name");
            this.ModuleID = getter.GetStringValue(deviceXElement, "ModuleID");
            this.UnitID = getter.GetStringValue(deviceXElement, "UnitID");
            this.DeviceOrder = getter.GetIntValue(deviceXElement, "DeviceOrder");
            this.TypeName = getter.GetStringValue(deviceXElement, "TypeName");
            this.ModelName = getter.GetStringValue(deviceXElement, "ModelName");
            // SignalSettings is still null here, so the setter leaves signals alone. The saved
            // list read below is kept as stored, with no UpdateSignalSettings pass.
            this.CBMConfiguration = getter.GetStringValue(deviceXElement, "CBMConfiguration");
            // The name table the setter built from module info is discarded in favour of the saved
            // names in the element.
            this.NameSettings = new LogicalIDNameTable();
            this.NameSettings.UpdateByElement(deviceXElement);

            if (this.SignalSettings == null) this.SignalSettings = new List<GCSignalSettings>();
            // A missing Signals element leaves an empty list rather than null.
            var signalsXElement = deviceXElement.Element("Signals");
            if (signalsXElement != null)
            {
                foreach (var oneSignalEle in signalsXElement.Elements("Signal"))
                {
                    this.SignalSettings.Add(new GCSignalSettings(oneSignalEle, logger));
                }
            }
        }

        /// <summary>
        /// Uses the values from GetModuleInfoList, so for a combined module the provider covers
        /// every sub-device's modules.
        /// </summary>
        public SignalParentInfoProvider GetSignalParentInfoProvider()
        {
            var infoList = new List<GCModuleInfo>();
            var moduleIdInfoList = GetModuleInfoList();
            moduleIdInfoList.ForEach((one) => infoList.Add(one.Value));
            return new SignalParentInfoProvider(ModuleID, DeviceOrder, infoList);
        }

        /// <summary>
        /// Returns a copy, so callers cannot alter the stored module list.
        /// </summary>
        public List<GCModuleInfo> GetGCModulesInfoList()
        {
            var result = new List<GCModuleInfo>();
            result.AddRange(_gcModulesInfoList);
            return result;
        }

        /// <summary>
        /// Return Module info table.
        /// 
        /// The Key of the returned Dictionary is the lowest module's module ID.
        /// </summary>
        /// <returns></returns>
        private List<KeyValuePair<string, GCModuleInfo>> GetModuleInfoList()
        {
            var isUpdateSignal = false;
            return GetModuleInfoList(out isUpdateSignal);
        }

        /// <summary>
        /// Pairs each module info with a key. Without sub-devices, this device's own modules are
        /// keyed by LogicalDeviceID; otherwise each sub-device's modules are keyed by that
        /// sub-device's ModuleID. Building the sub-devices can also swap in their signal list as a
        /// side effect.
        /// </summary>
        private List<KeyValuePair<string, GCModuleInfo>> GetModuleInfoList(out bool isUpdateSignal)
        {
            isUpdateSignal = false;
            var moduleInfoLit = new List<KeyValuePair<string, GCModuleInfo>>();
            // Every call rebuilds the sub-devices from the current XML.
            var extractedDeviceSettingsList = CreateExtractedDeviceSettingsList(0);

            if (extractedDeviceSettingsList.Count() <= 0)
            {
                var gcModuleList = GetGCModulesInfoList();
                foreach(var one in gcModuleList)
                {
                    moduleInfoLit.Add(new KeyValuePair<string, GCModuleInfo>(one.LogicalDeviceID, one));
                }
                return moduleInfoLit;
            }

            foreach(var oneDeviceSetting in extractedDeviceSettingsList)
            {
                var moduleInfoList = oneDeviceSetting.GetGCModulesInfoList();
                foreach (var one in moduleInfoList)
                {
                    moduleInfoLit.Add(new KeyValuePair<string, GCModuleInfo>(oneDeviceSetting.ModuleID, one));
                }
            }

            // Only the first sub-device's signals are compared and adopted. Example: current IDs A
            // and B against a first sub-device reporting A and C differ, so the list is replaced
            // in place and isUpdateSignal becomes true.
            if (IsUpdateSignalSettings(extractedDeviceSettingsList[0].SignalSettings))
            {
                SignalSettings.Clear();
                SignalSettings.AddRange(extractedDeviceSettingsList[0].SignalSettings);
                isUpdateSignal = true;
            }

            return moduleInfoLit;
        }

        /// <summary>
        /// 結合デバイスから取得した信号のリストを用いて、既存の信号情報を更新する必要があるか判定する
        /// </summary>
        /// <param name="updatedSignalSettings"></param>
        /// <returns></returns>
        private bool IsUpdateSignalSettings(List<GCSignalSettings> updatedSignalSettings)
        {
            // An empty or null list on either side never triggers replacement. Otherwise a count
            // difference, or any current SignalID missing from the new list, does; the same IDs in
            // another order count as no change. Example: current A,A against new A,B returns
            // false, because only the presence of each current ID is checked.
            if (this.SignalSettings == null || this.SignalSettings.Count == 0) return false;
            if (updatedSignalSettings == null || updatedSignalSettings.Count == 0) return false;

            if (this.SignalSettings.Count != updatedSignalSettings.Count) return true;
            foreach(var one in this.SignalSettings)
            {
                if (!updatedSignalSettings.Exists((m) => m.SignalID == one.SignalID)) return true;
            }
            return false;
        }

        /// <summary>
        /// Create collection of device name settings.
        /// </summary>
        /// <returns></returns>
        public List<DeviceNameSettings> CreateDeviceNameSettings()
        {
            var list = new List<DeviceNameSettings>();

            var moduleIdInfoList = GetModuleInfoList();
            foreach (var one in moduleIdInfoList)
            {
                // Main modules are left out; every other module gets its line number as text, its
                // unit name, its logical ID and the shared name table.
                if (one.Value.IsMain) continue;
                list.Add(new DeviceNameSettings(one.Value.Line.ToString(),
                                                one.Value.UnitName,
                                                one.Value.LogicalDeviceID,
                                                NameSettings));
            }

            return list;
        }

        #region Xml serialize

        public XElement ToXElement()
        {
            // TypeName is written both as the name attribute and as a TypeName child. The device
            // name goes into a Parameter element named "Device Name", which the XElement
            // constructor looks up by that attribute.
            var settingXEle = new XElement("Device",
                new XAttribute("name", this.TypeName),
                new XElement("Parameter", new XAttribute("name", "Device Name"), this.DeviceName),
                new XElement("Enabled", this.Enabled),
                new XElement("ModuleID", this.ModuleID),
                new XElement("UnitID", this.UnitID),
                new XElement("DeviceOrder", this.DeviceOrder),
                new XElement("TypeName", this.TypeName),
                new XElement("ModelName", this.ModelName),
                new XElement("CBMConfiguration", this.CBMConfiguration),
                NameSettings.ToXElement());
            // Without a signal list the Signals element is omitted; reading such XML back yields
            // an empty list.
            if (this.SignalSettings == null) return settingXEle;

            var signalSettings = new XElement("Signals");
            foreach (var item in this.SignalSettings)
            {
                signalSettings.Add(item.ToXElement());
            }
            settingXEle.Add(signalSettings);
            return settingXEle;
        }
        #endregion

        /// <summary>
        /// Update SignalSetting to correspond to signal information based device settings.
        /// </summary>
        private void UpdateSignalSettings()
        {
            if (this.SignalSettings == null) this.SignalSettings = new List<GCSignalSettings>();
            var extractedDeviceSettingsList = CreateExtractedDeviceSettingsList(0);
            // With no sub-devices the existing list is left unchanged.
            if (extractedDeviceSettingsList.Count() <= 0) return;

            var infoList = new List<GCModuleInfo>();
            // GetModuleInfoList may itself replace SignalSettings with the first sub-device's list
            // before the loop below reads it.
            var moduleInfoList = GetModuleInfoList();
            moduleInfoList.ForEach((one) => infoList.Add(one.Value));

            var updatedSignalList = new List<GCSignalSettings>();
            foreach (var one in extractedDeviceSettingsList)
            {
                var signalSettinsgList = one.GetSignalSettingsList();
                foreach (var oneSignal in signalSettinsgList)
                {
                    var rawSetting = oneSignal;
                    // For each sub-device signal, an existing entry with the same SignalID is used
                    // in place of the default, so stored values carry over; if IDs repeat, the
                    // first match wins. Every entry is rebuilt with the current names and module
                    // info, and signals that no sub-device reports are dropped.
                    if (this.SignalSettings.Where(x => x.SignalID == oneSignal.SignalID).Count() > 0)
                    {
                        rawSetting = this.SignalSettings.Where(x => x.SignalID == oneSignal.SignalID).First();
                    }
                    updatedSignalList.Add(new GCSignalSettings(rawSetting, NameSettings, infoList));
                }
            }

            // The contents are cleared only after all lookups against the old entries are done;
            // clearing earlier would make every lookup miss.
            this.SignalSettings.Clear();
            this.SignalSettings.AddRange(updatedSignalList);
        }

        public List<ISignalSettings> GetSignalSettingsList()
        {
            var result = new List<ISignalSettings>();
            this.SignalSettings.ForEach((GCSignalSettings one) => result.Add(one));
            return result;
        }

        /// <summary>
        /// Each incoming setting is wrapped in a new GCSignalSettings; the previous contents are
        /// discarded.
        /// </summary>
        public void UpdateSignalSettingsList(List<ISignalSettings> signalSettingsList)
        {
            if (this.SignalSettings == null) this.SignalSettings = new List<GCSignalSettings>();
            SignalSettings.Clear();
            signalSettingsList.ForEach(one => SignalSettings.Add(new GCSignalSettings(one)));
        }

        /// <summary>
        /// Create UCIF settings from UCConfigIF.GetGCModuleCombinedConfig.
        /// Apply signal information to each UCIF.
        /// </summary>
        /// <param name="firstDeviceOrder"></param>
        /// <returns></returns>
        public List<GCDeviceSettings> CreateExtractedDeviceSettingsList(int firstDeviceOrder)
        {
            // Device orders are assigned consecutively from firstDeviceOrder, counting only
            // non-null entries. With 0 and modules X, null, Y, X gets 0 and Y gets 1.
            var index = firstDeviceOrder;
            var resultList = new List<GCDeviceSettings>();
            var combinedModuleInfoList = GetCombinedModuleInfo();
            foreach (var oneCombinedModule in combinedModuleInfoList)
            {
                if (oneCombinedModule == null)
                    continue;

                var moduleID = PackageDefinisionHelper.ToModuleIDFromAutoConfigID(this.PackageKey, oneCombinedModule.ModuleDeviceID);
                var autoConfigDeviceSettings = new AutoConfigDeviceSettings(this.PackageKey, moduleID, oneCombinedModule.ModuleConfiguration, index);
                // The child is built through the IDeviceSettings constructor, so it runs the same
                // CBMConfiguration derivation for its own ModuleID and configuration.
                var gcDeviceSetting = new GCDeviceSettings(this.PackageKey, autoConfigDeviceSettings);
                // The child gets only the names extracted for its ModuleID, replacing the table
                // its constructor made.
                gcDeviceSetting.NameSettings = this.NameSettings.Extract(moduleID);
                // Overrides the child's default signals with this device's stored signals for the
                // same module.
                ReplaceSubDeviceSignal(gcDeviceSetting);
                
                index++;
                resultList.Add(gcDeviceSetting);
            }
            return resultList;
        }

        /// <summary>
        /// Return the module configurations held by the combined config IF.
        /// </summary>
        /// <returns></returns>
        private List<IUCCombinedConfigModuleInfo> GetCombinedModuleInfo()
        {
            var creator = new UCCreator(this.PackageKey);
            var configIF = creator.CreateConfigIForCombinedConfigIF(ModuleID) as IUCConfigIFCombinedConfig;
            // A module without a combined config interface yields no sub-devices, which sends
            // callers to the non-combined path.
            if (configIF == null)
                return new List<IUCCombinedConfigModuleInfo>();
            var package = PackageDefinitionFactory.GetPackage(this.PackageKey);
            var combinedModuleCategory = PackageDefinisionHelper.FindCombinedModule(package, ModuleID);

            // The array is sized from the package's sub-module categories for this combined
            // module. Unfilled slots stay null, and CreateExtractedDeviceSettingsList skips null
            // entries.
            var resultList = new IUCCombinedConfigModuleInfo[combinedModuleCategory.SubModuleCategory.Count()];
            // Settings are applied before reading, so the result reflects the current
            // CBMConfiguration.
            configIF.SetConfigSettings(this.CBMConfiguration);
            configIF.GetModuleConfigurations(ref resultList);
            return resultList.ToList();
        }

        private void ReplaceSubDeviceSignal(IDeviceSettings deviceToBeUpdated)
        {
            // Returns without change when this device has no signals, or when none of them belong
            // to the child's ModuleID.
            if (this.SignalSettings == null || SignalSettings.Count == 0)
                return;

            var signalSettings = this.SignalSettings.FindAll((x) => x.ModuleID == deviceToBeUpdated.ModuleID);
            if (signalSettings.Count <= 0) return;

            var resultList = new List<ISignalSettings>();

            foreach (var oneSubSignalSetting in deviceToBeUpdated.GetSignalSettingsList())
            {
                // The child's signal order is kept. A stored signal matching both ModuleID and
                // SignalID replaces the child's default, otherwise the default stays; stored
                // signals the child does not report are not added.
                var rawSignalSetting = signalSettings.Where((one) => one.ModuleID == oneSubSignalSetting.ModuleID && one.SignalID == oneSubSignalSetting.SignalID).FirstOrDefault();
                var targetSignalSetting = rawSignalSetting ?? oneSubSignalSetting;
                resultList.Add(targetSignalSetting);
            }

            deviceToBeUpdated.UpdateSignalSettingsList(resultList);
        }

        public GCModuleDisplayNameSettings CreateGCNameSettings()
        {
            return NameSettings.CreateGCNameSettings();
        }

        public void NotifyDeviceNameChange()
        {
            // Rebuilding the signals passes the current NameSettings into every entry.
            UpdateSignalSettings();
        }

        /// <summary>
        /// Return UnitTypeIDTable.
        /// </summary>
        public UnitTypeIDTable GetTypeIdTable()
        {
            // Uses only this device's own module info, not its sub-devices; modules with a null or
            // empty UnitTypeID are skipped.
            var moduleInfoList = this.GetGCModulesInfoList();

            var typeIdTable = new UnitTypeIDTable();
            foreach (var one in moduleInfoList)
            {
                if (string.IsNullOrEmpty(one.UnitTypeID) == false)
                    typeIdTable.Add(one.LogicalDeviceID, one.UnitTypeID);
            }
            return typeIdTable;
        }

        public int PressureUnitDigits { get { return _pressureUnitDigits; } }
    }
}
