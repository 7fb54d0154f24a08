/*
 * Holds a pump's configuration as an XML-serialisable object, with CombinedPumpConfig as the root
 * element and Version written as an attribute. Most settings are plain auto-properties. The valve
 * serial number and the system-check delivered volume are flat public properties that forward to
 * two internal sub-objects, so those sub-objects must exist before either one is read or written.
 * The public constructor fills in defaults and creates the sub-objects, and Clone goes through the
 * protected copy constructor. A single XmlSerializer instance, built when the type is first used,
 * is shared by all callers.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// コンフィグデータを表すクラス
    /// </summary>
    [Serializable]
    [XmlRoot("CombinedPumpConfig")]
    public class ConfigData : UCConfigDataBase , ICloneable
    {
        /// <summary>
        /// Shared by every ConfigData instance; it is assigned only in the static constructor and
        /// exposed read-only through Serializer.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }

        /// <summary>
        /// Runs once, before the first use of the type, so Serializer is never null when read from
        /// outside.
        /// </summary>
        static ConfigData()
        {
            _xmlSerializer = new Pump.Serializers.ConfigData.ConfigDataSerializer();
        }

        /// <summary>バージョン情報</summary>
        public const int VERSION = 1;

        #region パブリック プロパティ

        /// <summary>ConfigDataのバージョン情報</summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>デモモードかを取得/設定</summary>
        public bool DemoMode { get; set; }

        /// <summary>タイプを取得/設定</summary>
        public EnumComponentID Type { get; set; }

        /// <summary>コンポーネント接続設定が行われた状態か</summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>接続設定を取得/設定</summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>モデルを取得/設定</summary>
        public EnumIntegratedLCModel Model { get; set; }

        /// <summary>モデル名を取得/設定</summary>
        public string ModelName { get; set; }

        /// <summary>モデルの形名略称名を取得/設定</summary>
        public string ModelShortName { get; set; }

        /// <summary>モジュールポートを取得/設定</summary>
        public EnumModulePort ModulePort { get; set; }

        /// <summary>PressureUnitの数値を取得/設定</summary>
        internal int PressureUnitValue
        {
            // Exposes the pressure unit as its underlying integer, for callers that hold the raw
            // number.
            get
            {
                return (int)this.PressureUnit;
            }
            set
            {
                // A number that matches no EnumPressureUnit member is ignored, and PressureUnit
                // keeps its previous value instead of taking an undefined enum value.
                if (Enum.IsDefined(typeof(EnumPressureUnit), value))
                {
                    this.PressureUnit = (EnumPressureUnit)value;
                }
            }
        }

        /// <summary>PressureUnitを取得/設定</summary>
        public EnumPressureUnit PressureUnit { get; set; }

        /// <summary>バルブが搭載されているかを取得/設定</summary>
        public bool ValveInstalled { get; set; }

        /// <summary>ソレノイドコンフィグを取得/設定</summary>
        internal SolenoidValveConfig ValveConfig { get; set; }

        /// <summary>バルブモデルを取得/設定</summary>
        public EnumSolenoidValveModel Valve_Model { get; set; }

        /// <summary>バルブのシリアルナンバーを取得/設定</summary>
        public string Valve_SerialNumber
        {
            // Forwards to ValveConfig, so it throws if ValveConfig is null, as it can be after
            // copying a source whose ValveConfig was null.
            get
            {
                return this.ValveConfig.SerialNumber;
            }
            set
            {
                this.ValveConfig.SerialNumber = value;
            }
        }

        /// <summary>
        /// モバイルフェーズポートの列挙型
        /// </summary>
        public enum EnumMobilePhasePort
        {
            /// <summary>
            /// A
            /// </summary>
            A,
            /// <summary>
            /// B
            /// </summary>
            B,
            /// <summary>
            /// C
            /// </summary>
            C,
            /// <summary>
            /// D
            /// </summary>
            D,
        }

        /// <summary>バルブ1接続ポートを取得/設定</summary>
        public EnumMobilePhasePort Valve1_ConnectedPort { get; set; }

        /// <summary>バルブ2接続ポートを取得/設定</summary>
        public EnumMobilePhasePort Valve2_ConnectedPort { get; set; }

        /// <summary>バルブ3接続ポートを取得/設定</summary>
        public EnumMobilePhasePort Valve3_ConnectedPort { get; set; }

        /// <summary>グラジエント調整対応の有無を取得/設定</summary>
        public bool Attribute_GradientAdjustmentSupported { get; set; }

        /// <summary>A側の液名を取得/設定</summary>
        public string Channel1_Name { get; set; }

        /// <summary>A側のミキサー容量(μL)を取得/設定</summary>
        public double Channel1_MixerVolume { get; set; }

        /// <summary>A側の遅延容量(μL)を取得/設定</summary>
        public double Channel1_DelayVolume { get; set; }

        /// <summary>B側の液名を取得/設定</summary>
        public string Channel2_Name { get; set; }

        /// <summary>B側のミキサー容量(μL)を取得/設定</summary>
        public double Channel2_MixerVolume { get; set; }

        /// <summary>B側の遅延容量(μL)を取得/設定</summary>
        public double Channel2_DelayVolume { get; set; }

        /// <summary>システムチェックデータを取得/設定</summary>
        internal SystemCheckData SystemCheckConfig { get; set; }

        /// <summary>システムチェックの積算送液量(mL)を取得/設定</summary>
        public int SystemCheck_TotalDeliveredVolume
        {
            // Forwards to SystemCheckConfig in the same way; the value is in mL.
            get
            {
                return this.SystemCheckConfig.TotalDeliveredVolume;
            }
            set
            {
                this.SystemCheckConfig.TotalDeliveredVolume = value;
            }
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns>object </returns>
        public object Clone()
        {
            // Deep copy: the copy constructor clones the nested ConnectionInfo, ValveConfig and
            // SystemCheckConfig instead of sharing them with the source.
            return new ConfigData(this);
        }

        /// <summary>
        /// ConfigDataクラス コンストラクタ
        /// </summary>
        public ConfigData()
        {
            // 初期化
            this.Version = VERSION;
            // Defaults: a pump on module port A, MPa pressure units, and all three valves on
            // mobile-phase port A, with empty strings instead of null for the text fields.
            this.Type = EnumComponentID.PUMP;
            this.ModulePort = EnumModulePort.A;
            this.ModelName = string.Empty;
            this.SerialNumber = string.Empty;
            this.ROMVersion = string.Empty;
            this.PressureUnit = EnumPressureUnit.Unit_MPa;
            this.Valve1_ConnectedPort = EnumMobilePhasePort.A;
            this.Valve2_ConnectedPort = EnumMobilePhasePort.A;
            this.Valve3_ConnectedPort = EnumMobilePhasePort.A;

            // Created here so that Valve_SerialNumber and SystemCheck_TotalDeliveredVolume work on
            // a freshly built instance.
            this.ValveConfig = new SolenoidValveConfig();
            this.SystemCheckConfig = new SystemCheckData();

            // Created so that a new configuration always has a non-null ConnectionInfo.
            this.ConnectionInfo = new ConnectionInfo();
        }

        /// <summary>
        /// ConfigDataクラス コピーコンストラクタ
        /// </summary>
        /// <param name="obj">configData</param>
        protected ConfigData(ConfigData obj)
        {
            // This constructor does not chain to the public one, so any member not assigned below
            // keeps its type default rather than the defaults set there.
            this.Version = obj.Version;
            this.DemoMode = obj.DemoMode;
            this.Type = obj.Type;
            this.HasDeviceConfig = obj.HasDeviceConfig;

            // A null source member is not cloned, and the copy's member stays null.
            if (obj.ConnectionInfo != null)
            {
                this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }

            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.ModulePort = obj.ModulePort;
            this.PressureUnit = obj.PressureUnit;

            // Cloned so that editing the copy's valve serial number does not change the source.
            if (obj.ValveConfig != null)
            {
                this.ValveConfig = (SolenoidValveConfig)obj.ValveConfig.Clone();
            }

            this.Valve1_ConnectedPort = obj.Valve1_ConnectedPort;
            this.Valve2_ConnectedPort = obj.Valve2_ConnectedPort;
            this.Valve3_ConnectedPort = obj.Valve3_ConnectedPort;

            // Cloned so that the copy's delivered-volume counter is independent of the source's.
            if (obj.SystemCheckConfig != null)
            {
                this.SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
            }

            this.Attribute_GradientAdjustmentSupported = obj.Attribute_GradientAdjustmentSupported;
            this.Channel1_Name = obj.Channel1_Name;
            this.Channel1_MixerVolume = obj.Channel1_MixerVolume;
            this.Channel1_DelayVolume = obj.Channel1_DelayVolume;
            this.Channel2_Name = obj.Channel2_Name;
            this.Channel2_MixerVolume = obj.Channel2_MixerVolume;
            this.Channel2_DelayVolume = obj.Channel2_DelayVolume;
        }

        /// <summary>
        /// 指定したポート値からMobilePhasePortの列挙型に変換して返す
        /// 変換できない場合はMobilePhasePort.Aを返す
        /// </summary>
        /// <param name="value">変換したいポート値</param>
        /// <returns>列挙型の値</returns>
        public static EnumMobilePhasePort MobilePhasePortFromPortValue(int value)
        {
            // Port values are 1-based while the enum members start at 0, so a direct cast would be
            // off by one: (EnumMobilePhasePort)1 would give B, whereas this switch maps 1 to A.
            switch (value)
            {
                case 1:
                    return EnumMobilePhasePort.A;
                case 2:
                    return EnumMobilePhasePort.B;
                case 3:
                    return EnumMobilePhasePort.C;
                case 4:
                    return EnumMobilePhasePort.D;
                // Any value outside 1 to 4, such as 0 or 5, falls back to A.
                default:
                    return EnumMobilePhasePort.A;
            }
        }
        #endregion

    }
}
