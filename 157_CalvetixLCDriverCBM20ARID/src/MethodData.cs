/*
 * Holds one detector method: acquisition, mode, sampling, polarity, cell temperature, recycle,
 * recorder and purge settings, plus a time program list. It is serialized with an XML serializer
 * created once in the static constructor. The internal ModeValue, PolarityValue and AuxiliaryRange
 * properties translate enum and range fields to and from the integer codes that MethodParams
 * exchanges with the controller. The static constructor also loads a MethodPropertyManager and
 * copies min, max and default limits into the static readonly fields. Clone goes through the
 * protected copy constructor, which gives the copy its own time program list.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.RID
{
    using System.Xml.Serialization;

    /// <summary>
    /// RIDメソッドデータ
    /// </summary>
    [Serializable()]
    [XmlRoot("RIDMethod")]
    public class MethodData : ICloneable 
    {
        /// <summary>
        /// ModeValue maps these members to the codes 0, 1 and 2 by name, not through their numeric
        /// enum values.
        /// </summary>
        public enum EnumMode
        {
            Analytical,

            Preparative,

            /// <summary>
            /// ラージスケール
            /// </summary>
            LargeScale,
        }

        /// <summary>
        /// The numeric values are the signs themselves, so a cast from -1 or 1 yields the matching
        /// member.
        /// </summary>
        public enum EnumPolarity
        {
            Reversed = -1,

            Positive = 1,
        }

        /// <summary>
        /// Recycle is the first member and therefore the RecycleMode of a new instance, since the
        /// constructor does not set it.
        /// </summary>
        public enum EnumRecycleMode
        {
            Recycle,

            Drain,

            RecycleDrain,
        }


        /// <summary>
        /// The parameterless constructor writes this value into Version. The copy constructor keeps
        /// the source's Version instead.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// シリアライザ
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }
        /// <summary>
        /// RIDモジュールタイプ
        /// </summary>
        public EnumComponentID Type { get; set; }
        /// <summary>
        /// モデルタイプ
        /// </summary>
        public EnumRidType Model { get; set; }

        /// <summary>
        /// 構成情報XML
        /// </summary>
        public string ConfigurationXml { get; set; }
        /// <summary>
        /// データ採取する
        /// </summary>
        public bool DataAcquisition { get; set; }
        /// <summary>
        /// 記録停止時間を使用する
        /// </summary>
        public bool UseAcquisitionStopTime { get; set; }
        /// <summary>
        /// 記録停止時間 [min]
        /// </summary>
        public double AcquisitionStopTime { get; set; }
        /// <summary>
        /// モード
        /// </summary>
        public EnumMode Mode { get; set; }
        /// <summary>
        /// Integer form of Mode used by MethodParams.
        /// </summary>
        internal int ModeValue
        {
            get
            {
                // Analytical, Preparative and LargeScale give 0, 1 and 2. Any other enum value,
                // for example one cast from an integer, gives 0.
                switch (this.Mode)
                {
                    case EnumMode.Analytical:
                        return 0;
                    case EnumMode.Preparative:
                        return 1;
                    case EnumMode.LargeScale:
                        return 2;
                    default:
                        return 0;
                }
            }
            set
            {
                // Only 0, 1 and 2 are accepted. A code such as 3 or -1 leaves Mode unchanged
                // rather than resetting it.
                switch (value)
                {
                    case 0:
                        this.Mode = EnumMode.Analytical;
                        break;
                    case 1:
                        this.Mode = EnumMode.Preparative;
                        break;
                    case 2:
                        this.Mode = EnumMode.LargeScale;
                        break;
                }
            }
        }
        /// <summary>
        /// サンプリングレートの代表設定
        /// </summary>
        public int SamplingRateSelectMode { get; set; }
        /// <summary>
        /// サンプリングレート
        /// </summary>
        public int SamplingRate { get; set; }
        /// <summary>
        /// 察度拡散
        /// </summary>
        public int Response { get; set; }
        /// <summary>
        /// 感度
        /// </summary>
        public int Sensitivity { get; set; }
        /// <summary>
        /// 極性
        /// </summary>
        public EnumPolarity Polarity { get; set; }
        /// <summary>
        /// Integer form of Polarity used by MethodParams.
        /// </summary>
        internal int PolarityValue
        {
            get
            {
                // Yields -1 only for Reversed and 1 for every other value, including an
                // out-of-range enum value.
                return (this.Polarity == EnumPolarity.Reversed)
                    ? -1 : 1;
            }
            set
            {
                // Folds any integer to a sign: -3 gives Reversed, while both 0 and 5 give
                // Positive.
                this.Polarity = (EnumPolarity)((value < 0) ? -1 : 1);
            }
        }
        /// <summary>
        /// セル温度を使用する
        /// </summary>
        public bool UseTemperatureControl { get; set; }
        /// <summary>
        /// セル温度
        /// </summary>
        public double CellTemperature { get; set; }
        /// <summary>
        /// 自動ゼロ調整する
        /// </summary>
        public bool AutoZero { get; set; }
        /// <summary>
        /// 強度単位
        /// </summary>
        public int IntensityUnit { get; set; }
        /// <summary>
        /// 補助モード
        /// </summary>
        internal int AuxiliaryRange
        {
            get
            {
                // AuxRange 1 to 4 reads as 0 to 3. Any other AuxRange, including the 0 of a new
                // instance, reads as 2.
                switch (this.AuxRange)
                {
                    case 1:
                        return 0;
                    case 2:
                        return 1;
                    case 3:
                        return 2;
                    case 4:
                        return 3;
                    default:
                        return 2;
                }
            }
            set
            {
                // Writes AuxRange as value + 1 for 0 to 3. Values outside that range leave
                // AuxRange as it was.
                switch (value)
                {
                    case 0:
                        this.AuxRange = 1;
                        break;
                    case 1:
                        this.AuxRange = 2;
                        break;
                    case 2:
                        this.AuxRange = 3;
                        break;
                    case 3:
                        this.AuxRange = 4;
                        break;
                }
            }
        }
        /// <summary>
        /// 補助レンジ
        /// </summary>
        public int AuxRange { get; set; }
        /// <summary>
        /// リサイクル分取
        /// </summary>
        public EnumRecycleMode RecycleMode { get; set; }
        /// <summary>
        /// 閾値レベル
        /// </summary>
        public double RecycleThresholdLevel { get; set; }
        /// <summary>
        /// リサイクルバルブディレイ時間
        /// </summary>
        public double RecycleValveDelayTime { get; set; }
        /// <summary>
        /// 記録出力レンジをレコーダーに同期する
        /// </summary>
        public bool RecorderSyncWithIntegratorRange { get; set; }
        /// <summary>
        /// 記録出力レンジ
        /// </summary>
        public double RecorderOutputRange { get; set; }
        /// <summary>
        /// 検出セルのパージ時間
        /// </summary>
        public int DetectorPurgeTime { get; set; }
        /// <summary>
        /// スタートアップ時にパージを実行する
        /// </summary>
        public bool ExecuteDetectorPurge { get; set; }

        /// <summary>
        /// 可変パラメータ説明
        /// </summary>
        public List<Calvetix.LCDriver.CommonData.TimeProgramData> TimeProgram { get; set; }

        /// <summary>
        /// The returned object is a MethodData and has to be cast back by the caller.
        /// </summary>
        public object Clone()
        {
            return new MethodData(this);
        }

        /// <summary>
        /// Properties not set here keep their type defaults. A new method therefore has AuxRange 0,
        /// RecycleMode Recycle, all flags false and all times 0, and TimeProgram starts as an empty
        /// list rather than null.
        /// </summary>
        public MethodData()
        {
            this.Version = VERSION;
            this.Type = EnumComponentID.RID;
            this.Polarity = EnumPolarity.Positive;
            this.Mode = EnumMode.Analytical;
            this.TimeProgram = new List<TimeProgramData>();
            this.IntensityUnit = 1;
        }

        /// <summary>
        /// Copies each property value. It does not chain to the parameterless constructor, so when
        /// the source TimeProgram is null the copy's TimeProgram is null as well.
        /// </summary>
        protected MethodData(MethodData obj)
        {
            this.AcquisitionStopTime = obj.AcquisitionStopTime;
            this.AutoZero = obj.AutoZero;
            this.AuxRange = obj.AuxRange;
            this.CellTemperature = obj.CellTemperature;
            this.ConfigurationXml = obj.ConfigurationXml;
            this.DataAcquisition = obj.DataAcquisition;
            this.DetectorPurgeTime = obj.DetectorPurgeTime;
            this.ExecuteDetectorPurge = obj.ExecuteDetectorPurge;
            this.IntensityUnit = obj.IntensityUnit;
            this.Mode = obj.Mode;
            this.Model = obj.Model;
            this.Polarity = obj.Polarity;
            this.RecorderOutputRange = obj.RecorderOutputRange;
            this.RecorderSyncWithIntegratorRange = obj.RecorderSyncWithIntegratorRange;
            this.RecycleMode = obj.RecycleMode;
            this.RecycleThresholdLevel = obj.RecycleThresholdLevel;
            this.RecycleValveDelayTime = obj.RecycleValveDelayTime;
            this.Response = obj.Response;
            this.SamplingRate = obj.SamplingRate;
            this.SamplingRateSelectMode = obj.SamplingRateSelectMode;
            this.Type = obj.Type;
            this.UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
            this.UseTemperatureControl = obj.UseTemperatureControl;
            this.Version = obj.Version;
            this.Sensitivity = obj.Sensitivity;
            if (obj.TimeProgram != null)
            {
                // The copy gets its own list filled with each entry's Clone result, instead of
                // sharing the source list.
                this.TimeProgram = new List<TimeProgramData>();
                foreach (var item in obj.TimeProgram)
                {
                    this.TimeProgram.Add((TimeProgramData)item.Clone());
                }
            }
        }

        /// <summary>
        /// The static limits are read once, from a manager fixed to RID20A with the recycle valve
        /// enabled, so the recycle descriptions are loaded as well. The limits therefore do not
        /// follow the Model of any particular method.
        /// </summary>
        static MethodData()
        {
            // Built once, the first time the type is used, and handed out by Serializer. Being
            // assigned to an XmlSerializer field, MethodDataSerializer derives from XmlSerializer.
            _xmlSerializer = new MethodDataSerializer();

            MethodPropertyManager manager = new MethodPropertyManager()
            {
                Model = EnumRidType.RID20A,
                UseRecycleValve = true
            };
            // GetLimit reads the descriptions this call loads, so it has to run before any
            // GetLimit call.
            manager.LoadPropertyDescription();
            // Static readonly fields may be passed by ref only inside the static constructor,
            // which is why every limit is filled here. Cell temperature has no default, so the
            // overload without an initial value is used.
            GetLimit(manager, "CellTemperature",
                ref MIN_CELL_TEMPERATURE, ref MAX_CELL_TEMPERATURE);
            GetLimit(manager, "RecycleThresholdLevel",
                ref MIN_THRESHOLD_LEVEL, ref MAX_THRESHOLD_LEVEL, ref INIT_THRESHOLD_LEVEL);
            GetLimit(manager, "RecycleValveDelayTime",
                ref MIN_VALVE_DELAY_TIME, ref MAX_VALVE_DELAY_TIME, ref INIT_VALVE_DELAY_TIME);
            GetLimit(manager, "RecorderOutputRange",
                ref MIN_RECODER_OUTPUT_RANGE, ref MAX_RECODER_OUTPUT_RANGE, ref INIT_RECODER_OUTPUT_RANGE);
            GetLimit(manager, "AcquisitionStopTime",
                ref MIN_END_TIME, ref MAX_END_TIME, ref INIT_END_TIME);
            GetLimit(manager, "DetectorPurgeTime",
                ref MIN_PURGE_TIME, ref MAX_PURGE_TIME, ref INIT_PURGE_TIME);
            // Sensitivity goes through the int overloads, so a double limit or default found for
            // it is truncated toward zero.
            GetLimit(manager, "Sensitivity",
                ref MIN_SENSITIVITY, ref MAX_SENSITIVITY, ref INIT_SENSITIVITY);
        }

        #region 範囲制限用

        /// <summary>
        /// Each field stays 0 when its description is missing or has a type that the matching
        /// GetLimit overload does not handle.
        /// </summary>
        internal static readonly double MIN_CELL_TEMPERATURE;
        internal static readonly double MAX_CELL_TEMPERATURE;
        internal static readonly double MIN_THRESHOLD_LEVEL;
        internal static readonly double MAX_THRESHOLD_LEVEL;
        internal static readonly double INIT_THRESHOLD_LEVEL;
        internal static readonly double MIN_VALVE_DELAY_TIME;
        internal static readonly double MAX_VALVE_DELAY_TIME;
        internal static readonly double INIT_VALVE_DELAY_TIME;
        internal static readonly double MIN_RECODER_OUTPUT_RANGE;
        internal static readonly double MAX_RECODER_OUTPUT_RANGE;
        internal static readonly double INIT_RECODER_OUTPUT_RANGE;
        internal static readonly double MIN_END_TIME;
        internal static readonly double MAX_END_TIME;
        internal static readonly double INIT_END_TIME;
        internal static readonly int MIN_PURGE_TIME;
        internal static readonly int MAX_PURGE_TIME;
        internal static readonly int INIT_PURGE_TIME;
        internal static readonly int INIT_EXECUTE_PURGE;
        internal static readonly int MIN_SENSITIVITY;
        internal static readonly int MAX_SENSITIVITY;
        internal static readonly int INIT_SENSITIVITY;

        /// <summary>
        /// Takes int limits directly, or double limits truncated by the cast: a maximum of 99.9
        /// becomes 99. For any other description, including null, minValue and maxValue keep their
        /// incoming values.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager,
            string id, ref int minValue, ref int maxValue)
        {
            IUCKeyIdentification identification = null;
            identification = propertyManager.GetDescription(id);
            if (identification is IUCKeyIdentificationLimitInt)
            {
                minValue = ((IUCKeyIdentificationLimitInt)identification).MinValue;
                maxValue = ((IUCKeyIdentificationLimitInt)identification).MaxValue;
            }
            else if (identification is IUCKeyIdentificationLimitDouble)
            {
                minValue = (int)((IUCKeyIdentificationLimitDouble)identification).MinValue;
                maxValue = (int)((IUCKeyIdentificationLimitDouble)identification).MaxValue;
            }
        }

        /// <summary>
        /// Fills min and max through the overload above, then looks the description up again for a
        /// default. An int default is used as is; a double default is truncated, so 2.7 becomes 2.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager,
            string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);
            IUCKeyIdentification identification = null;
            identification = propertyManager.GetDescription(id);
            if (identification is IUCKeyIdentificationDefault)
            {
                IUCKeyValue keyValue = ((IUCKeyIdentificationDefault)identification).CreateDefaultValue();
                if (keyValue is IUCKeyValueInt)
                {
                    initValue = ((IUCKeyValueInt)keyValue).Value;
                }
                else if (keyValue is IUCKeyValueDouble)
                {
                    initValue = (int)((IUCKeyValueDouble)keyValue).Value;
                }
            }
        }
        /// <summary>
        /// Reads only double limits. An int-typed description leaves both values unchanged, unlike
        /// the int overload, which accepts both kinds.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager,
            string id, ref double minValue, ref double maxValue)
        {
            IUCKeyIdentification identification = null;
            identification = propertyManager.GetDescription(id);
            if (identification is IUCKeyIdentificationLimitDouble)
            {
                minValue = ((IUCKeyIdentificationLimitDouble)identification).MinValue;
                maxValue = ((IUCKeyIdentificationLimitDouble)identification).MaxValue;
            }
        }

        /// <summary>
        /// The default is taken only when it is a double key value. An int default, or a
        /// description without defaults, leaves initValue unchanged.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager,
            string id, ref double minValue, ref double maxValue, ref double initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);
            IUCKeyIdentification identification = null;
            identification = propertyManager.GetDescription(id);
            if (identification is IUCKeyIdentificationDefault)
            {
                IUCKeyValue keyValue = ((IUCKeyIdentificationDefault)identification).CreateDefaultValue();
                if (keyValue is IUCKeyValueDouble)
                {
                    initValue = ((IUCKeyValueDouble)keyValue).Value;
                }
            }
        }

        #endregion
        /// <summary>
        /// シリアライザ
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get
            {
                // All callers share the one instance built in the static constructor.
                return _xmlSerializer;
            }
        }
    }
}
