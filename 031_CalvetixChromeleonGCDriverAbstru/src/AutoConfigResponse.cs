/*
 * Carries the result of an instrument auto-configuration: a connection type, an address, an error
 * message and a list of entries, and moves it to and from XML. A response is built from values or
 * parsed from XML, can be written back with ToXML, and is then applied to a configuration through
 * UpdateConfigData. Each AutoConfigResponseEntry holds one module's ID, its configuration XML and
 * a combined flag, and parsing drops invalid entries. The serial number is not stored in the
 * response XML but is read from entry configuration XML. UpdateConfigData turns the entries into
 * device settings through the configuration's factory and numbers their device orders in sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.AbstructInstrument
{
    public class AutoConfigResponse
    {
        #region define XML strings
        private const string XML_ROOT_ID = "AutoconfigResponse";
        private const string XML_CONFIGXML_TABLE_ID = "AutoConfigResponseEntryCollection";
        private const string XML_CONNECTION_TYPE_ID = "ConnectionType";
        private const string XML_ADDRESS_ID = "Address";
        private const string XML_ERROR_MESSAGE_ID = "ErrorMessage";
        #endregion

        /// <summary>
        /// Builds a response with empty connection type, address and entries. IsSuccess looks only
        /// at the message, so an empty or null errorMessage here still reports success.
        /// </summary>
        public static AutoConfigResponse CreateFailedresponse(string errorMessage)
        {
            return new AutoConfigResponse(string.Empty, string.Empty, new List<AutoConfigResponseEntry>(), errorMessage);
        }

        #region private fields
        private string _errorMessage = string.Empty;
        private string _connectionType = string.Empty;
        private string _address = string.Empty;
        /// <summary>
        /// Only the XML constructor fills this, from the valid entries, and ToXML does not write
        /// it. It is the value UpdateConfigData passes as connection info.
        /// </summary>
        private string _serialNo = string.Empty;
        private List<AutoConfigResponseEntry> _entries = new List<AutoConfigResponseEntry>();
        #endregion

        public AutoConfigResponse(string connectionType, string address, List<AutoConfigResponseEntry> entries)
        {
            _connectionType = connectionType;
            _address = address;

            // The entries are copied into the response's own list, so later adds or removes on the
            // caller's list do not change it; a null list throws here.
            _entries.AddRange(entries);

            _errorMessage = string.Empty;
        }
        
        /// <summary>
        /// The three-argument constructor runs first and clears the message, and the body then sets
        /// it.
        /// </summary>
        public AutoConfigResponse(string connectionType, string address, List<AutoConfigResponseEntry> entries, string errorMessage)
            :this(connectionType, address, entries)
        {

            _errorMessage = errorMessage;
        }

        public AutoConfigResponse(string autoConfigResponseXML)
        {
            // Each of these children that is missing under the root becomes an empty string, so
            // response XML without ErrorMessage counts as a success.
            XElement root = XElement.Parse(autoConfigResponseXML);
            XElement conn_e = root.Element(XML_CONNECTION_TYPE_ID);
            _connectionType = conn_e != null ? conn_e.Value : string.Empty;
            XElement address_e = root.Element(XML_ADDRESS_ID);
            _address = address_e != null ? address_e.Value : string.Empty;
            XElement error_e = root.Element(XML_ERROR_MESSAGE_ID);
            _errorMessage = error_e != null ? error_e.Value : string.Empty;
            XElement config_desc = root.Element(XML_CONFIGXML_TABLE_ID);
            // Children that fail validation are skipped. Each valid entry overwrites _serialNo, so
            // the last valid entry's SerialNo wins: entries with serials A then B leave B.
            foreach (XElement item in config_desc.Elements())
            {
                AutoConfigResponseEntry entry = new AutoConfigResponseEntry(item);
                if (entry.IsValid())
                {
                    _serialNo = entry.GetSerialNo();
                    _entries.Add(entry);
                }
            }
        }
        public bool IsSuccess() { return string.IsNullOrEmpty(_errorMessage); }
        public string GetErrorMessage() { return _errorMessage; }

        /// <summary>
        /// Writes the same element names that the XML constructor reads, so a round trip keeps the
        /// connection type, address, message and valid entries; the serial number is derived again
        /// from entry XML when the result is parsed.
        /// </summary>
        public string ToXML()
        {
            XElement root = new XElement(XML_ROOT_ID);
            root.Add(new XElement(XML_CONNECTION_TYPE_ID, _connectionType));
            root.Add(new XElement(XML_ADDRESS_ID, _address));
            root.Add(new XElement(XML_ERROR_MESSAGE_ID, _errorMessage));
            
            XElement config = new XElement(XML_CONFIGXML_TABLE_ID);
            foreach (AutoConfigResponseEntry entry in _entries)
            {
                config.Add(entry.ToXElement());
            }
            root.Add(config);
            
            return root.ToString();
        }

        /// <summary>
        /// Does nothing unless targetConfig implements IConfigurationUpdatable. The connection info
        /// is updated first, then one settings object is built per entry, and the whole list
        /// replaces the old one in a single UpdateDeviceSettings call.
        /// </summary>
        public void UpdateConfigData(IConfiguration targetConfig)
        {
            IConfigurationUpdatable confUpdatable = targetConfig as IConfigurationUpdatable;
            if (confUpdatable == null)
                return;
            
            string package_key = confUpdatable.PackageKey;

            confUpdatable.UpdateConnectionInfo(_connectionType, _serialNo);
            IDeviceSettingsFactory factory = targetConfig.GetDeviceSettingsFactory();

            List<IDeviceSettings> new_device_settings = new List<IDeviceSettings>();
            int device_order = 1;
            foreach (AutoConfigResponseEntry entry in _entries)
            {
                IDeviceSettings new_device_settings_obj = entry.CreateDeviceSettings(package_key, device_order, targetConfig.DeviceName, factory);

                // A null from the factory ends the method here, after the connection info has been
                // updated but before any device settings are replaced.
                if (new_device_settings_obj == null)
                    return;

                IDeviceSettingsCombined settings_combined = new_device_settings_obj as IDeviceSettingsCombined;

                // "device_order + number of sub DeviceSettings" should be Order for next DeviceSettings.
                device_order = device_order + (settings_combined != null ? settings_combined.GetSubDeviceSettings().Count() : 1);

                new_device_settings.Add(new_device_settings_obj);
            }

            confUpdatable.UpdateDeviceSettings(new_device_settings);
        }
    }

    /// <summary>
    /// Describes one auto-configured module: its ID, its configuration XML as a string, and whether
    /// it expands into combined settings.
    /// </summary>
    public class AutoConfigResponseEntry
    {
        #region define XML strings
        private const string XML_ROOT_ID = "AutoConfigResponseEntry";
        private const string XML_AUTOCFGID_ID = "AutoConfigID";
        private const string XML_CONFIGXML_ID = "ConfigXML";
        private const string XML_IS_COMBINED_ID = "IsCombined";
        private const string XML_SERIAL_NO = "SerialNo";
        #endregion

        #region private fields
        private bool _isCombined = false;
        private string _autoConfigID = string.Empty;
        private string _configXML = string.Empty;
        /// <summary>
        /// Starts true and is cleared only by the XElement constructor when it rejects its input.
        /// </summary>
        private bool _isValid = true;
        #endregion

        public AutoConfigResponseEntry(string autoConfigID, string configXML, bool isCombined)
        {
            _autoConfigID = autoConfigID;
            _configXML = configXML;
            _isCombined = isCombined;
            _isValid = true;
        }

        /// <summary>
        /// Accepts only an element whose local name is AutoConfigResponseEntry, with the namespace
        /// ignored, and with non-empty AutoConfigID, ConfigXML and IsCombined children. Any other
        /// input leaves the entry invalid with its fields at their defaults.
        /// </summary>
        public AutoConfigResponseEntry(XElement xelement)
        {
            if (xelement.Name.LocalName != XML_ROOT_ID)
            {
                _isValid = false;
                return;
            }

            XElement autoconf_e = xelement.Element(XML_AUTOCFGID_ID);
            XElement configxml_e = xelement.Element(XML_CONFIGXML_ID);
            XElement iscombined_e = xelement.Element(XML_IS_COMBINED_ID);
            if (autoconf_e == null || configxml_e == null || iscombined_e == null ||
                string.IsNullOrEmpty(autoconf_e.Value) || string.IsNullOrEmpty(configxml_e.Value) || string.IsNullOrEmpty(iscombined_e.Value))
            {
                _isValid = false;
                return;
            }

            bool iscombined = false;
            // bool.TryParse ignores case, so "True" or "false" are accepted, while "1" or "yes"
            // make the entry invalid.
            if (!bool.TryParse(iscombined_e.Value, out iscombined))
            {
                _isValid = false;
                return;
            }
            _autoConfigID = autoconf_e.Value;
            _configXML = configxml_e.Value;
            _isCombined = iscombined;

            _isValid = true;
        }

        public bool IsValid() { return _isValid; }

        public XElement ToXElement()
        {
            XElement root = new XElement(XML_ROOT_ID);
            root.Add(new XElement(XML_AUTOCFGID_ID, _autoConfigID));
            root.Add(new XElement(XML_CONFIGXML_ID, _configXML));
            // The bool is written as "true" or "false", which the XElement constructor parses
            // back.
            root.Add(new XElement(XML_IS_COMBINED_ID, _isCombined));
            return root;
        }

        /// <summary>
        /// The module ID is derived from the package key and the auto-config ID. _isCombined picks
        /// which factory method runs, and both methods receive the same arguments.
        /// </summary>
        public IDeviceSettings CreateDeviceSettings(string packageKey, int deviceOrder, string systemDeviceName, IDeviceSettingsFactory factory)
        {
            string module_id = PackageDefinisionHelper.ToModuleIDFromAutoConfigID(packageKey, _autoConfigID);
            
            if (_isCombined)
            {
                return factory.CreateCombinedDeviceSettings(packageKey, module_id, _configXML, _autoConfigID, systemDeviceName, deviceOrder);
            }
            else
            {
                return factory.CreateDeviceSettings(packageKey, module_id, _configXML, _autoConfigID, systemDeviceName, deviceOrder);
            }
        }

        public string GetSerialNo()
        {
            string serialNo = string.Empty;
            // Parses the stored configuration XML on every call and reads only a SerialNo element
            // directly under its root. Malformed XML throws from XElement.Parse, and a missing
            // element gives an empty string.
            XElement config_xelement = XElement.Parse(_configXML);
            XElement config_serialNo = config_xelement.Element(XML_SERIAL_NO);
            serialNo = config_serialNo != null ? config_serialNo.Value : string.Empty;
            return serialNo;
        }
    }

}
