/*
 * Holds the settings of one device: display name, module ID, unit ID, device order, enabled flag,
 * model name, configuration text, signal settings and an optional rack setting. OnTryCreateChanged
 * reads these from a Device XML element into a new instance and ToXElement writes them back, so
 * both must agree on element names and on how Enabled is spelled. The instance used for parsing
 * acts only as a prototype, and none of its own fields are read. The explicit
 * IDeviceSettings.SignalSettingsList converts between the stored concrete list and interface
 * lists, and UpdateRackSetting lets the rack be replaced after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using System.Xml;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using System.Xml.Linq;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// デバイスの設定です。
    /// </summary>
    public class DeviceSettings : IDeviceSettings,IRackSettings
    {
        /// <summary>
        /// Null after the default constructor; SerializeSignals then leaves out the Signals
        /// element.
        /// </summary>
        private List<SignalSettings> _signalSettings;
        /// <summary>
        /// May be null: parsed XML without a Rack element, or a rack factory that returned null,
        /// leaves it unset.
        /// </summary>
        private RackSetting _rackSetting;

        private string _devicename = string.Empty;
        private string _moduleID = string.Empty;
        private bool _enabled = true;
        private string _unitID = string.Empty;
        private int _deviceOrder = 1;
        private string _modelName = string.Empty;
        private string _cbmConfig = string.Empty;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DeviceSettings()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <param name="model"></param>
        /// <param name="config"></param>
        /// <param name="signals"></param>
        public DeviceSettings(string name, string id, string unit, string model, string config, List<SignalSettings> signals, RackSetting rack, int deviceOrder)
        {
            _devicename = name;
            _moduleID = id;
            _unitID = unit;
            _modelName = model;
            _cbmConfig = config;
            _signalSettings = signals;
            _rackSetting = rack;

            this.Enabled = true;
            this.DeviceOrder = deviceOrder;
        }

        public string DeviceName
        {
            get { return _devicename; }
            set { _devicename = value;}
        }

        public string ModuleID
        {
            get { return _moduleID; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public string UnitID
        {
            get { return _unitID; }
        }

        public int DeviceOrder
        {
            get { return _deviceOrder; }
            set { _deviceOrder = value; }
        }

        /// <summary>
        /// モデル名 （可変アイテムの設定、PDF、表示等に利用する
        /// </summary>
        public string ModelName
        {
            get { return _modelName; }
            set { _modelName = value; }
        }

        public string CBMConfiguration
        {
            get { return _cbmConfig; }
            set { _cbmConfig = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so changes made through it change this device; the
        /// interface property of the same name hands out a copy instead.
        /// </summary>
        public List<SignalSettings> SignalSettingsList
        {
            get { return _signalSettings; }
        }

        /// <summary>
        /// 変更された設定を作成します。
        /// </summary>
        /// <param name="device"></param>
        /// <param name="created"></param>
        /// <param name="compatibleModuleID"></param>
        /// <returns></returns>
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID)
        {
            // Forwards to the virtual step so a subclass can replace parsing; the result is a new
            // object, and this instance is left unchanged.
            return OnTryCreateChanged(device, out created, compatibleModuleID); 
        }

        /// <summary>
        /// 変更された設定を作成します。
        /// </summary>
        /// <param name="device"></param>
        /// <param name="created"></param>
        /// <param name="comparetibleModuleID"></param>
        /// <returns></returns>
        protected virtual bool OnTryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID)
        {
                // Needs a Parameter element whose name attribute is "Device Name". If there is
                // none, First throws InvalidOperationException, and a Parameter without a name
                // attribute throws NullReferenceException.
                string name = device.Elements("Parameter").First(x => x.Attribute("name").Value == "Device Name").Value;
                // ModuleID, UnitID, DeviceOrder, Enabled, ModelName and CBMConfiguration are
                // required: a missing element gives null, and reading its Value throws.
                string id = device.Element("ModuleID").Value;
                string unit = device.Element("UnitID").Value;
                // DeviceOrder must be an integer string, otherwise int.Parse throws
                // FormatException.
                int deviceOrder = int.Parse(device.Element("DeviceOrder").Value);
                // Only the exact text "true" enables the device, so "True" or "1" gives false.
                // ToXElement writes a bool through XElement, which produces lowercase "true" or
                // "false", so saved XML reads back correctly.
                bool enabled = device.Element("Enabled").Value == "true";
                string model = device.Element("ModelName").Value;
                string config = device.Element("CBMConfiguration").Value;
               
                // 互換のないモジュールIDを、対応モジュールIDに変換
                if (compatibleModuleID != null && compatibleModuleID.ContainsKey(id))
                    id = compatibleModuleID[id];

                //
                // _signalSettings
                // 
                List<SignalSettings> signalSettings = new List<SignalSettings>();

                // Signals is optional; without it the device gets an empty list, not null.
                var signals = device.Element("Signals");
                if (signals != null)
                    foreach (var signalXml in signals.Elements("Signal"))
                    {
                        signalSettings.Add(SignalSettings.Parse(signalXml));
                    }

                //
                // Rack
                //
                RackSetting rackSetting = null;
                // Rack is optional; without it the rack stays null.
                var rackXml = device.Element("Rack");
                if (rackXml != null)
                {
                    rackSetting = RackSetting.Parse(rackXml);
                }

                var dev = new DeviceSettings(name, id, unit, model, config, signalSettings, rackSetting, deviceOrder);
                dev.DeviceOrder = deviceOrder;
                // Set after construction because the constructor forces Enabled to true.
                dev.Enabled = enabled;

                created = dev;
                // Every path that does not throw returns true, so this parser accepts any element
                // it can read.
                return true;
        }

        /// <summary>
        /// IDeviceSettingsの実装用
        /// </summary>
        /// <returns></returns>
        public System.Xml.Linq.XElement ToXElement()
        {
                //
                // XML出力の順番は考慮する必要がある
                // 古い順番のXMLをインポートできないので、設計時に考慮すること
                //
                XElement elem = new XElement("Device",
                                                        new XElement("Parameter",
                                                            new XAttribute("name", "Device Name"), DeviceName),
                                                        new XElement("Enabled", Enabled),
                                                        new XElement("ModuleID", ModuleID),
                                                        new XElement("UnitID", UnitID),
                                                        new XElement("DeviceOrder", DeviceOrder),
                                                        new XElement("ModelName", ModelName),
                                                        new XElement("CBMConfiguration", CBMConfiguration));

            // A null list leaves the element out, while an empty list writes an empty Signals
            // element.
            XElement signals = SerializeSignals();
            if (signals != null)
            {
                elem.Add(signals);
            }

            XElement rack = RackSetting.Serialize(this.RackSetting);
            if (rack != null)
            {
                elem.Add(rack);
            }

                return elem;
        }

        private XElement SerializeSignals()
        {
            if (SignalSettingsList == null)
                return null;

            var elem = new System.Xml.Linq.XElement("Signals");

            foreach (var sig in this.SignalSettingsList)
            {
                elem.Add(sig.ToXElement());
            }
            return elem;
        }


        /// <summary>
        /// The getter builds a new list each time, so adding or removing entries in it leaves this
        /// device unchanged until the list is assigned back through the setter.
        /// </summary>
        List<ISignalSettings> IDeviceSettings.SignalSettingsList
        {
            get
            {
                if (this._signalSettings == null)
                    return null;

                return this._signalSettings.Cast<ISignalSettings>().ToList();
            }
            set 
            {
                // Assigning null is ignored and keeps the current signals; every other entry is
                // converted to the concrete SignalSettings type before it is stored.
                if (value == null)
                    return;
                List<SignalSettings> signals = new List<SignalSettings>();
                foreach (var sig in value)
                {
                    signals.Add(SignalSettings.ConvetToSignalSettings(sig));
                }
                this._signalSettings = signals;
            }
        }

        /// <summary>
        /// SeparatedはあまりにもオートサンプラーのRack情報をもつ。これはDEVICEの責務。
        /// </summary>
        public RackSetting RackSetting { get { return this._rackSetting; } }

        /// <summary>
        /// Replaces the rack, null included; DeviceSettingsCombined uses it to give injector
        /// sub-devices the parent's rack and to store a lazily created one.
        /// </summary>
        public void UpdateRackSetting(RackSetting rackSettings)
        {
            this._rackSetting = rackSettings;
        }
    }
}
