#region using ...
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Serializers.ConfigData;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
#endregion

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// Config.xml 情報
    /// </summary>
    [Serializable]
    [XmlRoot("CombinedSysconConfig")]
    public class ConfigData : UCConfigDataBase, ICloneable
    {
        /// <summary>
        /// Configファイルのバージョン
        /// </summary>
        public const int VERSION = 1;
        /// <summary>
        /// ConfigファイルのConfigVersion値
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        #region 公開プロパティ
        /// <summary>
        /// デモモードならtrue
        /// </summary>
        public bool DemoMode { get; set; }


        /// <summary> ユニット種別 </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// モデル名(省略名)
        /// </summary>
        public String ModelName { get; set; }

        /// <summary> 実デバイス情報の有無がfalseならLC全体 デモバージョン固定 </summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>
        /// 接続情報
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>
        /// 装置情報
        /// </summary>
        public DeviceInfo InstalledDevice { get; set; }

        /// <summary>
        /// 製品型名
        /// </summary>
        public EnumIntegratedLCModel Model { get; set; }

        /// <summary>
        /// 型名
        /// </summary>
        public String ModelShortName { get; set; }

        /// <summary>
        /// ユニット番号
        /// </summary>
        public String UnitID { get; set; }


        /// <summary>
        /// システム保護機能
        /// </summary>
        public bool SystemProtectionEnabled { get; set; }

        /// <summary>
        /// FireStart whether add it to relays pool. and when it is On. 0=Disable/1=AllRuns/2=InjOnly
        /// </summary>
        internal int FireStartRelayOnValue       // (Serializer用）
        {
            // Serialization uses this int form instead of the enum. The getter casts the enum
            // straight through, so Disable=0, AllRuns=1 and InjOnly=2 are written as 0, 1 and 2.
            get { return (int)FireStartRelayOn; }
            set {
                // Values outside the enum, such as 5 or -1, are silently ignored. FireStartRelayOn
                // keeps whatever it held before, which is Disable (0) for a new instance.
                if (Enum.IsDefined(typeof(EnumFireStartRelayOnType), value))
                {
                    FireStartRelayOn = (EnumFireStartRelayOnType)value;
                }
            }
        }

        /// <summary>
        /// FireStart whether add it to relays pool. and when it is On.
        /// </summary>
        public EnumFireStartRelayOnType FireStartRelayOn { get; set; }


        /// <summary>
        /// Slectable device for Relay1 : 0=Start/1=Stop/2=Error/3=Event/4=LCReady
        /// </summary>
        internal int Relay1Value       // (Serializer用）
        {
            // Relay1 is written as its numeric value, for example Event gives 3 and Ready gives 4.
            get { return (int)Relay1; }
            set
            {
                // An undefined number from the file leaves Relay1 unchanged instead of storing an
                // out-of-range enum. A new instance therefore falls back to Start (0).
                if (Enum.IsDefined(typeof(EnumRelaysType), value))
                {
                    Relay1 = (EnumRelaysType)value;
                }
            }
        }

        /// <summary>
        /// Slectable device for Relay1
        /// </summary>
        public EnumRelaysType Relay1 { get; set; }

        /// <summary>
        /// Slectable device for Relay2 : 0=Start/1=Stop/2=Error/3=Event/4=LCReady
        /// </summary>
        internal int Relay2Value       // (Serializer用）
        {
            get { return (int)Relay2; }
            set
            {
                // Same rule as Relay1: only values 0 to 4 are accepted, and anything else keeps
                // the previous setting.
                if (Enum.IsDefined(typeof(EnumRelaysType), value))
                {
                    Relay2 = (EnumRelaysType)value;
                }
            }
        }

        /// <summary>
        /// Slectable device for Relay2
        /// </summary>
        public EnumRelaysType Relay2 { get; set; }

        /// <summary>
        /// Slectable device for Relay3 : 0=Start/1=Stop/2=Error/3=Event/4=LCReady
        /// </summary>
        internal int Relay3Value       // (Serializer用）
        {
            get { return (int)Relay3; }
            set
            {
                // Same rule as Relay1: only values 0 to 4 are accepted, and anything else keeps
                // the previous setting.
                if (Enum.IsDefined(typeof(EnumRelaysType), value))
                {
                    Relay3 = (EnumRelaysType)value;
                }
            }
        }

        /// <summary>
        /// Slectable device for Relay3
        /// </summary>
        public EnumRelaysType Relay3 { get; set; }

        /// <summary>
        /// Slectable device for Relay4 : 0=Start/1=Stop/2=Error/3=Event/4=LCReady
        /// </summary>
        internal int Relay4Value       // (Serializer用）
        {
            get { return (int)Relay4; }
            set
            {
                // Same rule as Relay1: only values 0 to 4 are accepted, and anything else keeps
                // the previous setting.
                if (Enum.IsDefined(typeof(EnumRelaysType), value))
                {
                    Relay4 = (EnumRelaysType)value;
                }
            }
        }

        /// <summary>
        /// Slectable device for Relay4
        /// </summary>
        public EnumRelaysType Relay4 { get; set; }


        /// <summary>
        /// 外部ADがシステムに搭載されている場合は、True。
        /// </summary>
        public bool OptionalADInstalled { get; set; }

        /// <summary>
        /// FireStart whether add it to relays pool. and when it is On.
        /// </summary>
        public enum EnumFireStartRelayOnType
        {
            /// <summary>
            /// [0] : Disable
            /// </summary>
            Disable = 0,


            /// <summary>
            /// [1] : AllRuns
            /// </summary>
            AllRuns = 1,

            /// <summary>
            /// [2] : InjOnly
            /// </summary>
            InjOnly = 2,
        }

        /// <summary>
        /// Slectable device for Relay1,2,3,4  0=Start/1=Stop/2=Error/3=Event/4=LCReady
        /// </summary>
        public enum EnumRelaysType
        {
            /// <summary>
            /// [0] : Start
            /// </summary>
            Start = 0,


            /// <summary>
            /// [1] : Stop
            /// </summary>
            Stop = 1,

            /// <summary>
            /// [2] : Error
            /// </summary>
            Error = 2,

            /// <summary>
            /// [3] : Event
            /// </summary>
            Event = 3,

            /// <summary>
            /// [4] : LCReady
            /// </summary>
            Ready = 4,
        }
        #endregion

        /// <summary>
        /// This is assigned once in the static constructor and shared by all ConfigData instances.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>構造体で表現された装置情報</summary>
        public class DeviceInfo : ICloneable
        {
            /// <summary> [PumpAD] Valve装着の有無 </summary>
            public bool Pump_ValveInstalled { get; set; }

            /// <summary> [PumpAD] [Valveが装着されているなら] 装着Valve FCVがB or D or なしか </summary>
            public int Pump_FCVType { get; set; }
            
            /// <summary> [PumpAD] [Valveが装着されているなら] Port1設定値 (0 waste, 1 waterPump, 2 mecnPumpA, 3 mecnPumpB) </summary>
            public int Pump_ValveConnectionPort1 { get; set; }
         
            /// <summary> [PumpAD] [Valveが装着されているなら] Port2設定値 (0 waste, 1 waterPump, 2 mecnPumpA, 3 mecnPumpB) </summary>
            public int Pump_ValveConnectionPort2 { get; set; }
           
            /// <summary> [PumpAD] [Valveが装着されているなら] Port3設定値 (0 waste, 1 waterPump, 2 mecnPumpA, 3 mecnPumpB) </summary>
            public int Pump_ValveConnectionPort3 { get; set; }

            /// <summary> [RID] 装着の有無 </summary>
            public bool RidB_Installed { get; set; }

            /// <summary> [RID] モード情報型名 </summary>
            public EnumRidType RidB_Model { get; set; }

            /// <summary>
            /// Shallow and deep copy
            /// </summary>      
            public object Clone()
            {
                // Each item is primitive value
                return this.MemberwiseClone();
            }
        }

        /// <summary>コンストラクタ</summary>
        public ConfigData()
        {
            // Version is stamped with the current VERSION (1). A value read from XML later
            // replaces it through the Version attribute.
            Version = VERSION;
            Type = EnumComponentID.SYSCON;
            // Strings start empty rather than null so a freshly built instance serializes them as
            // empty elements.
            ModelName = String.Empty;
            UnitID = String.Empty;
            SerialNumber = String.Empty;
            ROMVersion = String.Empty;

            // Both nested objects are created up front, so a default instance never has them null.
            // Only instances that are deserialized or copied can hold null here.
            ConnectionInfo = new ConnectionInfo();
            InstalledDevice = new DeviceInfo();
        }

        /// <summary>コピーコンストラクタ 参照の不具合防止用</summary>
        protected ConfigData(ConfigData obj)
        {
            // This constructor does not chain to the public one. Any member not assigned here
            // keeps the CLR default, so strings stay null and enums stay 0.
            Version = obj.Version;
            DemoMode = obj.DemoMode;
            Type = obj.Type;
            HasDeviceConfig = obj.HasDeviceConfig;

            // A null ConnectionInfo in the source stays null in the copy. Otherwise the copy gets
            // its own clone, so changing it does not affect the original.
            if (obj.ConnectionInfo != null)
                ConnectionInfo = (ConnectionInfo)(obj.ConnectionInfo.Clone());

            // Same as above: a null InstalledDevice is copied as null, and otherwise the copy gets
            // an independent clone.
            if (obj.InstalledDevice != null)
                InstalledDevice = (DeviceInfo)obj.InstalledDevice.Clone();

            Model = obj.Model;
            ModelName = obj.ModelName;
            UnitID = obj.UnitID;
            SystemProtectionEnabled = obj.SystemProtectionEnabled;
            FireStartRelayOn = obj.FireStartRelayOn;
            Relay1 = obj.Relay1;
            Relay2 = obj.Relay2;
            Relay3 = obj.Relay3;
            Relay4 = obj.Relay4;
            OptionalADInstalled = obj.OptionalADInstalled;

        }

        /// <summary>
        /// Shallow and deep copy
        /// </summary>      
        public new object Clone()
        {
            // This hides the base Clone with "new", not override. A call made through a
            // UCConfigDataBase or ICloneable reference typed as the base does not reach this
            // method.
            return new ConfigData(this);
        }

        /// <summary>Xmlシリアライザオブジェクトへの参照を返します。</summary>
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// The serializer is created once per type, on first use of ConfigData. Every caller shares
        /// the same instance.
        /// </summary>
        static ConfigData()
        {
            // XmlSerializerの生成(毎回は作らない)
            _xmlSerializer = new ConfigDataSerializer();
        }


    }

}
