/*
 * Holds the system controller's configuration: its connection, the installed devices, model and
 * identity strings, pump, relay and pressure settings, and flags for which modules are present.
 * One static serializer instance writes it as XML under the root "SysconConfig". Enum-valued
 * settings live in internal enum properties and are exposed through public int properties whose
 * setters ignore out-of-range values; an XmlSerializer reaches only the public ones. Clone goes
 * through the protected copy constructor. The system maximum pressure is checked against limits
 * that GetSystemPMax_MinMax loads, for the chosen pressure unit, from a new ConfigPropertyManager.
 */
using System;
using System.Xml.Serialization;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// Serialized form and clone contract of the controller settings; XmlRoot names the root
    /// element "SysconConfig".
    /// </summary>
    [Serializable]
    [XmlRoot("SysconConfig")]
    public class ConfigData : ISerializableData, ICloneable
    {
        /// <summary>
        /// The default constructor writes this into Version. The copy constructor copies the
        /// source's Version instead, so a clone keeps whatever version it was read with.
        /// </summary>
        public const int VERSION = 1;
        /// <summary>
        /// Created once when the type is initialized and shared by every instance; Serializer and
        /// GetSerializer both return this same object.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new Calvetix.BELRARO.CBM20A.SystemController.Serializers.ConfigData.ConfigDataSerializer();
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        #region フィールド情報

        /// <summary> レベル圧力単位(kgf 未満は、少数点0位)</summary>
        internal static readonly int DECIMAL_POINT_PMAX_KGF = 0;
        /// <summary> レベル圧力単位(psi 未満は、少数点0位)</summary>
        internal static readonly int DECIMAL_POINT_PMAX_PSI = 0;
        /// <summary> レベル圧力単位(Mpa 未満は、少数点1位)</summary>
        internal static readonly int DECIMAL_POINT_PMAX_MPA = 1;
        /// <summary> レベル圧力単位(bar 未満は、少数点0位)</summary>
        internal static readonly int DECIMAL_POINT_PMAX_BAR = 0;

        /// <summary>
        /// Written as an attribute of the root element rather than as a child element.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        public bool DemoMode { get; set; }

        /// <summary>デバイス種別(SSコントローラ)</summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// The default constructor sets this to false; the copy constructor carries it over.
        /// </summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>
        /// The default constructor leaves this null, so it stays null until it is assigned or
        /// deserialized.
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary> システムコントロールが管理するデバイスのタイプ </summary>
        public DeviceInfo InstalledDevice { get; set; }

        public EnumSysconType Model { get; set; }
        public string ModelName { get; set; }
        public string SerialNumber { get; set; }
        public string ROMVersion { get; set; }
        public string UnitID { get; set; }
        public PumpMode PumpOperationMode { get; set; }
        public bool SystemProtectionEnabled { get; set; }
        public bool TurnOffRelaysOnError { get; set; }

        /// <summary>
        /// No explicit values are given, so the members are 0, 1 and 2, which is the range the
        /// FireStartRelayOn setter accepts.
        /// </summary>
        public enum EnumFireStartRelayOnType
        {
            Disable,
            AllRuns,
            InjOnly
        }
        internal EnumFireStartRelayOnType FireStartRelayOnType { get; set; }
        /// <summary>
        /// Setting 3 or -1 is silently ignored and the previous value stays. A new instance reads 0
        /// (Disable) because the backing enum starts at its zero value.
        /// </summary>
        public int FireStartRelayOn
        {
            set
            {
                if ((int)EnumFireStartRelayOnType.Disable <= value && value <= (int)EnumFireStartRelayOnType.InjOnly)
                {
                    FireStartRelayOnType = (EnumFireStartRelayOnType)value;
                }
            }
            get
            {
                return (int)FireStartRelayOnType;
            }
        }

        internal EnumPressureUnitType PressureUnitType { get; set;}
        /// <summary>
        /// Accepts only values between the numeric values of Unit_kgf and Unit_bar inclusive, so
        /// the accepted range depends on the declared order of EnumPressureUnitType.
        /// </summary>
        public int PressureUnit
        {
            set
            {
                if ((int)EnumPressureUnitType.Unit_kgf <= value && value <= (int)EnumPressureUnitType.Unit_bar)
                {
                    PressureUnitType = (EnumPressureUnitType)value;
                }
            }
            get
            {
                return (int)PressureUnitType;
            }
        }

        public bool FastLC { get; set; }

        /// <summary>
        /// Off starts at 1, so a freshly built instance has SystemPMaxModeType 0, which is no named
        /// member, and SystemPMaxMode reads 0. The setter rejects 0, so that state cannot be
        /// restored through the int property.
        /// </summary>
        public enum EnumSystemPMaxModeType
        {
            Off = 1,
            AUTO,
            MANUAL
        }
        internal EnumSystemPMaxModeType SystemPMaxModeType { get; set; }
        public int SystemPMaxMode
        {
            set {
                // Only 1 to 3 (Off, AUTO, MANUAL) are stored; anything else leaves the mode
                // unchanged.
                if((int)EnumSystemPMaxModeType.Off <= value && value <= (int)EnumSystemPMaxModeType.MANUAL) {
                    SystemPMaxModeType = (EnumSystemPMaxModeType)value;
                }
            }
            get
            {
                return (int)SystemPMaxModeType;
            }
        }
        /// <summary>
        /// No range check happens here; ValidateSystemPMax is where a value is compared with the
        /// per-unit limits.
        /// </summary>
        public double SystemPMaxValue { get; set; }
        public double SystemPMaxAutoValue { get; set; }

        /// <summary>
        /// Start is 0 through Event at 3, and each of the four Relay setters accepts exactly 0 to
        /// 3.
        /// </summary>
        public enum EnumRelaysType
        {
            Start = 0,
            Stop,
            Error,
            Event
        }
        /// <summary>
        /// Each relay uses the same pair: an internal enum holds the state, and a public int
        /// property range-checks writes and reports the enum's number.
        /// </summary>
        internal EnumRelaysType Relay1Type { get; set; }
        public int Relay1
        {
            set
            {
                if ((int)EnumRelaysType.Start <= value && value <= (int)EnumRelaysType.Event)
                {
                    Relay1Type = (EnumRelaysType)value;
                }
            }
            get
            {
                return (int)Relay1Type;
            }
        }
        internal EnumRelaysType Relay2Type { get; set; }
        public int Relay2
        {
            set
            {
                if ((int)EnumRelaysType.Start <= value && value <= (int)EnumRelaysType.Event)
                {
                    Relay2Type = (EnumRelaysType)value;
                }
            }
            get
            {
                return (int)Relay2Type;
            }
        }
        internal EnumRelaysType Relay3Type { get; set; }
        public int Relay3
        {
            set
            {
                if ((int)EnumRelaysType.Start <= value && value <= (int)EnumRelaysType.Event)
                {
                    Relay3Type = (EnumRelaysType)value;
                }
            }
            get
            {
                return (int)Relay3Type;
            }
        }
        internal EnumRelaysType Relay4Type { get; set; }
        public int Relay4
        {
            set
            {
                if ((int)EnumRelaysType.Start <= value && value <= (int)EnumRelaysType.Event)
                {
                    Relay4Type = (EnumRelaysType)value;
                }
            }
            get
            {
                return (int)Relay4Type;
            }
        }

        #endregion

        #region オートサンプラがどのモードか表わすフラグ

        /// <summary> オートサンプラがあるかどうか </summary>
        public bool Attribute_ContainAutosampler { get; set; }
        /// <summary> オートサンプラがダイレクトインジェクションか </summary>
        public bool Attribute_AutosamplerIsDirectInjection { get; set; }
        /// <summary> オーブンがあるかどうか </summary>
        public bool Attribute_ContainOven { get; set; }
        /// <summary> ポンプがあるかどうか </summary>
        public bool Attribute_ContainPump { get; set; }

        #endregion

        #region constructor, deconstructor

        /// <summary> コンストラクタ </summary>
        public ConfigData()
        {
            this.Version = VERSION;
            // The component type is fixed to SYSCON on construction; copies take the source's Type
            // instead.
            this.Type = EnumComponentID.SYSCON;
            // InstalledDevice starts as an empty DeviceInfo, so a new instance never has it null,
            // unlike ConnectionInfo.
            this.InstalledDevice = new DeviceInfo();
            this.HasDeviceConfig = false;
        }

        /// <summary> コピーコンストラクタ </summary>
        protected ConfigData(ConfigData obj)
        {
            // Enum-backed settings below are copied through the internal enum properties. This
            // skips the int setters' range checks, so an out-of-range value already in the source
            // is kept as-is.
            this.Version = obj.Version;
            this.DemoMode = obj.DemoMode;
            this.Type = obj.Type;
            // Each nested object is cloned only when present, so a null in the source stays null
            // in the copy, and the copy never shares these objects with the source.
            if (obj.ConnectionInfo != null) { this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone(); }
            if (obj.InstalledDevice != null) { this.InstalledDevice = (ConfigData.DeviceInfo)obj.InstalledDevice.Clone(); }
            this.Model = obj.Model;
            // String values are assigned by reference, which is enough because strings are
            // immutable.
            this.ModelName = obj.ModelName;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;
            this.UnitID = obj.UnitID;
            this.PumpOperationMode = obj.PumpOperationMode;
            this.SystemProtectionEnabled = obj.SystemProtectionEnabled;
            this.TurnOffRelaysOnError = obj.TurnOffRelaysOnError;
            this.FireStartRelayOnType = obj.FireStartRelayOnType;
            this.PressureUnitType = obj.PressureUnitType;
            this.FastLC = obj.FastLC;
            this.SystemPMaxModeType = obj.SystemPMaxModeType;
            this.SystemPMaxValue = obj.SystemPMaxValue;
            this.SystemPMaxAutoValue = obj.SystemPMaxAutoValue;
            this.Relay1Type = obj.Relay1Type;
            this.Relay2Type = obj.Relay2Type;
            this.Relay3Type = obj.Relay3Type;
            this.Relay4Type = obj.Relay4Type;

            // The module-presence flags are copied as well, so every property declared in this
            // class reaches the copy.
            this.HasDeviceConfig = obj.HasDeviceConfig;
            this.Attribute_AutosamplerIsDirectInjection = obj.Attribute_AutosamplerIsDirectInjection;
            this.Attribute_ContainAutosampler = obj.Attribute_ContainAutosampler;
            this.Attribute_ContainPump = obj.Attribute_ContainPump;
            this.Attribute_ContainOven = obj.Attribute_ContainOven;
        }

        #endregion

        /// <summary>
        /// ハードコピー
        /// </summary>
        public object Clone()
        {
            // Returns a new ConfigData built by the copy constructor, with its own ConnectionInfo
            // and InstalledDevice clones.
            return new ConfigData(this);
        }

        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }



        #region インストールされているデバイスの情報
        /// <summary>
        /// Per-slot record of which pumps, sampler, ovens, detectors and sub-controllers are
        /// installed, each with its model and, for some slots, a valve or FCV setting.
        /// </summary>
        public class DeviceInfo : ICloneable
        {
            public bool PumpA_Installed { get; set; }
            public EnumPumpType PumpA_Model { get; set; }
            public int PumpA_FCVType { get; set; }

            public bool PumpB_Installed { get; set; }
            public EnumPumpType PumpB_Model { get; set; }
            public int PumpB_FCVType { get; set; }

            public bool PumpC_Installed { get; set; }
            public EnumPumpType PumpC_Model { get; set; }
            public int PumpC_FCVType { get; set; }

            public bool PumpD_Installed { get; set; }
            public EnumPumpType PumpD_Model { get; set; }
            public int PumpD_FCVType { get; set; }

            public bool Sampler_Installed { get; set; }
            public EnumSamplerType Sampler_Model { get; set; }

            public bool OvenA_Installed { get; set; }
            public EnumOvenType OvenA_Model { get; set; }
            public EnumOvenValveType OvenA_RVL { get; set; }
            public EnumOvenValveType OvenA_RVR { get; set; }

            public bool OvenB_Installed { get; set; }
            public EnumOvenType OvenB_Model { get; set; }
            public EnumOvenValveType OvenB_RVL { get; set; }
            public EnumOvenValveType OvenB_RVR { get; set; }

            public bool OvenC_Installed { get; set; }
            public EnumOvenType OvenC_Model { get; set; }
            public EnumOvenValveType OvenC_RVL { get; set; }
            public EnumOvenValveType OvenC_RVR { get; set; }

            public bool OvenD_Installed { get; set; }
            public EnumOvenType OvenD_Model { get; set; }
            public EnumOvenValveType OvenD_RVL { get; set; }
            public EnumOvenValveType OvenD_RVR { get; set; }

            public bool UvdA_Installed { get; set; }
            public EnumUvdType UvdA_Model { get; set; }

            public bool UvdB_Installed { get; set; }
            public EnumUvdType UvdB_Model { get; set; }

            public bool FldA_Installed { get; set; }
            public EnumFldType FldA_Model { get; set; }

            public bool FldB_Installed { get; set; }
            public EnumFldType FldB_Model { get; set; }

            public bool SubconA_Installed { get; set; }
            public EnumSubControllerType SubconA_Model { get; set; }
            public int SubconA_FCVType { get; set; }

            public bool SubconB_Installed { get; set; }
            public EnumSubControllerType SubconB_Model { get; set; }

            public object Clone()
            {
                // MemberwiseClone makes a shallow copy: value-typed members are duplicated, and
                // any reference-typed members would be shared with the source.
                return this.MemberwiseClone();
            }
        }
        #endregion

        #region プロパティ情報取得
        /// <summary>
        /// Reads integer limits for the property id. Integer limits are taken directly. Double
        /// limits are truncated toward zero, so 0.5 to 39.9 becomes 0 to 39. If the description is
        /// neither kind, or null, the ref arguments keep the caller's values.
        /// </summary>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue)
        {
            IUCKeyIdentification key = null;
            key = propertyManager.GetDescription(id);
            if (key is IUCKeyIdentificationLimitInt)
            {
                minValue = ((IUCKeyIdentificationLimitInt)key).MinValue;
                maxValue = ((IUCKeyIdentificationLimitInt)key).MaxValue;
            }
            else if (key is IUCKeyIdentificationLimitDouble)
            {
                minValue = (int)((IUCKeyIdentificationLimitDouble)key).MinValue;
                maxValue = (int)((IUCKeyIdentificationLimitDouble)key).MaxValue;
            }
        }

        /// <summary>
        /// Fills the limits first, then looks the description up again for a default. An integer
        /// default is used directly; a double default is truncated the same way, so 2.7 gives 2.
        /// </summary>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);
            IUCKeyIdentification key = null;
            key = propertyManager.GetDescription(id);
            if (key is IUCKeyIdentificationDefault)
            {
                IUCKeyValue value = ((IUCKeyIdentificationDefault)key).CreateDefaultValue();
                if (value is IUCKeyValueInt)
                {
                    initValue = ((IUCKeyValueInt)value).Value;
                }
                else if (value is IUCKeyValueDouble)
                {
                    initValue = (int)((IUCKeyValueDouble)value).Value;
                }
            }
        }

        /// <summary>
        /// Only double limits are accepted here; a description with integer limits leaves min and
        /// max unchanged.
        /// </summary>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
        {
            IUCKeyIdentification key = null;
            key = propertyManager.GetDescription(id);
            if (key is IUCKeyIdentificationLimitDouble)
            {
                minValue = ((IUCKeyIdentificationLimitDouble)key).MinValue;
                maxValue = ((IUCKeyIdentificationLimitDouble)key).MaxValue;
            }
        }

        /// <summary>
        /// The default is taken only when it is a double value; an integer default leaves initValue
        /// at the caller's value.
        /// </summary>
        private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);
            IUCKeyIdentification key = null;
            key = propertyManager.GetDescription(id);
            if (key is IUCKeyIdentificationDefault)
            {
                IUCKeyValue value = ((IUCKeyIdentificationDefault)key).CreateDefaultValue();
                if (value is IUCKeyValueDouble)
                {
                    initValue = ((IUCKeyValueDouble)value).Value;
                }
            }
        }
        #endregion

        #region システム圧力上限値の validation
        /// <summary>
        /// Returns true when currentValue lies within the system maximum pressure limits for
        /// unitType. Any unit value outside the four cases below yields false.
        /// </summary>
        internal bool ValidateSystemPMax(double currentValue, EnumPressureUnitType unitType)
        {
            double min = 0;
            double max = 0;
            int step = 0;
            double init = 0;
            // The limits are looked up for the unitType argument, and the switch below picks the
            // comparison style from the same argument.
            GetSystemPMax_MinMax(unitType, out min, out max, out step, out init);

            bool result = false;
            // For kgf, psi and bar the value is truncated before comparing, so 300.7 passes
            // against a maximum of 300 while 301.0 does not.
            int _currentValue = (int)currentValue;
            switch (unitType)
            {
                case EnumPressureUnitType.Unit_kgf:
                case EnumPressureUnitType.Unit_psi:
                case EnumPressureUnitType.Unit_bar:
                    // Compared as whole numbers against limits that may be fractional, matching
                    // the zero decimal places these units use.
                    result = min <= _currentValue && _currentValue <= max;
                    break;
                case EnumPressureUnitType.Unit_MPa:
                    // MPa keeps its fraction and allows LC_Constant.DoubleEpsilon of slack at each
                    // bound, so a value like 0.1 that differs from a 0.1 limit only by rounding
                    // still counts as inside.
                    result = (min - currentValue) < LC_Constant.DoubleEpsilon && (currentValue - max) < LC_Constant.DoubleEpsilon;
                    break;
            }
            return result;
        }
        internal void GetSystemPMax_MinMax(EnumPressureUnitType unitType, out double min, out double max, out int step, out double init)
        {
            // A new manager is built on every call, and the unit is set before
            // LoadPropertyDescription so the descriptions it loads match that unit.
            ConfigPropertyManager property = new ConfigPropertyManager();
            property.PressureUnitType = unitType;
            property.LoadPropertyDescription();

            // These zeros are what callers get when the "SystemPMaxValue" description is missing
            // or carries no matching limits or default.
            min = 0d;
            max = 0d;
            init = 0d;
            GetLimit(property, "SystemPMaxValue", ref min, ref max, ref init);

            // step is a count of decimal places, not an increment: 1 for MPa and 0 for the other
            // units. Unknown units fall back to the kgf setting.
            switch (unitType)
            {
                case EnumPressureUnitType.Unit_kgf:
                    step = DECIMAL_POINT_PMAX_KGF;
                    break;
                case EnumPressureUnitType.Unit_psi:
                    step = DECIMAL_POINT_PMAX_PSI;
                    break;
                case EnumPressureUnitType.Unit_MPa:
                    step = DECIMAL_POINT_PMAX_MPA;
                    break;
                case EnumPressureUnitType.Unit_bar:
                    step = DECIMAL_POINT_PMAX_BAR;
                    break;
                default:
                    step = DECIMAL_POINT_PMAX_KGF;
                    break;
            }
        }
        #endregion

        #region 情報取得
        internal string GetTabLabel()
        {
            // The label comes from the shared component-name resources, so it is the same for
            // every instance.
            return Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SYSCON;
        }
        #endregion
    }
}
