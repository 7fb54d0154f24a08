using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.PDA.Serializers.MethodData;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// Method structures. This is integrated flow's method.
    /// </summary>
    [Serializable]
    [XmlRoot("CombinedPDAMethod")]
    public class MethodData : ICloneable
    {
        #region Constants and Fields

        /// <summary>
        /// Upper bounds on the number of 2D and analog wavelength channels for this detector.
        /// </summary>
        public static readonly int Max2DChannel = 8;
        public static readonly int MaxAnalogChannel = 2;

        /// <summary>
        /// Written into Version by the default constructor; copies keep the source's version
        /// instead.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// Runs once per type before first use, so the serializer and property descriptions are
        /// ready before any instance is serialized.
        /// </summary>
        static MethodData()
        {
            var mpm = new MethodPropertyManager();
            _xmlSerializer = new MethodDataSerializer();
            mpm.LoadPropertyDescription();
        }

        /// <summary>
        /// EN: XmlSerializer for serialization.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        #endregion

        #region Properties

        /// <summary>
        /// Method data version.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version
        {
            get;
            set;
        }

        /// <summary>
        /// EN: Device Type
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// EN: Device Model
        /// </summary>
        public EnumIntegratedLCModel Model { get; set; }

        /// <summary>
        /// EN: Device Setting
        /// </summary>
        public string ConfigurationXml { get; set; }

        /// <summary>
        /// EN: 稼動（測定）終了時間をUIで入力するか 
        /// </summary>
        public bool UseAcquisitionStopTime { get; set; }

        /// <summary>
        /// EN: 稼動（測定）終了時間
        /// </summary>
        public double AcquisitionStopTime { get; set; }

        /// <summary>
        /// EN: 副測定波長設定を追加
        /// </summary>
        public List<MethodWavelengthSetting2D> WavelengthSetting2DList { get; set; }

        /// <summary>
        /// Sampling Rate Selection Mode. 0 - Simple Mode, 1 - Advanced Mode
        /// </summary>
        public int SamplingRateSelectMode
        {
            get;
            set;
        }

        /// <summary>
        /// Sampling Rate Type.
        /// </summary>
        internal EnumSamplingRateType SamplingRateType
        {
            // SamplingPeriod is the stored value; this view casts it, so a period outside the enum
            // still comes back as an undefined enum value.
            get { return (EnumSamplingRateType)SamplingPeriod; }
            set
            {
                // Undefined rates are silently ignored and the previous period is kept.
                if (Enum.IsDefined(typeof(EnumSamplingRateType), value))
                {
                    SamplingPeriod = (int)value;
                }
            }
        }

        /// <summary>
        /// Sampling Period.
        /// pump の俺々実装
        /// </summary>
        public int SamplingPeriod
        {
            get;
            set;
        }

        /// <summary>
        /// When clear, NO_FILTER. Use this for accessing value, instead of <see cref="TimeConstant"/> property.
        /// pump の俺々実装
        /// </summary>
        public bool TimeConstant_NoFilter
        {
            get;
            set;
        }

        /// <summary>
        /// Time constant type value. Use value 0, 1, 2, 3.
        /// When set non-enum value, to be ignored it.
        /// 独自実装
        /// </summary>
        internal int TimeConstantTypeValue
        {
            get { return (int)TimeConstantType; }
            set
            {
                // Values outside 0 to 3 are ignored, leaving the current TimeConstantType
                // unchanged.
                if (Enum.IsDefined(typeof(EnumTimeConstantType), value))
                {
                    TimeConstantType = (EnumTimeConstantType)value;
                }
            }
        }

        /// <summary>
        /// Time constant.
        /// pump の俺々実装
        /// </summary>
        public EnumTimeConstantType TimeConstantType
        {
            get;
            set;
        }

        /// <summary>
        /// Time constant value for I/O
        /// pump の俺々実装
        /// if TimeConstant_NoFilter, 0
        /// </summary>
        public int TimeConstantValue
        {
            get
            {
                // The controller receives 0 for no filter regardless of the stored TimeConstant,
                // so TimeConstant survives toggling the flag.
                return TimeConstant_NoFilter ? 0 : TimeConstant;
            }
        }

        /// <summary>
        /// Time constant value.
        /// </summary>
        public int TimeConstant
        {
            get;
            set;
        }

        /// <summary>
        /// A value indicates if use temperature control.
        /// pump の俺々実装
        /// </summary>
        public bool UseTemperatureControl
        {
            get;
            set;
        }

        /// <summary>
        /// Cell temperature.
        /// pump の俺々実装
        /// </summary>
        public double CellTemperature
        {
            get;
            set;
        }

        /// <summary>
        /// 3D acquisition mode.
        /// pump の俺々実装
        /// </summary>
        public bool Acquire3D
        {
            get;
            set;
        }

        /// <summary>
        /// 3D acquisition wavelength range, from wavelength in nm.
        /// pump の俺々実装
        /// </summary>
        public double FromWavelength3D
        {
            get;
            set;
        }

        /// <summary>
        /// 3D acquisition wavelength range, to wavelength in nm.
        /// pump の俺々実装
        /// </summary>
        public double ToWavelength3D
        {
            get;
            set;
        }

        /// <summary>
        /// The max plot 3D step mode. Use value 0, 1, 2, 3, 4, 5, 6, 7, 8.
        /// EN: This mode takes maximum value over wavelength difference.
        /// pump の俺々実装
        /// </summary>
        public int Step
        {
            get;
            set;
        }

        /// <summary>
        /// The max plot 3D step mode.
        /// 独自実装
        /// </summary>
        internal double StepValue
        {
            get
            {
                // Maps the step code to nm; code 0 means 0.5 nm, codes 1 to 8 equal their nm
                // value, and any other code falls back to 1.0 nm.
                switch (Step)
                {
                    case (int)EnumStepType.Step0p5:
                        return 0.5;
                    case (int)EnumStepType.Step1:
                        return 1.0;
                    case (int)EnumStepType.Step2:
                        return 2.0;
                    case (int)EnumStepType.Step3:
                        return 3.0;
                    case (int)EnumStepType.Step4:
                        return 4.0;
                    case (int)EnumStepType.Step5:
                        return 5.0;
                    case (int)EnumStepType.Step6:
                        return 6.0;
                    case (int)EnumStepType.Step7:
                        return 7.0;
                    case (int)EnumStepType.Step8:
                        return 8.0;
                    default:
                        return 1.0;

                }
            }
        }

        /// <summary>
        /// Reference wavelength in nm.
        /// pump の俺々実装
        /// </summary>
        public double ReferenceWavelength
        {
            get;
            set;
        }

        /// <summary>
        /// Reference bandwidth in nm.
        /// pump の俺々実装
        /// </summary>
        public double ReferenceBandwidth
        {
            get;
            set;
        }

        /// <summary>
        /// EN: 参照波長測定の測定チャネル数を修正
        /// </summary>
        public bool OutputReferenceChannel
        {
            get;
            set;
        }

        /// <summary>
        /// EN: アナログチャンネル測定波長設定
        /// </summary>
        public List<MethodWavelengthSettingAnalog> AnalogSettingList
        {
            get;
            set;
        }

        /// <summary>
        /// pump の俺々実装
        /// </summary>
        public bool AnalogUseReference
        {
            get;
            set;
        }

        /// <summary>
        /// Lamp state. Use value 0, 1, 2... 
        /// When set non-enum value, to be ignored it.
        /// 独自実装
        /// </summary>
        internal int LampValue
        {
            get { return (int)Lamp; }
            set 
            {
                // Lamp codes outside the enum are ignored, keeping the current lamp state.
                if (Enum.IsDefined(typeof(EnumLampType), value))
                {
                    Lamp = (EnumLampType)value;
                }
            }
        }

        /// <summary>
        /// Lamp state.
        /// pump の俺々実装
        /// </summary>
        public EnumLampType Lamp
        {
            get;
            set;
        }

        /// <summary>
        /// Slit width type.
        /// 独自実装
        /// </summary>
        internal int SlitWidthValue
        {
            get { return (int)SlitWidth; }
            set
            {
                // Slit codes other than 1 or 2 are ignored, so a zero from the controller leaves
                // the width unchanged.
                if (Enum.IsDefined(typeof(EnumSlitWidthType), value))
                {
                    SlitWidth = (EnumSlitWidthType)value;
                }
            }
        }

        /// <summary>
        /// Slit width in nm.
        /// pump の俺々実装
        /// </summary>
        public EnumSlitWidthType SlitWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Polarity of digital chromatogram.
        /// pump の俺々実装
        /// </summary>
        public EnumPolarity Polarity
        {
            get;
            set;
        }

        /// <summary>
        /// Polarity value: -1, 1
        /// </summary>
        internal int PolarityValue
        {
            get
            {
                // Any value other than Reversed, including an undefined one, is sent as +1.
                return Polarity == EnumPolarity.Reversed ? -1 : 1;
            }
            set
            {
                // Only the sign matters: -5 becomes Reversed and 0 becomes Positive.
                Polarity = (EnumPolarity)(value < 0 ? -1 : 1);
            }
        }

        #endregion

        #region Methods

        public object Clone()
        {
            // Deep copy through the copy constructor, so the wavelength lists are not shared with
            // the original.
            return new MethodData(this);
        }

        public MethodData()
        {
            Version = VERSION;
            Type = EnumComponentID.PDA;
            WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            AnalogSettingList = new List<MethodWavelengthSettingAnalog>();
            Polarity = EnumPolarity.Positive;
            SlitWidth = EnumSlitWidthType.Wide;
            // Sets SamplingPeriod to 240 through the checked setter.
            SamplingRateType = EnumSamplingRateType.Rate240;
        }

        /// <summary>
        /// Model is copied along with the other settings. Both lists are rebuilt
        /// item by item so edits to a clone do not reach the source.
        /// </summary>
        protected MethodData(MethodData obj)
        {
            Version = obj.Version;
            Type = obj.Type;
            Model = obj.Model;
            ConfigurationXml = obj.ConfigurationXml;
            UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
            AcquisitionStopTime = obj.AcquisitionStopTime;

            // Throws if the source list is null.
            WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            foreach (var w in obj.WavelengthSetting2DList)
            {
                WavelengthSetting2DList.Add(new MethodWavelengthSetting2D(w));
            }
            
            SamplingRateSelectMode = obj.SamplingRateSelectMode;
            SamplingPeriod = obj.SamplingPeriod;
            TimeConstant_NoFilter = obj.TimeConstant_NoFilter;
            // TimeConstantType is copied straight, bypassing the range check in
            // TimeConstantTypeValue.
            TimeConstantType = obj.TimeConstantType;
            TimeConstant = obj.TimeConstant;
            UseTemperatureControl = obj.UseTemperatureControl;
            CellTemperature = obj.CellTemperature;
            Acquire3D = obj.Acquire3D;
            FromWavelength3D = obj.FromWavelength3D;
            ToWavelength3D = obj.ToWavelength3D;
            Step = obj.Step;
            ReferenceWavelength = obj.ReferenceWavelength;
            ReferenceBandwidth = obj.ReferenceBandwidth;
            OutputReferenceChannel = obj.OutputReferenceChannel;
            AnalogSettingList = new List<MethodWavelengthSettingAnalog>();
            foreach (var o in obj.AnalogSettingList)
            {
                AnalogSettingList.Add(new MethodWavelengthSettingAnalog(o));
            }
            AnalogUseReference = obj.AnalogUseReference;
            Lamp = obj.Lamp;
            SlitWidth = obj.SlitWidth;
            Polarity = obj.Polarity;
        }

        #endregion

        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        #region Method enumerations

        public enum EnumChromatogramType
        {
            Absorbance = 0,
            MaxPlot = 1,
            Average = 2,
        }

        public enum EnumLampType
        {
            Off = 0,
            D2 = 1,
            W = 2,
            D2_W = 3,
        }

        public enum EnumPolarity
        {
            Reversed = -1,
            Positive = 1,
        }

        public enum EnumSamplingRateType
        {
            Rate10 = 10,
            Rate25 = 25,
            Rate80 = 80,
            Rate160 = 160,
            Rate240 = 240,
            Rate320 = 320,
            Rate640 = 640,
            Rate1280 = 1280,
            Rate2000 = 2000,
        }

        public enum EnumSlitWidthType
        {
            Narrow = 1,
            Wide = 2,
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
            Step8 = 8,
        }

        public enum EnumTimeConstantType
        {
            Fast = 0,
            Standard = 1,
            Slow = 2,
            Other = 3,
        }

        #endregion //Method enumerations
    }
}
