/*
 * Holds the PDA block's configuration as an XML-serializable object with root PDAConfig, used by
 * the interface, property manager and report manager below. The default constructor creates every
 * nested object, so the SystemCheck_* and Attribute_* properties can read and write the internal
 * SystemCheckConfig and Attributes objects directly. Clone goes through the copy constructor. That
 * constructor clones the reference-type members and copies the rest, so a clone can be edited
 * without changing its source. One static XmlSerializer is built once and handed to every caller.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.PDA.Serializers.ConfigData;
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// 装置のコンフィグデータ
    /// </summary>
    [Serializable]
    [XmlRoot("PDAConfig")]
    public class ConfigData : ICloneable
    {
        /// <summary>デバイスコンフィグ内容のバージョン</summary>
        public const int VERSION = 1;

        /// <summary>デバイスコンフィグ内容のバージョン</summary>
        [XmlAttribute("Version")]
        public int Version
        {
            get;
            set;
        }
        /// <summary>デモ状態かどうか</summary>
        public bool DemoMode
        {
            get;
            set;
        }
        /// <summary>装置Type</summary>
        public EnumComponentID Type
        {
            get;
            set;
        }
        /// <summary>コンフィグ情報を受信済みかどうか</summary>
        public bool HasDeviceConfig
        {
            get;
            set;
        }
        /// <summary>接続情報</summary>
        public Calvetix.LCDriver.DataHelper.ConnectionInfo ConnectionInfo
        {
            get;
            set;
        }
        /// <summary>装置名称</summary>
        public string DetectorName
        {
            get;
            set;
        }
        /// <summary>モデル別情報</summary>
        public EnumPDAType Model
        {
            get;
            set;
        }
        /// <summary>モデル名称</summary>
        public string ModelName
        {
            get;
            set;
        }
        /// <summary>モデル略称</summary>
        public string ModelShortName
        {
            get;
            set;
        }
        /// <summary>シリアル番号</summary>
        public string SerialNumber
        {
            get;
            set;
        }
        /// <summary>Rom・Firm番号</summary>
        public string ROMVersion
        {
            get;
            set;
        }
        /// <summary>ユニット番号(00:標準仕様・01から開始)</summary>
        public string UnitID
        {
            get;
            set;
        }
        /// <summary>サービス用設定データ</summary>
        internal SystemCheckData SystemCheckConfig
        {
            get;
            set;
        }
        /// <summary>D2ランプ交換目標回数</summary>
        public int SystemCheck_D2LampChangeInterval
        {
            // Has no storage of its own and reads and writes the nested SystemCheckConfig object,
            // so it needs SystemCheckConfig to be non-null; the same holds for the other
            // SystemCheck_ properties.
            get { return SystemCheckConfig.D2LampChangeInterval; }
            set { SystemCheckConfig.D2LampChangeInterval = value; }
        }
        /// <summary>D2ランプ最小エネルギー値</summary>
        public int SystemCheck_MinimumD2LampEnergy
        {
            get { return SystemCheckConfig.MinimumD2LampEnergy; }
            set { SystemCheckConfig.MinimumD2LampEnergy = value; }
        }
        /// <summary>WLランプ交換目標回数</summary>
        public int SystemCheck_WLampChangeInterval
        {
            get { return SystemCheckConfig.WLampChangeInterval; }
            set { SystemCheckConfig.WLampChangeInterval = value; }
        }
        /// <summary>WLランプ最小エネルギー値</summary>
        public int SystemCheck_MinimumWLampEnergy
        {
            get { return SystemCheckConfig.MinimumWLampEnergy; }
            set { SystemCheckConfig.MinimumWLampEnergy = value; }
        }
        /// <summary>単独運転状態かどうか</summary>
        public bool IsStandAlone
        {
            get;
            set;
        }
        /// <summary>属性データ</summary>
        internal AttributesData Attributes
        {
            get;
            set;
        }
        /// <summary>UVカットフィルター取付状態（grating select（PHA490）の取付有無（モデル別））</summary>
        public bool Attribute_UVCutFilterInstalled
        {
            // Forwards to the nested Attributes object, so it needs Attributes to be non-null; the
            // other Attribute_ property works the same way.
            get { return Attributes.UVCutFilterInstalled; }
            set { Attributes.UVCutFilterInstalled = value; }
        }
        /// <summary>セル恒温槽（0～60℃）の実装有無</summary>
        public bool Attribute_CellTemperatureControlInstalled
        {
            get { return Attributes.CellTemperatureControlInstalled; }
            set { Attributes.CellTemperatureControlInstalled = value; }
        }

        /// <summary>
        /// Model-dependent hardware flags kept as one nested object so they can be cloned together;
        /// both flags start false.
        /// </summary>
        public class AttributesData : ICloneable
        {
            /// <summary>UVカットフィルター取付状態（grating select（PHA490）の取付有無（モデル別））</summary>
            public bool UVCutFilterInstalled { get; set; }
            /// <summary>セル恒温槽（0～60℃）の実装有無</summary>
            public bool CellTemperatureControlInstalled { get; set; }

            public object Clone()
            {
                // Goes through the copy constructor, so the result is a separate object with the
                // same two flag values.
                return new AttributesData(this);
            }

			#region コンストラクタ

            public AttributesData()
            {
                UVCutFilterInstalled = false;
                CellTemperatureControlInstalled = false;
            }

            /// <summary>
            /// コピーコンストラクタ
            /// </summary>
            /// <param name="data">コピーする元のデータ</param>
            public AttributesData(AttributesData data)
                : this()
            {
                // this() resets both flags first, then both are taken from data, which must not be
                // null.
                this.UVCutFilterInstalled = data.UVCutFilterInstalled;
                this.CellTemperatureControlInstalled = data.CellTemperatureControlInstalled;
            }

            #endregion
        }

        #region ICloneable メンバー

        /// <summary>
        /// オブジェクトを複製する
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public object Clone()
        {
            // Delegates to the copy constructor, so nested objects are cloned rather than shared.
            return new ConfigData(this);
        }

        #endregion

		#region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigData()
        {
            Version = VERSION;
            // Creating every nested object here keeps the pass-through properties from
            // dereferencing null on a fresh instance.
            ConnectionInfo = new Calvetix.LCDriver.DataHelper.ConnectionInfo();
            SystemCheckConfig = new SystemCheckData();
            Attributes = new AttributesData();

            Type = EnumComponentID.PDA;
            DemoMode = false;
            HasDeviceConfig = false;
            IsStandAlone = false;
            Model = EnumPDAType.Unknown; 
            ModelName = ""; 
            ROMVersion = "";
            SerialNumber = "";

            SystemCheckConfig.D2LampChangeInterval = 0;
            SystemCheckConfig.MinimumD2LampEnergy = 0;

            Attributes.UVCutFilterInstalled = false;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// 全プロパティの値を複製した新しいインスタンスを生成する。
        /// </summary>
        /// <param name="obj">コピーする元のインスタンス</param>
        public ConfigData(ConfigData obj)
        {
            this.Version = obj.Version;
            //参照型の要素はDeepCopyする
            if (obj.ConnectionInfo != null) this.ConnectionInfo = (Calvetix.LCDriver.DataHelper.ConnectionInfo)obj.ConnectionInfo.Clone();
            if (obj.SystemCheckConfig != null) this.SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
            if (obj.Attributes != null) this.Attributes = (AttributesData)obj.Attributes.Clone();
            //値型の要素はここでコピーする
            this.Type = obj.Type;
            this.DemoMode = obj.DemoMode;
            this.HasDeviceConfig = obj.HasDeviceConfig;
            this.IsStandAlone = obj.IsStandAlone;
            this.Model = obj.Model;
            // Strings are immutable, so assigning the same instances does not link the copy to the
            // source.
            this.ModelName = obj.ModelName;
            this.ROMVersion = obj.ROMVersion;
            this.SerialNumber = obj.SerialNumber;
            this.DetectorName = obj.DetectorName;
            this.ModelShortName = obj.ModelShortName;
            this.UnitID = obj.UnitID;
        }

        #endregion

        #region Serializer
        internal static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }

        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// Runs once before first use, so every caller of Serializer gets the same
        /// ConfigDataSerializer instance.
        /// </summary>
        static ConfigData()
        {
            _xmlSerializer = new ConfigDataSerializer();
        }
        #endregion

        /// <summary>
        /// Returns DetectorName only for a standalone detector with a non-empty name. For example,
        /// IsStandAlone true with DetectorName "A" gives "A"; IsStandAlone false, or an empty name,
        /// gives the common PDA component name.
        /// </summary>
        internal string GetTabLabel()
        {
            if (IsStandAlone && !string.IsNullOrEmpty(DetectorName) )
                return DetectorName;
            else
                return Calvetix.LCDriver.CommonData.Resources.ComponentName.PDA;
        }
    }
}
