/*
 * Holds one device's configuration and converts it to and from a Device XML element, serving as
 * both the device-settings and the rack-settings object. TryCreateChanged reads an element into a
 * new instance, and ToXElement writes the same element names back, so a serialized instance can be
 * parsed again. Signals and the rack are optional children: each is written only when present and
 * read only when found. Through the interface, the signal list is exposed as ISignalSettings and
 * converted back to SignalSettings when it is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class DeviceSettings : IDeviceSettings, IRackSettings
    {
        string _devicename = string.Empty;
        string _moduleID = string.Empty;
        bool _enabled = true;
        string _unitID = string.Empty;
        int _deviceOrder = 1;
        string _typeName = string.Empty;
        string _modelName = string.Empty;
        string _cbmConfig = string.Empty;
        /// <summary>
        /// May be null, in which case no Signals element is written.
        /// </summary>
        List<SignalSettings> _signalSettings;
        /// <summary>
        /// May be null, in which case no Rack element is written.
        /// </summary>
        RackSetting _rackSetting;

        public DeviceSettings(){
        }

        public DeviceSettings(
            string name, string id, string unit, string type, string model, 
            string config, List<SignalSettings> signals, RackSetting rack, int deviceOrder)
        {
            _devicename = name;
            _moduleID = id;
            _unitID = unit;
            _typeName = type;
            _modelName = model;
            _cbmConfig = config;
            _signalSettings = signals;
            _rackSetting = rack;
            // The constructor always enables the device, so a caller with a stored flag must set
            // Enabled afterwards.
            Enabled = true;
            DeviceOrder = deviceOrder;
        }

        public string DeviceName 
        {
            get { return _devicename; }
            set { _devicename = value; }
        }

        public string ModuleID 
        {
            get { return this._moduleID; }
        }

        public bool Enabled 
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public string UnitID
        {
            get { return this._unitID; }
        }

        public int DeviceOrder
        {
            get { return _deviceOrder; }
            set { _deviceOrder = value; }
        }

        public string TypeName
        {
            get { return this._typeName; }
        }

        public string ModelName
        {
            get { return this._modelName; }
            set { this._modelName = value; }
        }

        public string CBMConfiguration
        {
            get { return _cbmConfig; }
            set { _cbmConfig = value; }
        }

        public List<SignalSettings> SignalSettingsList 
        {
            get { return _signalSettings; }
        }

        /// <summary>
        /// Returns true whenever it returns at all. The name attribute and the required child
        /// elements must exist, because a missing one throws instead of yielding false. The factory
        /// tries the combined settings before this, so this parser acts as the fallback.
        /// </summary>
        public bool TryCreateChanged(XElement device, out IDeviceSettings created)
        {
            // First throws when no Parameter has the name "Device Name".
            string deviceName = device.Elements("Parameter").First(x => x.Attribute("name").Value == "Device Name").Value;
            string moduleID = device.Element("ModuleID").Value;
            string unitID = device.Element("UnitID").Value;
            // XmlConvert.ToInt32 needs plain integer text such as "2"; other text throws
            // FormatException.
            int deviceOrder = XmlConvert.ToInt32(device.Element("DeviceOrder").Value);
            // Only the exact text "true" enables the device; the parsed value is passed
            // to the new settings.
            bool enabled = device.Element("Enabled").Value == "true";
            string modelName = device.Element("ModelName").Value;
            string typeName = device.Attribute("name").Value;
            string cbmConfig = device.Element("CBMConfiguration").Value;

            // A missing Signals element gives an empty list rather than null, so re-serializing
            // writes an empty Signals element.
            List<SignalSettings> signalSettingsList = new List<SignalSettings>();
            XElement signals = device.Element("Signals");
            if( signals != null )
            {
                foreach (XElement signal in signals.Elements("Signal"))
                {
                    signalSettingsList.Add(SignalSettings.Parse(signal));
                }
            }

            // Without a Rack element the rack stays null, and ToXElement will omit it.
            RackSetting rackSetting = null;
            XElement rackElement = device.Element("Rack");
            if( rackElement != null ){
                rackSetting = RackSetting.Parse(rackElement);
            }

            DeviceSettings settings = new DeviceSettings(deviceName, moduleID, unitID, typeName, modelName,
                cbmConfig, signalSettingsList, rackSetting, deviceOrder);
            settings.DeviceOrder = deviceOrder;
            // This must come after construction, because the constructor resets Enabled to true.
            settings.Enabled = enabled;
            created = settings;

            return true;
        }

        public XElement ToXElement()
        {
            // Booleans are written as "true" or "false", which is the exact text TryCreateChanged
            // compares against. The type name goes into the name attribute and the device name
            // into the Parameter element.
            XElement output = new XElement("Device",
                                        new XAttribute("name", this.TypeName),
                                        new XElement("Parameter", new XAttribute("name", "Device Name"),this.DeviceName),
                                        new XElement("Enabled", this.Enabled),
                                        new XElement("ModuleID", this.ModuleID),
                                        new XElement("UnitID", this.UnitID),
                                        new XElement("DeviceOrder", this.DeviceOrder),
                                        new XElement("ModelName", this.ModelName),
                                        new XElement("CBMConfiguration", this.CBMConfiguration)
                                        );
            XElement signalSettingsList = SerializeSignals();
            if( signalSettingsList != null ){
                output.Add(signalSettingsList);
            }
            XElement rackSetting = RackSetting.Serialize(this.RackSetting);
            if (rackSetting != null)
            {
                output.Add(rackSetting);
            }
            return output;
        }

        private XElement SerializeSignals()
        {
            // Only a null list omits the element; an empty list still yields an empty Signals
            // element.
            if( SignalSettingsList == null ){
                return null;
            }

            XElement signals = new XElement("Signals");
            foreach(SignalSettings e in SignalSettingsList){
                signals.Add(e.ToXElement());
            }
            return signals;
        }


        List<ISignalSettings> IDeviceSettings.SignalSettingsList {
            get {

                if (_signalSettings == null)
                {
                    return null;
                }

                // Returns a new list holding the same objects, so adding or removing entries
                // through it leaves the stored list unchanged.
                return (this._signalSettings.Cast<ISignalSettings>().ToList());
            }

            set {

                // Assigning null keeps the current list.
                if (value == null)
                {
                    return;
                }

                // Builds a new list of converted entries and then replaces the stored list with
                // it.
                var list = new List<SignalSettings>();
                foreach (ISignalSettings e in value)
                {
                    list.Add(SignalSettings.ConvetToSignalSettings(e));
                }
                _signalSettings = list;
            }
        }

        public RackSetting RackSetting
        {
            get { return (_rackSetting); }
        }


        /// <summary>
        /// Replaces the rack by reference; null makes later serialization omit the Rack element.
        /// </summary>
        public void UpdateRackSetting(RackSetting rackSettings)
        {
            _rackSetting = rackSettings;
        }
    }
}
