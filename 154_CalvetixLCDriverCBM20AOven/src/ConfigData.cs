using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.Oven.Properties;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// オーブン用構成データクラス
    /// </summary>
    [Serializable]
    [XmlRoot("OvenConfig")]
    public class ConfigData : ICloneable
    {
        #region 定数

        /// <summary>
        /// 構成データのバージョン
        /// </summary>
        public const int VERSION = 1;

        #endregion

        #region 静的メンバ

        /// <summary>
        /// 構成データをシリアライズするオブジェクト
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// 構成データのバージョン
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// デモモードの場合には、trueを返す。
        /// </summary>
        public bool DemoMode { get; set; }

        /// <summary>
        /// コンポーネントタイプ
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// 装置構成情報の定義の有無を示す。
        /// </summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>
        /// 装置接続情報
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>
        /// モデル
        /// </summary>
        public EnumOvenType Model { get; set; }

        /// <summary>
        /// モデル名
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// モデル名(短)
        /// </summary>
        public string ModelShortName { get; set; }

        /// <summary>
        /// モジュールポート接続位置
        /// </summary>
        public EnumModulePort ModulePort { get; set; }
        /// <summary>
        /// モジュールポート接続位置(文字列)
        /// </summary>
        internal string ModulePortName 
        { 
            get
            {
                // This gives the enum member name, for example "A", not the port number. The
                // tab label shows this text.
                return ModulePort.ToString();
            }  
        }
        /// <summary>
        /// モジュールポート接続位置(数値)
        /// </summary>
        internal int ModulePortNumber
        {
            get 
            {
                // This is the underlying enum value. It is the inverse of the setter only for
                // values 0 to 3.
                return (int)ModulePort;
            }
            set 
            {
                // 値が変換できるかどうか
                if (0 <= value && value <= 3)
                {
                    // Values outside 0 to 3 are ignored without an error, so the previous port
                    // stays in place. The enum value must match the number cast here.
                    ModulePort = (EnumModulePort)value;
                }
            }
        }

        /// <summary>
        /// 製造番号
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
        /// L側バルブ取付けフラグ(true：バルブ取付け、false：バルブ未取付け)
        /// </summary>
        public Boolean ValveL_Installed { get; set; }

        /// <summary>
        /// L側バルブのモデル
        /// </summary>
        public EnumOvenValveModel ValveL_Model { get; set; }

        /// <summary>
        /// L側バルブの製造番号
        /// </summary>
        public string ValveL_SerialNumber { get; set; }

        /// <summary>
        /// L側バルブのユニットID
        /// </summary>
        public string ValveL_UnitID { get; set; }

        /// <summary>
        /// R側バルブ取付けフラグ(true：バルブ取付け、false：バルブ未取付け)
        /// </summary>
        public Boolean ValveR_Installed { get; set; }

        /// <summary>
        /// R側バルブのモデル
        /// </summary>
        public EnumOvenValveModel ValveR_Model { get; set; }

        /// <summary>
        /// R側バルブの製造番号
        /// </summary>
        public string ValveR_SerialNumber { get; set; }

        /// <summary>
        /// R側バルブのユニットID
        /// </summary>
        public string ValveR_UnitID { get; set; }

        /// <summary>
        /// カラム保冷/加温設定情報を使用するかどうか
        /// </summary>
        public bool UseColumnSettings { get; set; }

        /// <summary>
        /// カラムNo.1のニックネーム
        /// </summary>
        public string Column1_Nickname { get; set; }

        /// <summary>
        /// カラムNo.2のニックネーム
        /// </summary>
        public string Column2_Nickname { get; set; }

        /// <summary>
        /// カラムNo.3のニックネーム
        /// </summary>
        public string Column3_Nickname { get; set; }

        /// <summary>
        /// カラムNo.4のニックネーム
        /// </summary>
        public string Column4_Nickname { get; set; }

        /// <summary>
        /// カラムNo.5のニックネーム
        /// </summary>
        public string Column5_Nickname { get; set; }

        /// <summary>
        /// カラムNo.6のニックネーム
        /// </summary>
        public string Column6_Nickname { get; set; }

        /// <summary>
        /// システムチェック設定情報
        /// </summary>
        internal SystemCheckData SystemCheckConfig { get; set; }
        /// <summary>
        /// 左側バルブ　シリンダ回転位置 （Rotation 回）
        /// </summary>
        public int SystemCheck_RotaryValveL_Rotations
        {
            get
            {
                // This relies on SystemCheckConfig being non-null. The public constructor always
                // creates it, but the copy constructor leaves it null when the source's is null,
                // and then this getter throws.
                return this.SystemCheckConfig.RotaryValveL_Rotations;
            }
            set
            {
                // This writes through to the shared SystemCheckData instance. A clone holds its
                // own copy, so setting this on a clone does not touch the source.
                this.SystemCheckConfig.RotaryValveL_Rotations = value;
            }
        }
        /// <summary>
        /// 右側バルブ　シリンダ回転位置 （Rotation 回）
        /// </summary>
        public int SystemCheck_RotaryValveR_Rotations
        {
            get
            {
                return this.SystemCheckConfig.RotaryValveR_Rotations;
            }
            set
            {
                this.SystemCheckConfig.RotaryValveR_Rotations = value;
            }
        }


        #endregion

        #region パブリックメソッド

        /// <summary>
        /// クローンを生成する。
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // All copying goes through the protected copy constructor. A field added to this class
            // must also be copied there, or clones will silently lose it.
            return new ConfigData(this);
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigData()
        {
            // バージョンを設定
            Version = VERSION;

            // 各パラメータを初期化
            Type = EnumComponentID.OVEN;
            // The default model is CTO-20AC until the real model is set.
            Model = EnumOvenType.CTO20AC;                                           // 系統No.0のモデルをCTO-20ACに設定しておく
            // A new configuration always starts on port A. Any other port must be set
            // explicitly after construction.
            ModulePort = EnumModulePort.A;                                     // 系統No.0に定義されるので、0に固定

            // This is created here so the SystemCheck_* properties work on a freshly built
            // instance.
            SystemCheckConfig = new SystemCheckData();

            // A new configuration starts with no device configuration defined.
            HasDeviceConfig = false;
        }

        /// <summary>
        /// クローン用のコンストラクタ
        /// </summary>
        /// <param name="obj">クローン元のオブジェクト</param>
        protected ConfigData(ConfigData obj)
        {
            // Version is copied from the source rather than reset to VERSION, so a clone keeps the
            // version of the data it came from.
            Version = obj.Version;
            DemoMode = obj.DemoMode;
            Type = obj.Type;

            if (obj.ConnectionInfo != null)
            {
                // ConnectionInfo is cloned rather than shared, so editing the connection on a copy
                // does not change the original. It stays null when the source has none.
                ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }

            Model = obj.Model;
            ModelName = obj.ModelName;
            ModelShortName = obj.ModelShortName;
            ModulePort = obj.ModulePort;
            SerialNumber = obj.SerialNumber;
            ROMVersion = obj.ROMVersion;
            UnitID = obj.UnitID;
            ValveL_Installed = obj.ValveL_Installed;
            ValveL_Model = obj.ValveL_Model;
            ValveL_SerialNumber = obj.ValveL_SerialNumber;
            ValveL_UnitID = obj.ValveL_UnitID;
            ValveR_Installed = obj.ValveR_Installed;
            ValveR_Model = obj.ValveR_Model;
            ValveR_SerialNumber = obj.ValveR_SerialNumber;
            ValveR_UnitID = obj.ValveR_UnitID;
            UseColumnSettings = obj.UseColumnSettings;
            Column1_Nickname = obj.Column1_Nickname;
            Column2_Nickname = obj.Column2_Nickname;
            Column3_Nickname = obj.Column3_Nickname;
            Column4_Nickname = obj.Column4_Nickname;
            Column5_Nickname = obj.Column5_Nickname;
            Column6_Nickname = obj.Column6_Nickname;

            if (obj.SystemCheckConfig != null)
            {
                // This is a deep copy, so the rotation counts of the clone and the source can
                // change independently. If the source has none, the clone also has none.
                SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
            }

            // The device-configuration flag is copied along with the data it describes.
            HasDeviceConfig = obj.HasDeviceConfig;
        }

        #endregion

        #region XML

        /// <summary>
        /// 構成データをシリアライズするオブジェクト
        /// </summary>
        internal static XmlSerializer Serializer { get { return _xmlSerializer; } }

        #endregion

        #region 静的コンストラクタ

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static ConfigData()
        {
            // シリアライズの初期化(静的)
            _xmlSerializer = new Serializers.ConfigData.ConfigDataSerializer();
        }

        #endregion

        #region その他

        /// <summary>
        /// タブに表示するラベルの文字列
        /// </summary>
        internal string GetTabLabel()
        {
            string label = string.Empty;

            // 系統No.0に接続
            if (this.ModulePort == EnumModulePort.A)
            {
                // Port A shows the plain component name with no port suffix, so a single oven
                // on the default port gets a short tab caption.
                label = ComponentName.OVEN;
            }
            else
            {
                // The caption for other ports comes from a resource format string, filled with the
                // component name and then the port member name.
                label = string.Format(Properties.Resources.TabLabel_Format, ComponentName.OVEN, this.ModulePortName);
            }

            return label;
        }

        #endregion
    }
}
