/*
 * Holds the PDA configuration that is serialized as the XML root "PDAConfig": identity,
 * connection, demo and stand-alone flags, system-check values and optional attributes. One static
 * serializer is shared by the type and by every instance. The flat SystemCheck_ and Attribute_
 * properties read and write through the nested SystemCheckConfig and Attributes objects, so those
 * objects must exist before the properties are used. The parameterless constructor creates them,
 * and the copy constructor behind Clone clones them.
 */
using System;
using Calvetix.BELRARO.DataHelper;
using System.Xml.Serialization;
using System.Xml.Schema;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA.Serializers.ConfigData;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    [XmlRoot("PDAConfig")]
    [Serializable]
    public class ConfigData : ISerializableData, ICloneable
    {
#region 変数
        /// <summary>
        /// Created once in the static constructor. Both Serializer and GetSerializer return this
        /// same instance.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// バージョン
        /// </summary>
        public const int VERSION = 1;
#endregion

#region XmlSerializer プロパティ
        public static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }
#endregion

        static ConfigData()
        {
            _xmlSerializer = new ConfigDataSerializer();
        }

        /// <summary>
        /// The nested objects are created before the wrapper setters run further down, because
        /// those setters write into them. DetectorName and UnitID stay null.
        /// </summary>
        public ConfigData()
        {
            this.Version = VERSION;
            this.ConnectionInfo = new ConnectionInfo();
            this.SystemCheckConfig = new SystemCheckData();
            this.Attributes = new AttributesData();
            Type = EnumComponentID.PDA;
            DemoMode = false;
            HasDeviceConfig = false;
            IsStandAlone = false;
            Model = EnumPDAType.Unknown;
            ModelName = "";
            ROMVersion = "";
            SerialNumber = "";
            SystemCheck_D2LampChangeInterval = 0;
            SystemCheck_MinimumD2LampEnergy = 0;
            Attribute_UVCutFilterInstalled = false;
        }
        
        /// <summary>
        /// ConnectionInfo, SystemCheckConfig and Attributes are cloned. A null part in the source
        /// leaves this copy's part null.
        /// </summary>
        public ConfigData(ConfigData obj)
        {
            this.Version = obj.Version;
            if (obj.ConnectionInfo != null)
                this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            if (obj.SystemCheckConfig != null)
                this.SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
            if (obj.Attributes != null)
                this.Attributes = (AttributesData)obj.Attributes.Clone();

            // DetectorName and UnitID are not among the copied values, so a copy has them null.
            // The system-check and attribute values come across inside the cloned nested objects.
            this.Type = obj.Type;
            this.DemoMode = obj.DemoMode;
            this.HasDeviceConfig = obj.HasDeviceConfig;
            this.IsStandAlone = obj.IsStandAlone;
            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.ROMVersion = obj.ROMVersion;
            this.SerialNumber = obj.SerialNumber;
        }

        /// <summary>
        /// スタンドアローン時の表示ラベル取得
        /// </summary>
        internal string GetTabLabel()
        { 
            // DetectorName is used only in stand-alone mode and only when it is not empty. For
            // example, IsStandAlone false with DetectorName "X" still returns the PDA resource
            // name.
            if(this.IsStandAlone && !string.IsNullOrEmpty(this.DetectorName))
                return this.DetectorName;

            return CommonData.Resources.ComponentName.PDA;
        }

#region ISerializableData メンバ
        /// <summary>
        /// Written as an XML attribute. New objects get VERSION (1), and copies keep the source's
        /// value.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }

        public object Clone()
        {
            return new ConfigData(this);
        }

#endregion

#region Auto Config関連
        /// <summary>
        /// デモモード on/off
        /// </summary>
        public bool DemoMode { get; set; }

        /// <summary>
        /// 機器ID
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// 機器設定情報の有無
        /// </summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>
        /// 接続機器情報
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }
#endregion

        /// <summary>
        /// スタンドアローン時モジュール名
        /// </summary>
        public string DetectorName { get; set; }

        /// <summary>
        /// モジュール区分
        /// </summary>
        public EnumPDAType Model { get; set; }

        /// <summary>
        /// モジュール名
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// シリアルNo.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// ROMバージョン
        /// </summary>
        public string ROMVersion { get; set; }

        /// <summary>
        /// ユニットID(,1,.4,.)
        /// </summary>
        public string UnitID { get; set; }

#region 時限ランプ設定
        /// <summary>
        /// This is internal, not public. Its two values are reached through the public SystemCheck_
        /// wrappers below.
        /// </summary>
        internal SystemCheckData SystemCheckConfig { get; set; }

        /// <summary>
        /// D2ランプ交換間隔
        /// </summary>
        public int SystemCheck_D2LampChangeInterval
        {
            // Fails with a null reference if SystemCheckConfig is null, for example on a copy of a
            // source that had no system-check part.
            get { return this.SystemCheckConfig.D2LampChangeInterval; }
            set { this.SystemCheckConfig.D2LampChangeInterval = value; }
        }
            
        /// <summary>
        /// 重水素最低エネルギー強度
        /// </summary>
        public int SystemCheck_MinimumD2LampEnergy
        {
            get { return this.SystemCheckConfig.MinimumD2LampEnergy; }
            set { this.SystemCheckConfig.MinimumD2LampEnergy = value; }
        }

        /// <summary>
        /// スタンドアローン
        /// </summary>
        public bool IsStandAlone { get; set; }
#endregion

#region 属性
        /// <summary>
        /// 拡張属性設定
        /// </summary>
        internal AttributesData Attributes { get; set; }

        /// <summary>
        /// UVカットフィルタの有無
        /// </summary>
        public bool Attribute_UVCutFilterInstalled 
        {
            // Like the system-check wrappers, this needs Attributes to be non-null.
            get { return this.Attributes.UVCutFilterInstalled; }
            set { this.Attributes.UVCutFilterInstalled = value; }
        }

        /// <summary>
        /// セル温度制御の有無
        /// </summary>
        public bool Attribute_CellTemperatureControlInstalled
        {
            get { return this.Attributes.CellTemperatureControlInstalled; }
            set { this.Attributes.CellTemperatureControlInstalled = value; }
        }
#endregion

        /// <summary>
        /// Optional hardware flags, both false by default. The copy constructor chains to the
        /// default one and then overwrites both flags.
        /// </summary>
        public class AttributesData : ICloneable
        {
            /// <summary>
            /// UVカットフィルタの有無
            /// </summary>
            public bool UVCutFilterInstalled { get; set; }

            /// <summary>
            /// セル温度制御の有無
            /// </summary>
            public bool CellTemperatureControlInstalled { get; set; }

            public object Clone()
            {
                return new AttributesData(this);
            }

            public AttributesData()
            {
                UVCutFilterInstalled = false;
                CellTemperatureControlInstalled = false;
            }

            public AttributesData(AttributesData data)
                : this()
            {
                this.UVCutFilterInstalled = data.UVCutFilterInstalled;
                this.CellTemperatureControlInstalled = data.CellTemperatureControlInstalled;
            }
        }

    }
}
