/*
 * Holds the sub-controller settings: identity data read from the device, connection details, demo
 * mode, and the installed state, model, serial number and unit ID of a degassing unit, a solenoid
 * valve and four valves A to D. Each unit's details live in an internal sub-object and are exposed
 * as flat public wrapper properties, so the public constructor must allocate every sub-object
 * before any wrapper is touched. Clone and the protected copy constructor make deep copies of the
 * connection info and the sub-objects. The ConfigDataB constructor, SetConfigDataB and
 * GetConfigDataB move the shared fields to and from the four-valve ConfigDataB, resetting or
 * dropping the degassing, solenoid and flow-channel settings. One XmlSerializer per type is built
 * in the static constructor and handed out through Serializer.
 */
using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// コンフィグ情報格納クラス
    /// </summary>
    [Serializable]
    [XmlRoot("SubconConfig")]
    public class ConfigData : ICloneable
    {
        #region 定数

        /// <summary>
        /// データバージョン
        /// </summary>
        public const int VERSION = 1;

        #endregion

        #region XMLシリアライザキャッシュ

        /// <summary>
        /// XMLシリアライザ
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        #endregion

        #region プロパティ

        /// <summary>
        /// データバージョン
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// デモモード
        /// </summary>
        public bool DemoMode { get; set; }

        /// <summary>
        /// コンポーネント種別
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// 装置からコンフィグ情報を取得済みか
        /// </summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>
        /// 接続情報
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>
        /// モデル
        /// </summary>
        public EnumSubControllerType Model { get; set; }

        /// <summary>
        /// モデル名
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// モデル略称
        /// </summary>
        public string ModelShortName { get; set; }

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// ROMバージョン
        /// </summary>
        public string ROMVersion { get; set; }

        /// <summary>
        /// ユニットID
        /// </summary>
        public string UnitID { get; set; }

        /// <summary>
        /// 脱気ユニット装着有無
        /// </summary>
        public bool DegassingUnit_Installed { get; set; }

        /// <summary>
        /// 脱気ユニット情報
        /// </summary>
        internal DegassingUnitData DegassingUnitConfig { get; set; }

        /// <summary>
        /// 脱気ユニットモデル
        /// </summary>
        public DegassingUnitData.EnumDegassingUnitType DegassingUnit_Model
        {
            // Forwards to DegassingUnitConfig, so it needs that sub-object to exist; the public
            // constructor creates it. Because the sub-object is internal, these public wrappers
            // are how its model, serial number and unit ID are reached from outside the assembly,
            // including by a deserializer that builds the object with the public constructor.
            get { return DegassingUnitConfig.Model; }
            set { DegassingUnitConfig.Model = value; }
        }

        /// <summary>
        /// 脱気ユニットシリアル番号
        /// </summary>
        public string DegassingUnit_SerialNumber
        {
            // Holds no value of its own: the serial number is read from and written into
            // DegassingUnitConfig.
            get { return DegassingUnitConfig.SerialNumber; }
            set { DegassingUnitConfig.SerialNumber = value; }
        }

        /// <summary>
        /// 脱気ユニットID
        /// </summary>
        public string DegassingUnit_UnitID
        {
            get { return DegassingUnitConfig.UnitID; }
            set { DegassingUnitConfig.UnitID = value; }
        }

        /// <summary>
        /// 流路切替バルブ種別(数値)
        /// </summary>
        public int FlowChannelValveType
        {
            // Exposes the internal FlowChannelValve enum as a plain int, the form in which
            // ConfigIF.OnSetAutoConfigData writes it; reading returns the enum's underlying
            // number.
            get { return (int)FlowChannelValve; }
            set
            {
                // Only 0 and 1 are accepted; any other number, such as 2 or -1, is ignored without
                // an exception and the previous FlowChannelValve stays.
                if (0 <= value && value < 2)
                {
                    FlowChannelValve = (EnumFcvType)value;
                }
            }
        }

        /// <summary>
        /// 流路切替バルブ種別
        /// </summary>
        internal EnumFcvType FlowChannelValve { get; set; }

        /// <summary>
        /// 電磁弁装着有無
        /// </summary>
        public bool SolenoidValve_Installed { get; set; }

        /// <summary>
        /// 電磁弁情報
        /// </summary>
        internal SolenoidValveUnitData SolenoidValveConfig { get; set; }

        /// <summary>
        /// 電磁弁モデル
        /// </summary>
        public EnumSubconSolenoidValveModel SolenoidValve_Model
        {
            // Forwards to SolenoidValveConfig, which the public constructor creates; the ValveA to
            // ValveD wrappers below follow the same pattern, each bound to its own sub-object.
            get { return SolenoidValveConfig.Model; }
            set { SolenoidValveConfig.Model = value; }
        }

        /// <summary>
        /// 電磁弁シリアル番号
        /// </summary>
        public string SolenoidValve_SerialNumber
        {
            get { return SolenoidValveConfig.SerialNumber; }
            set { SolenoidValveConfig.SerialNumber = value; }
        }

        /// <summary>
        /// 電磁弁ユニットID
        /// </summary>
        public string SolenoidValve_UnitID
        {
            get { return SolenoidValveConfig.UnitID; }
            set { SolenoidValveConfig.UnitID = value; }
        }

        /// <summary>
        /// バルブA装着有無
        /// </summary>
        public bool ValveA_Installed { get; set; }

        /// <summary>
        /// バルブA情報
        /// </summary>
        internal TwoPositionValveUnitData ValveAConfig { get; set; }

        /// <summary>
        /// バルブAモデル
        /// </summary>
        public Enum2posValveModel ValveA_Model
        {
            // ValveA and ValveB both use TwoPositionValveUnitData but hold separate instances, so
            // writing ValveA_Model never changes ValveB_Model.
            get { return ValveAConfig.Model; }
            set { ValveAConfig.Model = value; }
        }

        /// <summary>
        /// バルブAシリアル番号
        /// </summary>
        public string ValveA_SerialNumber
        {
            get { return ValveAConfig.SerialNumber; }
            set { ValveAConfig.SerialNumber = value; }
        }

        /// <summary>
        /// バルブAユニットID
        /// </summary>
        public string ValveA_UnitID
        {
            get { return ValveAConfig.UnitID; }
            set { ValveAConfig.UnitID = value; }
        }

        /// <summary>
        /// バルブB装着有無
        /// </summary>
        public bool ValveB_Installed { get; set; }

        /// <summary>
        /// バルブB情報
        /// </summary>
        internal TwoPositionValveUnitData ValveBConfig { get; set; }

        /// <summary>
        /// バルブBモデル
        /// </summary>
        public Enum2posValveModel ValveB_Model
        {
            get { return ValveBConfig.Model; }
            set { ValveBConfig.Model = value; }
        }

        /// <summary>
        /// バルブBシリアル番号
        /// </summary>
        public string ValveB_SerialNumber
        {
            get { return ValveBConfig.SerialNumber; }
            set { ValveBConfig.SerialNumber = value; }
        }

        /// <summary>
        /// バルブBユニットID
        /// </summary>
        public string ValveB_UnitID
        {
            get { return ValveBConfig.UnitID; }
            set { ValveBConfig.UnitID = value; }
        }

        /// <summary>
        /// バルブC装着有無
        /// </summary>
        public bool ValveC_Installed { get; set; }

        /// <summary>
        /// バルブC情報
        /// </summary>
        internal SixPositionValveUnitData ValveCConfig { get; set; }

        /// <summary>
        /// バルブCモデル
        /// </summary>
        public Enum6posValveModel ValveC_Model
        {
            // ValveC and ValveD wrap six-position valve data and, like the others, need
            // ValveCConfig and ValveDConfig to be non-null.
            get { return ValveCConfig.Model; }
            set { ValveCConfig.Model = value; }
        }

        /// <summary>
        /// バルブCシリアル番号
        /// </summary>
        public string ValveC_SerialNumber
        {
            get { return ValveCConfig.SerialNumber; }
            set { ValveCConfig.SerialNumber = value; }
        }

        /// <summary>
        /// バルブCユニットID
        /// </summary>
        public string ValveC_UnitID
        {
            get { return ValveCConfig.UnitID; }
            set { ValveCConfig.UnitID = value; }
        }

        /// <summary>
        /// バルブD装着有無
        /// </summary>
        public bool ValveD_Installed { get; set; }

        /// <summary>
        /// バルブD情報
        /// </summary>
        internal SixPositionValveUnitData ValveDConfig { get; set; }

        /// <summary>
        /// バルブDモデル
        /// </summary>
        public Enum6posValveModel ValveD_Model
        {
            get { return ValveDConfig.Model; }
            set { ValveDConfig.Model = value; }
        }

        /// <summary>
        /// バルブDシリアル番号
        /// </summary>
        public string ValveD_SerialNumber
        {
            get { return ValveDConfig.SerialNumber; }
            set { ValveDConfig.SerialNumber = value; }
        }

        /// <summary>
        /// バルブDユニットID
        /// </summary>
        public string ValveD_UnitID
        {
            get { return ValveDConfig.UnitID; }
            set { ValveDConfig.UnitID = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigData()
        {
            // A fresh object always starts at the current VERSION and as the SUBCON component,
            // whatever is later read into it.
            this.Version = VERSION;
            this.Type    = EnumComponentID.SUBCON;

            // Every sub-object is allocated here because all the flat wrapper properties
            // dereference them; leaving one out would make its wrappers throw
            // NullReferenceException on first use, including while settings are being loaded.
            this.DegassingUnitConfig      = new DegassingUnitData();
            this.SolenoidValveConfig = new SolenoidValveUnitData();
            this.ValveAConfig        = new TwoPositionValveUnitData();
            this.ValveBConfig        = new TwoPositionValveUnitData();
            this.ValveCConfig        = new SixPositionValveUnitData();
            this.ValveDConfig        = new SixPositionValveUnitData();

            // Stays false until device data has been applied; ConfigIF.OnSetAutoConfigData sets it
            // to true.
            this.HasDeviceConfig = false;
        }

        #endregion

        #region ICloneableメンバ

        /// <summary>
        /// 複製を作成する
        /// </summary>
        /// <returns>情報を複製されたオブジェクト</returns>
        public object Clone()
        {
            // Returns a new instance built by the protected copy constructor, so the nested
            // connection info and unit data are cloned rather than shared with the original.
            return new ConfigData(this);
        }

        #endregion

        #region 生成/複製

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected ConfigData(ConfigData obj)
        {
            // This constructor does not run the public one, so nothing is pre-allocated: every
            // member takes the source's value, or stays null where the source's reference is null.
            this.Version = obj.Version;
            this.Type = obj.Type;

            // Cloned only when present; a null ConnectionInfo in the source leaves the copy's
            // ConnectionInfo null as well.
            if (obj.ConnectionInfo != null) { this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone(); }
            this.Model = obj.Model;

            // ModelName and ModelShortName are copied as they are.
            this.ModelName = obj.ModelName;
            this.ModelShortName = obj.ModelShortName;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;
            this.UnitID = obj.UnitID;

            this.DegassingUnit_Installed  = obj.DegassingUnit_Installed;
            this.DemoMode = obj.DemoMode;
            this.HasDeviceConfig = obj.HasDeviceConfig;

            // Each unit is deep-copied; if a source sub-object is null, the copy's one stays null
            // and its wrapper properties would dereference null.
            if (obj.DegassingUnitConfig != null)
            {
                this.DegassingUnitConfig = (DegassingUnitData)obj.DegassingUnitConfig.Clone();
            }
            // Copied directly as the internal enum, which bypasses the 0 to 1 check in
            // FlowChannelValveType.
            this.FlowChannelValve = obj.FlowChannelValve;
            this.SolenoidValve_Installed = obj.SolenoidValve_Installed;
            if (obj.SolenoidValveConfig != null)
            {
                this.SolenoidValveConfig = (SolenoidValveUnitData)obj.SolenoidValveConfig.Clone();
            }
            this.ValveA_Installed = obj.ValveA_Installed;
            if (obj.ValveAConfig != null)
            {
                this.ValveAConfig = (TwoPositionValveUnitData)obj.ValveAConfig.Clone();
            }
            this.ValveB_Installed = obj.ValveB_Installed;
            if (obj.ValveBConfig != null)
            {
                this.ValveBConfig = (TwoPositionValveUnitData)obj.ValveBConfig.Clone();
            }
            this.ValveC_Installed = obj.ValveC_Installed;
            if (obj.ValveCConfig != null)
            {
                this.ValveCConfig = (SixPositionValveUnitData)obj.ValveCConfig.Clone();
            }
            this.ValveD_Installed = obj.ValveD_Installed;
            if (obj.ValveDConfig != null)
            {
                this.ValveDConfig = (SixPositionValveUnitData)obj.ValveDConfig.Clone();
            }
        }

        #endregion

        #region その他

        /// <summary>
        /// XMLシリアライザオブジェクトを取得する
        /// </summary>
        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            // Returns the instance created once by the static constructor;
            // ConfigIF.GetConfigDataSerializer passes it on to its base class.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static ConfigData()
        {
            // Runs once, before the first use of ConfigData, so every caller of Serializer shares
            // one serializer instead of building one per call.
            _xmlSerializer = new Serializers.ConfigData.ConfigDataSerializer();
        }

        /// <summary>
        /// オブジェクト生成
        /// </summary>
        internal ConfigData(ConfigDataB obj)
        {
            // Converts a ConfigDataB. Version and Type are taken from the source as they are, so
            // Type is whatever the source held and is not set to SUBCON here.
            this.Version = obj.Version;
            this.Type = obj.Type;

            if (obj.ConnectionInfo != null) { this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone(); }
            this.Model = obj.Model;

            // Only ModelName is taken; ModelShortName gets no assignment here and stays null.
            this.ModelName = obj.ModelName;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;
            this.UnitID = obj.UnitID;

            // ConfigDataB has no degassing unit, solenoid valve or flow-channel valve settings, so
            // these start as not installed, with new default sub-objects and FcvType0.
            this.DegassingUnit_Installed = false;
            this.DegassingUnitConfig = new DegassingUnitData();
            this.DemoMode = obj.DemoMode;
            this.HasDeviceConfig = obj.HasDeviceConfig;
            this.FlowChannelValve = EnumFcvType.FcvType0;
            this.SolenoidValve_Installed = false;
            this.SolenoidValveConfig = new SolenoidValveUnitData();

            // Valves A to D exist in both types and are deep-copied; a null source sub-object
            // leaves this one null, as in the copy constructor.
            this.ValveA_Installed = obj.ValveA_Installed;
            if (obj.ValveAConfig != null)
            {
                this.ValveAConfig = (TwoPositionValveUnitData)obj.ValveAConfig.Clone();
            }
            this.ValveB_Installed = obj.ValveB_Installed;
            if (obj.ValveBConfig != null)
            {
                this.ValveBConfig = (TwoPositionValveUnitData)obj.ValveBConfig.Clone();
            }
            this.ValveC_Installed = obj.ValveC_Installed;
            if (obj.ValveCConfig != null)
            {
                this.ValveCConfig = (SixPositionValveUnitData)obj.ValveCConfig.Clone();
            }
            this.ValveD_Installed = obj.ValveD_Installed;
            if (obj.ValveDConfig != null)
            {
                this.ValveDConfig = (SixPositionValveUnitData)obj.ValveDConfig.Clone();
            }
        }

        /// <summary>
        /// subcon-bのコンフィグ情報を流用する
        /// </summary>
        /// <param name="data">subcon-bのコンフィグ情報</param>
        internal void SetConfigDataB(ConfigDataB data)
        {
            // Merges into this existing object. ConnectionInfo is replaced with a clone only when
            // the source has one; otherwise the current connection info is kept.
            if (data.ConnectionInfo != null) { this.ConnectionInfo = (ConnectionInfo)data.ConnectionInfo.Clone(); }
            this.DemoMode = data.DemoMode;
            this.HasDeviceConfig = data.HasDeviceConfig;
            // Version, Type, ModelShortName and FlowChannelValve are not touched and keep this
            // object's values.
            this.Model = data.Model;
            this.ModelName = data.ModelName;
            this.ROMVersion = data.ROMVersion;
            this.SerialNumber = data.SerialNumber;
            this.UnitID = data.UnitID;
            // Valve details go through the wrapper properties, so values are written into this
            // object's existing sub-objects and the source's sub-objects are never shared; both
            // objects need non-null valve sub-objects.
            this.ValveA_Installed = data.ValveA_Installed;
            this.ValveB_Installed = data.ValveB_Installed;
            this.ValveC_Installed = data.ValveC_Installed;
            this.ValveD_Installed = data.ValveD_Installed;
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

            // Only the installed flags are cleared; the degassing and solenoid sub-objects keep
            // their previous model, serial number and unit ID.
            this.SolenoidValve_Installed = false;
            this.DegassingUnit_Installed = false;
        }

        /// <summary>
        /// subcon-bのコンフィグ情報として流用する
        /// </summary>
        /// <param name="data">subcon-bのコンフィグ情報</param>
        internal void GetConfigDataB(out ConfigDataB data)
        {
            // The public ConfigDataB constructor allocates the four valve sub-objects that the
            // wrapper assignments below need, and leaves Version and Type at ConfigDataB's own
            // defaults.
            data = new ConfigDataB();

            // A null ConnectionInfo here leaves the new object's ConnectionInfo null.
            if (this.ConnectionInfo != null) { data.ConnectionInfo = (ConnectionInfo)this.ConnectionInfo.Clone(); }
            data.DemoMode = this.DemoMode;
            data.HasDeviceConfig = this.HasDeviceConfig;
            data.Model = this.Model;
            // ModelShortName is not carried over, and the degassing, solenoid and flow-channel
            // data have no place in ConfigDataB.
            data.ModelName = this.ModelName;
            data.ROMVersion = this.ROMVersion;
            data.SerialNumber = this.SerialNumber;
            data.UnitID = this.UnitID;
            data.ValveA_Installed = this.ValveA_Installed;
            data.ValveB_Installed = this.ValveB_Installed;
            data.ValveC_Installed = this.ValveC_Installed;
            data.ValveD_Installed = this.ValveD_Installed;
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

        /// <summary>
        /// Maps a degassing unit type to a display name. None reuses the solenoid-valve name for
        /// EnumSubconSolenoidValveModel.None, DGU10A takes the DegassingType_DGU10A10B resource,
        /// and any other value yields an empty string.
        /// </summary>
        internal static string GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType unit)
        {
            string msg = string.Empty;
            switch (unit)
            {
                case DegassingUnitData.EnumDegassingUnitType.None:
                    msg = ValveType.GetSubControllerSolenoidValveName(EnumSubconSolenoidValveModel.None);
                    break;
                case DegassingUnitData.EnumDegassingUnitType.DGU10A:
                    msg = Properties.Resources.DegassingType_DGU10A10B;
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Always returns the SUBCON component name resource, independent of the stored data;
        /// ConfigIF.GetTabLabel calls it.
        /// </summary>
        internal string GetTabLabel()
        {
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.SUBCON;
        }

        #endregion
    }
}
