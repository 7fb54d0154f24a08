/*
 * Holds one pump method as an XML-serializable settings object and supplies the allowed ranges for
 * its values. When the type is first used, the static constructor writes fallback limits. It then
 * asks a MethodPropertyManager, set up with a fixed configuration, for the limits of a few keys,
 * and overwrites a fallback only when the returned description has the expected interface. The
 * internal helpers build their own manager from a caller's ConfigData, always setting its
 * properties before LoadPropertyDescription and querying descriptions afterwards. Instances start
 * from the public constructor, XmlSerializer fills them through public properties, and Clone
 * deep-copies them.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// メソッドファイル（Pump用）
    /// </summary>
    [Serializable()]
    [XmlRoot("PumpMethod")]
    public class MethodData : ISerializableData, ICloneable
    {
        /// <summary>
        /// The numbers are fixed explicitly because only the integer, through the
        /// PumpX_CompressY_Mode properties, reaches the serialized method; renumbering a member
        /// changes how saved files are read back.
        /// </summary>
        public enum EnumCompressibilityComposition
        {
            Water=0,
            Acetonitrile=1,
            Methanol=2,
            Hexane=3,
            Userdefined=4
        }

        #region メンバー変数

        /// <summary>
        /// The public constructor stamps this number into Version. A deserialized object gets the
        /// file's Version attribute instead when one is present, and Clone carries that value
        /// across unchanged.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// The static readonly limits are assigned only in the static constructor. Those passed by
        /// ref to GetLimit there start from a fallback and keep it if the manager does not describe
        /// the key with a matching interface.
        /// </summary>
        internal static readonly double MIN_PERCENTAGE;
        internal static readonly double MAX_PERCENTAGE;

        /// <summary>
        /// The curve limits and initial curve come from the "CurveB" description; the int overloads
        /// truncate double-valued limits, so a max of 9.9 becomes 9.
        /// </summary>
        internal static readonly int MIN_CURVE;
        internal static readonly int MAX_CURVE;
        internal static readonly int INIT_CURVE;

        /// <summary>
        /// The flow range stays 0.0 to 10.0 when the "Flow" description is not an
        /// IUCKeyIdentificationLimitDouble.
        /// </summary>
        internal static readonly double MIN_FLOW;
        internal static readonly double MAX_FLOW;

        internal static readonly double MIN_LC_STOP_TIME;
        internal static readonly double MAX_LC_STOP_TIME;

        /// <summary>
        /// The range and default are taken only from the "PumpA_CompressA_Value" description.
        /// </summary>
        internal static readonly double MIN_COMPRESSIBILITY_USER_DEFINED;
        internal static readonly double MAX_COMPRESSIBILITY_USER_DEFINED;
        internal static readonly double INIT_COMPRESSIBILITY_USER_DEFINED;

        /// <summary>チャンネルごとの流量プログラム最大行数（通常含む）</summary>
        internal static readonly int MAX_FLOW_PROGRAM_LINE;
        /// <summary>チャンネルごとの流量プログラム最大行数（Fast-LC）</summary>
        internal static readonly int MAX_FLOW_PROGRAM_LINE_FAST_LC;

        /// <summary>
        /// Fixed at 49 in the static constructor and never read from the property manager.
        /// </summary>
        internal static readonly int MAX_LENGTH_MOBILE_PHASE_NAME;

        /// <summary>
        /// The purge time bounds are fixed constants (1 to 20, initial 5); INIT_PURGE_TIME seeds
        /// every PurgeTime slot in the public constructor.
        /// </summary>
        internal static readonly int MIN_PURGE_TIME;
        internal static readonly int MAX_PURGE_TIME;
        internal static readonly int INIT_PURGE_TIME;

        /// <summary>
        /// Fixed at 1 to 20 and never read from the property manager.
        /// </summary>
        internal static readonly int MIN_REPLACE_TIME;
        internal static readonly int MAX_REPLACE_TIME;

        #endregion END メンバー変数

        #region プロパティ

        /// <summary>
        /// Built once at type initialization and returned by both Serializer and GetSerializer, so
        /// every caller shares the same instance.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new XmlSerializer(typeof(MethodData));
        public static XmlSerializer Serializer { get { return _xmlSerializer; } }

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// Component Type
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// Pressure Unit
        /// </summary>
        public EnumPressureUnitType PressureUnit { get; set; }

        /// <summary>
        /// システム構成（流路トポロジー含む）
        /// </summary>
        public string ConfigurationXml { get; set; }

        public bool UseAdvancedGradientSetting { get; set; }

        /// <summary>
        /// Its range comes from the "StopTime" description, held in MIN_LC_STOP_TIME and
        /// MAX_LC_STOP_TIME.
        /// </summary>
        public double StopTime { get; set; }

        /// <summary>
        /// The public constructor creates this list empty; Clone copies each element through that
        /// element's own Clone.
        /// </summary>
        public List<FlowProgramData> FlowProgram { get; set; }

        public double Flow { get; set; }

        /// <summary>
        /// Only the PercentB description sets MIN_PERCENTAGE and MAX_PERCENTAGE; C and D have no
        /// range lookup of their own here.
        /// </summary>
        public double PercentB { get; set; }
        public double PercentC { get; set; }
        public double PercentD { get; set; }

        /// <summary>
        /// Only CurveB is queried for the curve range and initial value.
        /// </summary>
        public int CurveB { get; set; }
        public int CurveC { get; set; }
        public int CurveD { get; set; }

        /// <summary>
        /// GetPressureLimit queries the ranges for these two limits for a pressure unit the caller
        /// chooses.
        /// </summary>
        public double MinimumPressureLimit { get; set; }
        public double MaximumPressureLimit { get; set; }

        public List<TimeProgramData> TimeProgram { get; set; }

        public double PumpA_MixingPercentB { get; set; }
        public double PumpA_MixingPercentC { get; set; }
        public double PumpA_MixingPercentD { get; set; }

        public double PumpB_MixingPercentB { get; set; }
        public double PumpB_MixingPercentC { get; set; }
        public double PumpB_MixingPercentD { get; set; }

        public double PumpC_MixingPercentB { get; set; }
        public double PumpC_MixingPercentC { get; set; }
        public double PumpC_MixingPercentD { get; set; }

        public string SolenoidValveA { get; set; }
        public string SolenoidValveB { get; set; }
        public string SolenoidValveC { get; set; }

        public bool UseCompressibilitySetting { get; set; }

        /// <summary>
        /// Every channel pair follows the same pattern: a double Value, an internal enum Type that
        /// XmlSerializer skips because it is not public, and a public int Mode that persists the
        /// Type as its number.
        /// </summary>
        public double PumpA_CompressA_Value { get; set; }
        internal EnumCompressibilityComposition PumpA_CompressA_Type { get; set; }
        /// <summary>
        /// Reading returns the enum's number. Writing goes through
        /// ConvertCompressibilityComposition, so an out-of-range number such as 9 is stored as
        /// Water and reads back as 0.
        /// </summary>
        public int PumpA_CompressA_Mode
        {
            get { return (int)PumpA_CompressA_Type; }
            set { PumpA_CompressA_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpA_CompressB_Value { get; set; }
        internal EnumCompressibilityComposition PumpA_CompressB_Type { get; set; }
        public int PumpA_CompressB_Mode
        {
            get { return (int)PumpA_CompressB_Type; }
            set { PumpA_CompressB_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpA_CompressC_Value { get; set; }
        internal EnumCompressibilityComposition PumpA_CompressC_Type { get; set; }
        public int PumpA_CompressC_Mode
        {
            get { return (int)PumpA_CompressC_Type; }
            set { PumpA_CompressC_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpA_CompressD_Value { get; set; }
        internal EnumCompressibilityComposition PumpA_CompressD_Type { get; set; }
        public int PumpA_CompressD_Mode
        {
            get { return (int)PumpA_CompressD_Type; }
            set { PumpA_CompressD_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpB_CompressA_Value { get; set; }
        internal EnumCompressibilityComposition PumpB_CompressA_Type { get; set; }
        public int PumpB_CompressA_Mode
        {
            get { return (int)PumpB_CompressA_Type; }
            set { PumpB_CompressA_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpB_CompressB_Value { get; set; }
        internal EnumCompressibilityComposition PumpB_CompressB_Type { get; set; }
        public int PumpB_CompressB_Mode
        {
            get { return (int)PumpB_CompressB_Type; }
            set { PumpB_CompressB_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpB_CompressC_Value { get; set; }
        internal EnumCompressibilityComposition PumpB_CompressC_Type { get; set; }
        public int PumpB_CompressC_Mode
        {
            get { return (int)PumpB_CompressC_Type; }
            set { PumpB_CompressC_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpB_CompressD_Value { get; set; }
        internal EnumCompressibilityComposition PumpB_CompressD_Type { get; set; }
        public int PumpB_CompressD_Mode
        {
            get { return (int)PumpB_CompressD_Type; }
            set { PumpB_CompressD_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpC_CompressA_Value { get; set; }
        internal EnumCompressibilityComposition PumpC_CompressA_Type { get; set; }
        public int PumpC_CompressA_Mode
        {
            get { return (int)PumpC_CompressA_Type; }
            set { PumpC_CompressA_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpC_CompressB_Value { get; set; }
        internal EnumCompressibilityComposition PumpC_CompressB_Type { get; set; }
        public int PumpC_CompressB_Mode
        {
            get { return (int)PumpC_CompressB_Type; }
            set { PumpC_CompressB_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpC_CompressC_Value { get; set; }
        internal EnumCompressibilityComposition PumpC_CompressC_Type { get; set; }
        public int PumpC_CompressC_Mode
        {
            get { return (int)PumpC_CompressC_Type; }
            set { PumpC_CompressC_Type = ConvertCompressibilityComposition(value); }
        }

        public double PumpC_CompressD_Value { get; set; }
        internal EnumCompressibilityComposition PumpC_CompressD_Type { get; set; }
        public int PumpC_CompressD_Mode
        {
            get { return (int)PumpC_CompressD_Type; }
            set { PumpC_CompressD_Type = ConvertCompressibilityComposition(value); }
        }

        /// <summary>
        /// A four-slot array, allocated by both constructors. Because it is internal, XmlSerializer
        /// skips it, and its contents are persisted through PurgeLine1st to PurgeLine4th.
        /// </summary>
        internal int[] PurgeLine { get; set; }

        /// <summary>
        /// These accessors index the array directly, so PurgeLine must already be allocated.
        /// XmlSerializer runs the parameterless constructor, which allocates it, before calling any
        /// setter.
        /// </summary>
        public int PurgeLine1st { get { return this.PurgeLine[0]; } set { this.PurgeLine[0] = value; } }
        public int PurgeLine2nd { get { return this.PurgeLine[1]; } set { this.PurgeLine[1] = value; } }
        public int PurgeLine3rd { get { return this.PurgeLine[2]; } set { this.PurgeLine[2] = value; } }
        public int PurgeLine4th { get { return this.PurgeLine[3]; } set { this.PurgeLine[3] = value; } }

        /// <summary>
        /// Uses the same four-slot layout as PurgeLine; the public constructor fills every slot
        /// with INIT_PURGE_TIME (5).
        /// </summary>
        internal int[] PurgeTime { get; set; }
        public int PurgeTime1st { get { return this.PurgeTime[0]; } set { this.PurgeTime[0] = value; } }
        public int PurgeTime2nd { get { return this.PurgeTime[1]; } set { this.PurgeTime[1] = value; } }
        public int PurgeTime3rd { get { return this.PurgeTime[2]; } set { this.PurgeTime[2] = value; } }
        public int PurgeTime4th { get { return this.PurgeTime[3]; } set { this.PurgeTime[3] = value; } }

        public bool InitConcReplacement { get; set; }

        public int InitConcReplacementTime { get; set; }

        #endregion END プロパティ

        #region 静的コンストラクタ・初期化

        /// <summary>
        /// Runs once, before the first use of MethodData. The fallback assignments come first, so
        /// every limit has a value even if a lookup fails. The manager is then configured (null
        /// passed to PumpModel, autosampler with direct injection, BGE component, valve A
        /// installed), loaded, and only then queried. An exception thrown here surfaces as a
        /// TypeInitializationException at the first use of the type.
        /// </summary>
        static MethodData()
        {
            // Most fallbacks for percentage, curve, stop time and compressibility are zero, so if
            // a lookup does not match, both ends of that range collapse to 0.
            MIN_PERCENTAGE = 0.0;
            MAX_PERCENTAGE = 0.0;
            MIN_CURVE = 0;
            MAX_CURVE = 0;
            INIT_CURVE = 0;
            MIN_FLOW = (0.0);
            MAX_FLOW = (10.0);
            MIN_LC_STOP_TIME = 0.0;
            MAX_LC_STOP_TIME = 0.0;
            MIN_COMPRESSIBILITY_USER_DEFINED = 0.0;
            MAX_COMPRESSIBILITY_USER_DEFINED = 0.0;
            INIT_COMPRESSIBILITY_USER_DEFINED = 0.0;
            // None of the values from here down is queried from the manager; each stays as
            // written.
            MAX_FLOW_PROGRAM_LINE = 400;
            MAX_FLOW_PROGRAM_LINE_FAST_LC = 320;
            MAX_LENGTH_MOBILE_PHASE_NAME = 49;
            MIN_PURGE_TIME = 1;
            MAX_PURGE_TIME = 20;
            INIT_PURGE_TIME = 5;
            MIN_REPLACE_TIME = 1;
            MAX_REPLACE_TIME = 20;

            var propertyManager = new MethodPropertyManager();
            // PressureUnitType is not set here, unlike in the ConfigData-based helpers, so these
            // type-wide limits use whatever pressure unit the manager starts with.
            propertyManager.PumpModel(null);
            propertyManager.ContainAutosampler = true;
            propertyManager.AutosamplerIsDirectInjection = true;
            propertyManager.ComponentType = EnumComponentID.BGE;
            propertyManager.ValveA_Installed = true;
            // Every setting above is applied before loading and every query happens after it, the
            // same order each helper in this class keeps.
            propertyManager.LoadPropertyDescription();

            // Passing static readonly fields by ref is allowed only inside the static constructor.
            // The overload is chosen by the argument types: two doubles fetch just the range,
            // three add the default, and int arguments use the int overloads.
            GetLimit(propertyManager, "PercentB", ref MIN_PERCENTAGE, ref MAX_PERCENTAGE);
            GetLimit(propertyManager, "CurveB", ref MIN_CURVE, ref MAX_CURVE, ref INIT_CURVE);
            GetLimit(propertyManager, "Flow", ref MIN_FLOW, ref MAX_FLOW);
            GetLimit(propertyManager, "StopTime", ref MIN_LC_STOP_TIME, ref MAX_LC_STOP_TIME);
            // Only pump A, channel A is queried, and its range and default become the user-defined
            // compressibility limits.
            GetLimit(propertyManager, "PumpA_CompressA_Value", ref MIN_COMPRESSIBILITY_USER_DEFINED, ref MAX_COMPRESSIBILITY_USER_DEFINED, ref INIT_COMPRESSIBILITY_USER_DEFINED);
        }

        #endregion END 静的コンストラクタ・初期化

        #region 静的メソッド

        /// <summary>
        /// Builds a manager from the caller's configuration and returns the double range and
        /// decimal places for any key. The outputs start as 0.0, double.MaxValue and 0 and are
        /// replaced only by the matching description interfaces, so an unknown key yields 0 to
        /// double.MaxValue with 0 decimals. The default value is read but not returned.
        /// </summary>
        internal static void GetLimit(string id, ConfigData configData,
            out double min, out double max, out int decimalPoint)
        {
            min = 0.0d;
            max = double.MaxValue;
            var init = 0.0d;
            decimalPoint = 0;
            
            var propertyManager = new MethodPropertyManager();
            propertyManager.PumpModel(configData.ModuleConfigDataList);
            propertyManager.ContainAutosampler = configData.Attribute_ContainAutosampler;
            propertyManager.AutosamplerIsDirectInjection = configData.Attribute_AutosamplerIsDirectInjection;
            propertyManager.ComponentType = configData.Type;
            propertyManager.PressureUnitType = configData.PressureUnitType;
            // Guards against an empty list or a null first entry; in either case ValveA_Installed
            // keeps the manager's starting value. Only the first module's valve flag is used, and
            // the list itself must not be null because its Count is read.
            if (0 < configData.ModuleConfigDataList.Count && configData.ModuleConfigDataList[0] != null)
            {
                propertyManager.ValveA_Installed = configData.ModuleConfigDataList[0].ValveInstalled;
            }
            propertyManager.LoadPropertyDescription();

            // Uses the decimal-point overload, which chains through the range and default
            // overloads before reading DecimalPlaces.
            GetLimit(propertyManager, id, ref min, ref max, ref init, ref decimalPoint);
        }

        /// <summary>
        /// The manager setup matches GetLimit, except that the pressure unit comes from the
        /// argument rather than from configData. The method returns the min and max of
        /// MaximumPressureLimit and only the min of MinimumPressureLimit.
        /// </summary>
        internal static void GetPressureLimit(ConfigData configData,EnumPressureUnitType pressureUnit,
            out double minUpperLimit, out double maxUpperLimit, out double minLowerLimit)
        {
            minUpperLimit = 0.0d;
            minLowerLimit = 0.0d;
            maxUpperLimit = double.MaxValue;
            var initUpper = 0.0d;

            var propertyManager = new MethodPropertyManager();
            propertyManager.PumpModel(configData.ModuleConfigDataList);
            propertyManager.ContainAutosampler = configData.Attribute_ContainAutosampler;
            propertyManager.AutosamplerIsDirectInjection = configData.Attribute_AutosamplerIsDirectInjection;
            propertyManager.ComponentType = configData.Type;
            propertyManager.PressureUnitType = pressureUnit;
            if (0 < configData.ModuleConfigDataList.Count && configData.ModuleConfigDataList[0] != null)
            {
                propertyManager.ValveA_Installed = configData.ModuleConfigDataList[0].ValveInstalled;
            }
            propertyManager.LoadPropertyDescription();

            GetLimit(propertyManager, "MaximumPressureLimit", ref minUpperLimit, ref maxUpperLimit);
            // The lower limit's maximum goes into the local initUpper and is not returned.
            // minLowerLimit stays 0.0 unless the description is an
            // IUCKeyIdentificationLimitDouble.
            GetLimit(propertyManager, "MinimumPressureLimit", ref minLowerLimit, ref initUpper);
        }

        /// <summary>
        /// Accepts either an int or a double limit description; the cast truncates a double toward
        /// zero, so 0.0 to 99.5 becomes 0 to 99. Any other description, including null, leaves both
        /// values untouched.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id,
            ref int minValue, ref int maxValue)
        {
            IUCKeyIdentification id_property = null;

            id_property = propertyManager.GetDescription(id);
            if (id_property is IUCKeyIdentificationLimitInt)
            {
                minValue = ((IUCKeyIdentificationLimitInt)id_property).MinValue;
                maxValue = ((IUCKeyIdentificationLimitInt)id_property).MaxValue;
            }
            else if (id_property is IUCKeyIdentificationLimitDouble)
            {
                minValue = (int)((IUCKeyIdentificationLimitDouble)id_property).MinValue;
                maxValue = (int)((IUCKeyIdentificationLimitDouble)id_property).MaxValue;
            }
        }

        /// <summary>
        /// Adds the default on top of the range. An int default is taken as is, a double default is
        /// truncated (2.7 becomes 2), and any other value type leaves initValue unchanged.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id,
            ref int minValue, ref int maxValue, ref int initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            IUCKeyIdentification id_property = null;

            id_property = propertyManager.GetDescription(id);
            if (id_property is IUCKeyIdentificationDefault)
            {
                IUCKeyValue val;
                val = ((IUCKeyIdentificationDefault)id_property).CreateDefaultValue();
                if (val is IUCKeyValueInt)
                {
                    initValue = ((IUCKeyValueInt)val).Value;
                }
                else if (val is IUCKeyValueDouble)
                {
                    initValue = (int)((IUCKeyValueDouble)val).Value;
                }
            }
        }

        /// <summary>
        /// Accepts only a double limit description; an int-typed one leaves the incoming values in
        /// place, unlike the int overload, which accepts both.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id,
            ref double minValue, ref double maxValue)
        {
            IUCKeyIdentification id_property = null;

            id_property = propertyManager.GetDescription(id);
            if (id_property is IUCKeyIdentificationLimitDouble)
            {
                minValue = ((IUCKeyIdentificationLimitDouble)id_property).MinValue;
                maxValue = ((IUCKeyIdentificationLimitDouble)id_property).MaxValue;
            }
        }

        /// <summary>
        /// Reads the default only when it is an IUCKeyValueDouble; an int default is ignored and
        /// initValue keeps its incoming value.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id,
            ref double minValue, ref double maxValue, ref double initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            IUCKeyIdentification id_property = null;

            id_property = propertyManager.GetDescription(id);
            if (id_property is IUCKeyIdentificationDefault)
            {
                var val = ((IUCKeyIdentificationDefault)id_property).CreateDefaultValue();
                if (val is IUCKeyValueDouble)
                {
                    initValue = ((IUCKeyValueDouble)val).Value;
                }
            }
        }

        /// <summary>
        /// Top of the double chain: range, then default, then decimal places from an
        /// IUCKeyIdentificationFormattingDouble description; otherwise decimalPoint keeps its
        /// incoming value.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id,
            ref double minValue, ref double maxValue, ref double initValue, ref int decimalPoint)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue, ref initValue);

            IUCKeyIdentification id_property = null;
            id_property = propertyManager.GetDescription(id);
            if (id_property is IUCKeyIdentificationFormattingDouble)
            {
                decimalPoint = ((IUCKeyIdentificationFormattingDouble)id_property).DecimalPlaces;
            }
        }
        
        /// <summary>
        /// Returns the decimal places for Flow under the caller's configuration, or 4 when the Flow
        /// description carries no formatting interface. Its setup matches GetLimit, including the
        /// need for a non-null ModuleConfigDataList.
        /// </summary>
        internal static int GetFlowDecimalPoint(ConfigData configData)
        {
            int out_val = 4;
            var propertyManager = new MethodPropertyManager();
            propertyManager.PumpModel(configData.ModuleConfigDataList);
            propertyManager.ContainAutosampler = configData.Attribute_ContainAutosampler;
            propertyManager.AutosamplerIsDirectInjection = configData.Attribute_AutosamplerIsDirectInjection;
            propertyManager.ComponentType = configData.Type;
            propertyManager.PressureUnitType = configData.PressureUnitType;
            if (0 < configData.ModuleConfigDataList.Count && configData.ModuleConfigDataList[0] != null)
            {
                propertyManager.ValveA_Installed = configData.ModuleConfigDataList[0].ValveInstalled;
            }
            propertyManager.LoadPropertyDescription();


            IUCKeyIdentification id_property = null;

            id_property = propertyManager.GetDescription("Flow");
            if (id_property is IUCKeyIdentificationFormattingDouble)
            {
                out_val = ((IUCKeyIdentificationFormattingDouble)id_property).DecimalPlaces;
            }
            return out_val;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// データアクセス用シリアライザを返す
        /// </summary>
        public XmlSerializer GetSerializer()
        {
            // Returns the shared static instance, the same one Serializer exposes.
            return _xmlSerializer;
        }
        
        /// <summary>
        /// ディープクローンする
        /// </summary>
        public object Clone()
        {
            // Copies through the protected copy constructor, so the program lists and purge arrays
            // are new objects and each list element is cloned individually.
            return new MethodData(this);
        }

        /// <summary>
        /// Sets the version, the ISO component type, MPa, purge lines of 0, purge times of
        /// INIT_PURGE_TIME and empty program lists. Other numbers start at zero, strings at null,
        /// flags at false and every compressibility type at Water.
        /// </summary>
        public MethodData()
        {
            this.Version = VERSION;

            this.Type = EnumComponentID.ISO;
            this.PressureUnit = EnumPressureUnitType.Unit_MPa;

            this.PurgeLine = new int[4];
            this.PurgeTime = new int[4] { INIT_PURGE_TIME, INIT_PURGE_TIME, INIT_PURGE_TIME, INIT_PURGE_TIME };

            this.TimeProgram = new List<TimeProgramData>();
            this.FlowProgram = new List<FlowProgramData>();
        }

        /// <summary>
        /// Copies every member of obj; outside code reaches it through Clone because it is
        /// protected.
        /// </summary>
        protected MethodData(MethodData obj)
        {
            this.Version = obj.Version;

            this.Type = obj.Type;
            this.PressureUnit = obj.PressureUnit;

            this.ConfigurationXml = obj.ConfigurationXml;

            this.UseAdvancedGradientSetting = obj.UseAdvancedGradientSetting;

            this.StopTime = obj.StopTime;

            // A null source list leaves this copy's list null rather than empty, since this
            // constructor allocates none otherwise. Null elements keep their index, so [p1, null,
            // p3] becomes [clone of p1, null, clone of p3] with the same count.
            if (obj.FlowProgram != null)
            {
                this.FlowProgram = new List<FlowProgramData>();

                foreach (var flow_pgm in obj.FlowProgram)
                {
                    if (flow_pgm != null)
                    {
                        this.FlowProgram.Add((FlowProgramData)flow_pgm.Clone());
                    }
                    else
                    {
                        this.FlowProgram.Add(null);
                    }
                }
            }

            this.Flow = obj.Flow;

            this.PercentB = obj.PercentB;
            this.PercentC = obj.PercentC;
            this.PercentD = obj.PercentD;

            this.CurveB = obj.CurveB;
            this.CurveC = obj.CurveC;
            this.CurveD = obj.CurveD;

            this.MinimumPressureLimit = obj.MinimumPressureLimit;
            this.MaximumPressureLimit = obj.MaximumPressureLimit;
            this.PumpA_MixingPercentB = obj.PumpA_MixingPercentB;
            this.PumpA_MixingPercentC = obj.PumpA_MixingPercentC;
            this.PumpA_MixingPercentD = obj.PumpA_MixingPercentD;
            this.PumpB_MixingPercentB = obj.PumpB_MixingPercentB;
            this.PumpB_MixingPercentC = obj.PumpB_MixingPercentC;
            this.PumpB_MixingPercentD = obj.PumpB_MixingPercentD;
            this.PumpC_MixingPercentB = obj.PumpC_MixingPercentB;
            this.PumpC_MixingPercentC = obj.PumpC_MixingPercentC;
            this.PumpC_MixingPercentD = obj.PumpC_MixingPercentD;

            this.SolenoidValveA = obj.SolenoidValveA;
            this.SolenoidValveB = obj.SolenoidValveB;
            this.SolenoidValveC = obj.SolenoidValveC;

            this.UseCompressibilitySetting = obj.UseCompressibilitySetting;

            this.PumpA_CompressA_Value = obj.PumpA_CompressA_Value;
            this.PumpA_CompressA_Type = obj.PumpA_CompressA_Type;
            this.PumpA_CompressB_Value = obj.PumpA_CompressB_Value;
            this.PumpA_CompressB_Type = obj.PumpA_CompressB_Type;
            this.PumpA_CompressC_Value = obj.PumpA_CompressC_Value;
            this.PumpA_CompressC_Type = obj.PumpA_CompressC_Type;
            this.PumpA_CompressD_Value = obj.PumpA_CompressD_Value;
            this.PumpA_CompressD_Type = obj.PumpA_CompressD_Type;

            this.PumpB_CompressA_Value = obj.PumpB_CompressA_Value;
            this.PumpB_CompressA_Type = obj.PumpB_CompressA_Type;
            this.PumpB_CompressB_Value = obj.PumpB_CompressB_Value;
            this.PumpB_CompressB_Type = obj.PumpB_CompressB_Type;
            this.PumpB_CompressC_Value = obj.PumpB_CompressC_Value;
            this.PumpB_CompressC_Type = obj.PumpB_CompressC_Type;
            this.PumpB_CompressD_Value = obj.PumpB_CompressD_Value;
            this.PumpB_CompressD_Type = obj.PumpB_CompressD_Type;

            this.PumpC_CompressA_Value = obj.PumpC_CompressA_Value;
            this.PumpC_CompressA_Type = obj.PumpC_CompressA_Type;
            this.PumpC_CompressB_Value = obj.PumpC_CompressB_Value;
            this.PumpC_CompressB_Type = obj.PumpC_CompressB_Type;
            this.PumpC_CompressC_Value = obj.PumpC_CompressC_Value;
            this.PumpC_CompressC_Type = obj.PumpC_CompressC_Type;
            this.PumpC_CompressD_Value = obj.PumpC_CompressD_Value;
            this.PumpC_CompressD_Type = obj.PumpC_CompressD_Type;

            // TimeProgram follows the same rules as FlowProgram: a null list stays null, null
            // entries stay in place, and the rest are cloned.
            if (obj.TimeProgram != null)
            {
                this.TimeProgram = new List<TimeProgramData>();

                foreach (var time_pgm in obj.TimeProgram)
                {
                    if (time_pgm != null)
                    {
                        this.TimeProgram.Add((TimeProgramData)time_pgm.Clone());
                    }
                    else
                    {
                        this.TimeProgram.Add(null);
                    }
                }
            }

            // Fresh arrays keep the copy independent of obj.
            this.PurgeLine = new int[4];
            this.PurgeTime = new int[4];

            // CopyTo needs obj's arrays to be non-null and no longer than four; a shorter source
            // leaves the remaining slots at 0.
            obj.PurgeLine.CopyTo(this.PurgeLine, 0);
            obj.PurgeTime.CopyTo(this.PurgeTime, 0);

            this.InitConcReplacement = obj.InitConcReplacement;
            this.InitConcReplacementTime = obj.InitConcReplacementTime;
        }

        /// <summary>
        /// Maps a stored Mode number back to the enum. Only 0 to 4 are kept as they are; any other
        /// number, such as -1 or 5, falls back to Water, so a bad value in a file is normalized
        /// instead of throwing.
        /// </summary>
        private EnumCompressibilityComposition ConvertCompressibilityComposition(int value)
        {
            EnumCompressibilityComposition tmp_type = EnumCompressibilityComposition.Water;
            switch (value)
            {
                case (int)EnumCompressibilityComposition.Water:
                case (int)EnumCompressibilityComposition.Acetonitrile:
                case (int)EnumCompressibilityComposition.Methanol:
                case (int)EnumCompressibilityComposition.Hexane:
                case (int)EnumCompressibilityComposition.Userdefined:
                    tmp_type = (EnumCompressibilityComposition)value;
                    break;
                default:
                    break;
            }
            return tmp_type;
        }

        #endregion
    }
}
