/*
 * Keeps an LC driver configuration as two synchronized forms: parsed fields and a live XML tree.
 * The public constructor loads a default XML file from the assembly's folder and parses it. It
 * then overrides the package key, driver name, simulation, default and connection values, and
 * writes everything back into the tree. The protected constructor parses XML supplied by the
 * system and records whether it was usable. Each Update method changes fields and then calls
 * Resolve, which rewrites the Driver element's children, so ToXMLString always shows the latest
 * state. GetSequenceProcessInfo asks each enabled device's module, through UCCreator, which
 * sequence-processing mode it reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// Subclasses adjust behaviour through the protected virtual hooks (OnTryCreateChanged,
    /// GetEnableRemoteStartPort, GetRestrictionKey, OnCanEditDeviceNameOnModulePage,
    /// OnGetUnitOrderList). The public members only forward to those hooks.
    /// </summary>
    public class DDKConfiguration : IConfigurationUpdatable
    {
        /// <summary>
        /// Driver is a direct child of the root element. Every other entry name below is a child of
        /// that Driver element.
        /// </summary>
        private readonly string DRIVER_ENTRY = "Driver";

        private readonly string PACKAGEKEY_ENTRY = "PackageKey";

        private readonly string ISSIMULATIONMODE_ENTRY = "IsSimulationMode";

        private readonly string DEVICENAME_ENTRY = "DeviceName";

        private readonly string DEVICE_ARRAY_ENTRY = "DeviceList";

        private readonly string AUTOCONFIG_ID_LIST_ENTRY = "AutoConfigIDList";

        private readonly string AUTOCONFIG_SETTINGS_LIST_ENTRY = "AutoConfigSettingsList";

        private readonly string IS_DEFAULT_ENTRY = "IsDefault";

        private readonly string ID_CONNECTIONTYPE = "ConnectionType";

        private readonly string ID_CONNECTIONINFO = "ConnectionInfo";

        /// <summary>
        /// This is the tree that Resolve edits in place and ToXMLString serializes. It stays null
        /// when the protected constructor receives null or empty XML.
        /// </summary>
        private XElement _configWithAttributes;

        private string _packageKey = string.Empty;

        private bool _isSimulationMode;

        private string _ddkDeviceName;

        private List<IDeviceSettings> _deviceSettingsList = new List<IDeviceSettings>();

        private List<string> _autoConfigIDList = new List<string>();

        private List<string> _autoConfigSettingsList = new List<string>();

        private bool _isDefault;

        private string _connectionType;

        private string _connectionInfo;

        /// <summary>
        /// This flag starts true. Only the protected constructor sets it false: on empty XML, on
        /// XML that cannot be parsed, or when TryParse finds no Driver or DeviceList element.
        /// </summary>
        private bool _isValid = true;

        private string _driverName = "";

        private DriverLogger _logger;

        protected IDeviceSettingsFactory _deviceListFactory;

        public DDKConfiguration(string packageKey, string driverName, IDeviceSettingsFactory deviceListFactory)
            : this(packageKey, driverName, deviceListFactory, "CBM_DefaultConfiguration.xml")
        {
        }

        /// <summary>
        /// An exception from loading the default file is not caught here, so construction fails if
        /// the file is missing or malformed.
        /// </summary>
        public DDKConfiguration(
            string packageKey, 
            string driverName, 
            IDeviceSettingsFactory deviceListFactory, 
            string defaultConfigFileName)
        {
            _logger = new DriverLogger(this, string.Empty);
            _deviceListFactory = deviceListFactory;
            XElement x = XElement.Load(System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(
                System.Reflection.Assembly.GetExecutingAssembly().Location), defaultConfigFileName));

            // The TryParse result is ignored. Device name, device list and auto-config lists come
            // from the file, while the lines below replace the other parsed values with fixed
            // defaults.
            TryParse(deviceListFactory, x);
            _packageKey = packageKey;
            _driverName = driverName;

            _isSimulationMode = false;
            _isDefault = true;
            _connectionType = string.Empty;
            _connectionInfo = "Demo";
            // This must run after the overrides so the XML tree matches the fields. For example,
            // IsDefault becomes "True" and ConnectionInfo becomes "Demo" even if the file says
            // otherwise.
            Resolve(x);
            _configWithAttributes = x;
            // The instance counts as valid even when TryParse found no Driver or DeviceList in the
            // default file.
            _isValid = true;
        }

        /// <summary>
        /// OnTryCreateChanged uses this constructor to build a candidate from XML supplied by the
        /// system. IsDefault starts false here, but TryParse can set it from the XML.
        /// </summary>
        protected DDKConfiguration(
            IDeviceSettingsFactory deviceListFactory,
            string driverName,
            string systemProvidedConfigXML)
        {
            _logger = new DriverLogger(this, string.Empty);
            _deviceListFactory = deviceListFactory;
            _driverName = driverName;
            _isDefault = false;
            // In this case _configWithAttributes is left null and no fields are parsed.
            if (string.IsNullOrEmpty(systemProvidedConfigXML))
            {
                _isValid = false;
                return;
            }

            // The try block also covers TryParse, so an exception thrown by the device settings
            // factory is logged and marks the instance invalid instead of propagating.
            try
            {
                _configWithAttributes = XElement.Parse(systemProvidedConfigXML);
                _isValid = TryParse(_deviceListFactory, _configWithAttributes);
            }
            catch (Exception e)
            {
                _isValid = false;
                _logger.LogMessage(EAuditLevel.Error, "Failed to parse configuration xml by some error.", e);
            }
        }

        /// <summary>
        /// Reads the Driver child elements into fields. A missing scalar entry gets a default:
        /// empty string, false, or "Demo" for ConnectionInfo. Returns false when Driver or
        /// DeviceList is absent, but the scalar fields read before DeviceList stay assigned.
        /// </summary>
        private bool TryParse(IDeviceSettingsFactory deviceListFactory, XElement systemProvidedConfig)
        {
            XElement driverElement = systemProvidedConfig.Element(this.DRIVER_ENTRY);
            if (driverElement == null)
            {
                return false;
            }

            XElement packageKeyElement = driverElement.Element(this.PACKAGEKEY_ENTRY);
            _packageKey = (packageKeyElement != null) ? packageKeyElement.Value : string.Empty;
            XElement simulationModeElement = driverElement.Element(this.ISSIMULATIONMODE_ENTRY);
            // The text must equal bool.ToString(), which is "True". So "True" gives true, while
            // "true" or "1" gives false.
            _isSimulationMode = simulationModeElement != null && simulationModeElement.Value == true.ToString();
            XElement deviceNameElement = driverElement.Element(this.DEVICENAME_ENTRY);
            _ddkDeviceName = ((deviceNameElement != null) ? deviceNameElement.Value : string.Empty);
            XElement isDefaultElement = driverElement.Element(this.IS_DEFAULT_ENTRY);
            _isDefault = isDefaultElement != null && isDefaultElement.Value == true.ToString();
            XElement connectionInfoElement = driverElement.Element(this.ID_CONNECTIONINFO);
            _connectionInfo = ((connectionInfoElement != null) ? connectionInfoElement.Value : "Demo");
            XElement connectionTypeElement = driverElement.Element(this.ID_CONNECTIONTYPE);
            _connectionType = ((connectionTypeElement != null) ? connectionTypeElement.Value : string.Empty);
            XElement deviceArrayElement = driverElement.Element(this.DEVICE_ARRAY_ENTRY);
            if (deviceArrayElement == null)
            {
                return false;
            }

            _deviceSettingsList = deviceListFactory.Create(deviceArrayElement);
            XElement autoConfigIDListElement = driverElement.Element(this.AUTOCONFIG_ID_LIST_ENTRY);
            // The auto-config lists are optional. When an element is absent, the field keeps its
            // previous value, which is empty for a new instance.
            if (autoConfigIDListElement != null)
            {
                // The value of every child element is taken, whatever its name, so the
                // AutoConfigID children written by ResolveAutoConfigIDListEntry read back
                // unchanged.
                _autoConfigIDList = autoConfigIDListElement.Elements().Select((XElement x) =>
                {
                    return x.Value;
                }).ToList<string>();
            }

            XElement autoConfigSettingsListElement = driverElement.Element(this.AUTOCONFIG_SETTINGS_LIST_ENTRY);
            if (autoConfigSettingsListElement != null)
            {
                _autoConfigSettingsList = autoConfigSettingsListElement.Elements().Select((XElement x) =>
                {
                    return x.Value;
                }).ToList<string>();
            }

            return true;
        }

        /// <summary>
        /// Updates the first child named id, or appends a new one when none exists. Calling it
        /// twice therefore never duplicates the entry.
        /// </summary>
        private void ResolveEntry(string id, string stringCurrentValue, XElement target)
        {
            XElement entry = target.Element(id);
            if (entry == null)
            {
                target.Add(new XElement(id, stringCurrentValue));
                return;
            }

            entry.Value = stringCurrentValue;
        }

        /// <summary>
        /// Creates the Driver element if needed and updates the scalar entries in place. It then
        /// drops and re-appends the three list elements, so after any Resolve the list elements
        /// come after the scalar entries.
        /// </summary>
        private void Resolve(XElement target)
        {
            XElement driverEntry = target.Element(this.DRIVER_ENTRY);
            if (driverEntry == null)
            {
                driverEntry = new XElement(this.DRIVER_ENTRY);
                target.Add(driverEntry);
            }

            this.ResolveEntry(this.PACKAGEKEY_ENTRY, this._packageKey, driverEntry);
            this.ResolveEntry(this.ISSIMULATIONMODE_ENTRY, this._isSimulationMode.ToString(), driverEntry);
            this.ResolveEntry(this.DEVICENAME_ENTRY, this._ddkDeviceName, driverEntry);
            this.ResolveEntry(this.IS_DEFAULT_ENTRY, this._isDefault.ToString(), driverEntry);
            this.ResolveEntry(this.ID_CONNECTIONINFO, this._connectionInfo, driverEntry);
            this.ResolveEntry(this.ID_CONNECTIONTYPE, this._connectionType, driverEntry);
            this.ResolveDeviceSettingsListEntry(driverEntry);
            this.ResolveAutoConfigIDListEntry(driverEntry);
            this.ResolveAutoConfigSettingsListEntry(driverEntry);
        }

        /// <summary>
        /// Element returns only the first match, so only one existing DeviceList element is removed
        /// before the new one is added.
        /// </summary>
        private void ResolveDeviceSettingsListEntry(XElement driverEntry)
        {
            XElement oldEntry = driverEntry.Element(this.DEVICE_ARRAY_ENTRY);
            if (oldEntry != null)
            {
                oldEntry.Remove();
            }

            XElement newEntry = new XElement(this.DEVICE_ARRAY_ENTRY);
            // Each device writes its own XML through ToXElement, in list order.
            foreach (IDeviceSettings deviceSettings in this._deviceSettingsList)
            {
                newEntry.Add(deviceSettings.ToXElement());
            }

            driverEntry.Add(newEntry);
        }

        /// <summary>
        /// The list is rebuilt from _autoConfigIDList, with one AutoConfigID child per string, in
        /// order.
        /// </summary>
        private void ResolveAutoConfigIDListEntry(XElement driverEntry)
        {
            XElement oldEntry = driverEntry.Element(this.AUTOCONFIG_ID_LIST_ENTRY);
            if (oldEntry != null)
            {
                oldEntry.Remove();
            }

            XElement newEntry = new XElement(this.AUTOCONFIG_ID_LIST_ENTRY);
            this._autoConfigIDList.ForEach(delegate(string x)
            {
                newEntry.Add(new XElement("AutoConfigID", x));
            });
            driverEntry.Add(newEntry);
        }

        /// <summary>
        /// Same rebuild as the ID list, using AutoConfigSettings children.
        /// </summary>
        private void ResolveAutoConfigSettingsListEntry(XElement driverEntry)
        {
            XElement oldEntry = driverEntry.Element(this.AUTOCONFIG_SETTINGS_LIST_ENTRY);
            if (oldEntry != null)
            {
                oldEntry.Remove();
            }

            XElement newEntry = new XElement(this.AUTOCONFIG_SETTINGS_LIST_ENTRY);
            this._autoConfigSettingsList.ForEach(delegate(string x)
            {
                newEntry.Add(new XElement("AutoConfigSettings", x));
            });
            driverEntry.Add(newEntry);
        }

        public bool IsValid()
        {
            return _isValid;
        }

        public bool IsSimulationMode
        {
            get
            {
                return _isSimulationMode;
            }
        }

        public string DeviceName
        {
            get
            {
                return _ddkDeviceName;
            }
        }

        /// <summary>
        /// Returns a new list on each call, so adding or removing items does not change this
        /// configuration. The device objects themselves are the same ones held here.
        /// </summary>
        public List<IDeviceSettings> DeviceSettingsList
        {
            get
            {
                List<IDeviceSettings> list = new List<IDeviceSettings>();
                this._deviceSettingsList.ForEach(delegate(IDeviceSettings one)
                {
                    list.Add(one);
                });
                return list;
            }
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the stored IDs through it.
        /// </summary>
        public List<string> AutoConfigIDList
        {
            get
            {
                List<string> list = new List<string>();
                this._autoConfigIDList.ForEach(delegate(string x)
                {
                    list.Add(x);
                });
                return list;
            }
        }

        public List<string> AutoConfigSettingsList
        {
            get
            {
                List<string> list = new List<string>();
                this._autoConfigSettingsList.ForEach(delegate(string x)
                {
                    list.Add(x);
                });
                return list;
            }
        }

        /// <summary>
        /// Serializes the live tree, so the output includes every change made through the Update
        /// methods.
        /// </summary>
        public string ToXMLString()
        {
            return _configWithAttributes.ToString();
        }

        public bool TryCreateChanged(string systemProvidedConfigXML, out IConfiguration created)
        {
            return OnTryCreateChanged(systemProvidedConfigXML, out created);
        }

        /// <summary>
        /// Builds a separate instance from the given XML, keeping this instance's factory and
        /// driver name. The candidate is assigned to created even when it is invalid, so callers
        /// must check the returned flag.
        /// </summary>
        protected virtual bool OnTryCreateChanged(string systemProvidedConfigXML, out IConfiguration created)
        {
            DDKConfiguration ddkconfiguration = new DDKConfiguration(_deviceListFactory, _driverName, systemProvidedConfigXML);
            created = ddkconfiguration;
            return ddkconfiguration.IsValid();
        }

        public string PackageKey
        {
            get
            {
                return _packageKey;
            }
        }

        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }
        }

        public string ConnectionType
        {
            get
            {
                return this._connectionType;
            }
        }

        public string ConnectionInfo
        {
            get
            {
                return this._connectionInfo;
            }
        }

        public IDeviceSettingsFactory GetDeviceSettingsFactory()
        {
            return this._deviceListFactory;
        }

        public string DriverName
        {
            get
            {
                return _driverName;
            }
        }

        public bool EnableRemoteStartPort
        {
            get
            {
                return GetEnableRemoteStartPort();
            }
        }

        protected virtual bool GetEnableRemoteStartPort()
        {
            return false;
        }

        public string RestrictionKey
        {
            get
            {
                return GetRestrictionKey();
            }
        }

        protected virtual string GetRestrictionKey()
        {
            return "LC";
        }

        public bool CanEditDeviceNameOnModulePage(string moduleID)
        {
            return OnCanEditDeviceNameOnModulePage(moduleID);
        }

        protected virtual bool OnCanEditDeviceNameOnModulePage(string moduleID)
        {
            return true;
        }

        public int[] GetUnitOrderList(string[] autoConfigIDList)
        {
            return OnGetUnitOrderList(autoConfigIDList);
        }

        /// <summary>
        /// Null or empty input gives null. Otherwise there is one entry of 1 per ID, for example
        /// ["A","B","C"] gives [1,1,1].
        /// </summary>
        protected virtual int[] OnGetUnitOrderList(string[] autoConfigIDList)
        {
            if (autoConfigIDList == null || autoConfigIDList.Length == 0)
            {
                return null;
            }

            return autoConfigIDList.Select((string x) =>
            {
                return 1;
            }).ToArray<int>();
        }

        /// <summary>
        /// Replaces both auto-config lists with copies of the arguments rather than appending, then
        /// rewrites the XML. Unlike the other Update methods, it does not clear IsDefault.
        /// </summary>
        public void UpdateAutoConfigSettingsList(List<string> autoConfigIDList, List<string> autoConfigSettingsList)
        {
            _autoConfigIDList.Clear();
            autoConfigIDList.ForEach(delegate(string x)
            {
                _autoConfigIDList.Add(x);
            });
            _autoConfigSettingsList.Clear();
            autoConfigSettingsList.ForEach(delegate(string x)
            {
                _autoConfigSettingsList.Add(x);
            });
            Resolve(_configWithAttributes);
        }

        /// <summary>
        /// Replaces the stored devices with the given ones. It clears IsDefault so the rewritten
        /// XML records IsDefault as "False".
        /// </summary>
        public void UpdateDeviceSettings(List<IDeviceSettings> deviceSettingsList)
        {
            _deviceSettingsList.Clear();
            deviceSettingsList.ForEach(delegate(IDeviceSettings one)
            {
                _deviceSettingsList.Add(one);
            });
            this._isDefault = false;
            this.Resolve(this._configWithAttributes);
        }

        /// <summary>
        /// Stores both connection values as given and marks the configuration as no longer default
        /// before rewriting the XML.
        /// </summary>
        public void UpdateConnectionInfo(string connectionType, string connectionInfo)
        {
            this._connectionType = connectionType;
            this._connectionInfo = connectionInfo;
            this._isDefault = false;
            this.Resolve(this._configWithAttributes);
        }

        /// <summary>
        /// Stores the device name and simulation flag, clears IsDefault, and rewrites the XML.
        /// </summary>
        public void UpdateGeneral(bool isSimulationMode, string deviceName)
        {
            this._ddkDeviceName = deviceName;
            this._isSimulationMode = isSimulationMode;
            this._isDefault = false;
            this.Resolve(this._configWithAttributes);
        }

        private bool IsOverlapEnabled()
        {
            UCCreator creator = new UCCreator(this._packageKey);
            return IsTargetTypeEnabled(creator, _deviceSettingsList, SequenceProcessModes.NextSampleOverlap);
        }

        /// <summary>
        /// Searches depth-first and returns true at the first enabled non-combined device whose
        /// module reports the target mode. A combined device is searched through its own sub-device
        /// list, where the Enabled filter applies again. An empty list, or only disabled devices,
        /// gives false.
        /// </summary>
        private bool IsTargetTypeEnabled(
            UCCreator creator,
            List<IDeviceSettings> settings,
            SequenceProcessModes target)
        {
            foreach (IDeviceSettings device in settings.Where((IDeviceSettings x) => x.Enabled))
            {
                if (device is IDeviceSettingsCombined)
                {
                    IDeviceSettingsCombined combined = device as IDeviceSettingsCombined;
                    // When no sub-device matches, the loop moves on to the next sibling instead of
                    // returning false.
                    if (!IsTargetTypeEnabled(creator, combined.GetSubDeviceSettings(), target))
                    {
                        continue;
                    }

                    return true;
                }
                else
                {
                    if (GetSupportProcessMode(creator, device) == target)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Maps the module's reported processing mode: NextSampleOverlap stays, FullSequenceDownload
        /// stays, anything else is NormalSequence. None only when the module has no sequence-mode
        /// interface.
        /// </summary>
        private SequenceProcessModes GetSupportProcessMode(UCCreator creator, IDeviceSettings device)
        {
            IUCConfigIFSequenceProcessModes config = creator.CreateConfigIF(device.ModuleID) as IUCConfigIFSequenceProcessModes;
            if (config == null)
            {
                return SequenceProcessModes.None;
            }
            ESequenceProcessModes processMode, continuousBorderTime;
            bool continueSequencePermitted;
            config.GetSequenceProcessingMode(out processMode, out continuousBorderTime, out continueSequencePermitted);
            if (processMode == ESequenceProcessModes.eNextSampleOverlap)
            {
                return SequenceProcessModes.NextSampleOverlap;
            }
            if (processMode == ESequenceProcessModes.eFullSequenceDownload)
            {
                return SequenceProcessModes.FullSequenceDownload;
            }
            return SequenceProcessModes.NormalSequence;
        }

        /// <summary>
        /// Creates its own UCCreator, as IsOverlapEnabled does, and applies the same recursive
        /// search with FullSequenceDownload as the target.
        /// </summary>
        private bool IsFullSequenceDownloadEnabled()
        {
            UCCreator creator = new UCCreator(this._packageKey);
            return IsTargetTypeEnabled(creator, _deviceSettingsList, SequenceProcessModes.FullSequenceDownload);
        }

        /// <summary>
        /// Maps each enabled device to its mode. A combined device gets FullSequenceDownload if any
        /// sub-device has it, else NextSampleOverlap if any has it, and is left out otherwise; NormalSequence is
        /// never recorded for combined devices but is for plain ones.
        /// </summary>
        private Dictionary<IDeviceSettings, SequenceProcessModes> GetSequenceProcessTypeMap()
        {
            UCCreator creator = new UCCreator(this._packageKey);
            Dictionary<IDeviceSettings, SequenceProcessModes> map =
                new Dictionary<IDeviceSettings, SequenceProcessModes>();
            foreach (IDeviceSettings device in this._deviceSettingsList.Where((IDeviceSettings x) => x.Enabled))
            {
                if (device is IDeviceSettingsCombined)
                {
                    IDeviceSettingsCombined combined = device as IDeviceSettingsCombined;
                    // FullSequenceDownload is checked first, so a combined device with sub-devices
                    // of both kinds is recorded as FullSequenceDownload.
                    if (IsTargetTypeEnabled(creator, combined.GetSubDeviceSettings(), SequenceProcessModes.FullSequenceDownload))
                    {
                        map.Add(device, SequenceProcessModes.FullSequenceDownload);
                    }
                    else
                    {
                        if(IsTargetTypeEnabled(creator, combined.GetSubDeviceSettings(), SequenceProcessModes.NextSampleOverlap))
                        {
                            map.Add(device, SequenceProcessModes.NextSampleOverlap);
                        }
                    }
                }
                else
                {
                    SequenceProcessModes target = GetSupportProcessMode(creator, device);
                    if (target != SequenceProcessModes.None)
                    {
                        // Dictionary.Add throws on a repeated key, so each device object must
                        // appear at most once among the enabled devices.
                        map.Add(device, target);
                    }
                }
            }

            return map;
        }

        public SequenceProcessInfo GetSequenceProcessInfo()
        {
            // Each of the three calls creates its own UCCreator and walks the device list
            // separately, so each module's interface is queried again for every call.
            return new SequenceProcessInfo(IsOverlapEnabled(), IsFullSequenceDownloadEnabled(), GetSequenceProcessTypeMap());
        }
    }
}
