using Calvetix.BELRARO.CBM20A.FLD.Serializers.ConfigData;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>蛍光検出器の設定データ</summary>
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute("RFConfig")]
    public class ConfigData : ICloneable
    {
        /// <summary>設定バージョン</summary>
        public const int VERSION = 1;

        /// <summary>Attributesタグ用クラス</summary>
        public class AttributesData : ICloneable
        {
            /// <summary>Hg ランプの有無</summary>
            public bool HgLampInstalled { get; set; }
            /// <summary>セル温度制御機能の有無</summary>
            public bool CellTemperatureControlInstalled { get; set; }
            /// <summary>4chモードの対応可否</summary>
            public bool Rf4chModeSupported { get; set; }

            /// <summary>メンバを浅くコピーした自身のクローンを生成する</summary>
            public object Clone()
            {
                return MemberwiseClone();
            }
        }

        /// <summary>バージョン</summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }
        /// <summary>デモモード?</summary>
        public bool DemoMode { get; set; }
        /// <summary>分類コード</summary>
        public EnumComponentID Type { get; set; }
        /// <summary>コネクション情報</summary>
        public ConnectionInfo ConnectionInfo { get; set; }
        /// <summary>機種</summary>
        public EnumFldType Model { get; set; }
        /// <summary>機種名</summary>
        public String ModelName { get; set; }
        /// <summary>モジュールポート</summary>
        public EnumModulePort ModulePort { get; set; }

        /// <summary>モジュールポート名称</summary>
        internal String ModulePortName { get { return ModulePort.ToString(); } }

        /// <summary>モジュールポート番号 (0:A, 1:B; 他の値は無視)</summary>
        internal int ModulePortNumber
        {
            get { return (int)ModulePort; }
            set
            {
                if ((0 <= value) && (1 >= value))
                {
                    ModulePort = (EnumModulePort)value;
                }
            }
        }

        /// <summary>Unit SerialNumber</summary>
        public String SerialNumber { get; set; }
        /// <summary>ROMVersion</summary>
        public String ROMVersion { get; set; }
        /// <summary>UnitID</summary>
        public String UnitID { get; set; }

        /// <summary>Attributesタグ</summary>
        internal AttributesData Attributes { get; set; }

        /// <summary>Hg ランプの有無</summary>
        public bool Attribute_HgLampInstalled
        {
            get { return Attributes.HgLampInstalled; }
            set { Attributes.HgLampInstalled = value; }
        }
        /// <summary>セル温度制御機能の有無</summary>
        public bool Attribute_CellTemperatureControlInstalled
        {
            get { return Attributes.CellTemperatureControlInstalled; }
            set { Attributes.CellTemperatureControlInstalled = value; }
        }
        /// <summary>4chモードの対応可否</summary>
        public bool Attribute_Rf4chModeSupported
        {
            get { return Attributes.Rf4chModeSupported; }
            set { Attributes.Rf4chModeSupported = value; }
        }

        /// <summary>システムチェック設定</summary>
        internal SystemCheckData SystemCheckConfig { get; set; }

        /// <summary>キセノンランプ間隔チェック値[時間]</summary>
        public int SystemCheck_XeLampChangeInterval
        {
            get { return SystemCheckConfig.XeLampChangeInterval; }
            set { SystemCheckConfig.XeLampChangeInterval = value; }
        }

        /// <summary>デバイス構成が取得できていればtrue</summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>自身のクローンを生成する</summary>
        public object Clone()
        {
            return new ConfigData(this);
        }

        /// <summary>デフォルトコンストラクタ</summary>
        public ConfigData()
        {
            Version = VERSION;
            Type = EnumComponentID.RF;
            Model = EnumFldType.RF20A;
            ModulePort = EnumModulePort.B;
            Attributes = new AttributesData();
            SystemCheckConfig = new SystemCheckData();
            HasDeviceConfig = false;
        }

        /// <summary>コピーコンストラクタ</summary>
        protected ConfigData(ConfigData obj)
        {
            Version = obj.Version;
            DemoMode = obj.DemoMode;
            Type = obj.Type;
            if (null != obj.ConnectionInfo)
            {
                ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }
            Model = obj.Model;
            ModelName = obj.ModelName;
            ModulePort = obj.ModulePort;
            SerialNumber = obj.SerialNumber;
            ROMVersion = obj.ROMVersion;
            UnitID = obj.UnitID;
            HasDeviceConfig = obj.HasDeviceConfig;
            Attributes = (null != obj.Attributes) ? (AttributesData)obj.Attributes.Clone() : new AttributesData();
            SystemCheckConfig = (null != obj.SystemCheckConfig) ? (SystemCheckData)obj.SystemCheckConfig.Clone() : new SystemCheckData();
        }

        /// <summary>設定情報(RFConfigタグ)のシリアライザ</summary>
        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        private static readonly System.Xml.Serialization.XmlSerializer _xmlSerializer = new ConfigDataSerializer();

        /// <summary>タブラベル (例: "DET PortB")</summary>
        internal String GetTabLabel()
        {
            return String.Format(global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.TabLabel_Format,
                global::Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.DET,
                ModulePortName);
        }
    }
}
