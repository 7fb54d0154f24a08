/*
 * Holds the fixed settings of one instrument device: names, IDs, order, enabled flag, model, CBM
 * configuration, a signal list and an optional rack. It also converts those settings to and from a
 * Device XML element. Parse reads fixed child names, builds the object through the full
 * constructor, and then sets DeviceOrder and Enabled, because the constructor resets them.
 * ToXElement writes the same names. It appends a Signals element from SerializeSignals, and a Rack
 * element whenever RackSetting.Serialize returns one. The interface-typed signal list is
 * implemented explicitly and builds a new list on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    #region Public Classes =========================================================================
    /// <summary>
    /// 装置の固有設定
    /// </summary>
    public class DeviceSettings : IDeviceSettings
    {
        #region Field ==================================================================================
        /// <summary>
        /// 装置パッケージを識別するキーを格納するフィールド
        /// </summary>
        /// <remarks>Add/Editモードで必要な情報</remarks>
        private string       _packageKey = string.Empty;

        /// <summary>
        /// システム上の識別名を格納するフィールド
        /// </summary>
        private string       _devicename = string.Empty;

        /// <summary>
        /// モジュールIDを格納するフィールド
        /// </summary>
        private string       _moduleID   = string.Empty;

        /// <summary>
        /// 有効かどうかを格納するフィールド
        /// </summary>
        private bool         _enabled    = true;

        /// <summary>
        /// UnitIDを格納するフィールド
        /// </summary>
        private string       _unitID     = string.Empty;

        /// <summary>
        /// 装置の並び順を格納するフィールド
        /// </summary>
        private int          _deviceOrder = 1;

        /// <summary>
        /// タイプ名を格納するフィールド
        /// </summary>
        private string       _typeName   = string.Empty;

        /// <summary>
        /// 型式名格納フィールド
        /// </summary>
        private string       _modelName  = string.Empty;

        /// <summary>
        /// CBMコンフィグレーションを格納するフィールド
        /// </summary>
        private string       _cbmConfig  = string.Empty;

        /// <summary>
        /// 装置別の設定情報を格納するフィールド
        /// </summary>
        private List<SignalSettings> _signalSettings;

        /// <summary>
        /// ラック情報を格納するフィールド
        /// </summary>
        private RackSetting          _rackSetting;
        #endregion =====================================================================================
        #region Life Cycle =============================================================================
        /// <summary>
        /// .Ctor()
        /// </summary>
        /// <remarks>XML出力時に必要</remarks>
        public DeviceSettings() { }

        /// <summary>
        /// .Ctor
        /// </summary>
        /// <param name="packageKey">Device Package Key</param>
        /// <param name="name">システム上の識別名</param>
        /// <param name="id">モジュールID</param>
        /// <param name="unit">UnitID</param>
        /// <param name="type">タイプ名</param>
        /// <param name="model">型式名</param>
        /// <param name="config">CBM構成</param>
        /// <param name="signals">信号情報</param>
        /// <param name="rack">ラック情報</param>
        public DeviceSettings(string packageKey, string name, string id, string unit, string type, string model, string config,
            List<SignalSettings> signals, RackSetting rack)
        {
            this._packageKey = packageKey;
            this._devicename = name;
            this._moduleID = id;
            this._unitID = unit;
            this._typeName = type;
            this._modelName = model;
            this._cbmConfig = config;
            // The signal list and rack are stored as the same references the caller passed. Later
            // changes to that list therefore show through SignalSettingsList.
            this._signalSettings = signals;
            this._rackSetting = rack;

            // These lines reset the same defaults as the field initializers, so a newly built
            // device is enabled and has order 1 until Parse or a caller overwrites them.
            this.Enabled = true;
            this.DeviceOrder = 1;
        }
        #endregion =====================================================================================

        #region IDeviceSettings Members ================================================================
        /// <summary>
        /// システム内で一意な識別名
        /// </summary>
        /// <remarks>複数同じもの(Gradient Pumpなど)を設定する場合、これを変えることができるようにする。</remarks>
        public string DeviceName
        {
            get
            {
                return _devicename;
            }
            set
            {
                // This setter does not check that the new name is unique among devices.
                _devicename = value;
            }
        }

        /// <summary>
        /// Module ID(予約済み)
        /// </summary>
        public string ModuleID
        {
            get
            {
                return _moduleID;
            }
        }

        /// <summary>
        /// 有効かどうか。
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        /// <summary>
        /// UnitID(予約済み)
        /// </summary>
        public string UnitID
        {
            get
            {
                return _unitID;
            }
        }

        /// <summary>
        /// 装置の並び順
        /// </summary>
        public int DeviceOrder
        {
            get
            {
                return _deviceOrder;
            }
            set
            {
                _deviceOrder = value;
            }
        }

        /// <summary>
        /// タイプ名
        /// </summary>
        /// <remarks>モードごとに型式名のリストをタイプ名で分ける。</remarks>
        public string TypeName
        {
            get
            {
                return _typeName;
            }
        }

        /// <summary>
        /// 装置/ユニット 毎の型式
        /// </summary>
        /// <remarks>装置名ではないことに注意</remarks>
        public string ModelName
        {
            get
            {
                return _modelName;
            }
            set
            {
                _modelName = value;
            }
        }

        /// <summary>
        /// CBM Configuration
        /// </summary>
        public string CBMConfiguration
        {
            get
            {
                return _cbmConfig;
            }
            set
            {
                _cbmConfig = value;
            }
        }

        /// <summary>
        /// 信号情報の一覧
        /// </summary>
        public List<SignalSettings> SignalSettingsList
        {
            get
            {
                // Returns the stored list itself, so callers can add or remove signals in place.
                // It is null only when the constructor received null or the parameterless
                // constructor was used; Parse always passes a list.
                return _signalSettings;
            }
        }

        /// <summary>
        /// ラック情報
        /// </summary>
        public RackSetting RackSetting
        {
            get
            {
                return _rackSetting;
            }
        }

        /// <summary>
        /// 装置パッケージを識別するキー
        /// </summary>
        /// <remarks>Add/Editモードで必要な情報</remarks>
        public string PackageKey
        {
            get
            {
                return _packageKey;
            }
        }

        /// <summary>
        /// List&lt;ISignalSettings&gt;へのキャストをするためのプロパティ
        /// </summary>
        List<ISignalSettings> IDeviceSettings.SignalSettingsList
        {
            get
            {
                // Null is passed through instead of being turned into an empty list.
                // SerializeSignals treats null the same way and then omits the Signals element.
                if (_signalSettings == null)
                {
                    return null;
                }
                // Cast and ToList build a new list on every read, so adding to the returned list
                // does not change _signalSettings, unlike the class-typed property.
                return _signalSettings.Cast<ISignalSettings>().ToList();
            }
        }
        #endregion =====================================================================================

        #region Method =================================================================================
        /// <summary>
        /// XElement から　DeviceSettings を構築する。
        /// </summary>
        /// <param name="device">&lt;Device&gt; エレメント</param>
        /// <returns>装置の設定</returns>
        public static DeviceSettings Parse(XElement device)
        {
            // The device name comes from the first Parameter child whose name attribute is Device
            // Name; First throws InvalidOperationException if none matches. The following reads
            // are all required. A missing PackageKey, ModuleID, UnitID, DeviceOrder, Enabled,
            // ModelName or CBMConfiguration child, or a missing name attribute on the device,
            // throws NullReferenceException. A non-integer DeviceOrder throws FormatException.
            // Enabled is true only for the exact text true, which is what ToXElement writes for a
            // bool; text such as True reads as false.
            string devicename = device.Elements("Parameter").First(x => x.Attribute("name").Value == "Device Name").Value;
            // KEY
            var PackageKey = device.Element("PackageKey").Value;
            // ID
            var ModuleID = device.Element("ModuleID").Value;
            // ID
            var UnitID = device.Element("UnitID").Value;
            // 並びｎ順
            var DeviceOrder = int.Parse(device.Element("DeviceOrder").Value);
            // 有効
            var Enabled = device.Element("Enabled").Value == "true";
            // 型式
            var ModelName = device.Element("ModelName").Value;
            // タイプ名
            var TypeName = device.Attribute("name").Value;
            // CBMコンフィグ
            var CBMConfiguration = device.Element("CBMConfiguration").Value;

            // 信号
            List<SignalSettings> signals = new List<SignalSettings>();
            // Signals and Rack are optional. A missing Signals element still gives an empty list
            // that is not null, while a missing Rack leaves the rack null.
            var signalsElement = device.Element("Signals");
            if (signalsElement != null)
            {
                foreach (var signal in signalsElement.Elements("Signal"))
                {
                    // Each Signal child is parsed in document order, so the list keeps the XML
                    // order.
                    signals.Add(SignalSettings.Parse(signal));
                }
            }

            // ラック
            RackSetting rack = null;
            var rackElement = device.Element("Rack");
            if (rackElement != null)
            {
                rack = RackSetting.Parse(rackElement);
            }

            // 準備完了
            var setting = new DeviceSettings(PackageKey,
                devicename, ModuleID, UnitID, TypeName, ModelName, CBMConfiguration, signals, rack);
            // Order and enabled state are applied after construction because the constructor
            // resets them to 1 and true.
            setting.DeviceOrder = DeviceOrder;
            setting.Enabled = Enabled;
            return setting;
        }

        /// <summary>
        /// この装置情報を XElement にして返す。
        /// </summary>
        /// <returns>&lt;Device&gt; エレメント</returns>
        public XElement ToXElement()
        {
            // The type name goes into the device's name attribute, and the device name goes into a
            // Parameter child named Device Name; this is where Parse looks for them. LINQ to XML
            // writes Enabled as lower-case true or false, and DeviceOrder as its integer text.
            XElement device = new XElement("Device",
                    new XAttribute("name", this.TypeName),
                    new XElement("Parameter", new XAttribute("name", "Device Name"), this.DeviceName),
                    new XElement("PackageKey", this.PackageKey),
                    new XElement("Enabled", this.Enabled),
                    new XElement("ModuleID", this.ModuleID),
                    new XElement("UnitID", this.UnitID),
                    new XElement("DeviceOrder", this.DeviceOrder),
                    new XElement("ModelName", this.ModelName),
                    new XElement("CBMConfiguration", this.CBMConfiguration));
            // 信号設定
            XElement signals = this.SerializeSignals();
            // The Signals child is left out only when the list is null. An empty list still writes
            // an empty Signals element, which Parse reads back as an empty list.
            if (signals != null)
            {
                device.Add(signals);
            }
            // ラック設定
            XElement rack = RackSetting.Serialize(this.RackSetting);
            // RackSetting.Serialize is called even when the rack is null, and a Rack child is
            // added only when it returns an element.
            if (rack != null)
            {
                device.Add(rack);
            }
            return device;
        }

        /// <summary>
        /// SignalSettingsList を XElement にして返す。
        /// </summary>
        /// <returns>&lt;Signals&gt; エレメント</returns>
        /// <remarks>SignalsList が null の時は null を返す。</remarks>
        private XElement SerializeSignals()
        {
            if (this.SignalSettingsList == null)
            {
                return null;
            }
            XElement signals = new XElement("Signals");
            // Each signal writes its own element through ToXElement, in list order.
            foreach (var signal in this.SignalSettingsList)
            {
                signals.Add(signal.ToXElement());
            }
            return signals;
        }
        #endregion =====================================================================================
    }
    #endregion =====================================================================================
}
