/*
 * ConfigData holds the system controller's configuration and is written to and read from XML under
 * the root element "SysconConfig" through one shared ConfigDataSerializer instance. Several
 * settings are stored as internal enum-typed properties and mirrored by public int properties
 * whose setters cast the number back only when it lies in the enum's range. Cloning goes through a
 * protected copy constructor that also clones the connection and device sub-objects. The nested
 * DeviceInfo records which pumps, ovens, detectors, sampler and sub-controllers are installed and
 * their types. The pressure helpers read the min, max and default of "SystemPMaxValue" from a
 * ConfigPropertyManager for a given pressure unit and check a value against that range.
 */
using Calvetix.LCDriver.CBM20A.SystemController.Serializers.ConfigData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// Settings object for the system controller; the parameterless constructor fills the defaults,
    /// and Clone returns an independent copy.
    /// </summary>
    [Serializable()]
    [XmlRoot("SysconConfig")]
    public class ConfigData : System.ICloneable
    {
        /// <summary>本製品用のシリアライザ(外部参照禁)</summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer = new ConfigDataSerializer();
        /// <summary>
        /// The serializer is created once when the type is initialized and then shared by every
        /// caller through this internal property.
        /// </summary>
        internal static System.Xml.Serialization.XmlSerializer Serializer { get { return _xmlSerializer; } }

        // 結果データの小数点桁数(本製品対応)
        internal static readonly int DECIMAL_POINT_PMAX_KGF = 0; // default
        internal static readonly int DECIMAL_POINT_PMAX_PSI = 0; // default
        /// <summary>
        /// These counts are decimal places for PMax per pressure unit, not step sizes;
        /// GetSystemPMax_MinMax returns them through its "step" output, and MPa is the only unit
        /// given one decimal place.
        /// </summary>
        internal static readonly int DECIMAL_POINT_PMAX_MPA = 1; // default. MPAでは0.1刻み
        internal static readonly int DECIMAL_POINT_PMAX_BAR = 0; // default

        /// <summary>データのバージョン</summary>
        public const int VERSION = 1;

        /// <summary>バージョンは 1 ～. 0は使用不可(内部参照禁)</summary>
        [XmlAttribute("Version")]
        public int Version
        {
            // Written as the XML attribute "Version" on the root element; the parameterless
            // constructor sets it to VERSION.
            get;
            set;
        }

        /// <summary>デモモード</summary>
        public bool DemoMode
        {
            get;
            set;
        }

        /// <summary>機器ID</summary>
        public EnumComponentID Type
        {
            get;
            set;
        }

        /// <summary>機器ID=SystemControllerのときの接続情報</summary>
        public ConnectionInfo ConnectionInfo
        {
            // The constructor does not create this object, so it stays null until assigned; the
            // copy constructor checks for null before cloning it.
            get;
            set;
        }

        /// <summary>機器ID=SystemController時の詳細情報</summary>
        public DeviceInfo InstalledDevice
        {
            // Created empty by the parameterless constructor, so a new instance never starts with
            // a null device description.
            get;
            set;
        }

        /// <summary>機種</summary>
        public EnumSysconType Model
        {
            get;
            set;
        }

        /// <summary>機種</summary>
        public string ModelName 
        { 
            get; 
            set; 
        }

        /// <summary>機種略称</summary>
        public string ModelShortName 
        {
            get; 
            set; 
        }

        /// <summary>シリアルナンバー</summary>
        public string SerialNumber
        {
            get;
            set;
        }

        /// <summary>ROMバージョン</summary>
        public string ROMVersion
        {
            get;
            set;
        }

        /// <summary>デバイスID</summary>
        public string UnitID { get; set; }

        /// <summary>ポンプ動作モードを設定</summary>
        public EnumSolventDeliveryMode PumpOperationMode { get; set; }

        /// <summary>システム保護機能</summary>
        public bool SystemProtectionEnabled { get; set; }

        /// <summary>Oven ERROR でRemote端子からError Signal を送出しない</summary>
        public bool TurnOffRelaysOnError { get; set; }

        /// <summary>起動リレーON信号の種類</summary>
        public enum EnumFireStartRelayOnType : int
        {
            /// <summary>無効</summary>
            Disable = 0,
            /// <summary>全ての分析</summary>
            AllRuns,
            /// <summary>注入時のみ</summary>
            InjOnly
        }

        /// <summary>起動リレーON信号</summary>
        internal EnumFireStartRelayOnType FireStartRelayOnType
        {
            // Kept internal; XmlSerializer only handles public members, so the int property
            // FireStartRelayOn is what gets written and read. A fresh instance holds Disable, the
            // enum's zero value.
            get;
            set;
        }

        /// <inheritdoc cref="FireStartRelayOnType" />
        public int FireStartRelayOn
        {
            get
            {
                return (int)FireStartRelayOnType;
            }
            set 
            {
                // Values outside 0..2 are silently ignored and the previous setting stays; for
                // example, setting 5 after AllRuns keeps AllRuns.
                if (0 <= value && value <= 2)
                {
                    FireStartRelayOnType = (EnumFireStartRelayOnType)value;
                }
            }
        }

        /// <summary>圧力単位 Psiで内部値を取得できる</summary>
        internal EnumPressureUnit PressureUnitType
        {
            // Kept internal; the public int PressureUnit below is the member XmlSerializer
            // handles.
            get;
            set;
        }

        /// <inheritdoc cref="PressureUnitType" />
        public int PressureUnit
        {
            get
            {
                return (int)PressureUnitType;
            }
            set
            {
                // Integers 0 through 3 are cast straight to EnumPressureUnit; any other value
                // leaves the current unit unchanged.
                if (0 <= value && value <= 3)
                {
                    PressureUnitType = (EnumPressureUnit)value;
                }
            }
        }

        /// <summary>高速LCモード有効>無効</summary>
        public bool FastLC { get; set; }

        /// <summary>System PMax 動作モードの種類</summary>
        public enum EnumSystemPMaxModeType : int { Off = 1, AUTO, MANUAL }

        /// <summary>System PMax 動作モード</summary>
        internal EnumSystemPMaxModeType SystemPMaxModeType
        {
            // The enum starts at Off = 1, so the zero default of an unset property is not a named
            // member; the constructor therefore assigns Off explicitly.
            get;
            set;
        }

        /// <inheritdoc cref="SystemPMaxModeType"/>
        public int SystemPMaxMode
        {
            get
            {
                return (int)SystemPMaxModeType;
            }
            set
            {
                // Accepts 1..3 only; a 0 or 4 read from a file is dropped, leaving the mode the
                // object already had (Off for a new instance).
                if (1 <= value && value <= 3)
                {
                    SystemPMaxModeType = (EnumSystemPMaxModeType)value;
                }
            }
        }

        /// <summary>System PMax MANUAL 圧力値</summary>
        public double SystemPMaxValue { get; set; }

        /// <summary>System PMax AUTO 圧力値</summary>
        public double SystemPMaxAutoValue { get; set; }

        /// <summary>リレーが4あり、それぞれ何のリレーかを扱う列挙型</summary>
        public enum EnumRelaysType : int
        {
            /// <summary>start</summary>
            Start = 0,
            /// <summary>stop</summary>
            Stop,
            /// <summary>error</summary>
            Error,
            /// <summary>event</summary>
            Event
        }

        /// <summary>リレー1の設定</summary>
        internal EnumRelaysType Relay1Type
        {
            // Each of the four relays has its own role; nothing stops two relays from being given
            // the same role.
            get;
            set;
        }

        /// <inheritdoc cref="Relay1Type"/>
        public int Relay1
        {
            get
            {
                return (int)Relay1Type;
            }
            set
            {
                // 0..3 map to Start, Stop, Error and Event; out-of-range numbers are ignored and
                // the relay keeps its current role. The same check is repeated for Relay2 to
                // Relay4.
                if (0 <= value && value <= 3)
                {
                    Relay1Type = (EnumRelaysType)value;
                }
            }
        }
        /// <summary>リレー2の設定</summary>
        internal EnumRelaysType Relay2Type
        {
            get;
            set;
        }

        /// <inheritdoc cref="Relay2Type"/>
        public int Relay2
        {
            get
            {
                return (int)Relay2Type;
            }
            set
            {
                if (0 <= value && value <= 3)
                {
                    Relay2Type = (EnumRelaysType)value;
                }
            }
        }
        /// <summary>リレー3の設定</summary>
        internal EnumRelaysType Relay3Type
        {
            get;
            set;
        }

        /// <inheritdoc cref="Relay3Type"/>
        public int Relay3
        {
            get
            {
                return (int)Relay3Type;
            }
            set
            {
                if (0 <= value && value <= 3)
                {
                    Relay3Type = (EnumRelaysType)value;
                }
            }
        }
        /// <summary>リレー4の設定</summary>
        internal EnumRelaysType Relay4Type
        {
            get;
            set;
        }

        /// <inheritdoc cref="Relay4Type"/>
        public int Relay4
        {
            get
            {
                return (int)Relay4Type;
            }

            set
            {
                if (0 <= value && value <= 3)
                {
                    Relay4Type = (EnumRelaysType)value;
                }
            }
        }

        /// <summary>装置情報を取得しているかどうかを表すフラグ</summary>
        public bool HasDeviceConfig
        {
            // Set to false by the constructor; it only becomes true when code elsewhere assigns
            // it.
            get;
            set;
        }

        /// <summary>Autosamplerを含んでおり且つDirect接続かどうかを表す</summary>
        public bool Attribute_AutosamplerIsDirectInjection
        {
            get;
            set;
        }

        /// <summary>SystemControllerにAutosamplerが含まれているかどうかを表す</summary>
        public bool Attribute_ContainAutosampler
        {
            get;
            set;
        }

        /// <summary>SystemControllerにPumpが含まれているかどうかを表す</summary>
        public bool Attribute_ContainPump { get; set; }

        /// <summary>SystemControllerにOvenが含まれているかどうかを表す</summary>
        public bool Attribute_ContainOven { get; set; }

        /// <summary><see cref="ConfigData"/>のインスタンスをデフォルト生成する</summary>
        public ConfigData()
        {
            // Defaults for a new configuration: current data version, component SYSCON, an empty
            // device description, no device config yet, and PMax mode Off.
            Version = VERSION;
            Type = EnumComponentID.SYSCON;
            InstalledDevice = new DeviceInfo();
            HasDeviceConfig = false;
            // Needed because the enum has no zero member; without this line a new instance would
            // report SystemPMaxMode as 0.
            SystemPMaxModeType = EnumSystemPMaxModeType.Off;
        }

        /// <summary>Clone 用のコンストラクタ</summary>
        /// <param name="obj">値の元となるオブジェクト</param>
        protected ConfigData(ConfigData obj)
        {
            // Copies the settings one by one; the two reference-typed sub-objects are cloned
            // rather than shared, so changing the copy's connection or device data does not touch
            // the source.
            Version = obj.Version;
            DemoMode = obj.DemoMode;
            Type = obj.Type;
            if (null != obj.ConnectionInfo)
            {
                ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }
            // When the source has no device description, the copy keeps null here instead of
            // receiving a new DeviceInfo as the public constructor would give it.
            if (null != obj.InstalledDevice)
            {
                InstalledDevice = (DeviceInfo)obj.InstalledDevice.Clone();
            }
            Model = obj.Model;
            ModelName = obj.ModelName;
            SerialNumber = obj.SerialNumber;
            ROMVersion = obj.ROMVersion;
            UnitID = obj.UnitID;
            PumpOperationMode = obj.PumpOperationMode;
            SystemProtectionEnabled = obj.SystemProtectionEnabled;
            TurnOffRelaysOnError = obj.TurnOffRelaysOnError;
            // The enum-typed properties are copied directly, so the range checks in the int
            // wrappers are not re-run on the copied values.
            FireStartRelayOnType = obj.FireStartRelayOnType;
            PressureUnitType = obj.PressureUnitType;
            FastLC = obj.FastLC;
            SystemPMaxModeType = obj.SystemPMaxModeType;
            SystemPMaxValue = obj.SystemPMaxValue;
            SystemPMaxAutoValue = obj.SystemPMaxAutoValue;
            Relay1Type = obj.Relay1Type;
            Relay2Type = obj.Relay2Type;
            Relay3Type = obj.Relay3Type;
            Relay4Type = obj.Relay4Type;
            HasDeviceConfig = obj.HasDeviceConfig;
            Attribute_AutosamplerIsDirectInjection = obj.Attribute_AutosamplerIsDirectInjection;
            Attribute_ContainAutosampler = obj.Attribute_ContainAutosampler;
            Attribute_ContainPump = obj.Attribute_ContainPump;
            Attribute_ContainOven = obj.Attribute_ContainOven;
        }

        /// <summary>コピーを生成し返す</summary>
        /// <returns>コピーを生成したオブジェクト<see cref="System.Object"/></returns>
        public System.Object Clone()
        {
            // Returns a copy built by the protected copy constructor; callers cast the result back
            // to ConfigData.
            return new ConfigData(this);
        }

        /// <summary><see cref="DeviceInfo"/>クラスはCBM20Aが保有する装置情報を保持するデータオブジェクトです</summary>
        public class DeviceInfo : System.ICloneable
        {
            /// <summary>ポンプA が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool PumpA_Installed { get; set; }
            /// <summary>ポンプA が接続されているポンプのタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumPumpType PumpA_Model { get; set; }
            /// <summary>ポンプA が接続されているポンプのオーブンタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public int PumpA_FCVType { get; set; }

            /// <summary>ポンプB が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool PumpB_Installed { get; set; }
            /// <summary>ポンプB が接続されているポンプのタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumPumpType PumpB_Model { get; set; }
            /// <summary>ポンプB が接続されているポンプのオーブンタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public int PumpB_FCVType { get; set; }

            /// <summary>ポンプC が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool PumpC_Installed { get; set; }
            /// <summary>ポンプC が接続されているポンプのタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumPumpType PumpC_Model { get; set; }
            /// <summary>ポンプC が接続されているポンプのオーブンタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public int PumpC_FCVType { get; set; }

            /// <summary>ポンプD が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool PumpD_Installed { get; set; }
            /// <summary>ポンプD が接続されているポンプのタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumPumpType PumpD_Model { get; set; }
            /// <summary>ポンプD が接続されているポンプのオーブンタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public int PumpD_FCVType { get; set; }

            /// <summary>サンプラーが接続されているかどうか</summary>
            public bool Sampler_Installed { get; set; }
            /// <summary>サンプラーのタイプ</summary>
            public EnumSamplerType Sampler_Model { get; set; }

            /// <summary>オーブンA が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool OvenA_Installed { get; set; }
            /// <summary>オーブンA が接続されているオーブンのタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenType OvenA_Model { get; set; }
            /// <summary>オーブンA に接続されている左側のバルブの種類 (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenValveModel OvenA_RVL { get; set; }
            /// <summary>オーブンA に接続されている右側のバルブの種類 (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenValveModel OvenA_RVR { get; set; }

            /// <summary>オーブンB が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool OvenB_Installed { get; set; }
            /// <summary>オーブンB が接続されているオーブンのタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenType OvenB_Model { get; set; }
            /// <summary>オーブンB に接続されている左側のバルブの種類 (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenValveModel OvenB_RVL { get; set; }
            /// <summary>オーブンB に接続されている右側のバルブの種類 (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenValveModel OvenB_RVR { get; set; }

            /// <summary>オーブンC が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool OvenC_Installed { get; set; }
            /// <summary>オーブンC が接続されているオーブンのタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenType OvenC_Model { get; set; }
            /// <summary>オーブンC に接続されている左側のバルブの種類 (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenValveModel OvenC_RVL { get; set; }
            /// <summary>オーブンC に接続されている右側のバルブの種類 (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenValveModel OvenC_RVR { get; set; }

            /// <summary>オーブンD が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool OvenD_Installed { get; set; }
            /// <summary>オーブンD が接続されているオーブンのタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenType OvenD_Model { get; set; }
            /// <summary>オーブンD に接続されている左側のバルブの種類 (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenValveModel OvenD_RVL { get; set; }
            /// <summary>オーブンD に接続されている右側のバルブの種類 (状態はBM-20Aの機能によって変化する)</summary>
            public EnumOvenValveModel OvenD_RVR { get; set; }

            /// <summary>検出器A が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool UvdA_Installed { get; set; }
            /// <summary>検出器A が接続されている検出器のタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumUvdType UvdA_Model { get; set; }

            /// <summary>検出器B が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool UvdB_Installed { get; set; }
            /// <summary>検出器B が接続されている検出器のタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumUvdType UvdB_Model { get; set; }

            /// <summary>検出器A が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool FldA_Installed { get; set; }
            /// <summary>検出器A が接続されている検出器のタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumFldType FldA_Model { get; set; }

            /// <summary>検出器B が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool FldB_Installed { get; set; }
            /// <summary>検出器B が接続されている検出器のタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumFldType FldB_Model { get; set; }

            /// <summary>検出器A が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool RidA_Installed { get; set; }
            /// <summary>検出器A が接続されている検出器のタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumRidType RidA_Model { get; set; }

            /// <summary>検出器B が接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool RidB_Installed { get; set; }
            /// <summary>検出器B が接続されている検出器のタイプ (状態はBM-20Aの機能によって変化する)</summary>
            public EnumRidType RidB_Model { get; set; }

            /// <summary>SubControllerAが接続されているか (状態はBM-20Aの機能によって変化する)</summary>
            public bool SubconA_Installed { get; set; }
            /// <summary>Subcontrollerが接続されているサブコントローラのタイプ</summary>
            public EnumSubControllerType SubconA_Model { get; set; }
            /// <summary>Sub UnitのA側オーブン</summary>
            public int SubconA_FCVType { get; set; }
            /// <summary>SubControllerBが接続されているか</summary>
            public bool SubconB_Installed { get; set; }
            /// <summary>Subcontrollerが接続されているサブコントローラのタイプ</summary>
            public EnumSubControllerType SubconB_Model { get; set; }

            /// <summary>クローンとして複製したインスタンスを返す</summary>
            /// <returns>クローンとして複製したインスタンス<see cref="System.Object"/></returns>
            public System.Object Clone()
            {
                // Every member of DeviceInfo is a bool, enum or int, so a memberwise copy already
                // yields an independent object with no shared state.
                return MemberwiseClone();
            }
        }

        /// <summary>CBM20A_ConfigurationWindow のタブに表示される文字列を取得する</summary>
        /// <returns>タブに表示される文字列<see cref="System.String"/></returns>
        internal string GetTabLabel()
        {
            // Returns the same resource string for every instance; it does not depend on any
            // setting held here.
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.SYSCON;
        }

        /// <summary>現在の設定値が PressureUnit に応じた範囲内かどうかを確認する</summary>
        /// <returns>現在の設定値が想定の値かどうかの確認結果<see cref="System.Boolean"/></returns>
        internal bool ValidateSystemPMax(double currentValue, EnumPressureUnit unitType)
        {
            // Checks one PMax value against the limits for the given unit; integer-style units
            // compare a truncated value, while MPa compares the double with a small tolerance.
            double min, max;
            int step;
            double init;
            // The min and max come from unitType, which also chooses how the comparison is done.
            // The step and init outputs are not used here.
            GetSystemPMax_MinMax(unitType, out min, out max, out step, out init);

            bool result = false;
            // The cast truncates toward zero, so fractions are dropped before the integer
            // comparison; with a max of 400, a value of 400.9 becomes 400 and passes.
            int currentIntValue = (int)(currentValue);
            switch (unitType)
            {
                case EnumPressureUnit.Unit_kgf:
                case EnumPressureUnit.Unit_psi:
                case EnumPressureUnit.Unit_bar:
                    // For kgf, psi and bar both ends are inclusive and only the integer part
                    // counts.
                    result = min <= currentIntValue && currentIntValue <= max;
                    break;
                case EnumPressureUnit.Unit_MPa:
                    // For MPa the value passes when it is above min minus the epsilon and below
                    // max plus the epsilon, so a result such as 39.99999999 against a max of 40.0
                    // is accepted.
                    result = (min-currentValue) < LC_Constant.DoubleEpsilon && (currentValue-max) < LC_Constant.DoubleEpsilon;
                    break;
            }
            // A unit not named in the switch leaves the result false, so such a value is always
            // reported as invalid.
            return result;
        }

        /// <summary>SystemPMax(MANUE)のMax,Min,init,step値を取得する</summary>
        internal void GetSystemPMax_MinMax(EnumPressureUnit unitType, out double min, out double max, out int step, out double init)
        {
            // A new manager is built and its descriptions loaded on every call, so the limits
            // follow the unit passed in rather than any stored setting.
            ConfigPropertyManager propertyManager = new ConfigPropertyManager() { PressureUnitType = unitType };
            propertyManager.LoadPropertyDescription();

            // Starting values that the GetLimit overloads keep when the descriptor has no double
            // limits or no double default; in that case the caller gets 0..0 with init 0.
            min = 0.0;
            max = 0.0;
            init = 0.0;
            // The descriptor key is the name of the manual PMax property, so the same limits apply
            // to SystemPMaxValue in every unit.
            GetLimit(propertyManager, "SystemPMaxValue", ref min, ref max, ref init);
            // step receives the number of decimal places for the unit, for example 1 for MPa and 0
            // for the others.
            switch (unitType)
            {
                case EnumPressureUnit.Unit_kgf:
                    step = DECIMAL_POINT_PMAX_KGF;
                    break;
                case EnumPressureUnit.Unit_psi:
                    step = DECIMAL_POINT_PMAX_PSI;
                    break;
                case EnumPressureUnit.Unit_MPa:
                    step = DECIMAL_POINT_PMAX_MPA;
                    break;
                case EnumPressureUnit.Unit_bar:
                    step = DECIMAL_POINT_PMAX_BAR;;
                    break;
                default:
                    // Any unit outside the four named ones falls back to the kgf decimal count.
                    step = DECIMAL_POINT_PMAX_KGF;
                    break;
            }
        }

        /// <summary>IDをキーに<see cref="propertyManager"/>から min,max値を取得して格納する</summary>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue)
        {
            // Fills min and max from an int-limit descriptor directly, or from a double-limit
            // descriptor by truncating; any other descriptor, or a null result, leaves the
            // caller's values unchanged.
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification tmp = null;
            tmp = propertyManager.GetDescription(id);
            if (tmp is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)
            {
                minValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)tmp).MinValue;
                maxValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)tmp).MaxValue;
            }else if (tmp is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)
            {
                // Double limits are truncated toward zero, so a descriptor range of 0.5..39.9
                // becomes 0..39.
                minValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble) tmp).MinValue;
                maxValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble) tmp).MaxValue;
            }
        }

        /// <summary>IDをキーに<see cref="propertyManager"/>から min,max,init値を取得して格納する</summary>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            // Reads the limits first, then fetches the same descriptor again to get its default
            // value.
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification tmp = null;
            tmp = propertyManager.GetDescription(id);
            if (tmp is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                // A default is read only when the descriptor supplies one; otherwise initValue
                // keeps what the caller passed in.
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)tmp).CreateDefaultValue();
                if (value is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)
                {
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)value).Value;
                }else if (value is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    // A double default is truncated to int in the same way as the limits.
                    initValue = (int)((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value;
                }
            }
        }

        /// <summary>IDをキーに<see cref="propertyManager"/>から min,max値を取得して格納する</summary>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
        {
            // Only double-limit descriptors are read here; an int-limit descriptor leaves minValue
            // and maxValue as the caller set them.
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification tmp = null;
            tmp = propertyManager.GetDescription(id);
            {
                if (tmp is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)
                {
                    minValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)tmp).MinValue;
                    maxValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)tmp).MaxValue;
                }
            }
        }

        /// <summary>IDをキーに<see cref="propertyManager"/>から min,max,init値を取得して格納する</summary>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
        {
            // Limits come first from the overload above, then the default is looked up on a second
            // fetch of the descriptor.
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification tmp = null;
            tmp = propertyManager.GetDescription(id);
            if (tmp is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)tmp).CreateDefaultValue();
                if (value is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    // Only a double default is taken; a default of any other type leaves initValue
                    // unchanged, which for GetSystemPMax_MinMax means 0.0.
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value;
                }
            }
        }
    }
}
