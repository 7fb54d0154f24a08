/*
 * Holds a PDA method as XML-serializable settings. Several settings are stored in internal enums
 * and exposed as int properties. Their setters check the value with Enum.IsDefined and silently
 * ignore anything undefined. The copy constructor builds new lists and copies each element through
 * its own copy constructor, whereas Clone copies only the fields. MethodParams reads and writes
 * these properties when moving a method to or from the device.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA.Serializers.MethodData;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    [Serializable]
    [XmlRoot("PDAMethod")]
    public class MethodData : ISerializableData, ICloneable
    {
        /// <summary>
        /// MethodParams compares the device's analog mode with the ordinal of Average, which is 2,
        /// to pick the bandwidth field it reads back.
        /// </summary>
        public enum EnumChromatogramType
        {
            Absorbance,
            MaxPlot,
            Average
        }

        /// <summary>
        /// Each member's value equals its points-per-second figure, so casting to int gives the
        /// numeric rate directly. For example, Rate160 gives 160.
        /// </summary>
        public enum EnumSamplingRateType
        {
            Rate5 = 5,
            Rate10 = 10,
            Rate25 = 25,
            Rate80 = 80,
            Rate160 = 160,
            Rate240 = 240,
            Rate320 = 320,
            Rate640 = 640,
            Rate1280 = 1280,
            Rate2000 = 2000
        }

        public enum EnumTimeConstantType
        {
            Fast,
            Standard,
            Slow,
            Other
        }

        public enum EnumStepType
        {
            Step0p5,
            Step1,
            Step2,
            Step3,
            Step4,
            Step5,
            Step6,
            Step7,
            Step8
        }

        public enum EnumLampType
        {
            Off,
            D2
        }

        /// <summary>
        /// These integers are codes, 1 and 2, not widths in nanometres. SlitWidth exposes the code.
        /// </summary>
        public enum EnumSlitWidthType
        {
            Width1nm = 1,
            Width8nm = 2,
        }

        /// <summary>
        /// The values -1 and 1 match what PolarityValue returns, so polarity can be sent as a
        /// signed integer.
        /// </summary>
        public enum EnumPolarity
        {
            Reversed = -1,
            Positive = 1
        }

        /// <summary>
        /// The default constructor writes this into Version, which is serialized as the root
        /// element's Version attribute.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// One static serializer is shared by every instance. GetSerializer and Serializer both
        /// return it.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new MethodDataSerializer();

        [XmlAttribute("Version")]
        public int Version { get; set; }

        public EnumComponentID Type { get; set; }              // モジュール種類
        public EnumPDAType Model { get; set; }                 // 機種

        public string ConfigurationXml { get; set; }

        // 測定終了時間
        public bool UseAcquisitionStopTime { get; set; }                   // [ ]Toggle_UseAcquisitionStopTime
        public double AcquisitionStopTime { get; set; }                    // [ ]NumericEdit_AcquisitionTime

        // 測定波長 / 拡張測定波長の測定波長
        public List<MethodWavelengthSetting2D> WavelengthSetting2DList { get; set; }

        // サンプリングレート
        public int SamplingRateSelectMode { get; set; }                    // [ ]radioButton_Rate5
        // 0->5pts/sec, 1->10pts/sec, 2->25pts/sec, 3->80pts/sec, 4->160pts/sec,
        // 5->240pts/sec, 6->320pts/sec, 7->640pts/sec, 8->1280pts/sec, 9->2000pts/sec
        internal EnumSamplingRateType SamplingRateType { get; set; }
        /// <summary>
        /// Undefined rates are ignored and the previous rate is kept. For example, setting 100
        /// changes nothing. A new instance holds enum value 0, which is not a defined member, so it
        /// reports 0 until a valid rate is set. SamplingRateSelectMode is stored separately, and
        /// nothing here converts between the two.
        /// </summary>
        public int SamplingRate
        {
            get { return (int)SamplingRateType; }
            set
            {
                if (Enum.IsDefined(typeof(EnumSamplingRateType), value))
                    SamplingRateType = (EnumSamplingRateType)value;
            }
        }

        // 時定数
        public bool TimeConstant_NoFilter { get; set; }                    // [ ]LinedevelCheckBox_TimeConstant_NoFilter

        // 時定数挿入
        internal EnumTimeConstantType TimeConstantModeType { get; set; }
        /// <summary>
        /// Only 0 through 3 are accepted. Any other value leaves the previous mode in place.
        /// </summary>
        public int TimeConstantMode
        {
            get { return (int)TimeConstantModeType; }
            set
            {
                if (Enum.IsDefined(typeof(EnumTimeConstantType), value))
                    TimeConstantModeType = (EnumTimeConstantType)value;
            }
        }

        /// <summary>
        /// This is the value sent to the device as its response. For example, with NoFilter true
        /// and TimeConstant 2 it yields 0, and with NoFilter false it yields 2.
        /// </summary>
        public int TimeConstantValue
        {
            get { return TimeConstant_NoFilter ? 0 : TimeConstant; }
        }

        // 時定数値
        public int TimeConstant { get; set; }                          // [ ]nume_TimeConstant

        // 3D測定
        public bool Acquire3D { get; set; }                            // [ ]toggle_Acquire3D

        // 3D測定_波長範囲
        public double FromWavelength3D { get; set; }                     // [ ]nume_FromWavelength3D
        public double ToWavelength3D { get; set; }                       // [ ]nume_ToWavelength3D

        // スペクトル積算時間
        // 0->Step0.5pts/sec, 1->Step1.0pts/sec, 2->Step2.0pts/sec
        // 3->Step3.0pts/sec, 4->Step4.0pts/sec, 5->Step5.0pts/sec
        // 6->Step6.0pts/sec, 7->Step7.0pts/sec, 8->Step8.0pts/sec
        internal EnumStepType StepType { get; set; }
        /// <summary>
        /// Accepts 0 through 8 only. The number is the enum index, not the step size, so 0 means a
        /// 0.5 step.
        /// </summary>
        public int Step
        {
            get { return (int)StepType; }
            set
            {
                if (Enum.IsDefined(typeof(EnumStepType), value))
                    StepType = (EnumStepType)value;
            }
        }

        /// <summary>
        /// Turns the stored index into a step size, for example Step3 into 3.0. The default branch
        /// is reached only if StepType holds an undefined value, and it then falls back to 1.0.
        /// </summary>
        internal double StepValue
        {
            get {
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
                        return 1.0; // それ以外はStep1.0
                }
            }
        }

        // 基準波長設定
        public double ReferenceWavelength { get; set; }                    // [ ]nume_RefCenterWavelength
        public double ReferenceBandwidth { get; set; }                     // [ ]combo_RefBandwidth

        // 基準出力
        public bool OutputReferenceChannel { get; set; }                   // [ ]toggle_OutputReferenceChannel

        // アナログ出力
        public List<MethodWavelengthSettingAnalog> AnalogSettingList { get; set; }

        // 基準測定アナログ波長切替
        public bool AnalogUseReference { get; set; }                       // [ ]toggle_AnalogUseReference

        // ランプ制御
        // 0->Off, 1->On
        internal EnumLampType LampType { get; set; }
        /// <summary>
        /// Only 0 and 1 are accepted. MethodParams sends this value unchanged as the device's lamp
        /// switch.
        /// </summary>
        public int Lamp
        {
            get { return (int)LampType; }
            set
            {
                if (Enum.IsDefined(typeof(EnumLampType), value))
                    LampType = (EnumLampType)value;
            }
        }

        // スリット幅切替
        // 1->1nm, 2->8nm
        internal EnumSlitWidthType SlitWidthType { get; set; }

        /// <summary>
        /// Only 1 and 2 are accepted. A new instance holds 0, which is undefined, so it reports 0
        /// until a valid code is set.
        /// </summary>
        public int SlitWidth
        {
            get { return (int)SlitWidthType; }
            set
            {
                if (Enum.IsDefined(typeof(EnumSlitWidthType), value))
                    SlitWidthType = (EnumSlitWidthType)value;
            }
        }

        // UVCUTフィルタ
        public bool UseUVCutFilter { get; set; }                      // [ ]toggle_UseUVCutFilter

        // 出力極性設定
        public EnumPolarity Polarity { get; set; }

        /// <summary>
        /// The setter maps any negative number to Reversed and zero or any positive number to
        /// Positive. For example, -5 becomes Reversed and 0 becomes Positive. The getter returns 1
        /// for anything other than Reversed, including the unset default of 0.
        /// </summary>
        internal int PolarityValue
        {
            get { return (Polarity == EnumPolarity.Reversed) ? -1 : 1; }
            set { Polarity = (value < 0) ? EnumPolarity.Reversed : EnumPolarity.Positive; }
        }

        // セル温度調整
        public bool UseTemperatureControl { get; set; }                    // [ ]toggle_UseCellTempAdjust
        // 35.0度から65.0度
        public double CellTemperature { get; set; }                        // [ ]nume_CellTemperature

        /// <summary>
        /// Lets callers that work through ISerializableData get the same shared serializer that the
        /// static Serializer property returns.
        /// </summary>
        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }

        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// MemberwiseClone shares both List instances with the original, so editing a list on the
        /// clone also changes the source. Use the copy constructor when the lists must be
        /// independent.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Both lists start empty. MethodParams indexes AnalogSettingList at 0 through 3, so the
        /// caller must add those entries before any conversion.
        /// </summary>
        public MethodData()
        {
            Version = MethodData.VERSION;
            Type = EnumComponentID.PDA;

            WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();

            AnalogSettingList = new List<MethodWavelengthSettingAnalog>();
        }

        /// <summary>
        /// obj and both of its lists must be non-null, because iterating a null list throws.
        /// SamplingRate goes through its validating setter, while the other enum-backed settings
        /// are copied straight from their internal fields.
        /// </summary>
        public MethodData(MethodData obj)
        {
            Version = obj.Version;
            Type = obj.Type;
            Model = obj.Model;
            ConfigurationXml = obj.ConfigurationXml;
            UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
            AcquisitionStopTime = obj.AcquisitionStopTime;

            WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            foreach (MethodWavelengthSetting2D info in obj.WavelengthSetting2DList)
                WavelengthSetting2DList.Add(new MethodWavelengthSetting2D(info));

            SamplingRateSelectMode = obj.SamplingRateSelectMode;
            SamplingRate = obj.SamplingRate;
            TimeConstantModeType = obj.TimeConstantModeType;
            TimeConstant_NoFilter = obj.TimeConstant_NoFilter;
            TimeConstant = obj.TimeConstant;
            Acquire3D = obj.Acquire3D;
            FromWavelength3D = obj.FromWavelength3D;
            ToWavelength3D = obj.ToWavelength3D;
            StepType = obj.StepType;
            ReferenceWavelength = obj.ReferenceWavelength;
            ReferenceBandwidth = obj.ReferenceBandwidth;
            OutputReferenceChannel = obj.OutputReferenceChannel;
            AnalogUseReference = obj.AnalogUseReference;

            AnalogSettingList = new List<MethodWavelengthSettingAnalog>();
            foreach (MethodWavelengthSettingAnalog analog in obj.AnalogSettingList)
                AnalogSettingList.Add(new MethodWavelengthSettingAnalog(analog));

            LampType = obj.LampType;
            SlitWidthType = obj.SlitWidthType;
            UseUVCutFilter = obj.UseUVCutFilter;
            Polarity = obj.Polarity;

            UseTemperatureControl = obj.UseTemperatureControl;
            CellTemperature = obj.CellTemperature;
        }

        /// <summary>
        /// MethodParams converts analog channels at fixed indices 0 through 3, which fits
        /// MaxAnalogChannel's value of 4.
        /// </summary>
        public static readonly int Max2DChannel = 8;
        public static readonly int MaxAnalogChannel = 4;
    }
}
