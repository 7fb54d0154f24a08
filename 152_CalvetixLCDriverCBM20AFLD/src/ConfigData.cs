/*
 * Holds one fluorescence detector's settings as an XML-serializable object, defaulting to an RF20A
 * on port B in its parameterless constructor. Attribute and system-check flags live in nested
 * objects but are exposed through flat public wrapper properties, so those nested objects must
 * exist before the wrappers are used. Clone goes through a copy constructor that clones the
 * connection info and both nested objects. One serializer, built in the static constructor, is
 * shared by every reader and writer of this type.
 */
using Calvetix.LCDriver.CBM20A.FLD.Serializers.ConfigData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>蛍光検出器の設定データ</summary>
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute("RFConfig")]
    public class ConfigData : ICloneable
    {
        #region 定数

        /// <summary>設定バージョン</summary>
        /// <remarks>この値が変更される場合はシリアライザのGet~Objectを変更しなければならない</remarks>
        public const int VERSION = 1;

        #endregion
        #region クラス定義
        /// <summary>Attributesタグ用クラス</summary>
        public class AttributesData : ICloneable
        {
            /// <summary>Hg ランプの有無</summary>
            public bool HgLampInstalled { get; set; }
            /// <summary>セル温度制御機能の有無</summary>
            public bool CellTemperatureControlInstalled { get; set; }
            /// <summary>4chモードの対応可否</summary>
            public bool Rf4chModeSupported { get; set; }
            #region ICloneable メンバ

            /// <summary>メンバを浅くコピーした自身のクローンを生成する</summary>
            /// <returns></returns>
            public object Clone()
            {
                // The three members are bools, so a memberwise copy is fully independent of the
                // source.
                return MemberwiseClone();
            }

            #endregion
        }

        #endregion

        #region 設定値定義

        /// <summary>バージョン</summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>デモモード?</summary>
        public bool DemoMode { get; set; }

        /// <summary>外部検出部指定</summary>
        public bool ExternalDetectorMode { get; set; }

        /// <summary>分類コード</summary>
        public EnumComponentID Type { get; set; }

        /// <summary>コネクション情報</summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>機種</summary>
        public EnumFldType Model { get; set; }

        /// <summary>機種名</summary>
        public String ModelName { get; set; }

        /// <summary>Moduleタグ用機種名</summary>
        public String ModelShortName { get; set; }

        /// <summary>モジュールポート</summary>
        public EnumModulePort ModulePort { get; set; }

        /// <summary>モジュールポート名称
        /// 上位層とのインターフェースマップ用プロパティ</summary>
        internal String ModulePortName { get { return ModulePort.ToString(); } }

        /// <summary>モジュールポート番号
        /// 上位層とのインターフェースマップ用プロパティ</summary>
        internal int ModulePortNumber
        {
            // The cast exposes the enum's underlying number, which is also the form the setter
            // below accepts.
            get { return (int)ModulePort; }
            set
            {
                // Only 0 and 1 are accepted; any other number, such as a port value of 2, is
                // ignored and ModulePort keeps its previous value, which is B after default
                // construction.
                if ((0 <= value)
                    && (1 >= value) )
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
            // These wrappers dereference Attributes, so they throw if it is null; the default
            // constructor creates it, but the copy constructor leaves it null when the source had
            // none.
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
            // Same pattern as the Attribute_ wrappers: reads and writes go straight through to
            // SystemCheckConfig, which must not be null.
            get { return SystemCheckConfig.XeLampChangeInterval; }
            set { SystemCheckConfig.XeLampChangeInterval = value; }
        }


        #endregion

        #region 付加機能のための記録

        /// <summary>デバイス構成が取得できていればtrue</summary>
        public bool HasDeviceConfig { get; set; }
        
        #endregion

        #region ICloneable メンバ

        /// <summary>自身のクローンを生成する</summary>
        /// <returns></returns>
        public object Clone()
        {
            // Returns a new object built by the copy constructor rather than a memberwise copy, so
            // the connection info and the nested settings objects are not shared with the
            // original.
            return new ConfigData(this);
        }

        #endregion

        #region コンストラクタ

        /// <summary>デフォルトコンストラクタ</summary>
        public ConfigData()
        {
            Version = VERSION;
            ExternalDetectorMode = false;
            Type = EnumComponentID.RF;
            Model = EnumFldType.RF20A;
            ModulePort = EnumModulePort.B;
            // Creating both nested objects here is what lets the flat Attribute_ and SystemCheck_
            // properties work on a freshly built instance.
            Attributes = new AttributesData();
            SystemCheckConfig = new SystemCheckData();

            HasDeviceConfig = false;
        }

        /// <summary>コピーコンストラクタ</summary>
        /// <param name="obj">コピー対象のConfigData</param>
        protected ConfigData(ConfigData obj)
        {
            // The copy carries DemoMode, ExternalDetectorMode and ModelShortName as well.
            Version = obj.Version;
            DemoMode = obj.DemoMode;
            ExternalDetectorMode = obj.ExternalDetectorMode;
            Type = obj.Type;
            // Reference members are cloned only when present; a null in the source stays null in
            // the copy instead of failing.
            if (null != obj.ConnectionInfo)
            {
                ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }
            Model = obj.Model;
            ModelName = obj.ModelName;
            ModelShortName = obj.ModelShortName;
            ModulePort = obj.ModulePort;
            SerialNumber = obj.SerialNumber;
            ROMVersion = obj.ROMVersion;
            UnitID = obj.UnitID;
            HasDeviceConfig = obj.HasDeviceConfig;

            // Unlike the default constructor, a missing nested object is not replaced with a new
            // one, so wrapper properties on the copy fail the same way they would on the source.
            if (null != obj.Attributes)
            {
                Attributes = (AttributesData)obj.Attributes.Clone();
            }
            if (null != obj.SystemCheckConfig)
            {
                SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
            }

        }
        #endregion

        #region シリアライザ定義

        /// <summary>セリアライズのためのシリアライザクラス</summary>
        /// <remarks>
        /// 設定情報は、ドライバコンフィグXMLの制御構成定義に埋め込まれる。
        /// すなわちドライバコンフィグXMLのルート要素(RFConfigタグ)の
        /// 直下の複数ノードの一つであり、XmlRootAttributeは意味を持たない。
        /// </remarks>
        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        #endregion

        /// <summary>
        /// Runs once before first use of the type, so ConfigIF, ConfigReportManager, FLDProperty
        /// and GenericIF all receive the same serializer instance through Serializer.
        /// </summary>
        static ConfigData()
        {
            _xmlSerializer = new ConfigDataSerializer();
        }

        internal String GetTabLabel()
        {
            // When the detector is attached externally (ConfigIF sets this when the controller
            // type is LC2030) a fixed label is used; otherwise the format string is filled with
            // the detector component name and the port name, for example "B" for EnumModulePort.B.
            if (ExternalDetectorMode)
            {
                return global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TabLabel;
            }
            else
            {
                return String.Format(global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TabLabel_Format,
                    global::Calvetix.LCDriver.CommonData.Resources.ComponentName.DET,
                    ModulePortName);
            }
        }
    }
}
