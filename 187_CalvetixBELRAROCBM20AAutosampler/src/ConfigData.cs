/*
 * Holds the autosampler's configuration as one XML-serializable object rooted at SamplerConfig,
 * and makes deep copies of it through Clone. The default constructor sets the version and
 * component type and creates fresh nested tables. The copy constructor clones each nested object
 * it finds. Rack changer and system check values live in internal nested objects, and the public
 * prefixed properties read and write straight through to them. Static helpers turn a device code
 * or an attribute word into enum values and sort sampler models into two families.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Autosampler.Serializers.ConfigData;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Resources = Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    [Serializable]
    [XmlRoot("SamplerConfig")]
    public class ConfigData : ISerializableData, ICloneable
    {
        /// <summary>
        /// Written into Version by the default constructor and emitted as the Version attribute.
        /// The copy constructor copies the source's Version instead, so a clone of loaded data
        /// keeps its stored number.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// Created once in the static constructor; the Serializer property and GetSerializer both
        /// return this same shared instance.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        public static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }

        [XmlAttribute("Version")]
        public int Version { get; set; }

        public bool DemoMode { get; set; }
        public EnumComponentID Type { get; set; }
        /// <summary>
        /// The default constructor does not create this, so it stays null until assigned; ConfigIF
        /// fills it from the connection details of auto-detected data.
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }
        public EnumSamplerType Model { get; set; }

        public string ModelName { get; set; }
        public string SerialNumber { get; set; }
        public string ROMVersion { get; set; }
        public string UnitID { get; set; }
        public bool UseRackChanger { get; set; }

        /// <summary>
        /// Backing object for the RackChanger_ properties below, created by the default
        /// constructor. Each of those properties dereferences it directly, so if it is null,
        /// reading or writing any of them throws NullReferenceException.
        /// </summary>
        internal RackChangerConfig RackChanger { get; set; }
        public RackChangerType RackChanger_Model
        {
            get { return RackChanger.Model; }
            set { RackChanger.Model = value; }
        }
        public string RackChanger_ModelName
        {
            get { return RackChanger.ModelName; }
            set { RackChanger.ModelName = value; }
        }
        public string RackChanger_SerialNumber
        {
            get { return RackChanger.SerialNumber; }
            set { RackChanger.SerialNumber = value; }
        }
        public string RackChanger_ROMVersion
        {
            get { return RackChanger.RomVersion; }
            set { RackChanger.RomVersion = value; }
        }
        public string RackChanger_UnitID
        {
            get { return RackChanger.UnitID; }
            set { RackChanger.UnitID = value; }
        }

        public bool SynchronizeInjectionWithExternalInput { get; set; }
        public EnumInjectionType InjectionType { get; set; }
        public double MaximumInjectionVolume { get; set; }
        public double ValveLoopVolume { get; set; }
        public double NeedleLoopVolume { get; set; }
        
        public int MTPWellType { get; set; }

        public int RackOrder { get; set; }

        public bool RinsePumpOption { get; set; }

        public NeedleStrokeRackData NeedleStrokeTable { get; set; }
        public NeedleStrokeStackData StackA_NeedleStrokeTable { get; set; }
        public NeedleStrokeStackData StackB_NeedleStrokeTable { get; set; }
        public NeedleStrokeStackData StackC_NeedleStrokeTable { get; set; }
        public NeedleStrokeStackData StackD_NeedleStrokeTable { get; set; }

        /// <summary>
        /// Backing object for the SystemCheck_ properties; as with RackChanger, a null value here
        /// makes every one of those wrappers throw.
        /// </summary>
        internal SystemCheckData SystemCheckConfig { get; set; }
        public int SystemCheck_Injections
        {
            get { return SystemCheckConfig.Injection; }
            set { SystemCheckConfig.Injection = value; }
        }
        public int SystemCheck_HighPressureValveRotations
        {
            get { return SystemCheckConfig.HighPressureValveRotations; }
            set { SystemCheckConfig.HighPressureValveRotations = value; }
        }
        public int SystemCheck_HighPressureValveStatorUsed
        {
            get { return SystemCheckConfig.HighPressureValveStatorUsed; }
            set { SystemCheckConfig.HighPressureValveStatorUsed = value; }
        }

        public int SystemCheck_LowPressureValveRotations
        {
            get { return SystemCheckConfig.LowPressureValveRotations; }
            set { SystemCheckConfig.LowPressureValveRotations = value; }
        }
        public int SystemCheck_LowPressureValveStatorUsed
        {
            get { return SystemCheckConfig.LowPressureValveStatorUsed; }
            set { SystemCheckConfig.LowPressureValveStatorUsed = value; }
        }
        public int SystemCheck_RinsePumpOperatingTime
        {
            get { return SystemCheckConfig.RinsePumpOperatingTime; }
            set { SystemCheckConfig.RinsePumpOperatingTime = value; }
        }

        /// <summary>
        /// ConfigIF sets this on each detection from whether more than one device configuration is
        /// present, unlike UseRackChanger, which detection sets only when it creates a fresh
        /// instance.
        /// </summary>
        public bool Attribute_RackChangerInstalled { get; set; }

        /// <summary>
        /// False for a new instance; ConfigIF sets it to true once auto-detected device data has
        /// been applied.
        /// </summary>
        public bool HasDeviceConfig { get; set; }

        #region clone
        /// <summary>
        /// Returns the same static serializer as the Serializer property; this instance's state
        /// plays no part.
        /// </summary>
        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }

        /// <summary>
        /// Builds a deep copy through the protected copy constructor; callers must cast the result
        /// back to ConfigData.
        /// </summary>
        public object Clone()
        {
            return new ConfigData(this);
        }
        #endregion

        #region constructor
        /// <summary>
        /// Runs once before the type is first used, so the serializer exists before any instance or
        /// the Serializer property is touched.
        /// </summary>
        static ConfigData()
        {
            _xmlSerializer = new ConfigDataSerializer();
        }

        /// <summary>
        /// Leaves ConnectionInfo and the strings null and the numbers at zero. Every nested object
        /// that the flat wrappers reach is created here, so those wrappers work on a new instance.
        /// </summary>
        public ConfigData()
        {
            // version
            Version = VERSION;
            // 機種ID
            Type = EnumComponentID.SAMPLER;
            RackChanger = new RackChangerConfig();
            // 針ストロークテーブル
            NeedleStrokeTable = new NeedleStrokeRackData();
            StackA_NeedleStrokeTable = new NeedleStrokeStackData();
            StackB_NeedleStrokeTable = new NeedleStrokeStackData();
            StackC_NeedleStrokeTable = new NeedleStrokeStackData();
            StackD_NeedleStrokeTable = new NeedleStrokeStackData();
            SystemCheckConfig = new SystemCheckData();
            HasDeviceConfig = false;
            RinsePumpOption = false;
        }

        /// <summary>
        /// Copy constructor used by Clone. Nested objects are cloned rather than shared, so edits
        /// to a clone never reach the source. A null nested object in the source leaves the field
        /// null here, which makes the matching flat wrappers throw.
        /// </summary>
        protected ConfigData(ConfigData obj)
        {
            Version = obj.Version;
            Type = obj.Type;
            if (obj.ConnectionInfo != null)
            {
                ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }
            DemoMode = obj.DemoMode;
            RinsePumpOption = obj.RinsePumpOption;
            Model = obj.Model;
            ModelName = obj.ModelName;
            SerialNumber = obj.SerialNumber;
            ROMVersion = obj.ROMVersion;
            UnitID = obj.UnitID;
            UseRackChanger = obj.UseRackChanger;
            HasDeviceConfig = obj.HasDeviceConfig;
            if (obj.RackChanger != null)
            {
                RackChanger = (RackChangerConfig)obj.RackChanger.Clone();
            }
            SynchronizeInjectionWithExternalInput = obj.SynchronizeInjectionWithExternalInput;
            InjectionType = obj.InjectionType;
            MaximumInjectionVolume = obj.MaximumInjectionVolume;
            ValveLoopVolume = obj.ValveLoopVolume;
            NeedleLoopVolume = obj.NeedleLoopVolume;
            MTPWellType = obj.MTPWellType;
            RackOrder = obj.RackOrder;
            if (obj.NeedleStrokeTable != null)
            {
                NeedleStrokeTable = (NeedleStrokeRackData)obj.NeedleStrokeTable.Clone();
            }
            if (obj.StackA_NeedleStrokeTable != null)
            {
                StackA_NeedleStrokeTable = (NeedleStrokeStackData)obj.StackA_NeedleStrokeTable.Clone();
            }
            if (obj.StackB_NeedleStrokeTable != null)
            {
                StackB_NeedleStrokeTable = (NeedleStrokeStackData)obj.StackB_NeedleStrokeTable.Clone();
            }
            if (obj.StackC_NeedleStrokeTable != null)
            {
                StackC_NeedleStrokeTable = (NeedleStrokeStackData)obj.StackC_NeedleStrokeTable.Clone();
            }
            if (obj.StackD_NeedleStrokeTable != null)
            {
                StackD_NeedleStrokeTable = (NeedleStrokeStackData)obj.StackD_NeedleStrokeTable.Clone();
            }
            if (obj.SystemCheckConfig != null)
            {
                SystemCheckConfig = (SystemCheckData) obj.SystemCheckConfig.Clone();
            }
            Attribute_RackChangerInstalled = obj.Attribute_RackChangerInstalled;
        }
        #endregion

        /// <summary>
        /// Returns the same sampler component name for every instance, whatever the model or
        /// settings.
        /// </summary>
        internal string GetTabLabel()
        {
            return CommonData.Resources.ComponentName.SAMPLER;
        }

        /// <summary>
        /// Maps a device code to a sampler model through a fixed table of four codes. Any other
        /// code, for example 0x9E, returns Unknown. ConfigIF uses its own private lookup, which
        /// falls back to a different value.
        /// </summary>
        public static EnumSamplerType GetSamplerType(int deviceID)
        {
            switch (deviceID)
            {
                case 0x80: //SIL-30AC
                    return EnumSamplerType.SIL30AC;
                case 0x81: //SIL-30AC(MP)
                    return EnumSamplerType.SIL30ACMP;
                case 0x9a: //SIL-20A
                    return EnumSamplerType.SIL20A;
                case 0x9b: //SIL-20AC
                    return EnumSamplerType.SIL20AC;
                default:
                    return EnumSamplerType.Unknown;
            }
        }

        /// <summary>
        /// Tests one bit of the attribute word. With unitAttr 0x0013, 0x0013 &amp; 0x0010 is
        /// 0x0010, so the result is Loop. With 0x0003 the masked value is 0, so the result is
        /// Direct.
        /// </summary>
        public static EnumInjectionType GetInjectionType(uint unitAttr)
        {
            if ((unitAttr & 0x0010) != 0)
            {
                return EnumInjectionType.Loop;
            }
            return EnumInjectionType.Direct;
        }

        /// <summary>
        /// Has a single member valued 0, so RackChanger_Model reads as that member on every new
        /// RackChangerConfig.
        /// </summary>
        public enum RackChangerType
        {
            RackChanger = 0
        }

        public enum EnumInjectionType
        {
            Direct = 0,
            Loop = 1
        }

        /// <summary>
        /// True only for two of the sampler models. Unknown gives false here and in Is20A, and the
        /// two methods share no model.
        /// </summary>
        internal static bool Is30A(EnumSamplerType model)
        {
            return model == EnumSamplerType.SIL30AC || model == EnumSamplerType.SIL30ACMP;
        }

        internal static bool Is20A(EnumSamplerType model)
        {
            return model == EnumSamplerType.SIL20A || model == EnumSamplerType.SIL20AC;
        }

        /// <summary>
        /// Plain holder for rack changer identity values; ConfigData exposes it only through its
        /// RackChanger_ properties.
        /// </summary>
        public class RackChangerConfig : ICloneable
        {
            public RackChangerType Model { get; set; }
            public string ModelName { get; set; }
            public string SerialNumber { get; set; }
            public string RomVersion { get; set; }
            public string UnitID { get; set; }

            public object Clone()
            {
                return new RackChangerConfig(this);
            }

            public RackChangerConfig()
            {
            }

            /// <summary>
            /// Copies every field. Strings are immutable, so sharing their references still leaves
            /// the copy independent of the source.
            /// </summary>
            protected RackChangerConfig(RackChangerConfig obj)
            {
                Model = obj.Model;
                ModelName = obj.ModelName;
                SerialNumber = obj.SerialNumber;
                RomVersion = obj.RomVersion;
                UnitID = obj.UnitID;
            }
        }
    }
}
