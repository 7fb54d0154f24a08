/*
 * Stores a PDA detector method: stop time, 2D and analog wavelength channels, sampling rate, time
 * constant, 3D scan range and step, reference, lamp, slit, polarity and cell temperature.
 * Enum-backed settings live in internal enum properties, exposed through public int properties
 * whose setters ignore numbers the enum does not define. Clone goes through the protected copy
 * constructor. The static constructor creates the serializer, then loads property descriptions for
 * two detector models and fills the static limit fields through the GetLimit overloads.
 */
namespace Calvetix.LCDriver.CBM20A.PDA
{
    using Serializers.MethodData;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// The root element is named PDAMethod rather than after the class.
    /// </summary>
    [Serializable, XmlRoot("PDAMethod")]
    public class MethodData : ICloneable
    {
        /// <summary>
        /// The default constructor stamps this into Version; the copy constructor copies the
        /// source's Version instead, so a clone keeps whatever number the source had.
        /// </summary>
        public const int VERSION = 1;

        public enum EnumChromatogramType
        {
            Absorbance,
            MaxPlot,
            Average
        }

        public enum EnumLampType
        {
            Off,
            D2,
            W,
            D2_W
        }

        public enum EnumPolarity
        {
            Reversed = -1,
            Positive = 1
        }

        /// <summary>
        /// Member values equal the numeric rate, so the SamplingRate int is the rate itself; Rate25
        /// is written in hex but equals 25.
        /// </summary>
        public enum EnumSamplingRateType
        {
            Rate5 = 5,
            Rate10 = 10,
            Rate25 = 0x19,
            Rate80 = 80,
            Rate160 = 160,
            Rate240 = 240,
            Rate320 = 320,
            Rate640 = 640,
            Rate1280 = 1280,
            Rate2000 = 2000
        }

        public enum EnumSlitWidthType
        {
            /// <summary>
            /// Width8nm has the value 2, not 8, so SlitWidth carries the member value rather than a
            /// width.
            /// </summary>
            Width1nm = 1,
            Width8nm = 2,
        }

        public enum EnumStepType
        {
            Step0p5 = 0,
            Step1 = 1,
            Step2 = 2,
            Step3 = 3,
            Step4 = 4,
            Step5 = 5,
            Step6 = 6,
            Step7 = 7,
            Step8 = 8
        }

        public enum EnumTimeConstantType
        {
            Fast,
            Standard,
            Slow,
            Other
        }
		
        /// <summary>
        /// The channel counts are fixed here; the wavelength, cell temperature and initial sampling
        /// rate fields below start at 0 (InitSamplingRate_M20A at 1) and change only when the
        /// static constructor finds the matching description.
        /// </summary>
        public static readonly int Max2DChannel = 8;
        public static readonly int MaxAnalogChannel = 4;
        public static readonly int MinWavelength_BELRARO;
        public static readonly int MinWavelength_M20A;
        public static readonly int MaxWavelength_BELRARO;
        public static readonly int MaxWavelength_M20A;
        public static readonly int MinCellTemperature_M20A;
        public static readonly int MaxCellTemperature_M20A;
        public static readonly int InitCellTemperature_M20A;
        /// <summary>BELRARO でのサンプリングレートの初期値。、</summary>
        public static readonly int InitSamplingRate_BELRARO;
        /// <summary>M20A でのサンプリングレートの初期値。、</summary>
        public static readonly int InitSamplingRate_M20A = 1;

        private static XmlSerializer _xmlSerializer;

        [XmlAttribute("Version")]
        public int Version { get; set; }
        public EnumComponentID Type { get; set; }
        public EnumPDAType Model { get; set; }
        public string ConfigurationXml { get; set; }
        public bool UseAcquisitionStopTime { get; set; }
        public double AcquisitionStopTime { get; set; }
        public List<MethodWavelengthSetting2D> WavelengthSetting2DList { get; set; }
        /// <summary>サンプリングレートの設定方法</summary>
        public int SamplingRateSelectMode { get; set; }

