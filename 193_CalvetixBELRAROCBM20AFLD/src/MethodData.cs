/*
 * Holds one set of method settings as a serializable, cloneable record. When the type is first
 * used, it fills its shared limit and default constants from the property descriptions of a
 * MethodPropertyManager. The static constructor creates the XML serializer once. It then calls the
 * five-argument GetLimit for each limited property, and the int and double overloads copy whatever
 * minimum, maximum and default the matching description supplies. The ConfigData overload lets
 * other code read limits for a given model, port and cell temperature option without touching the
 * shared constants.
 */
using Calvetix.BELRARO.DataHelper;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Calvetix.BELRARO.CBM20A.FLD.Serializers.MethodData;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.FLD.ValDat;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using KeyValueInterfaces = Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// FLDメソッドパラメータ
    /// </summary>
    [Serializable()]
    [XmlRoot("RFMethod")]
    public class MethodData : ISerializableData, ICloneable
    {
        /// <summary>
        /// The constructor writes this into Version, so a newly created instance carries it;
        /// deserialized data keeps whatever Version it was stored with.
        /// </summary>
        public const int VERSION = 1;
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// The zero initializers are only fallbacks. The static constructor passes these readonly
        /// fields by ref to GetLimit, which C# allows inside a static constructor. GetLimit
        /// overwrites them when the named description supplies a limit or a default.
        /// </summary>
        internal static readonly int MIN_WAVELENGTH = 0;
        internal static readonly int MAX_WAVELENGTH = 0;
        internal static readonly int INIT_EX_WAVELENGTH = 0;
        internal static readonly int INIT_EM_WAVELENGTH = 0;
        internal static readonly int MIN_CELL_TEMPERATURE = 0;
        internal static readonly int MAX_CELL_TEMPERATURE = 0;
        internal static readonly int LAMP_ON = 1;
        internal static readonly int LAMP_OFF = 0;
        internal static readonly double MIN_END_TIME = 0d;
        internal static readonly double MAX_END_TIME = 0d;
        internal static readonly double INIT_END_TIME = 0d;
        /// <summary>
        /// Stays 1 unless the AnalogOutput1Range description yields an int or double default.
        /// </summary>
        internal static readonly int INIT_RECORDER_RANGE = 1;

        /// <summary>
        /// Returns the single serializer created in the static constructor; GetSerializer returns
        /// the same instance.
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        /// <summary>
        /// Serialized as an attribute on the RFMethod root element rather than as a child element.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }
        public EnumComponentID Type { get; set; }
        public EnumFldType Model { get; set; }
        public string ConfigurationXml { get; set; }

        public bool DataAcquisition { get; set; }
        public bool UseAcquisitionStopTime { get; set; }
        public double AcquisitionStopTime { get; set; }
        public int Lamp { get; set; }
        public int WavelengthMode { get; set; }

        /// <summary>
        /// When true, MethodParams sends 0 to the device for the first emission wavelength instead
        /// of EmissionWavelength1. A 0 read back from the device sets this flag again.
        /// </summary>
        public bool EmissionWavelength1_ZeroOrder { get; set; }

        public double ExcitationWavelength1 { get; set; }

        public double EmissionWavelength1 { get; set; }

        public double ExcitationWavelength2 { get; set; }

        public double EmissionWavelength2 { get; set; }

        public double ExcitationWavelength3 { get; set; }

        public double EmissionWavelength3 { get; set; }

        public double ExcitationWavelength4 { get; set; }

        public double EmissionWavelength4 { get; set; }

        public int SamplingRateSelectMode { get; set; }

        public int SamplingRate { get; set; }

        public int Response { get; set; }

        public int Gain { get; set; }

        public int Sensitivity { get; set; }

        /// <summary>
        /// MethodParams pairs this with CellTemperature: when it is false, the device receives 0 as
        /// the cell temperature.
        /// </summary>
        public bool UseTemperatureControl { get; set; }

        public double CellTemperature { get; set; }

        public bool AutoZero { get; set; }

        public int AnalogOutput1Mode { get; set; }
        public int AnalogOutput1Range { get; set; }
        public int AnalogOutput2Mode { get; set; }
        public int AnalogOutput2Range { get; set; }
        /// <summary>
        /// MethodPropertyManager.SetValue replaces this list rather than editing it. Clone copies
        /// the reference, so a clone and its source share one list until one of them is given a new
        /// list.
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }

        static MethodData()
        {
            _xmlSerializer = new MethodDataSerializer();

            MethodPropertyManager propManager
                        = new MethodPropertyManager();
            // MethodPropertyManager loads the cell temperature descriptions only when this is set,
            // and the CellTemperature lookup below depends on them.
            propManager.CellTemperatureControlInstalled = true;
            propManager.LoadPropertyDescription();
            // Scratch targets for results that are not kept, since every ref argument needs a
            // variable.
            int dummy_min = 0;
            int dummy_max = 0;
            int dummy_init = 0;
            // Resolves to the double overload because the end time fields are double. That
            // overload copies only double-typed limits and defaults.
            GetLimit(propManager
                     , "AcquisitionStopTime"
                     , ref MIN_END_TIME
                     , ref MAX_END_TIME
                     , ref INIT_END_TIME);

            GetLimit(propManager
                     , "EmissionWavelength1"
                     , ref MIN_WAVELENGTH
                     , ref MAX_WAVELENGTH
                     , ref INIT_EM_WAVELENGTH);

            // Only the excitation default is kept. Its range lands in scratch variables, so the
            // shared wavelength range comes from the emission description alone.
            GetLimit(propManager
                     , "ExcitationWavelength1"
                     , ref dummy_min
                     , ref dummy_max
                     , ref INIT_EX_WAVELENGTH);

            GetLimit(propManager
                     , "CellTemperature"
                     , ref MIN_CELL_TEMPERATURE
                     , ref MAX_CELL_TEMPERATURE
                     , ref dummy_init);

            // Only the initial value is used here; the same scratch variable receives both the
            // minimum and the maximum.
            GetLimit(propManager
                     , "AnalogOutput1Range"
                     , ref dummy_min
                     , ref dummy_min
                     , ref INIT_RECORDER_RANGE);
        }

        /// <summary>
        /// Builds a fresh manager set to the configuration's model, port and cell temperature
        /// option, with the wavelength mode fixed to ExWavelengthEmWavelength. It loads the
        /// descriptions and reports the integer range for id, discarding the default value.
        /// </summary>
        internal static void GetLimit(ConfigData configData
                                    , string id
                                    , ref int minValue
                                    , ref int MaxValue)
        {
            MethodPropertyManager propManager
                        = new MethodPropertyManager();
            propManager.Model = configData.Model;
            propManager.CellTemperatureControlInstalled =
                                configData.Attribute_CellTemperatureControlInstalled;
            propManager.ModulePort = configData.ModulePort;
            propManager.WavelengthMode
                              = (int)EnumWavelengthMode.ExWavelengthEmWavelength;
            propManager.LoadPropertyDescription();
            int dummy = 0;
            GetLimit(propManager, id, ref minValue, ref MaxValue, ref dummy);
        }

        /// <summary>
        /// Copies the range from an integer-limit description as is, and from a double-limit
        /// description truncated toward zero: 12.9 to 350.7 becomes 12 to 350. A default is taken
        /// from an int or double default value, with the double again truncated. When the
        /// description is null or of neither kind, the ref arguments keep the values they came in
        /// with, so callers must preset them.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager
                                    , string id
                                    , ref int minValue
                                    , ref int maxValue
                                    , ref int initValue)
        {
            IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);
            if (desc is IUCKeyIdentificationLimitInt)
            {
                IUCKeyIdentificationLimitInt descEx = (IUCKeyIdentificationLimitInt)desc;
                minValue = descEx.MinValue;
                maxValue = descEx.MaxValue;
            }
            else if (desc is IUCKeyIdentificationLimitDouble)
            {
                IUCKeyIdentificationLimitDouble descEx = (IUCKeyIdentificationLimitDouble)desc;
                minValue = (int)descEx.MinValue;
                maxValue = (int)descEx.MaxValue;
            }
            IUCKeyIdentificationDefault defDesc =
                                desc as IUCKeyIdentificationDefault;
            if (defDesc != null)
            {
                KeyValueInterfaces.IUCKeyValueInt intValue
                                    = defDesc.CreateDefaultValue()
                                        as KeyValueInterfaces.IUCKeyValueInt;
                KeyValueInterfaces.IUCKeyValueDouble doubleValue
                                    = defDesc.CreateDefaultValue()
                                        as KeyValueInterfaces.IUCKeyValueDouble;
                if (intValue != null)
                {
                    initValue = intValue.Value;
                }
                else if (doubleValue != null)
                {
                    initValue = (int)doubleValue.Value;
                }
            }
        }

        /// <summary>
        /// Double counterpart that accepts only double-limit descriptions and double defaults; an
        /// integer-limit description or an int default leaves the ref values untouched.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager
                                    , string id
                                    , ref double minValue
                                    , ref double maxValue
                                    , ref double initValue)
        {
            IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);
            if (desc is IUCKeyIdentificationLimitDouble)
            {
                IUCKeyIdentificationLimitDouble descEx = (IUCKeyIdentificationLimitDouble)desc;
                minValue = descEx.MinValue;
                maxValue = descEx.MaxValue;
            }
            IUCKeyIdentificationDefault defDesc =
                                desc as IUCKeyIdentificationDefault;
            if (defDesc != null)
            {
                KeyValueInterfaces.IUCKeyValueDouble doubleValue
                                    = defDesc.CreateDefaultValue()
                                        as KeyValueInterfaces.IUCKeyValueDouble;
                if (doubleValue != null)
                {
                    initValue = doubleValue.Value;
                }
            }
        }

        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }
        /// <summary>
        /// Shallow copy: value settings are copied, while TimeProgram and ConfigurationXml refer to
        /// the same objects as the source.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// All other settings keep their type defaults (0, false or null) until a property manager
        /// or the serializer fills them. TimeProgram starts as an empty list rather than null.
        /// </summary>
        public MethodData()
        {
            Version = VERSION;
            Type = EnumComponentID.RF;
            TimeProgram = new List<TimeProgramData>();
        }
    }
}
