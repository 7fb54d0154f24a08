/*
 * Holds the PDA driver's configuration (package key, simulation flag and one device's settings)
 * and converts it to and from XML. Both constructors start from default device settings for the
 * package key, and the string constructor then overlays whatever Parse can read. When Parse has
 * kept the incoming XML, ToXMLString edits that document so that elements it does not know survive
 * the round trip; otherwise it builds a new Configuration/Driver document.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.InstrumentDomain;

namespace Calvetix.ChromeleonDriver.PDA
{
    public class DDKConfig : IConfiguration
    {
        private static readonly string VERSION = "1.0";

        private string _packageKey = "PDA";

        DriverLogger _logger;

        bool _isSimulationMode = false;
        DeviceSettings _deviceSettings;
        /// <summary>
        /// Raw XML kept by Parse; while null, ToXMLString builds a new document instead of editing
        /// this one.
        /// </summary>
        string _configXml;

        public DDKConfig()
        {
            _logger = new DriverLogger(this, "");
            _deviceSettings = new PDADeviceSettingsCreator(_packageKey).Create();
        }

        /// <param name="configXml"></param>
        public DDKConfig(string configXml)
        {
            _logger = new DriverLogger(this, "");
            _deviceSettings = new PDADeviceSettingsCreator(_packageKey).Create();
            Parse(configXml);
        }

        public string PackageKey
        {
            get { return _packageKey; }
        }

        public bool IsSimulationMode
        {
            get { return _isSimulationMode; }
            set { _isSimulationMode = value; }
        }

        public DeviceSettings DeviceSettings
        {
            get { return _deviceSettings; }
            set { _deviceSettings = value; }
        }

        public string ToXMLString()
        {
            if (_configXml == null)
            {
                return ToXMLStringFromDDKConfigOnly();
            }
            
            // Re-parses the stored text on every call, so earlier calls leave no changes behind;
            // only PackageKey, IsSimulationMode and the contents of Device are rewritten.
            XDocument doc = XDocument.Parse(_configXml);
            XElement driver = doc.Root.Element("Driver");
            driver.Element("PackageKey").Value = this._packageKey;
            driver.Element("IsSimulationMode").Value = _isSimulationMode ? "true" : "false";
            XElement device = driver.Element("Device");
            if (device == null)
            {
                driver.Add(_deviceSettings.ToXElement());
            }
            else
            {
                // Clearing the existing Device element and refilling it with the new attributes
                // and children keeps its position among the Driver's children.
                device.RemoveAll();
                device.Add(_deviceSettings.ToXElement().Attributes());
                device.Add(_deviceSettings.ToXElement().Elements());
            }
         
            return doc.ToString();
		  
        }

        private string ToXMLStringFromDDKConfigOnly()
        {
            // A bool content value is written as lowercase "true" or "false", which matches the
            // exact "true" test in Parse.
            XElement config = new XElement("Configuration",
                new XElement("Driver",
                    new XElement("Parameter", new XAttribute("name", "Driver Version"), VERSION),
                    new XElement("Parameter",                         
                        new XAttribute("name", "Calvetix PDA Configuration"),
                        new XAttribute("description", "Calvetix PDA Configuration XML")),
                    new XElement("PackageKey", _packageKey),
                    new XElement("IsSimulationMode", _isSimulationMode),
                    _deviceSettings.ToXElement()
               ));
            return config.ToString();
        }

        void Parse(string configXml)
        {
            // Null or empty input keeps the constructor defaults and leaves _configXml null.
            if (string.IsNullOrEmpty(configXml))
                return;

            try
            {
                XElement configElm = XElement.Parse(configXml);
                XElement driver = configElm.Element("Driver");
                // package key
                this._packageKey = driver.Element("PackageKey").Value;
               
                // Only the exact text "true" turns simulation on; "True" or "1" read as false.
                this._isSimulationMode = (driver.Element("IsSimulationMode").Value == "true");

                // Stored only once the elements that ToXMLString writes back are found, so XML
                // that fails before this point is not re-parsed there.
                this._configXml = configXml;

                // A missing Device element keeps the default settings. If DeviceSettings.Parse
                // throws here, the XML is already stored, so later saves still edit it.
                if (driver.Element("Device") != null)
                    this._deviceSettings = DeviceSettings.Parse(driver.Element("Device"));
            }
            catch(Exception e)
            {
                // Any failure is logged as a warning and swallowed; values assigned before the
                // failing step, such as the package key, stay changed.
                _logger.LogMessage(EAuditLevel.Warning, "Failed to parse configuration xml by some error.", e);            
            }
        }

        public List<IDeviceSettings> DeviceSettingsList 
        {
            // Builds a new one-element list on each get, so adding to it changes nothing here.
            get { return new List<IDeviceSettings> { _deviceSettings }; }
        }

        public string GetConnectionInfo()
        {
            // Returns an empty string instead of calling the helper when either the package key or
            // the settings are missing.
            if (string.IsNullOrEmpty(_packageKey))
            {
                return "";
            }
            if (null == _deviceSettings)
            {
                return "";
            }
            
            return DeviceSettingsHelper.GetRCConnctionInfo(_packageKey, _deviceSettings.ModuleID, _deviceSettings.CBMConfiguration);
        }

    }

}
