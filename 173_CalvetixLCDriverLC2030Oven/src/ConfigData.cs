/*
 * Holds an LC2030 oven's connection, model, valve, shared column-oven nickname and system-check
 * settings, and reads and writes them as XML under the root element CombinedOvenConfig. A single
 * XmlSerializer shared by every instance is built once in the static constructor and exposed to
 * the assembly through Serializer. Valve_Type, Valve_SerialNumber and
 * SystemCheck_RotaryValveRotations store nothing themselves: they pass through to the internal
 * ValveConfig and SystemCheckConfig objects. Both constructors must leave those objects set before
 * the pass-through properties are used. Clone goes through the copy constructor, which gives the
 * copy its own ConnectionInfo, ValveConfig and SystemCheckConfig.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Oven.Serializers.ConfigData;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Oven
{
    [System.Serializable]
    [XmlRoot("CombinedOvenConfig")]
    public class ConfigData : UCConfigDataBase, System.ICloneable
    {
        #region XML
        /// <summary>
        /// Returns the one serializer held in the static field, so every instance shares it.
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }

        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// The runtime runs this before the type is first used, so Serializer is set by the time
        /// any caller reads it.
        /// </summary>
        static ConfigData()
        {
            _xmlSerializer = new ConfigDataSerializer();
        }
        #endregion

        /// <summary>
        /// None is 0, so an instance whose valve type was never set reads as None.
        /// </summary>
        public enum EnumOvenValvePositionType
        {
            None = 0,
            TwoPositionValve = 1,
            SixPositionValve = 2,
        }

        /// <summary>
        /// XMLファイルのバージョン
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// XMLファイルのバージョン
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// DemoMode 有効/無効
        /// </summary>
        public bool DemoMode { get; set; }

        /// <summary>
        /// ユーザが接続しているコンポーネント種別
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// 接続したコンポーネントが一体型かどうかを示す
        /// </summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>
        /// 接続コンポーネント環境
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>
        /// 接続機種
        /// </summary>
        public EnumIntegratedLCModel Model { get; set; }

        /// <summary>
        /// 機種名
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 機種略称名
        /// </summary>
        public string ModelShortName { get; set; }

        /// <summary>
        /// モジュール用OvenMPXポート番号
        /// </summary>
        public EnumModulePort ModulePort { get; set; }

        #region 切替弁情報
        /// <summary>
        /// バルブ有無
        /// </summary>
        public bool Valve_Installed { get; set; }

        /// <summary>バルブ構成</summary>
        internal ValveConfigData ValveConfig { get; set; }

        /// <summary>
        /// バルブ種別
        /// </summary>
        public EnumOvenValvePositionType Valve_Type
        {
            get
            {
                // Passes through to ValveConfig; if ValveConfig is null, reading or writing this
                // property throws NullReferenceException.
                return ValveConfig.Model;
            }
            set
            {
                ValveConfig.Model = value;
            }
        }

        /// <summary>
        /// バルブシリアル番号
        /// </summary>
        public string Valve_SerialNumber
        {
            get
            {
                // Serial number is kept only in ValveConfig, so a cloned ValveConfig carries it
                // with it.
                return ValveConfig.SerialNumber;
            }
            set
            {
                ValveConfig.SerialNumber = value;
            }
        }
        #endregion

        #region カラムオーブン共通設定情報
        /// <summary> カラムオーブン共通設定情報管理フラグ</summary>
        public bool UseColumnSettings { get; set; }
        /// <summary> カラムオーブン共用設定時、使用するカラム１のニックネーム </summary>
        public string Column1_Nickname { get; set; }
        /// <summary> カラムオーブン共用設定時、使用するカラム２のニックネーム </summary>
        public string Column2_Nickname { get; set; }
        /// <summary> カラムオーブン共用設定時、使用するカラム３のニックネーム </summary>
        public string Column3_Nickname { get; set; }
        /// <summary> カラムオーブン共用設定時、使用するカラム４のニックネーム </summary>
        public string Column4_Nickname { get; set; }
        /// <summary> カラムオーブン共用設定時、使用するカラム５のニックネーム </summary>
        public string Column5_Nickname { get; set; }
        /// <summary> カラムオーブン共用設定時、使用するカラム６のニックネーム </summary>
        public string Column6_Nickname { get; set; }
        #endregion

        #region システムチェック設定
        /// <summary>システムチェック 設定</summary>
        internal SystemCheckData SystemCheckConfig { get; set; }
        /// <summary> システムチェック時の回転バルブ回転回数</summary>
        public int SystemCheck_RotaryValveRotations
        {
            get
            {
                // Passes through to SystemCheckConfig; if that object is null, reading or writing
                // this property throws NullReferenceException.
                return SystemCheckConfig.RotaryValveRotations;
            }
            set
            {
                SystemCheckConfig.RotaryValveRotations = value;
            }
        }

        #endregion
        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Returns object, as ICloneable requires, so callers must cast the result back to
            // ConfigData.
            return new ConfigData(this);
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ConfigData()
        {
            // Stamps the current format number so a newly built instance is written out as version
            // 1.
            Version = VERSION;
            Type = EnumComponentID.OVEN;
            ModelName = string.Empty;
            SerialNumber = string.Empty;
            ROMVersion = string.Empty;

            // default(EnumModulePort) is the member whose value is 0.
            ModulePort = default(EnumModulePort);

            // Created here so that Valve_Type and Valve_SerialNumber work on a fresh instance.
            ValveConfig = new ValveConfigData();

            //ｶﾗﾑｵｰﾌﾞﾝ共通設定情報
            Column1_Nickname = string.Empty;
            Column2_Nickname = string.Empty;
            Column3_Nickname = string.Empty;
            Column4_Nickname = string.Empty;
            Column5_Nickname = string.Empty;
            Column6_Nickname = string.Empty;
            // Created here so that SystemCheck_RotaryValveRotations works on a fresh instance.
            SystemCheckConfig = new SystemCheckData();

            // ConnectionInfo
            ConnectionInfo = new ConnectionInfo();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="obj"></param>
        protected ConfigData(ConfigData obj)
        {
            // Version is copied from the source, not reset to VERSION, so a clone keeps the
            // source's format number.
            Version = obj.Version;

            DemoMode = obj.DemoMode;

            Type = obj.Type;
            HasDeviceConfig = obj.HasDeviceConfig;
            // If the source has no ConnectionInfo, the copy's stays null rather than getting a new
            // empty one.
            if (obj.ConnectionInfo != null)
            {
                ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }

            Model = obj.Model;
            ModelName = obj.ModelName;
            ModulePort = obj.ModulePort;

            Valve_Installed = obj.Valve_Installed;
            if (obj.ValveConfig != null)
            {
                // Cloned rather than shared, so changing the copy's valve type or serial number
                // leaves the source unchanged; a null source leaves ValveConfig null.
                ValveConfig = (ValveConfigData)obj.ValveConfig.Clone();
            }

            UseColumnSettings = obj.UseColumnSettings;

            //ｶﾗﾑｵｰﾌﾞﾝ共通設定情報
            Column1_Nickname = obj.Column1_Nickname;
            Column2_Nickname = obj.Column2_Nickname;
            Column3_Nickname = obj.Column3_Nickname;
            Column4_Nickname = obj.Column4_Nickname;
            Column5_Nickname = obj.Column5_Nickname;
            Column6_Nickname = obj.Column6_Nickname;

            // A null source SystemCheckConfig leaves the copy's null, and
            // SystemCheck_RotaryValveRotations on the copy then throws.
            if (obj.SystemCheckConfig != null)
            {
                SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
            }

        }
    }
}
