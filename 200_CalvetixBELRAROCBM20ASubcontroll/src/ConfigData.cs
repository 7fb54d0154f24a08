/*
 * Holds the subcontroller configuration in two forms: the full ConfigData and the reduced
 * ConfigDataB, which carries only valves A to D. The model, serial number and unit ID of each unit
 * are not stored on the outer object; they pass through to per-unit data objects that the
 * constructors create. Each unit's installed flag lives on the outer object itself. ConfigData
 * converts to and from ConfigDataB with a constructor, SetConfigDataB and GetConfigDataB, and
 * always marks the degassing unit and solenoid valve as not installed on that path. Both classes
 * share one static XmlSerializer per class and deep-copy through a protected copy constructor.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.ConfigData;
using Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.ConfigDataB;
using Calvetix.BELRARO.CBM20A.Subcontroller.Properties;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// 機能別ユニット構成定義データ
    /// </summary>
    [Serializable()]
    [XmlRoot(XML_ROOT_NAME_CONFIGDATA)]
    public class ConfigData : ISerializableData, ICloneable
    {
        #region <<フィールド>>
        /// <summary>
        /// Backing objects for the per-unit forwarding properties below. The constructors create
        /// all six. The copy constructor can leave one null if the source held null, and any
        /// forwarding getter or setter on that unit then dereferences null.
        /// </summary>
        internal DegassingUnitData DegassingUnitConfig { get; set; }
        internal SolenoidValveUnitData SolenoidValveConfig { get; set; }
        internal TwoPositionValveUnitData ValveAConfig { get; set; }
        internal TwoPositionValveUnitData ValveBConfig { get; set; }
        internal SixPositionValveUnitData ValveCConfig { get; set; }
        internal SixPositionValveUnitData ValveDConfig { get; set; }
        #endregion

        #region <<プロパティ>>
        /// <summary>機種</summary>
        public EnumSubControllerType Model { get; set; }
        /// <summary>名称</summary>
        public string ModelName { get; set; }

        /// <summary>シリアル番号</summary>
        public string SerialNumber { get; set; }

        /// <summary>コネクション情報</summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>ROMバージョン</summary>
        public string ROMVersion { get; set; }

        /// <summary>表示ユニット ID</summary>
        public string UnitID { get; set; }

        /// <summary>T_DEGASINSTALLEDFLAG : 脱気ユニット組込みの有無</summary>
        public bool DegassingUnit_Installed { get; set; }

        /// <summary>T_DEGASMODELID : 脱気ユニット機種ID</summary>
        public DegassingUnitData.EnumDegassingUnitType DegassingUnit_Model
        {
            get
            {
                // Reads straight from the unit object, so the value travels with
                // DegassingUnitConfig when it is cloned or replaced.
                return DegassingUnitConfig.Model;
            }
            set
            {
                DegassingUnitConfig.Model = value;
            }
        }

        /// <summary>脱気ユニットシリアル番号</summary>
        public string DegassingUnit_SerialNumber
        {
            get
            {
                return DegassingUnitConfig.SerialNumber;
            }
            set
            {
                DegassingUnitConfig.SerialNumber = value;
            }
        }

        /// <summary>脱気ユニット ID</summary>
        public string DegassingUnit_UnitID
        {
            get
            {
                return DegassingUnitConfig.UnitID;
            }
            set
            {
                DegassingUnitConfig.UnitID = value;
            }
        }

        /// <summary>チャネル切替バルブ種別プロパティ</summary>
        public int FlowChannelValveType
        {
            get
            {
                // Exposes the internal enum as a plain int, so callers such as ConfigIF can pass
                // the raw value from their device-ID mapping.
                return (Int32)FlowChannelValve;
            }

            set
            {
                // Only 0 and 1 are accepted. Any other value, for example 2 or -1, is ignored
                // without error and the previous FlowChannelValve stays.
                if (0 <= value && value < 2)
                {
                    FlowChannelValve = ((EnumFlowChannelValveType)value);
                }
            }
        }

        #region 内部専用
        /// <summary>
        /// Storage behind FlowChannelValveType. A new instance holds the enum's default value,
        /// because the constructor does not set it.
        /// </summary>
        internal EnumFlowChannelValveType FlowChannelValve { get; set; }
        #endregion

        /// <summary>電磁弁ユニット組込みの有無</summary>
        public bool SolenoidValve_Installed { get; set; }

        /// <summary>T_SVMODELID : 電磁弁ユニット機種ID</summary>
        public EnumSubControllerSolenoidValveType SolenoidValve_Model
        {
            get
            {
                // Forwards to the solenoid valve unit object; SolenoidValve_Installed is stored
                // separately, so setting a model does not mark the unit as installed.
                return SolenoidValveConfig.Model;
            }
            set
            {
                SolenoidValveConfig.Model = value;
            }
        }

        /// <summary>電磁弁ユニットシリアル番号</summary>
        public string SolenoidValve_SerialNumber
        {
            get
            {
                return SolenoidValveConfig.SerialNumber;
            }
            set
            {
                SolenoidValveConfig.SerialNumber = value;
            }
        }

        /// <summary>電磁弁ユニット ID</summary>
        public string SolenoidValve_UnitID
        {
            get
            {
                return SolenoidValveConfig.UnitID;
            }
            set
            {
                SolenoidValveConfig.UnitID = value;
            }
        }

        /// <summary>Aバルブ組込みの有無</summary>
        public bool ValveA_Installed { get; set; }

        /// <summary>T_COLVALVEA_MODELID : Aバルブ機種ID</summary>
        public EnumTwoValveType ValveA_Model
        {
            get
            {
                // Valves A and B share the two-position unit type, while C and D below use the
                // six-position type; each valve still has its own object.
                return ValveAConfig.Model;
            }
            set
            {
                ValveAConfig.Model = value;
            }
        }

        /// <summary>Aバルブシリアル番号</summary>
        public string ValveA_SerialNumber
        {
            get
            {
                return ValveAConfig.SerialNumber;
            }
            set
            {
                ValveAConfig.SerialNumber = value;
            }
        }

        /// <summary>Aバルブ ID</summary>
        public string ValveA_UnitID
        {
            get
            {
                return ValveAConfig.UnitID;
            }
            set
            {
                ValveAConfig.UnitID = value;
            }
        }

        /// <summary>Bバルブ組込みの有無</summary>
        public bool ValveB_Installed { get; set; }

        /// <summary>T_COLVALVEB_MODELID : Bバルブ機種ID</summary>
        public EnumTwoValveType ValveB_Model
        {
            get
            {
                return ValveBConfig.Model;
            }
            set
            {
                ValveBConfig.Model = value;
            }
        }

        /// <summary>Bバルブシリアル番号</summary>
        public string ValveB_SerialNumber
        {
            get
            {
                return ValveBConfig.SerialNumber;
            }
            set
            {
                ValveBConfig.SerialNumber = value;
            }
        }

        /// <summary>Bバルブ ID</summary>
        public string ValveB_UnitID
        {
            get
            {
                return ValveBConfig.UnitID;
            }
            set
            {
                ValveBConfig.UnitID = value;
            }
        }

        /// <summary>Cバルブ組込みの有無</summary>
        public bool ValveC_Installed { get; set; }

        /// <summary>T_SELVALVEA_MODELID : Cバルブ機種ID</summary>
        public EnumSixValveType ValveC_Model
        {
            get
            {
                return ValveCConfig.Model;
            }
            set
            {
                ValveCConfig.Model = value;
            }
        }

        /// <summary>Cバルブシリアル番号</summary>
        public string ValveC_SerialNumber
        {
            get
            {
                return ValveCConfig.SerialNumber;
            }
            set
            {
                ValveCConfig.SerialNumber = value;
            }
        }

        /// <summary>Cバルブ ID</summary>
        public string ValveC_UnitID
        {
            get
            {
                return ValveCConfig.UnitID;
            }
            set
            {
                ValveCConfig.UnitID = value;
            }
        }

        /// <summary>Dバルブ組込みの有無</summary>
        public bool ValveD_Installed { get; set; }

        /// <summary>T_SELVALVEB_MODELID : Dバルブ機種ID</summary>
        public EnumSixValveType ValveD_Model
        {
            get
            {
                return ValveDConfig.Model;
            }
            set
            {
                ValveDConfig.Model = value;
            }
        }

        /// <summary>Dバルブシリアル番号</summary>
        public string ValveD_SerialNumber
        {
            get
            {
                return ValveDConfig.SerialNumber;
            }
            set
            {
                ValveDConfig.SerialNumber = value;
            }
        }

        /// <summary>Dバルブ ID</summary>
        public string ValveD_UnitID
        {
            get
            {
                return ValveDConfig.UnitID;
            }
            set
            {
                ValveDConfig.UnitID = value;
            }
        }

        /// <summary>DemoMode:デモモード</summary>
        public bool DemoMode { get; set; }

        /// <summary>コンポーネント種類</summary>
        public EnumComponentID Type { get; set; }

        /// <summary>装置構成取得有無</summary>
        public bool HasDeviceConfig { get; set; }
        #endregion

        /// <summary>
        /// Written as the XML attribute "Version" on the root element rather than as a child
        /// element.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// Stamped into every new instance by the public constructor. The copy constructors copy
        /// the source's Version instead, so a copied object keeps the version it was loaded with.
        /// </summary>
        public const int VERSION = 1;

        public ConfigData()
        {
            // New objects start at the current format version and are tagged as the SUBCON
            // component.
            this.Version = VERSION;
            this.Type = EnumComponentID.SUBCON;

            // All six unit objects are created up front so that the forwarding properties work
            // right after construction and during deserialization.
            DegassingUnitConfig = new DegassingUnitData();
            SolenoidValveConfig = new SolenoidValveUnitData();
            ValveAConfig = new TwoPositionValveUnitData();
            ValveBConfig = new TwoPositionValveUnitData();
            ValveCConfig = new SixPositionValveUnitData();
            ValveDConfig = new SixPositionValveUnitData();

            //装置構成取得状態
            HasDeviceConfig = false;
        }

        #region シリアライザ・デシリアライザ系
        /// <summary>
        /// One serializer instance is shared by every ConfigData; Serializer and GetSerializer
        /// return the same object.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new ConfigDataSerializer();
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// Deep copy through the protected copy constructor, so the clone can be edited without
        /// affecting the original.
        /// </summary>
        public object Clone()
        {
            ConfigData config = new ConfigData(this);
            return config;
        }

        /// <summary>
        /// Strings and enums are copied as values. ConnectionInfo and each unit object are cloned,
        /// so the copy shares no mutable state with the source.
        /// </summary>
        protected ConfigData(ConfigData obj)
        {
            //バージョン
            this.Version = obj.Version;

            this.Type = obj.Type;
            // A null ConnectionInfo stays null instead of being cloned.
            this.ConnectionInfo = (obj.ConnectionInfo == null) ? null : (ConnectionInfo)obj.ConnectionInfo.Clone();

            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;
            this.UnitID = obj.UnitID;

            this.DegassingUnit_Installed = obj.DegassingUnit_Installed;
            this.DemoMode = obj.DemoMode;
            this.HasDeviceConfig = obj.HasDeviceConfig;

            // The unit object is cloned, so the degassing model, serial number and unit ID are
            // carried along with it.
            this.DegassingUnitConfig = (obj.DegassingUnitConfig == null) ? null : (DegassingUnitData)obj.DegassingUnitConfig.Clone();

            // The flow channel valve has no unit object; only the enum value is copied.
            this.FlowChannelValve = obj.FlowChannelValve;

            this.SolenoidValve_Installed = obj.SolenoidValve_Installed;
            this.SolenoidValveConfig = (obj.SolenoidValveConfig == null) ? null : (SolenoidValveUnitData)obj.SolenoidValveConfig.Clone();
            this.ValveA_Installed = obj.ValveA_Installed;
            this.ValveAConfig = (obj.ValveAConfig == null) ? null : (TwoPositionValveUnitData)obj.ValveAConfig.Clone();
            this.ValveB_Installed = obj.ValveB_Installed;
            this.ValveBConfig = (obj.ValveBConfig == null) ? null : (TwoPositionValveUnitData)obj.ValveBConfig.Clone();
            this.ValveC_Installed = obj.ValveC_Installed;
            this.ValveCConfig = (obj.ValveCConfig == null) ? null : (SixPositionValveUnitData)obj.ValveCConfig.Clone();
            this.ValveD_Installed = obj.ValveD_Installed;
            this.ValveDConfig = (obj.ValveDConfig == null) ? null : (SixPositionValveUnitData)obj.ValveDConfig.Clone();
        }
        #endregion

        /// <summary>この品種でのコピーコンストラクタ
        /// </summary>
        internal ConfigData(ConfigDataB obj)
        {
            //バージョン
            this.Version = obj.Version;

            // Type is taken from the ConfigDataB source, so an object built this way keeps
            // ConfigDataB's component type rather than the SUBCON value set by the public
            // constructor.
            this.Type = obj.Type;
            this.ConnectionInfo = (obj.ConnectionInfo == null) ? null : (ConnectionInfo)obj.ConnectionInfo.Clone();

            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;
            this.UnitID = obj.UnitID;
            // ConfigDataB has no degassing unit. A fresh unit object is still created so that the
            // forwarding properties do not dereference null.
            this.DegassingUnit_Installed = false;//実装していない品種では組込みなし
            this.DegassingUnitConfig = new DegassingUnitData();
            this.DemoMode = obj.DemoMode;
            this.HasDeviceConfig = obj.HasDeviceConfig;

            // ConfigDataB has no flow channel valve field, so a fixed FcvType0 is used.
            this.FlowChannelValve = EnumFlowChannelValveType.FcvType0;

            // As with the degassing unit, the solenoid valve is flagged as not installed but given
            // an empty unit object.
            this.SolenoidValve_Installed = false;//実装していない品種では組込みなし
            this.SolenoidValveConfig = new SolenoidValveUnitData();
            this.ValveA_Installed = obj.ValveA_Installed;
            // The four valves exist in both forms and are deep-cloned from the source.
            this.ValveAConfig = (obj.ValveAConfig == null) ? null : (TwoPositionValveUnitData)obj.ValveAConfig.Clone();
            this.ValveB_Installed = obj.ValveB_Installed;
            this.ValveBConfig = (obj.ValveBConfig == null) ? null : (TwoPositionValveUnitData)obj.ValveBConfig.Clone();
            this.ValveC_Installed = obj.ValveC_Installed;
            this.ValveCConfig = (obj.ValveCConfig == null) ? null : (SixPositionValveUnitData)obj.ValveCConfig.Clone();
            this.ValveD_Installed = obj.ValveD_Installed;
            this.ValveDConfig = (obj.ValveDConfig == null) ? null : (SixPositionValveUnitData)obj.ValveDConfig.Clone();
        }

        /// <summary>
        /// Bデータから反映
        /// </summary>
        /// <param name="data"></param>
        internal void SetConfigDataB(ConfigDataB data)
        {
            // A null ConnectionInfo in the source leaves the current connection in place, unlike
            // the constructor, which would set it to null.
            if (data.ConnectionInfo != null)
            {
                this.ConnectionInfo = (ConnectionInfo)data.ConnectionInfo.Clone();
            }
            // Type, Version and FlowChannelValve are not touched here; only the fields that
            // ConfigDataB carries are overwritten.
            this.DemoMode = data.DemoMode;
            this.HasDeviceConfig = data.HasDeviceConfig;
            this.Model = data.Model;
            this.ModelName = data.ModelName;
            this.ROMVersion = data.ROMVersion;
            this.SerialNumber = data.SerialNumber;
            this.UnitID = data.UnitID;

            this.ValveA_Installed = data.ValveA_Installed;
            this.ValveB_Installed = data.ValveB_Installed;
            this.ValveC_Installed = data.ValveC_Installed;
            this.ValveD_Installed = data.ValveD_Installed;

            // Values go through the forwarding setters into the existing unit objects, so this
            // object's valve unit objects and the source's must both be non-null. Only model,
            // serial number and unit ID are transferred for each valve.
            this.ValveA_Model = data.ValveA_Model;
            this.ValveA_SerialNumber = data.ValveA_SerialNumber;
            this.ValveA_UnitID = data.ValveA_UnitID;
            this.ValveB_Model = data.ValveB_Model;
            this.ValveB_SerialNumber = data.ValveB_SerialNumber;
            this.ValveB_UnitID = data.ValveB_UnitID;
            this.ValveC_Model = data.ValveC_Model;
            this.ValveC_SerialNumber = data.ValveC_SerialNumber;
            this.ValveC_UnitID = data.ValveC_UnitID;
            this.ValveD_Model = data.ValveD_Model;
            this.ValveD_SerialNumber = data.ValveD_SerialNumber;
            this.ValveD_UnitID = data.ValveD_UnitID;

            //実装していない品種では組込みなし
            this.SolenoidValve_Installed = false;
            // The degassing and solenoid unit objects keep their old model, serial number and unit
            // ID; only their installed flags are cleared.
            this.DegassingUnit_Installed = false;
        }

        /// <summary>
        /// Bデータとして返す
        /// </summary>
        /// <param name="data"></param>
        internal void GetConfigDataB(out ConfigDataB data)
        {
            // Builds a new ConfigDataB whose constructor sets its Type to SUBCONB and creates its
            // own valve unit objects. Those objects are then filled value by value, so the result
            // never shares unit objects with this instance.
            data = new ConfigDataB();

            // Tests this object's ConnectionInfo property, and clones it when it is present.
            data.ConnectionInfo = (ConnectionInfo == null) ? null : (ConnectionInfo)this.ConnectionInfo.Clone();
            data.DemoMode = this.DemoMode;
            data.HasDeviceConfig = this.HasDeviceConfig;
            data.Model = this.Model;
            data.ModelName = this.ModelName;
            data.ROMVersion = this.ROMVersion;
            data.SerialNumber = this.SerialNumber;
            data.UnitID = this.UnitID;

            data.ValveA_Installed = this.ValveA_Installed;
            data.ValveB_Installed = this.ValveB_Installed;
            data.ValveC_Installed = this.ValveC_Installed;
            data.ValveD_Installed = this.ValveD_Installed;

            // The degassing unit, solenoid valve and flow channel valve settings have no place in
            // ConfigDataB and are dropped.
            data.ValveA_Model = this.ValveA_Model;
            data.ValveA_SerialNumber = this.ValveA_SerialNumber;
            data.ValveA_UnitID = this.ValveA_UnitID;
            data.ValveB_Model = this.ValveB_Model;
            data.ValveB_SerialNumber = this.ValveB_SerialNumber;
            data.ValveB_UnitID = this.ValveB_UnitID;
            data.ValveC_Model = this.ValveC_Model;
            data.ValveC_SerialNumber = this.ValveC_SerialNumber;
            data.ValveC_UnitID = this.ValveC_UnitID;
            data.ValveD_Model = this.ValveD_Model;
            data.ValveD_SerialNumber = this.ValveD_SerialNumber;
            data.ValveD_UnitID = this.ValveD_UnitID;
        }

        #region 定数

        /// <summary>
        /// Root element name that the XmlRoot attribute on the class uses.
        /// </summary>
        public const string XML_ROOT_NAME_CONFIGDATA = "SubconConfig";

        #endregion

        #region 名称取得

        /// <summary>
        /// 脱気ユニット名称取得
        /// </summary>
        /// <param name="unit">脱気ユニット種別</param>
        /// <returns>脱気ユニット名称</returns>
        internal static string GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType unit)
        {
            //表示する名前を取得
            string unitName = string.Empty;

            // None borrows the solenoid valve "None" display name, so both unit kinds show the
            // same label. DGU10A uses its resource text. Any other enum value returns the empty
            // string set above.
            switch (unit)
            {
                case DegassingUnitData.EnumDegassingUnitType.None:
                    unitName = ValveType.GetSubControllerSolenoidValveName(EnumSubControllerSolenoidValveType.None);
                    break;
                case DegassingUnitData.EnumDegassingUnitType.DGU10A:
                    unitName = Properties.Resources.DegassingType_DGU10A10B;
                    break;
            }
            return unitName;
        }

        #endregion
        #region プロトコル送信用タブラベルの取得
        internal string GetTabLabel()
        {
            // Returns the same SUBCON resource name for every instance, whatever the data holds.
            return Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SUBCON;
        }
        #endregion
    }

    /// <summary>
    /// 機能別ユニット構成定義データB
    /// </summary>
    [Serializable()]
    [XmlRoot(XML_ROOT_NAME_CONFIGDATAB)]
    public class ConfigDataB : ISerializableData, ICloneable
    {
        #region <<フィールド>>
        /// <summary>
        /// Only the four valve units exist in this reduced form; there is no degassing unit,
        /// solenoid valve or flow channel valve.
        /// </summary>
        internal TwoPositionValveUnitData ValveAConfig { get; set; }
        internal TwoPositionValveUnitData ValveBConfig { get; set; }
        internal SixPositionValveUnitData ValveCConfig { get; set; }
        internal SixPositionValveUnitData ValveDConfig { get; set; }
        #endregion

        #region <<プロパティ>>
        /// <summary>機種</summary>
        public EnumSubControllerType Model { get; set; }
        /// <summary>名称</summary>
        public string ModelName { get; set; }

        /// <summary>シリアル番号</summary>
        public string SerialNumber { get; set; }

        /// <summary>コネクション情報</summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>ROMバージョン</summary>
        public string ROMVersion { get; set; }

        /// <summary>表示ユニット ID</summary>
        public string UnitID { get; set; }

        /// <summary>Aバルブ組込みの有無</summary>
        public bool ValveA_Installed { get; set; }

        /// <summary>T_COLVALVEA_MODELID : Aバルブ機種ID</summary>
        public EnumTwoValveType ValveA_Model
        {
            get
            {
                // Forwards to the valve unit object, as in ConfigData, so the object must be
                // non-null.
                return ValveAConfig.Model;
            }
            set
            {
                ValveAConfig.Model = value;
            }
        }

        /// <summary>Aバルブシリアル番号</summary>
        public string ValveA_SerialNumber
        {
            get
            {
                return ValveAConfig.SerialNumber;
            }
            set
            {
                ValveAConfig.SerialNumber = value;
            }
        }

        /// <summary>Aバルブ ID</summary>
        public string ValveA_UnitID
        {
            get
            {
                return ValveAConfig.UnitID;
            }
            set
            {
                ValveAConfig.UnitID = value;
            }
        }

        /// <summary>Bバルブ組込みの有無</summary>
        public bool ValveB_Installed { get; set; }

        /// <summary>T_COLVALVEB_MODELID : Bバルブ機種ID</summary>
        public EnumTwoValveType ValveB_Model
        {
            get
            {
                return ValveBConfig.Model;
            }
            set
            {
                ValveBConfig.Model = value;
            }
        }

        /// <summary>Bバルブシリアル番号</summary>
        public string ValveB_SerialNumber
        {
            get
            {
                return ValveBConfig.SerialNumber;
            }
            set
            {
                ValveBConfig.SerialNumber = value;
            }
        }

        /// <summary>Bバルブ ID</summary>
        public string ValveB_UnitID
        {
            get
            {
                return ValveBConfig.UnitID;
            }
            set
            {
                ValveBConfig.UnitID = value;
            }
        }

        /// <summary>Cバルブ組込みの有無</summary>
        public bool ValveC_Installed { get; set; }

        /// <summary>T_SELVALVEA_MODELID : Cバルブ機種ID</summary>
        public EnumSixValveType ValveC_Model
        {
            get
            {
                return ValveCConfig.Model;
            }
            set
            {
                ValveCConfig.Model = value;
            }
        }

        /// <summary>Cバルブシリアル番号</summary>
        public string ValveC_SerialNumber
        {
            get
            {
                return ValveCConfig.SerialNumber;
            }
            set
            {
                ValveCConfig.SerialNumber = value;
            }
        }

        /// <summary>Cバルブ ID</summary>
        public string ValveC_UnitID
        {
            get
            {
                return ValveCConfig.UnitID;
            }
            set
            {
                ValveCConfig.UnitID = value;
            }
        }

        /// <summary>Dバルブ組込みの有無</summary>
        public bool ValveD_Installed { get; set; }

        /// <summary>T_SELVALVEB_MODELID : Dバルブ機種ID</summary>
        public EnumSixValveType ValveD_Model
        {
            get
            {
                return ValveDConfig.Model;
            }
            set
            {
                ValveDConfig.Model = value;
            }
        }

        /// <summary>Dバルブシリアル番号</summary>
        public string ValveD_SerialNumber
        {
            get
            {
                return ValveDConfig.SerialNumber;
            }
            set
            {
                ValveDConfig.SerialNumber = value;
            }
        }

        /// <summary>Dバルブ ID</summary>
        public string ValveD_UnitID
        {
            get
            {
                return ValveDConfig.UnitID;
            }
            set
            {
                ValveDConfig.UnitID = value;
            }
        }

        /// <summary>DemoMode:デモモード</summary>
        public bool DemoMode { get; set; }

        /// <summary>コンポーネント種類</summary>
        public EnumComponentID Type { get; set; }

        /// <summary>装置構成取得有無</summary>
        public bool HasDeviceConfig { get; set; }
        #endregion

        /// <summary>
        /// Serialized as the "Version" attribute on the SubconBConfig root.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        public const int VERSION = 1;

        public ConfigDataB()
        {
            // Tags new instances as SUBCONB, which is the Type GetConfigDataB hands out.
            this.Version = VERSION;
            this.Type = EnumComponentID.SUBCONB;

            // All four valve objects are created so that the forwarding properties work at once.
            ValveAConfig = new TwoPositionValveUnitData();
            ValveBConfig = new TwoPositionValveUnitData();
            ValveCConfig = new SixPositionValveUnitData();
            ValveDConfig = new SixPositionValveUnitData();

            //装置構成取得状態
            HasDeviceConfig = false;
        }

        #region シリアライザ・デシリアライザ系
        /// <summary>
        /// Separate shared serializer for the reduced form, returned by both Serializer and
        /// GetSerializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new ConfigDataBSerializer();
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// Deep copy through the protected copy constructor.
        /// </summary>
        public object Clone()
        {
            ConfigDataB config = new ConfigDataB(this);
            return config;
        }

        /// <summary>
        /// ConnectionInfo and the valve unit objects are cloned, and null stays null, so the copy
        /// is independent of the source.
        /// </summary>
        protected ConfigDataB(ConfigDataB obj)
        {
            //バージョン
            this.Version = obj.Version;

            this.Type = obj.Type;
            this.ConnectionInfo = (obj.ConnectionInfo == null) ? null : (ConnectionInfo)obj.ConnectionInfo.Clone();

            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;
            this.UnitID = obj.UnitID;

            this.ValveA_Installed = obj.ValveA_Installed;
            this.DemoMode = obj.DemoMode;
            this.HasDeviceConfig = obj.HasDeviceConfig;

            this.ValveAConfig = (obj.ValveAConfig == null) ? null : (TwoPositionValveUnitData)obj.ValveAConfig.Clone();
            this.ValveB_Installed = obj.ValveB_Installed;
            this.ValveBConfig = (obj.ValveBConfig == null) ? null : (TwoPositionValveUnitData)obj.ValveBConfig.Clone();
            this.ValveC_Installed = obj.ValveC_Installed;
            this.ValveCConfig = (obj.ValveCConfig == null) ? null : (SixPositionValveUnitData)obj.ValveCConfig.Clone();
            this.ValveD_Installed = obj.ValveD_Installed;
            this.ValveDConfig = (obj.ValveDConfig == null) ? null : (SixPositionValveUnitData)obj.ValveDConfig.Clone();
        }
        #endregion

        #region 定数

        /// <summary>
        /// Root element name for the reduced form, distinct from "SubconConfig".
        /// </summary>
        public const string XML_ROOT_NAME_CONFIGDATAB = "SubconBConfig";

        #endregion
        #region プロトコル送信用タブラベルの取得
        internal string GetTabLabel()
        {
            // Always returns the SUBCONB component name.
            return Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SUBCONB;
        }
        #endregion
    }

}
