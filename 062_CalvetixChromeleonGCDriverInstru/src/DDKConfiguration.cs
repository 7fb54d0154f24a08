/*
 * Keeps a driver configuration both as an XML tree and as typed fields, and keeps the two in step.
 * The XML has a Driver element with the package key, the simulation flag, the device name,
 * IsDefault, the connection type and info, and a DeviceList whose entries an injected factory
 * turns into device settings. The public constructor starts from DefaultConfiguration.xml beside
 * the executing assembly, replaces some values with fixed defaults, and writes every field back
 * into the tree. The private constructor, reached through TryCreateChanged, parses supplied XML
 * and records whether that worked. The Update methods change fields, clear IsDefault and call
 * Resolve so that ToXMLString stays current. The batch-processing methods ask each enabled
 * device's config interface, through UCCreator, which sequence processing mode it supports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using EAuditLevel = Calvetix.ChromeleonGCDriver.Infrastructure.EAuditLevel;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class DDKConfiguration : IConfigurationUpdatable
    {
        /// <summary>
        /// Stays null when the private constructor gets empty XML or parsing throws; IsValid is
        /// then false.
        /// </summary>
        private XElement _configWithAttributes;
        string _packageKey = string.Empty;

        /// <summary>
        /// TryParse reads these element names and Resolve writes them, so an XML string round-trips
        /// through both.
        /// </summary>
        readonly string DRIVER_ENTRY = "Driver";
        readonly string PACKAGEKEY_ENTRY = "PackageKey";
        readonly string ISSIMULATIONMODE_ENTRY = "IsSimulationMode";
        readonly string DEVICENAME_ENTRY = "DeviceName";

        readonly string DEVICE_ARRAY_ENTRY = "DeviceList";
        readonly string IS_DEFAULT_ENTRY = "IsDefault";
        readonly string ID_CONNECTIONTYPE = "ConnectionType";
        readonly string ID_CONNECTIONINFO = "ConnectionInfo";

        private bool _isSimulationMode;
        private string _ddkDeviceName;
        private bool _isDefault;
        private string _connectionType;
        private string _connectionInfo;
        private DriverLogger _logger;


        /// <summary>
        /// TryParse replaces this list with the factory's result, and UpdateDeviceSettings refills
        /// it in place; Resolve always rebuilds DeviceList from it.
        /// </summary>
        List<IDeviceSettings> _deviceSettingsList = new List<IDeviceSettings>();
        IDeviceSettingsFactory _deviceListFactory;
        private bool _isValid = true;
        private string _driverName = "";

        public DDKConfiguration(string packageKey, string driverName, IDeviceSettingsFactory deviceListFactory)
        {
            _logger = new DriverLogger(this, string.Empty);

            _deviceListFactory = deviceListFactory;

            string dllFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string defaultConfigFile = Path.Combine(dllFolder, "DefaultConfiguration.xml");
            // XElement.Load throws when the file is missing or malformed, and this constructor
            // does not catch it.
            var configWithAttributes = XElement.Load(defaultConfigFile);

            // The result of TryParse is ignored here. Its device name and device list stay, but
            // the lines below overwrite the package key, the simulation flag, IsDefault and the
            // connection values. If DeviceList is missing, the device list stays empty.
            TryParse(deviceListFactory, configWithAttributes);
            // This is set after TryParse so the argument wins over any PackageKey in the file.
            _packageKey = packageKey;

            _driverName = driverName;

            _isSimulationMode = false;

            _isDefault = true;
            _connectionType = string.Empty;
            _connectionInfo = "Demo";

            // Update is created by the config and its values follows to the current values.
            Resolve(configWithAttributes);

            // The tree is stored after Resolve, so ToXMLString already shows the overridden
            // values.
            _configWithAttributes = configWithAttributes;
            _isValid = true;
        }

        /// <summary>
        /// Unlike the public constructor, this one does not call Resolve, so the tree keeps the
        /// supplied XML exactly as given. Every field comes from that XML. An IsDefault element
        /// that is absent or does not read True leaves IsDefault false.
        /// </summary>
        private DDKConfiguration(IDeviceSettingsFactory deviceListFactory, string driverName, string systemProvidedConfigXML)
        {
            _logger = new DriverLogger(this, string.Empty);

            _deviceListFactory = deviceListFactory;
            _driverName = driverName;
            _isDefault = false;

            // Null or empty XML is marked invalid without parsing, which leaves
            // _configWithAttributes null.
            if (string.IsNullOrEmpty(systemProvidedConfigXML))
            {
                _isValid = false;
                return;
            }
            try
            {
                _configWithAttributes = XElement.Parse(systemProvidedConfigXML);
                // Exceptions from the parse or from the factory are caught below, so an invalid
                // instance is still built.
                _isValid = TryParse(_deviceListFactory, _configWithAttributes);
            }
            catch (Exception ex)
            {
                _isValid = false;
                _logger.LogMessage(EAuditLevel.Error, "Failed to parse configuration xml by some error.", ex);
            }
        }

        /// <summary>
        /// Returns false with no fields set when Driver is missing. When only DeviceList is missing
        /// it also returns false, but after setting the scalar fields. Missing scalar elements fall
        /// back to an empty string, to false, or to "Demo" for the connection info.
        /// </summary>
        bool TryParse(IDeviceSettingsFactory deviceListFactory, XElement systemProvidedConfig)
        {
            XElement tmpDriverElement = systemProvidedConfig.Element(DRIVER_ENTRY);
            if (tmpDriverElement == null)
            {
                return false;
            }
            // Get PackageKey
            var packagekeyElement = tmpDriverElement.Element(PACKAGEKEY_ENTRY);
            _packageKey = packagekeyElement != null ? packagekeyElement.Value : String.Empty;

            // Get IsSimulation.
            var isSimulationModeElement = tmpDriverElement.Element(ISSIMULATIONMODE_ENTRY);
            // This matches only the exact text True, which is what bool.ToString writes in
            // Resolve. So a value of true in lower case reads as false.
            _isSimulationMode = isSimulationModeElement != null
                ? isSimulationModeElement.Value == true.ToString()
                : false;

            // Get device name.
            var deviceNameElement = tmpDriverElement.Element(DEVICENAME_ENTRY);
            _ddkDeviceName = deviceNameElement != null ? deviceNameElement.Value : String.Empty;

            // Get iIsDefaults.
            var isDefaultElement = tmpDriverElement.Element(IS_DEFAULT_ENTRY);
            _isDefault = isDefaultElement != null
                ? isDefaultElement.Value == true.ToString()
                : false;

            // Get ConnectionInfo.
            var connectionInfoElement = tmpDriverElement.Element(ID_CONNECTIONINFO);
            _connectionInfo = connectionInfoElement != null ? connectionInfoElement.Value : "Demo";

            // Get ConnectionType.
            var connectionTypeElement = tmpDriverElement.Element(ID_CONNECTIONTYPE);
            _connectionType = connectionTypeElement != null ? connectionTypeElement.Value : string.Empty;

            // Get device setting list.
            var deviceParameterList = tmpDriverElement.Element(DEVICE_ARRAY_ENTRY);
            if (deviceParameterList == null)
            {
                return false;
            }
            _deviceSettingsList = deviceListFactory.Create(deviceParameterList);
            return true;
        }

        /// <summary>
        /// Sets the first child with this name, or appends a new child when none exists.
        /// </summary>
        void ResolveEntry(string id, string stringCurrentValue, XElement target)
        {
            XElement foundEelement = target.Element(id);
            if (foundEelement == null)
            {
                target.Add(new XElement(id, stringCurrentValue));
            }
            else
            {
                foundEelement.Value = stringCurrentValue;
            }
        }

        /// <summary>
        /// Creates Driver when it is absent and rewrites all six scalar entries from the fields.
        /// </summary>
        private void Resolve(XElement target)
        {
            var driverEntry = target.Element(DRIVER_ENTRY);
            if (driverEntry == null)
            {
                driverEntry = new XElement(DRIVER_ENTRY);
                target.Add(driverEntry);
            }

            ResolveEntry(PACKAGEKEY_ENTRY, _packageKey, driverEntry);
            ResolveEntry(ISSIMULATIONMODE_ENTRY, _isSimulationMode.ToString(), driverEntry);
            ResolveEntry(DEVICENAME_ENTRY, _ddkDeviceName, driverEntry);
            ResolveEntry(IS_DEFAULT_ENTRY, _isDefault.ToString(), driverEntry);
            ResolveEntry(ID_CONNECTIONINFO, _connectionInfo, driverEntry);
            ResolveEntry(ID_CONNECTIONTYPE, _connectionType, driverEntry);

            var deviceSettingsList = driverEntry.Element(DEVICE_ARRAY_ENTRY);
            if (deviceSettingsList != null)
            {
                // The old list is removed first so that Driver never holds two DeviceList
                // elements. The rebuilt list is appended at the end of Driver.
                deviceSettingsList.Remove();
            }
            XElement deviceCreatedByConfigList = new XElement(DEVICE_ARRAY_ENTRY);
            foreach (IDeviceSettings one in _deviceSettingsList)
            {
                deviceCreatedByConfigList.Add(one.ToXElement());
            }
            driverEntry.Add(deviceCreatedByConfigList);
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
        /// Returns a new list each call, so adding or removing items does not change this
        /// configuration; the item objects are still shared.
        /// </summary>
        public List<IDeviceSettings> DeviceSettingsList
        {
            get
            {
                List<IDeviceSettings> deviceParameterList = new List<IDeviceSettings>();
                _deviceSettingsList.ForEach(one => { deviceParameterList.Add(one); });
                return deviceParameterList;
            }
        }

        public string ToXMLString()
        {
            return _configWithAttributes.ToString();
        }

        /// <summary>
        /// Always hands back the new instance, even when it is invalid, and leaves this instance
        /// unchanged. The new instance reuses this factory and driver name.
        /// </summary>
        public bool TryCreateChanged(string systemProvidedConfigXML, out IConfiguration created)
        {
            DDKConfiguration changed = new DDKConfiguration(this._deviceListFactory, _driverName, systemProvidedConfigXML);
            created = changed;
            return changed.IsValid();
        }

        public string PackageKey
        {
            get { return _packageKey; }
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
                return _connectionType;
            }
        }

        public string ConnectionInfo
        {
            get
            {
                return _connectionInfo;
            }
        }

        public IDeviceSettingsFactory GetDeviceSettingsFactory()
        {
            return _deviceListFactory;
        }

        public string DriverName
        {
            get { return _driverName; }
        }

        public void UpdateDeviceSettings(List<IDeviceSettings> deviceSettingsList)
        {
            _deviceSettingsList.Clear();
            // Items are copied into the existing list, so later edits to the caller's list do not
            // reach this configuration.
            deviceSettingsList.ForEach(one => { _deviceSettingsList.Add(one); });
            // setting is changed so IsDefault is false
            this._isDefault = false;

            Resolve(_configWithAttributes);
        }

        public void UpdateConnectionInfo(string connectionType, string connectionInfo)
        {
            _connectionType = connectionType;
            _connectionInfo = connectionInfo;
            // setting is changed so IsDefault is false
            this._isDefault = false;
            Resolve(_configWithAttributes);
        }

        public void UpdateGeneral(bool isSimulationMode, string deviceName)
        {
            _ddkDeviceName = deviceName;
            _isSimulationMode = isSimulationMode;
            // setting is changed so IsDefault is false
            this._isDefault = false;
            Resolve(_configWithAttributes);
        }


        #region batch processing mode

        /// <summary>
        /// A new UCCreator is built from the current package key on every call.
        /// </summary>
        bool IsOverlapEnabled()
        {
            var ucCreator = new UCCreator(_packageKey);
            return IsTargetTypeEnabled(ucCreator, _deviceSettingsList, SequenceProcessModes.NextSampleOverlap);
        }

        /// <summary>
        /// Searches enabled settings depth-first and returns true at the first match. A disabled
        /// combined device skips its whole subtree, and within a combined device only enabled
        /// sub-settings count.
        /// </summary>
        bool IsTargetTypeEnabled(UCCreator creator, List<IDeviceSettings> settings, SequenceProcessModes target)
        {
            foreach (var oneSetting in settings.Where(x => x.Enabled))
            {
                if (oneSetting is IDeviceSettingsCombined)
                {
                    IDeviceSettingsCombined combined = oneSetting as IDeviceSettingsCombined;
                    bool subItemsOverlapExist = IsTargetTypeEnabled(creator, combined.GetSubDeviceSettings(), target);
                    if (subItemsOverlapExist)
                    {
                        return true;
                    }
                    continue;
                }
                var support = GetSupportProcessMode(creator, oneSetting);
                if (support == target)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks the module's config interface for its acquisition mode; modules without that
        /// interface report None and are left out of the map.
        /// </summary>
        SequenceProcessModes GetSupportProcessMode(UCCreator creator, IDeviceSettings device)
        {
            var configIf = creator.CreateConfigIF(device.ModuleID);
            var seqIf = configIf as IUCConfigIFSequenceProcessModes;
            if (seqIf == null)
            {
                return SequenceProcessModes.None;
            }
            // The device's CBMConfiguration is applied before the query, so the reported mode
            // reflects this device's settings. Only the acquisition mode is used; the control mode
            // and the duration flag are ignored.
            seqIf.SetConfigSettings(device.CBMConfiguration);
            ESequenceProcessModes acquitionMode, controlMode;
            bool exsistsDurationSetting;
            seqIf.GetSequenceProcessingMode(out acquitionMode, out controlMode, out exsistsDurationSetting);
            if (acquitionMode == ESequenceProcessModes.eNextSampleOverlap)
            {
                return SequenceProcessModes.NextSampleOverlap;
            }
            if (acquitionMode == ESequenceProcessModes.eFullSequenceDownload)
            {
                return SequenceProcessModes.FullSequenceDownload;
            }
            // Any acquisition mode other than Overlap or full download counts as NormalSequence.
            return SequenceProcessModes.NormalSequence;
        }

        bool IsFullSequenceDownloadEnabled()
        {
            var ucCreator = new UCCreator(_packageKey);
            return IsTargetTypeEnabled(ucCreator, _deviceSettingsList, SequenceProcessModes.FullSequenceDownload);
        }

        /// <summary>
        /// A combined device is mapped to FullSequenceDownload ahead of NextSampleOverlap when its sub-devices support
        /// both, and is left out when they support neither; plain devices are left out only for
        /// None.
        /// </summary>
        Dictionary<IDeviceSettings, SequenceProcessModes> GetSequenceProcessTypeMap()
        {
            // A plain device whose acquisition mode is neither overlap nor full download maps to
            // NormalSequence and is still added. Dictionary.Add throws if the same settings
            // instance appears twice in the list. Each combined device can have its sub-devices
            // queried twice, once for each mode.
            var ucCreator = new UCCreator(_packageKey);
            Dictionary<IDeviceSettings, SequenceProcessModes> ret = new Dictionary<IDeviceSettings, SequenceProcessModes>();
            foreach (var oneSetting in _deviceSettingsList.Where(x => x.Enabled))
            {
                if (oneSetting is IDeviceSettingsCombined)
                {
                    IDeviceSettingsCombined combined = oneSetting as IDeviceSettingsCombined;
                    if (IsTargetTypeEnabled(ucCreator, combined.GetSubDeviceSettings(), SequenceProcessModes.FullSequenceDownload))
                    {
                        ret.Add(oneSetting, SequenceProcessModes.FullSequenceDownload);
                        continue;
                    }
                    if (IsTargetTypeEnabled(ucCreator, combined.GetSubDeviceSettings(), SequenceProcessModes.NextSampleOverlap))
                    {
                        ret.Add(oneSetting, SequenceProcessModes.NextSampleOverlap);
                        continue;
                    }
                    continue;
                }
                var support = GetSupportProcessMode(ucCreator, oneSetting);
                if (support == SequenceProcessModes.None)
                {
                    continue;
                }

                ret.Add(oneSetting, support);
            }

            return ret;
        }

        public SequenceProcessInfo GetSequenceProcessInfo()
        {
            // Runs three separate passes, and each builds its own UCCreator and queries the config
            // interfaces again.
            return new SequenceProcessInfo(IsOverlapEnabled(), IsFullSequenceDownloadEnabled(), GetSequenceProcessTypeMap());
        }
        #endregion
    }

}
