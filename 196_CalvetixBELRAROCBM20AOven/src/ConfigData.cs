/*
 * Holds one oven's configuration as an XML document with root element "OvenConfig", and hands out
 * a single shared serializer for it. The valve and system-check properties read and write through
 * nested ValveConfigData and SystemCheckData objects, so those objects must exist before the
 * properties are used. The parameterless constructor creates them and sets defaults, while Clone
 * goes through the copy constructor, which clones each nested object the source has. GetTabLabel
 * derives a display label from the module port.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.Oven.Properties;
using Calvetix.BELRARO.CBM20A.Oven.Serializers.ConfigData;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// オーブン設定ファイルデータクラス
    /// </summary>
    [Serializable]
    [XmlRoot("OvenConfig")]
    public class ConfigData : ISerializableData, ICloneable
    {
        /// <summary>
        /// 設定ファイルバージョン
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// シリアライザー
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// Runs once per type, before first use, so every instance and the static Serializer
        /// property share one ConfigDataSerializer.
        /// </summary>
        static ConfigData()
        {
            _xmlSerializer = new ConfigDataSerializer();
        }

        /// <summary>
        /// シリアライザ
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        #region ISerializableData メンバー

        /// <summary>
        /// Returns the same shared instance as the static Serializer property, giving callers that
        /// hold only an ISerializableData a way to reach it.
        /// </summary>
        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }

        #endregion

        /// <summary>
        /// バージョン番号
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        #region ICloneable メンバー

        /// <summary>
        /// Delegates to the copy constructor, so the copy gets its own clones of ConnectionInfo,
        /// both valve configs and SystemCheckConfig instead of references to the source's objects.
        /// </summary>
        public object Clone()
        {
            return new ConfigData(this);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// デモモード指定
        /// </summary>
        public bool DemoMode { get; set; }

        /// <summary>
        /// 機種
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// デバイス設定有無
        /// </summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>
        /// 接続情報
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>
        /// オーブンタイプ
        /// </summary>
        public EnumOvenType Model { get; set; }

        /// <summary>
        /// オーブン モデル
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// モジュールポート
        /// </summary>
        public EnumModulePort ModulePort { get; set; }

        /// <summary>
        /// モジュールポート文字列
        /// </summary>
        internal string ModulePortName
        {
            // Enum ToString yields the member name, for example "A" for EnumModulePort.A;
            // GetTabLabel puts this text into the label.
            get { return ModulePort.ToString(); }
        }

        /// <summary> モジュールポート Int </summary>
        internal int ModulePortNumber
        {
            get { return (int)ModulePort; }
            // Only 0 to 3 are accepted; any other value, for example 4 or -1, is silently ignored
            // and ModulePort keeps its previous value.
            set { if ((0 <= value)&&(value<=3)) {ModulePort=(EnumModulePort)value;} }
        }

        /// <summary>
        /// シリアルナンバー
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// ROM バージョン番号
        /// </summary>
        public string ROMVersion { get; set; }

        /// <summary>
        /// UNIT ID
        /// </summary>
        public string UnitID { get; set; }

        /// <summary>
        /// 左切替バルブ 搭載の有無
        /// </summary>
        public bool ValveL_Installed { get; set; }

        /// <summary>
        /// 左切替バルブ
        /// </summary>
        internal ValveConfigData ValveL_Config { get; set; }

        /// <summary>
        /// 左切替バルブタイプ
        /// </summary>
        public EnumOvenValveType ValveL_Model
        {
            // Forwards to ValveL_Config and throws a NullReferenceException if it is null. That
            // cannot happen after the parameterless constructor, but it can after copying a source
            // whose ValveL_Config was null.
            get { return ValveL_Config.Model; }
            set { ValveL_Config.Model = value; }
        }

        /// <summary>
        /// 左切替バルブ シリアルナンバー
        /// </summary>
        public string ValveL_SerialNumber
        {
            get { return ValveL_Config.SerialNumber; }
            set { ValveL_Config.SerialNumber = value; }
        }
        /// <summary>
        /// 左切替バルブ ユニットID
        /// </summary>
        public string ValveL_UnitID
        {
            get { return ValveL_Config.UnitID; }
            set { ValveL_Config.UnitID = value; }
        }

        /// <summary>
        /// 右切替バルブ 搭載の有無
        /// </summary>
        public bool ValveR_Installed { get; set; }

        /// <summary>
        /// 右切替バルブ
        /// </summary>
        internal ValveConfigData ValveR_Config { get; set; }

        /// <summary>
        /// 右切替バルブタイプ
        /// </summary>
        public EnumOvenValveType ValveR_Model
        {
            // Same forwarding rule as the left valve, applied to ValveR_Config.
            get { return ValveR_Config.Model; }
            set { ValveR_Config.Model = value; }
        }

        /// <summary>
        /// 右切替バルブ シリアルナンバー
        /// </summary>
        public string ValveR_SerialNumber
        {
            get { return ValveR_Config.SerialNumber; }
            set { ValveR_Config.SerialNumber = value; }
        }
        /// <summary>
        /// 右切替バルブ ユニットID
        /// </summary>
        public string ValveR_UnitID
        {
            get { return ValveR_Config.UnitID; }
            set { ValveR_Config.UnitID = value; }
        }

        /// <summary>
        /// カラムデータ登録 有無
        /// </summary>
        public bool UseColumnSettings { get; set; }

        /// <summary>
        /// カラムニックネーム 1
        /// </summary>
        public string Column1_Nickname { get; set; }

        /// <summary>
        /// カラムニックネーム 2
        /// </summary>
        public string Column2_Nickname { get; set; }

        /// <summary>
        /// カラムニックネーム 3
        /// </summary>
        public string Column3_Nickname { get; set; }

        /// <summary>
        /// カラムニックネーム 4
        /// </summary>
        public string Column4_Nickname { get; set; }

        /// <summary>
        /// カラムニックネーム 5
        /// </summary>
        public string Column5_Nickname { get; set; }

        /// <summary>
        /// カラムニックネーム 6
        /// </summary>
        public string Column6_Nickname { get; set; }

        /// <summary>
        /// Backing object for the two SystemCheck_ properties below, which read and write its
        /// rotation counts.
        /// </summary>
        internal SystemCheckData SystemCheckConfig { get; set; }

        /// <summary>
        /// 左切替バルブ システムチェック 上流側・下流側切替回数
        /// </summary>
        public int SystemCheck_RotaryValveL_Rotations
        {
            // Requires SystemCheckConfig to be non-null, as the valve properties require their
            // configs.
            get { return SystemCheckConfig.RotaryValveL_Rotations; }
            set { SystemCheckConfig.RotaryValveL_Rotations = value; }
        }

        /// <summary>
        /// 右切替バルブ システムチェック 上流側・下流側切替回数
        /// </summary>
        public int SystemCheck_RotaryValveR_Rotations
        {
            get { return SystemCheckConfig.RotaryValveR_Rotations; }
            set { SystemCheckConfig.RotaryValveR_Rotations = value; }
        }
        #endregion Public properties

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigData()
        {
            // New instances are stamped with the current file version. The copy constructor keeps
            // the source's version instead.
            this.Version = VERSION;

            // Defaults for a fresh configuration are the oven component ID, the CTO20AC model and
            // port A, so GetTabLabel returns the plain component name until the port changes.
            this.Type = CommonData.EnumComponentID.OVEN;
            this.Model = EnumOvenType.CTO20AC;
            this.ModulePort = EnumModulePort.A;

            // Created here so the forwarding properties work on a new instance, including one
            // built by XmlSerializer, which uses the parameterless constructor before it assigns
            // properties.
            this.ValveL_Config = new ValveConfigData();
            this.ValveR_Config = new ValveConfigData();

            this.SystemCheckConfig = new SystemCheckData();

            // ConnectionInfo is left null by this constructor.
            this.HasDeviceConfig = false;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="obj"></param>
        protected ConfigData(ConfigData obj)
        {
            // The copy constructor does not chain to the parameterless one, so nothing gets a
            // default here. Every member comes from the source, and strings are assigned by
            // reference.
            this.Version = obj.Version;
            this.DemoMode = obj.DemoMode;

            this.Type = obj.Type;
            // A null ConnectionInfo in the source stays null in the copy.
            if (null != obj.ConnectionInfo)
            {
                this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }
            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.ModulePort = obj.ModulePort;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;
            this.UnitID = obj.UnitID;

            this.ValveL_Installed = obj.ValveL_Installed;
            this.HasDeviceConfig = obj.HasDeviceConfig;
            // If the source has no valve config, the copy has none either, and ValveL_Model and
            // its neighbours will throw on the copy.
            if (null != obj.ValveL_Config)
            {
                this.ValveL_Config = (ValveConfigData)obj.ValveL_Config.Clone();
            }

            this.ValveR_Installed = obj.ValveR_Installed;
            // The same null rule applies to the right valve config.
            if (null != obj.ValveR_Config)
            {
                this.ValveR_Config = (ValveConfigData)obj.ValveR_Config.Clone();
            }

            this.UseColumnSettings = obj.UseColumnSettings;
            this.Column1_Nickname = obj.Column1_Nickname;
            this.Column2_Nickname = obj.Column2_Nickname;
            this.Column3_Nickname = obj.Column3_Nickname;
            this.Column4_Nickname = obj.Column4_Nickname;
            this.Column5_Nickname = obj.Column5_Nickname;
            this.Column6_Nickname = obj.Column6_Nickname;

            // A null SystemCheckConfig in the source leaves the copy's null too, so the
            // SystemCheck_ properties would throw on it.
            if (null != obj.SystemCheckConfig)
            {
                this.SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
            }
        }
        #endregion Constructors

        #region Internal methods

        /// <summary>
        /// 波形モニタ・設定画面のタブラベル名称を取得します。
        /// </summary>
        /// <returns>タブラベル文字列</returns>
        internal string GetTabLabel()
        {
            // Starts empty, but both branches below overwrite it, so the method never returns an
            // empty string on its own account.
            string label = string.Empty;

            // Port A gets the bare component name. Any other port gets the TabLabel_Format
            // resource string filled with the component name as argument 0 and the port's enum
            // name as argument 1.
            if (EnumModulePort.A == this.ModulePort)
            {
                label = ComponentName.OVEN;
            }
            else
            {
                label = string.Format( Properties.Resources.TabLabel_Format, ComponentName.OVEN, this.ModulePortName);
            }
            return label;
        }
        #endregion Internal methods

    }
}