        internal EnumSamplingRateType SamplingRateType { get; set; }
        /// <summary>
        /// Returns the member value, e.g. 240 for Rate240. The setter accepts only defined values:
        /// 80 becomes Rate80, while 30 is ignored and the previous rate stays.
        /// </summary>
        public int SamplingRate
        {
            get => (int)this.SamplingRateType;
            set
            {
                if (Enum.IsDefined(typeof(EnumSamplingRateType), value))
                {
                    this.SamplingRateType = (EnumSamplingRateType)value;
                }
            }
        }
        public bool TimeConstant_NoFilter { get; set; }
        internal EnumTimeConstantType TimeConstantModeType { get; set; }
        /// <summary>
        /// Accepts 0 to 3 for Fast through Other; any other number leaves the mode unchanged.
        /// </summary>
        public int TimeConstantMode
        {
            get => (int)this.TimeConstantModeType;
            set
            {
                if (Enum.IsDefined(typeof(EnumTimeConstantType), value))
                {
                    this.TimeConstantModeType = (EnumTimeConstantType)value;
                }
            }
        }
        /// <summary>
        /// Effective time constant: 0 whenever TimeConstant_NoFilter is set, otherwise
        /// TimeConstant, e.g. no-filter false and TimeConstant 3 gives 3.
        /// </summary>
        public int TimeConstantValue => TimeConstant_NoFilter ? 0 : this.TimeConstant;
        public int TimeConstant { get; set; }
        public bool UseTemperatureControl { get; set; }
        public double CellTemperature { get; set; }
        public bool Acquire3D { get; set; }
        public double FromWavelength3D { get; set; }
        public double ToWavelength3D { get; set; }
        internal EnumStepType StepType { get; set; }
        /// <summary>
        /// Holds the step index, not the step size: 0 stands for 0.5, and numbers outside 0 to 8
        /// are ignored.
        /// </summary>
        public int Step
        {
            get => (int)this.StepType;
            set
            {
                if (Enum.IsDefined(typeof(EnumStepType), value))
                {
                    this.StepType = (EnumStepType)value;
                }
            }
        }

        /// <summary>
        /// Turns the step index into a numeric step: indexes 1 to 8 map to the same number, index 0
        /// to 0.5, and an undefined value held in StepType falls back to 1.0.
        /// </summary>
        internal double StepValue
        {
            get
            {
                switch (StepType)
                {
                    case EnumStepType.Step0p5:
                        return 0.5;
                    case EnumStepType.Step1:
                        return 1.0;
                    case EnumStepType.Step2:
                        return 2.0;
                    case EnumStepType.Step3:
                        return 3.0;
                    case EnumStepType.Step4:
                        return 4.0;
                    case EnumStepType.Step5:
                        return 5.0;
                    case EnumStepType.Step6:
                        return 6.0;
                    case EnumStepType.Step7:
                        return 7.0;
                    case EnumStepType.Step8:
                        return 8.0;
                    default:
                        return 1.0;
                }
            }
        }

        public double ReferenceWavelength { get; set; }
        public double ReferenceBandwidth { get; set; }
        public bool OutputReferenceChannel { get; set; }
        public List<MethodWavelengthSettingAnalog> AnalogSettingList { get; set; }
        public bool AnalogUseReference { get; set; }
        internal EnumLampType LampType { get; set; }
        /// <summary>
        /// Numbers follow EnumLampType order: 0 Off, 1 D2, 2 W, 3 D2_W; other numbers are ignored.
        /// </summary>
        public int Lamp
        {
            get => (int)this.LampType;
            set
            {
                if (Enum.IsDefined(typeof(EnumLampType), value))
                {
                    this.LampType = (EnumLampType)value;
                }
            }
        }
        internal EnumSlitWidthType SlitWidthType { get; set; }
        /// <summary>
        /// Accepts only 1 or 2; setting 8 does nothing, so the 8 nm slit must be written as 2.
        /// </summary>
        public int SlitWidth
        {
            get => (int)this.SlitWidthType;
            set
            {
                if (Enum.IsDefined(typeof(EnumSlitWidthType), value))
                {
                    this.SlitWidthType = (EnumSlitWidthType)value;
                }
            }
        }
        public bool UseUVCutFilter { get; set; }
        public EnumPolarity Polarity { get; set; }
        /// <summary>
        /// Signed view of Polarity: any Polarity other than Reversed reads as 1; writing a negative
        /// number sets Reversed and 0 or a positive number sets Positive, e.g. -5 gives Reversed.
        /// </summary>
        internal int PolarityValue
        {
            get => (this.Polarity == EnumPolarity.Reversed) ? -1 : 1;
            set => this.Polarity = (value < 0) ? EnumPolarity.Reversed : EnumPolarity.Positive;
        }

