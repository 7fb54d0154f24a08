/*
 * Holds the settings of the second sub-controller variant: the same identity, connection and
 * demo-mode data as ConfigData, plus the installed state, model, serial number and unit ID of
 * valves A to D. It has no degassing unit, solenoid valve or flow-channel valve. Each valve's
 * details sit in an internal sub-object reached through flat public wrappers, so the public
 * constructor allocates all four before any wrapper is used. Clone deep-copies through the
 * protected copy constructor, and ConfigData converts to and from this type through its
 * ConfigDataB constructor, SetConfigDataB and GetConfigDataB. One XmlSerializer is built in the
 * static constructor and exposed through Serializer.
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
    [XmlRoot("SubconBConfig")]
    public class ConfigDataB : ICloneable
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
            // Forwards to ValveAConfig, which the public constructor creates. Because the
            // sub-object is internal, these wrappers are how code outside the assembly reads or
            // writes it.
            get { return ValveAConfig.Model; }
            set { ValveAConfig.Model = value; }
        }

        /// <summary>
        /// バルブAシリアル番号
        /// </summary>
        public string ValveA_SerialNumber
        {
            // Holds no value of its own: the serial number is kept in ValveAConfig.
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
            // ValveB has its own TwoPositionValveUnitData instance, so it never shares data with
            // ValveA.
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
            // ValveC and ValveD wrap six-position valve data and, like A and B, need a non-null
            // sub-object.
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
        public ConfigDataB()
        {
            // Starts at VERSION and as the SUBCONB component, which sets it apart from
            // ConfigData's SUBCON.
            this.Version = VERSION;
            this.Type    = EnumComponentID.SUBCONB;

            // All four valve sub-objects are allocated before any wrapper can run;
            // ConfigData.GetConfigDataB relies on this when it fills a new ConfigDataB through the
            // wrappers.
            this.ValveAConfig = new TwoPositionValveUnitData();
            this.ValveBConfig = new TwoPositionValveUnitData();
            this.ValveCConfig = new SixPositionValveUnitData();
            this.ValveDConfig = new SixPositionValveUnitData();

            // Remains false until device configuration has been applied.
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
            // The protected copy constructor deep-copies the nested objects, so the clone shares
            // no ConnectionInfo or valve data with this instance.
            return new ConfigDataB(this);
        }

        #endregion

        #region 生成/複製

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected ConfigDataB(ConfigDataB obj)
        {
            // Copies the object field by field, DemoMode and ModelShortName included.
            this.Version = obj.Version;
            this.DemoMode = obj.DemoMode;
            this.Type = obj.Type;

            // A null ConnectionInfo in the source stays null in the copy; otherwise it is cloned.
            if (obj.ConnectionInfo != null) { this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone(); }
            this.Model = obj.Model;

            this.ModelName = obj.ModelName;
            this.ModelShortName = obj.ModelShortName;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;
            this.UnitID = obj.UnitID;

            this.ValveA_Installed = obj.ValveA_Installed;
            this.HasDeviceConfig = obj.HasDeviceConfig;
            // No public constructor runs on this path, so a null source sub-object leaves the
            // copy's one null, and its wrappers would then dereference null.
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
            // Hands out the shared instance built once by the static constructor.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static ConfigDataB()
        {
            // Runs once, before the first use of the type, so every caller shares one serializer.
            _xmlSerializer = new Serializers.ConfigDataB.ConfigDataBSerializer();
        }

        /// <summary>
        /// Returns the SUBCONB component name resource regardless of the stored data.
        /// </summary>
        internal string GetTabLabel()
        {
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.SUBCONB;
        }

        #endregion
    }
}
