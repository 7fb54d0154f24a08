/*
 * Keeps one GC driver configuration and derives everything else from it. UpdateByXML or
 * UpdateDeviceSettings first replaces the settings in _driverConfig. They then rebuild the
 * expanded device list, then the info list (filled from freshly created config and control
 * interfaces), and then the process executor list. Most lookups read the expanded device list
 * rather than the stored DeviceList, so they see nothing until one of those updates has run.
 * CrateXML writes the current settings back as XML. DeviceSettingsFactory rebuilds a device
 * settings object from symbol XML of the kind produced by GetExtractedDeviceSettingsInSymbol,
 * which pairs each piece of that XML with a module ID in GCSymbolAddInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
    /// <summary>
    /// Three cached views (_extracetedList, _configInfoList and _processIFExecuterList) are derived
    /// from _driverConfig and are replaced only by the update methods below. UpdateConfigXML
    /// rebuilds just _extracetedList.
    /// </summary>
    public class GCConfig : IConfiguration
    {
        /// <summary>
        /// Holds every stored setting; the properties below read or write it directly.
        /// </summary>
        private GCConfigDriverEntry _driverConfig = new GCConfigDriverEntry("GC", "GC");
        /// <summary>
        /// Compared by exact, case-sensitive string equality in GetConnectionInfoDisplayItemName.
        /// </summary>
        private const string ConnectionType_TCPIP = "TCPIP";
        private const string ConnectionType_USB = "USB";

        /// <summary>
        /// Empty until the first update, so GetDDKDeviceName, GetDDKSignalName and the
        /// CreateConfigured methods return empty results before then.
        /// </summary>
        private GCExtractedConfigList _extracetedList = new GCExtractedConfigList();
        /// <summary>
        /// Answers GetPossibleInjectorIDs and the other info queries. It holds whatever the last
        /// UpdateByXML or UpdateDeviceSettings passed to Update.
        /// </summary>
        private ConfigInfoList _configInfoList = new ConfigInfoList();
        /// <summary>
        /// Replaced as a whole on each update, so executors found earlier come from the previous
        /// list.
        /// </summary>
        private ProcessIFExecuterList _processIFExecuterList = new ProcessIFExecuterList();

        #region properties

        public string DriverName
        {
            get
            {
                return GCConfigResource.DriverName;
            }
        }

        public bool IsSimulationMode
        {
            get
            {
                return _driverConfig.IsSimulationMode;
            }
        }

        public string DeviceName
        {
            get
            {
                return _driverConfig.DeviceName;
            }
        }

        public string PackageKey
        {
            get
            {
                return _driverConfig.PackageKey;
            }
        }

        public string ConnectionType
        {
            get
            {
                return _driverConfig.ConnectionType;
            }
        }

        public string ConnectionInfo
        {
            get
            {
                return _driverConfig.ConnectionInfo;
            }
        }

        public bool IsDefault
        {
            get
            {
                return _driverConfig.IsDefault;
            }
        }

        /// <summary>
        /// A null DeviceList gives an empty list. Otherwise a new list is built on each call, so
        /// adding to or removing from it does not change DeviceList.
        /// </summary>
        public List<IDeviceSettings> DeviceSettingsList
        {
            get
            {
                if(_driverConfig.DeviceList == null)
                {
                    return new List<IDeviceSettings>();

                }

                List<IDeviceSettings> settingsList = new List<IDeviceSettings>();
                _driverConfig.DeviceList.ForEach(one => settingsList.Add(one));

                return settingsList;

            }
        }

        /// <summary>
        /// Line1 and Line2 pass straight through to _driverConfig with no check of the value.
        /// </summary>
        public long Line1 {
            get
            {
                return _driverConfig.Line1;
            }
            set
            {
                _driverConfig.Line1 = value;
            }
        
        }

        public long Line2
        {
            get
            {
                return _driverConfig.Line2;
            }
            set
            {
                _driverConfig.Line2 = value;
            }
        }
        #endregion

        /// <summary>
        /// Walks the expanded settings in order and returns the first non-empty name for the ID. If
        /// none matches, or the list is empty, it returns an empty string.
        /// </summary>
        public string GetDDKDeviceName(string logicalDeviceID)
        {
            foreach (GCDeviceSettings oneSettings in ExtractedDeviceSettings())
            {
                string traceInf = oneSettings.NameSettings.GetName(logicalDeviceID);
                if (string.IsNullOrEmpty(traceInf) == false)
                {
                    return traceInf;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Takes the first expanded device that has a signal with this ID and returns that signal's
        /// Name as it is. Unlike GetDDKDeviceName, an empty name on an earlier device still wins
        /// over a later device.
        /// </summary>
        public string GetDDKSignalName(string signalID)
        {
            foreach (GCDeviceSettings oneSettings in ExtractedDeviceSettings())
            {
                GCSignalSettings settings = oneSettings.SignalSettings.FirstOrDefault(one => one.SignalID == signalID);
                if (settings != null)
                {
                    return settings.Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Concatenates each expanded device's name settings in expanded-list order, keeping any
        /// duplicates.
        /// </summary>
        public List<DeviceNameSettings> CreateDeviceNameSettings()
        {
            List<DeviceNameSettings> resultList = new List<DeviceNameSettings>();
            foreach(GCDeviceSettings oneSettings in ExtractedDeviceSettings())
            {
                List<DeviceNameSettings> oneResult = oneSettings.CreateDeviceNameSettings();
                resultList.AddRange(oneResult);
            }

            return resultList;
        }

        /// <summary>
        /// IUCConfigIFを実装したインスタンスの場合だけ対象
        /// </summary>
        public List<ConfiguredUCIF<IUCConfigIFBase>> CreateConfiguredExtractedConfigIF()
        {
            // A fresh config interface is created for each expanded device's ModuleID. Devices
            // whose module gives no IUCConfigIFBase are skipped, and each kept interface is tagged
            // with ModuleID and DeviceOrder.
            UCCreator ucCreate = _driverConfig.GetUCIFCreator();
            List < ConfiguredUCIF < IUCConfigIFBase >> resultList = new List < ConfiguredUCIF < IUCConfigIFBase>> ();
            List<IDeviceSettings> extractedDeviceSettingsList = GetExtractedDeviceSettingsList();

            foreach(IDeviceSettings oneSettings in extractedDeviceSettingsList)
            {
                IUCConfigIFBase uc = ucCreate.CreateConfigIF(oneSettings.ModuleID) as IUCConfigIFBase;
                if (uc != null)
                {
                    uc.SetConfigSettings(oneSettings.CBMConfiguration);
                    ConfiguredUCIF<IUCConfigIFBase> configuredUCIF = new ConfiguredUCIF<IUCConfigIFBase>(oneSettings.ModuleID, oneSettings.DeviceOrder, uc);
                    resultList.Add(configuredUCIF);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Same pattern as the config interfaces, using the generic interface. The instances are
        /// new on every call and belong to the caller.
        /// </summary>
        public List<ConfiguredUCIF<IUCGenericIF>> CreateConfiguredGenericIF()
        {
            List<ConfiguredUCIF<IUCGenericIF>> resultList = new List<ConfiguredUCIF<IUCGenericIF>>();
            UCCreator ucCreate = _driverConfig.GetUCIFCreator();
            List<IDeviceSettings> extractedDeviceSettingsList = GetExtractedDeviceSettingsList();

            foreach(IDeviceSettings oneSettings in extractedDeviceSettingsList)
            {
                IUCGenericIF uc = ucCreate.CreateGenericIF(oneSettings.ModuleID) as IUCGenericIF;
                if (uc != null)
                {
                    uc.SetConfigSettings(oneSettings.CBMConfiguration);
                    ConfiguredUCIF<IUCGenericIF> configuredUCIF = new ConfiguredUCIF<IUCGenericIF>(oneSettings.ModuleID, oneSettings.DeviceOrder, uc);
                    resultList.Add(configuredUCIF);
                }
            }

            return resultList;
        }

        /// <summary>
        /// New control interfaces are created on every call. The update methods dispose them
        /// straight after passing them to _configInfoList.Update.
        /// </summary>
        public List<ConfiguredUCIF<IUCControlIFBase>> CreateConfiguredControlIF()
        {
            List<ConfiguredUCIF<IUCControlIFBase>> resultList = new List<ConfiguredUCIF<IUCControlIFBase>>();
            UCCreator ucCreate = _driverConfig.GetUCIFCreator();
            List<IDeviceSettings> extractedDeviceSettingsList = GetExtractedDeviceSettingsList();

            foreach (IDeviceSettings oneSettings in extractedDeviceSettingsList)
            {
                IUCControlIFBase uc = ucCreate.CreateControlIF(oneSettings.ModuleID) as IUCControlIFBase;
                if (uc != null)
                {
                    uc.SetConfigSettings(oneSettings.CBMConfiguration);
                    ConfiguredUCIF<IUCControlIFBase> configuredUCIF = new ConfiguredUCIF<IUCControlIFBase>(oneSettings.ModuleID, oneSettings.DeviceOrder, uc);
                    resultList.Add(configuredUCIF);
                }
            }

            return resultList;
        }

        /// <summary>
        /// IUCProcessIFValidateSequenceを実装したインスタンスの場合だけ対象
        /// IUCConfigIFInjectorを実装したインスタンスの場合だけ対象
        /// IUCProcessIFMethodを実装したインスタンスの場合だけ対象
        /// </summary>
        public List<ConfiguredValidatorIF> CreateConfiguredSequenceValidatorIFs()
        {
            // A device yields a validator only if three things hold: its config interface is an
            // injector, its process interface is a method interface, and that method interface
            // also validates sequences. If any step fails, the device is silently left out.
            List<ConfiguredValidatorIF> resultList = new List<ConfiguredValidatorIF>();
            UCCreator ucCreate = _driverConfig.GetUCIFCreator();
            List<IDeviceSettings> extractedDeviceSettingsList = GetExtractedDeviceSettingsList();

            foreach(IDeviceSettings oneSettings in extractedDeviceSettingsList)
            {
                IUCConfigIFInjector configindIf = ucCreate.CreateConfigIF(oneSettings.ModuleID) as IUCConfigIFInjector;
                if (configindIf != null)
                {
                    configindIf.SetConfigSettings(oneSettings.CBMConfiguration);

                    // get informations as Injector
                    IUCInjectorInfo injectorInfo;
                    // The injector info is read only after SetConfigSettings, so it reflects this
                    // device's CBMConfiguration.
                    configindIf.GetInjectorInfo(out injectorInfo);

                    // All of injector IDs on all of injectors
                    List<string> injectorIDsSameSlotInjector = new List<string>();
                    // Flattens the IDs of every injector at every inject location into one list.
                    // Duplicates are kept, and the whole list goes with the validator.
                    foreach (IUCInjectLocationType oneInjectLocation in injectorInfo.InjectLocation)
                    {
                        foreach (IUCInjectorDescription oneInjectorDesc in oneInjectLocation.InjectorDescriptions)
                        {
                            injectorIDsSameSlotInjector.Add(oneInjectorDesc.ID);
                        }
                    }

                    IUCProcessIFMethod processIFMethod = ucCreate.CreateProcessIF(oneSettings.ModuleID) as IUCProcessIFMethod;
                    if (processIFMethod != null)
                    {
                        processIFMethod.SetConfigSettings(oneSettings.CBMConfiguration);
                        // Method情報取得→設定。初期化させておく
                        String methodXML;
                        processIFMethod.GetDefaultMethodSettings(out methodXML);
                        processIFMethod.SetMethodSettings(methodXML);

                        // The validator is the same object as the process interface that has just
                        // been given its default method.
                        IUCProcessIFValidateSequence  validatorIF = processIFMethod as IUCProcessIFValidateSequence;

                        if (validatorIF != null)
                        {
                            resultList.Add(new ConfiguredValidatorIF(oneSettings.ModuleID, oneSettings.DeviceOrder, validatorIF, injectorIDsSameSlotInjector));
                        }
                    }

                }
            }

            return resultList;
        }

        /// <summary>
        /// These info queries only forward to _configInfoList, so they reflect the state after the
        /// last UpdateByXML or UpdateDeviceSettings.
        /// </summary>
        public List<string> GetPossibleInjectorIDs(UCIFUniqueID ucID)
        {
            return _configInfoList.GetPossibleInjectorIDs(ucID);
        }

        public List<SequenceProcessInfo> GetSequenceProcessInfos()
        {
            return _configInfoList.GetSequenceProcessInfos();
        }

        public List<GCInjectorInfo> GetGCInjectorInfo()
        {
            return _configInfoList.GetGCInjectorInfo();
        }

        public List<KeyValuePair<UCIFUniqueID, GCModuleInfo>> GetGCModuleInfoList()
        {
            return _configInfoList.GetGCModuleInfoList();
        }

        public int GetInitializeDeviceForRunTimeoutSec()
        {
            return _configInfoList.GetInitializeDeviceForRunTimeoutSec();
        }

        /// <summary>
        /// Both DeviceOrder and ModuleID must match an expanded setting. It returns null when no
        /// setting matches or when the module gives no IUCProcessIFMethod. Otherwise it returns a
        /// new instance that holds the device configuration and the default method.
        /// </summary>
        public IUCProcessIFMethod CreateConfiguredProcessIF(UCIFUniqueID uid)
        {
            UCCreator ucCreate = _driverConfig.GetUCIFCreator();
            List<IDeviceSettings> extractedDeviceSettingsList = GetExtractedDeviceSettingsList();

            IDeviceSettings setting = extractedDeviceSettingsList.FirstOrDefault(one => one.DeviceOrder == uid.GetDeviceOrder() && one.ModuleID == uid.GetModuleID());
            if(setting == null)
            {
                return null;
            }

            IUCProcessIFMethod processIFMethod = ucCreate.CreateProcessIF(uid.GetModuleID()) as IUCProcessIFMethod;
            if(processIFMethod == null)
            {
                return null;
            }
            processIFMethod.SetConfigSettings(setting.CBMConfiguration);
            //Method情報取得→設定。初期化させておく
            String methodXML;
            processIFMethod.GetDefaultMethodSettings(out methodXML);
            processIFMethod.SetMethodSettings(methodXML);
            return processIFMethod;
        }

        /// <summary>
        /// Looks up by injector type ID string; the overload below looks up by unit-controller
        /// unique ID.
        /// </summary>
        public ProcessIFExecutor GetProcessIFExecuter(string uc_injectorTypeID)
        {
            return _processIFExecuterList.Find(uc_injectorTypeID);
        }

        public ProcessIFExecutor GetProcessIFExecuter(UCIFUniqueID ucID)
        {
            return _processIFExecuterList.Find(ucID);
        }

        /// <summary>
        /// For example, "TCPIP" maps to the TCP/IP display resource and "USB" to the USB one. Any
        /// other value, such as "RS232", is returned unchanged.
        /// </summary>
        public string GetConnectionInfoDisplayItemName()
        {
            if (_driverConfig.ConnectionType == ConnectionType_TCPIP)
            {
                return Properties.Resources.ConnectionInfoDisplayItem_TCPIP;
            }
            else if (_driverConfig.ConnectionType == ConnectionType_USB)
            {
                return Properties.Resources.ConnectionInfoDisplayItem_USB;
            }
            return _driverConfig.ConnectionType;// なんだか判別できない場合のデフォルトの名称
        }

        /// <summary>
        /// If UpdateByXML has never run, this starts from a bare "Configuration" element. Otherwise
        /// it writes into the element parsed there, so repeated calls keep updating the same
        /// XElement.
        /// </summary>
        public string CrateXML()
        {
            if (_configWithAttributes == null)
            {
                _configWithAttributes = new XElement("Configuration");
            }

            _driverConfig.UpdateConfig(_configWithAttributes);

            return _configWithAttributes.ToString();
        }

        public bool UpdateConfigXML(UCIFUniqueID ucID, string configXML)
        {
            // Searches the stored DeviceList, not the expanded list, and returns false when no
            // entry matches both DeviceOrder and ModuleID.
            GCDeviceSettings updatedDevice = _driverConfig.DeviceList.FirstOrDefault(one => one.DeviceOrder == ucID.GetDeviceOrder() && one.ModuleID == ucID.GetModuleID());
            if(updatedDevice == null)
            {
                return false;
            }

            updatedDevice.CBMConfiguration = configXML;

            // The expanded list is built from _driverConfig, so it is rebuilt to take up the new
            // configuration. The info list and executor list are not rebuilt here.
            _extracetedList = new GCExtractedConfigList(_driverConfig);
            return true;
        }
        /// <summary>
        /// Null until UpdateByXML or CrateXML sets it; CrateXML relies on that null check.
        /// </summary>
        private XElement _configWithAttributes;

        /// <summary>
        /// Malformed XML makes XElement.Parse throw before anything is stored. The parsed element
        /// is kept even when SetValue then returns false, while the cached lists stay unchanged in
        /// that case.
        /// </summary>
        public bool UpdateByXML(string systemProvidedConfigXML)
        {
            // 属性付きのXMLをパース
            _configWithAttributes = XElement.Parse(systemProvidedConfigXML);

            DriverLogger configLogger = DriverLogger.CreateErrorLogger();
            // Problems found while reading the settings go to an error logger, and SetValue's
            // result decides whether the caches are rebuilt.
            bool result = _driverConfig.SetValue(_configWithAttributes, configLogger);

            if (result == true)
            {
                // This must come first because CreateConfiguredExtractedConfigIF,
                // CreateConfiguredControlIF and GetExtractedDeviceSettingsList all read
                // _extracetedList.
                _extracetedList = new GCExtractedConfigList(_driverConfig);

                var extractedConfigs = CreateConfiguredExtractedConfigIF();
                var controlIFs = CreateConfiguredControlIF();

                _configInfoList.Update(extractedConfigs, controlIFs);

                // These control interfaces exist only to feed the Update call above. Each one that
                // implements IDisposable is disposed right after it.
                foreach (ConfiguredUCIF<IUCControlIFBase> oneControlIF in controlIFs)
                {
                    Object obj = oneControlIF.UCIF;
                    if (obj is IDisposable disposableObj)
                    {
                        disposableObj.Dispose();
                    }
                }

                var uf = _driverConfig.GetUCIFCreator();
                // The executor list gets its own creator and the freshly expanded settings,
                // replacing the previous list.
                _processIFExecuterList = new ProcessIFExecuterList(uf, GetExtractedDeviceSettingsList());
            }
            return result;
        }

        /// <summary>
        /// Replaces the whole device list and clears IsDefault, then runs the same rebuild sequence
        /// as a successful UpdateByXML. An empty input leaves an empty DeviceList and empty derived
        /// lists.
        /// </summary>
        public void UpdateDeviceSettings(List<IDeviceSettings> deviceSettingsList)
        {
            if(_driverConfig.DeviceList == null)
            {
                _driverConfig.DeviceList = new List<GCDeviceSettings>();
            }
            _driverConfig.DeviceList.Clear();
            // Each given setting is wrapped in a new GCDeviceSettings that carries this
            // configuration's PackageKey.
            deviceSettingsList.ForEach(one => _driverConfig.DeviceList.Add(new GCDeviceSettings(PackageKey, one)));
            _extracetedList = new GCExtractedConfigList(_driverConfig);
            _driverConfig.IsDefault = false;

            var extractedConfigs = CreateConfiguredExtractedConfigIF();
            var controlIFs = CreateConfiguredControlIF();

            _configInfoList.Update(extractedConfigs, controlIFs);

            foreach (ConfiguredUCIF<IUCControlIFBase> oneControlIF in controlIFs)
            {
                Object obj = oneControlIF.UCIF;
                if (obj is IDisposable disposableObj)
                {
                    disposableObj.Dispose();
                }
            }

            var uf = _driverConfig.GetUCIFCreator();
            _processIFExecuterList = new ProcessIFExecuterList(uf, GetExtractedDeviceSettingsList());
        }

        /// <summary>
        /// Changes only the connection fields and IsDefault, so no derived list is rebuilt.
        /// </summary>
        public void UpdateConnectionInfo(string connectionType, string connectionInfo)
        {
            _driverConfig.ConnectionType = connectionType;
            _driverConfig.ConnectionInfo = connectionInfo;
            _driverConfig.IsDefault = false;
        }

        /// <summary>
        /// Like UpdateConnectionInfo, this changes stored values and IsDefault only.
        /// </summary>
        public void UpdateGeneral(bool isSimulationMode, string deviceName)
        {
            _driverConfig.DeviceName = deviceName;
            _driverConfig.IsSimulationMode = isSimulationMode;
            _driverConfig.IsDefault = false;
        }

        /// <summary>
        /// UCのファームウエアが認識するXMLインスタンスに変更しなけらばならない
        /// Multiple使用時などによって擬似モジュールが存在しているので
        /// </summary> 
        private List<GCDeviceSettings> ExtractedDeviceSettings()
        {
            // Every public lookup that works on expanded devices goes through this accessor.
            return _extracetedList.Get();
        }

        /// <summary>
        /// moduleIDで指定されたModuleが返すデフォルトのコンフィグレーションXMLを生成する
        /// </summary>
        public string GetDefaultConfigXML(string moduleID)
        {
            // Returns an empty string when the module gives no IUCConfigIFBase. Otherwise it
            // returns whatever the module reports as its default configuration.
            UCCreator ucCreate = _driverConfig.GetUCIFCreator();

            IUCConfigIFBase uc = ucCreate.CreateConfigIF(moduleID) as IUCConfigIFBase;
            if (uc == null)
            {
                return string.Empty;
            }
            string configXML;
            uc.GetDefaultConfigSettings(out configXML);

            return configXML;
        }

        /// <summary>
        /// The default XML comes from a separate config interface instance, so an empty string is
        /// passed on when the module has none. It returns null when the module gives no
        /// IUCGenericIF.
        /// </summary>
        public IUCGenericIF CreateDefaultGenericIF(string moduleID)
        {
            // The default configuration XML is fetched and given to the returned generic interface.
            string configXML = GetDefaultConfigXML(moduleID);

            UCCreator ucCreate = _driverConfig.GetUCIFCreator();

            IUCGenericIF uc = ucCreate.CreateGenericIF(moduleID) as IUCGenericIF;
            if (uc != null)
            {
                uc.SetConfigSettings(configXML);
            }
            return uc;
        }

        /// <summary>
        /// Builds a new list of the same expanded entries typed as IDeviceSettings. Callers can
        /// change the list without touching _extracetedList.
        /// </summary>
        public List<IDeviceSettings> GetExtractedDeviceSettingsList()
        {
            List<GCDeviceSettings> extractedDeviceSettingsList = ExtractedDeviceSettings();
            List<IDeviceSettings> results = new List<IDeviceSettings>();
            extractedDeviceSettingsList.ForEach(one => results.Add(one));

            return results;
        }

        /// <summary>
        /// Walks the stored DeviceList and asks each device to expand itself with the current
        /// index. The index counts stored devices, not results. Example: for three devices where
        /// the second expands into two, the indexes passed are 0, 1 and 2, and four entries are
        /// returned.
        /// </summary>
        public List<GCSymbolAddInfo> GetExtractedDeviceSettingsInSymbol()
        {
            
            List<GCSymbolAddInfo> results = new List<GCSymbolAddInfo>();
            int index = 0;
            foreach(GCDeviceSettings settings in _driverConfig.DeviceList)
            {
                // An empty expansion falls through to a single entry built from a copy of the
                // device.
                List<GCDeviceSettings> extractedList = settings.CreateExtractedDeviceSettingsList(index);
                if(extractedList.Count() <= 0)
                {
                    // The copy lets DeviceOrder become the running index without changing the
                    // stored settings object; only the properties listed are carried over.
                    GCDeviceSettings updatedSettings = new GCDeviceSettings
                    {
                        DeviceOrder = index,
                        DeviceName = settings.DeviceName,
                        UnitID = settings.UnitID,
                        TypeName = settings.TypeName,
                        SignalSettings = settings.SignalSettings,
                        ModuleID = settings.ModuleID,
                        ModelName = settings.ModelName,
                        Enabled = settings.Enabled,
                        PackageKey = settings.PackageKey,
                        CBMConfiguration = settings.CBMConfiguration,
                        NameSettings = settings.NameSettings
                    };

                    // The symbol XML wraps the device's serialized settings together with its
                    // package key.
                    SymbolAdditionalInfo symbolInfo = new SymbolAdditionalInfo(updatedSettings.ToXElement().ToString(), settings.PackageKey);

                    results.Add(new GCSymbolAddInfo(settings.ModuleID, symbolInfo.ToXML()));
                    index++;
                }
                else
                {
                    foreach (GCDeviceSettings oneSettings in extractedList)
                    {
                        SymbolAdditionalInfo symbolInfo = new SymbolAdditionalInfo(oneSettings.ToXElement().ToString(), oneSettings.PackageKey);

                        results.Add(new GCSymbolAddInfo(oneSettings.ModuleID, symbolInfo.ToXML()));
                    }
                    // Incremented once per stored device whatever its expansion count, so entries
                    // from one device share a base index.
                    index++;
                }
            }

            return results;
        }

        /// <summary>
        /// Searches the stored DeviceList, not the expanded list, so deviceOrder must match a
        /// stored device's DeviceOrder. Returns null when none matches.
        /// </summary>
        public SignalParentInfoProvider GetSignalParentInfoProvider(string moduleID, int deviceOrder)
        {
            GCDeviceSettings settings = _driverConfig.DeviceList.FirstOrDefault(one => (one.ModuleID == moduleID && one.DeviceOrder == deviceOrder) );
            if(settings == null)
            {
                return null;
            }

            return settings.GetSignalParentInfoProvider();
        }

        /// <summary>
        /// Forwards the notice to each stored device in DeviceList order.
        /// </summary>
        public void NotifyDeviceNameChange()
        {
            _driverConfig.DeviceList.ForEach(x => x.NotifyDeviceNameChange());
        }

    }

    /// <summary>
    /// Reads the device settings XML and package key out of the symbol XML and parses them into a
    /// new GCDeviceSettings, logging through a config logger. Malformed settings XML makes
    /// XElement.Parse throw.
    /// </summary>
    public class DeviceSettingsFactory
    {
        public IGCDeviceSettings Create(string symbolAdditionalinfoXML)
        {
            SymbolAdditionalInfo symbolAdditionalInfo = new SymbolAdditionalInfo(symbolAdditionalinfoXML);

            string settingsXML = symbolAdditionalInfo.GetDeviceSettingsXML();
            XElement element = XElement.Parse(settingsXML);
            DriverLogger logger = DriverLogger.CreateConfigLogger();
            GCDeviceSettings settings = new GCDeviceSettings(symbolAdditionalInfo.GetPackageKey(), element, logger);
            return settings;
        }

    }

    /// <summary>
    /// Read-only pair of a module ID and its symbol XML, as produced by
    /// GetExtractedDeviceSettingsInSymbol. The constructor replaces both empty-string defaults with
    /// whatever it is given, including null.
    /// </summary>
    public class GCSymbolAddInfo
    {
        private string _moduleID = string.Empty;
        private string _symbolAddInfoXML = string.Empty;

        public GCSymbolAddInfo(string moduleID, string symbolAddInfoXML)
        {
            _moduleID = moduleID;
            _symbolAddInfoXML = symbolAddInfoXML;
        }

        public string ModuleID
        {
            get
            {
                return _moduleID;
            }
        }

        public string SymbolAditionalInfoXML
        {
            get
            {
                return _symbolAddInfoXML;
            }
        }
    }
}