        /// <summary>Constructure.</summary>
        public MethodData()
        {
            this.Version = VERSION;
            this.Type = EnumComponentID.PDA;
            // Both lists start empty rather than null, which matters because the copy constructor
            // enumerates them.
            this.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            this.AnalogSettingList = new List<MethodWavelengthSettingAnalog>();
            // Lamp and time constant mode are not set here, so they take their zero members, Off
            // and Fast.
            this.Polarity = EnumPolarity.Positive;
            this.SlitWidthType = EnumSlitWidthType.Width8nm;
            this.StepType = EnumStepType.Step1;
            this.SamplingRateType = EnumSamplingRateType.Rate240;
        }

        /// <summary>Copy constructure.</summary>
        /// <param name="obj">The source data that is to be duplicated.</param>
        protected MethodData(MethodData obj)
        {
            this.Version = obj.Version;
            this.Type = obj.Type;
            this.Model = obj.Model;
            this.ConfigurationXml = obj.ConfigurationXml;

            this.UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
            this.AcquisitionStopTime = obj.AcquisitionStopTime;
            // obj and both of its lists must be non-null; each element is rebuilt through its own
            // copy constructor, so the clone gets a separate list and separate item objects.
            this.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            foreach (var item in obj.WavelengthSetting2DList)
            {
                this.WavelengthSetting2DList.Add(new MethodWavelengthSetting2D(item));
            }

            this.SamplingRateSelectMode = obj.SamplingRateSelectMode;
            // Goes through the validating setter, while the other enum-backed settings copy their
            // internal enum properties directly.
            this.SamplingRate = obj.SamplingRate;
            this.TimeConstantModeType = obj.TimeConstantModeType;
            this.TimeConstant = obj.TimeConstant;
            this.TimeConstant_NoFilter = obj.TimeConstant_NoFilter;

            this.Acquire3D = obj.Acquire3D;
            this.FromWavelength3D = obj.FromWavelength3D;
            this.ToWavelength3D = obj.ToWavelength3D;
            this.StepType = obj.StepType;

            this.ReferenceWavelength = obj.ReferenceWavelength;
            this.ReferenceBandwidth = obj.ReferenceBandwidth;
            this.OutputReferenceChannel = obj.OutputReferenceChannel;
            this.AnalogSettingList = new List<MethodWavelengthSettingAnalog>();
            foreach (var item in obj.AnalogSettingList)
            {
                this.AnalogSettingList.Add(new MethodWavelengthSettingAnalog(item));
            }
            this.AnalogUseReference = obj.AnalogUseReference;

            this.LampType = obj.LampType;
            this.SlitWidthType = obj.SlitWidthType;
            this.UseUVCutFilter = obj.UseUVCutFilter;

            this.Polarity = obj.Polarity;

            this.UseTemperatureControl = obj.UseTemperatureControl;
            this.CellTemperature = obj.CellTemperature;
        }

        /// <summary>Create a copy of this instance.</summary>
        /// <returns>Copied instance.</returns>
        public object Clone() => new MethodData(this);

        /// <summary>
        /// Shared by every instance; assigned once in the static constructor.
        /// </summary>
        internal static XmlSerializer Serializer => _xmlSerializer;

        /// <summary>
        /// Runs once before the class is first used, after the static field initializers, so values
        /// read here replace the initial 0 and 1.
        /// </summary>
        static MethodData()
        {
            _xmlSerializer = new MethodDataSerializer();

            // The first pass reads the PDA_1 description without temperature control, giving the
            // BELRARO wavelength range and initial sampling rate.
            var propertyManager = new MethodPropertyManager();
            propertyManager.Model = EnumPDAType.SPDM30A;
            propertyManager.CellTemperatureControlInstalled = false; 
            propertyManager.IsStandAlone = false;
            propertyManager.UVCutFilterInstalled = false;
            // Loading comes after all four settings are assigned, and happens again after the
            // second set below, so each pass reads descriptions for its own configuration.
            propertyManager.LoadPropertyDescription();
            // Receives outputs that are not wanted; because it is passed as min, max and default
            // alike, its final value means nothing.
            int dummy_init_value = 0;
            // The limits of the 3D start wavelength serve as the model's wavelength range; the
            // default is discarded.
            GetLimit(propertyManager, "FromWavelength3D", ref MinWavelength_BELRARO, ref MaxWavelength_BELRARO, ref dummy_init_value);
            GetLimit(propertyManager, "SamplingRate", ref dummy_init_value, ref dummy_init_value, ref InitSamplingRate_BELRARO);

            // The second pass switches the same manager to SPDM20A with temperature control
            // installed, so the M20A fields, cell temperature included, come from that
            // configuration.
            propertyManager.Model = EnumPDAType.SPDM20A;
            propertyManager.CellTemperatureControlInstalled = true; 
            propertyManager.IsStandAlone = false;
            propertyManager.UVCutFilterInstalled = false;
            propertyManager.LoadPropertyDescription();
            GetLimit(propertyManager, "FromWavelength3D", ref MinWavelength_M20A, ref MaxWavelength_M20A, ref dummy_init_value);
            // Fills min, max and initial cell temperature; double values are truncated to int,
            // e.g. 4.9 becomes 4.
            GetLimit(propertyManager, "CellTemperature", ref MinCellTemperature_M20A, ref MaxCellTemperature_M20A, ref InitCellTemperature_M20A);
            GetLimit(propertyManager, "SamplingRate", ref dummy_init_value, ref dummy_init_value, ref InitSamplingRate_M20A);
        }

        /// <summary>
        /// Tries integer limits first, then double limits cast to int, which truncates toward zero
        /// (0.5 becomes 0); if the description is neither kind or is null, minValue and maxValue
        /// keep what the caller passed.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue)
        {
            IUCKeyIdentification description = null;
            description = propertyManager.GetDescription(id);
            if (description is IUCKeyIdentificationLimitInt)
            {
                minValue = ((IUCKeyIdentificationLimitInt)description).MinValue;
                maxValue = ((IUCKeyIdentificationLimitInt)description).MaxValue;
                return;
            }
            if (description is IUCKeyIdentificationLimitDouble)
            {
                minValue = (int)((IUCKeyIdentificationLimitDouble)description).MinValue;
                maxValue = (int)((IUCKeyIdentificationLimitDouble)description).MaxValue;
                return;
            }
        }
        /// <summary>
        /// Sets min and max through the four-argument overload, then looks the description up again
        /// for its default; an int default is used as is, a double default is truncated, and
        /// otherwise initValue is left unchanged.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);
            IUCKeyIdentification description = null;
            description = propertyManager.GetDescription(id);
            if (description is IUCKeyIdentificationDefault)
            {
                IUCKeyValue value = ((IUCKeyIdentificationDefault)description).CreateDefaultValue();
                if (value is IUCKeyValueInt)
                {
                    initValue = ((IUCKeyValueInt)value).Value;
                    return;
                }
                if (value is IUCKeyValueDouble)
                {
                    initValue = (int)((IUCKeyValueDouble)value).Value;
                    return;
                }
            }
        }
        /// <summary>
        /// Accepts only double limits; a description with integer limits leaves both values
        /// unchanged.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
        {
            IUCKeyIdentification description = null;
            description = propertyManager.GetDescription(id);
            if (description is IUCKeyIdentificationLimitDouble)
            {
                minValue = ((IUCKeyIdentificationLimitDouble)description).MinValue;
                maxValue = ((IUCKeyIdentificationLimitDouble)description).MaxValue;
                return;
            }
        }
        /// <summary>
        /// Like the int version, but keeps only a double default; an integer default leaves
        /// initValue untouched.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);
            IUCKeyIdentification description = null;
            description = propertyManager.GetDescription(id);
            if (description is IUCKeyIdentificationDefault)
            {
                IUCKeyValue value = ((IUCKeyIdentificationDefault)description).CreateDefaultValue();
                if (value is IUCKeyValueDouble)
                {
                    initValue = ((IUCKeyValueDouble)value).Value;
                    return;
                }
            }
        }
    }
}
