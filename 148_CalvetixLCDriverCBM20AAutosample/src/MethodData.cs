/*
 * Holds one autosampler method and its XML form. XmlSerializer writes the flat public properties
 * under the SamplerMethod root, and many of them forward to internal nested objects: external and
 * internal rinse, purge, injection and pretreatment settings. The enum-valued properties
 * range-check their input or fall back to a default before storing. The static constructor builds
 * one shared serializer and reads min, max and default limits from a MethodPropertyManager loaded
 * for SIL30AC, first as direct injection and then as loop injection; each limit keeps its coded
 * value when the description lacks it. The parameterless constructor creates every nested object,
 * and Clone copies them through the protected copy constructor.
 */
using System;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Xml;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
	/// <summary>
	/// XmlSerializer writes only public read/write properties. Internal state such as EnumRinse,
	/// ExternalRinse or InjectionSettings therefore reaches the XML only through the public wrapper
	/// properties that forward to it.
	/// </summary>
	[Serializable]
	[XmlRoot("SamplerMethod")]
	public class MethodData : ISerializableData, ICloneable
	{
		/// <summary>
		/// The parameterless constructor writes this into Version; a deserialized document then
		/// overwrites it with the value of its own Version attribute.
		/// </summary>
		public const int VERSION = 1;

		/// <summary>
		/// One serializer for the whole type, built once in the static constructor and returned
		/// both by Serializer and by GetSerializer.
		/// </summary>
		private static XmlSerializer _xmlSerializer;
		public static XmlSerializer Serializer
		{
			get { return _xmlSerializer; }
		}

		/// <summary>
		/// Static readonly limits can still be passed by ref to GetLimit because that happens
		/// inside the static constructor. Each starts at its coded value and is replaced only when
		/// the property description supplies a matching limit.
		/// </summary>
		internal static readonly Int32 MIN_NEEDLE_STROKE_OFFSET;
		internal static readonly Int32 MAX_NEEDLE_STROKE_OFFSET;
		[XmlAttribute("Version")]
		public Int32 Version { get; set; }
		/// <summary>
		/// The parameterless constructor fixes this to SAMPLER; the copy constructor takes it from
		/// the source.
		/// </summary>
		public EnumComponentID Type { get; set; }
		public EnumSamplerType Model { get; set; }
		public String ConfigurationXml { get; set; }
		public bool UseAutosampler { get; set; }

		public Boolean NeedleStrokeRelativeMode { get; set; }
		public Int32 NeedleStrokeOffsetValue { get; set; }
        public int StackA_NeedleStrokeOffsetValue { get; set; }
        public int StackB_NeedleStrokeOffsetValue { get; set; }
        public int StackC_NeedleStrokeOffsetValue { get; set; }
        public int StackD_NeedleStrokeOffsetValue { get; set; }
		public NeedleStrokeRackData NeedleStrokeTable { get; set; }
        public NeedleStrokeStackData StackA_NeedleStrokeTable { get; set; }
        public NeedleStrokeStackData StackB_NeedleStrokeTable { get; set; }
        public NeedleStrokeStackData StackC_NeedleStrokeTable { get; set; }
        public NeedleStrokeStackData StackD_NeedleStrokeTable { get; set; }

        /// <summary>
        /// Not in the static constructor's zero block, so it is 0 by field default until the
        /// InjectionVolume lookup fills it.
        /// </summary>
        internal static readonly Double MIN_InjectionVolume;
        internal static readonly Double MAX_InjectionVolume;
        internal static readonly Double INIT_InjectionVolume;
        public Double InjectionVolume { get; set; }

        internal static readonly Double MIN_SAMPLING_SPEED;
        internal static readonly Double MAX_SAMPLING_SPEED;
        internal static readonly Double INIT_SAMPLING_SPEED;
        internal static readonly Double MIN_DISCHARGE_SPEED;
        internal static readonly Double MAX_DISCHARGE_SPEED;
        internal static readonly Double INIT_DISCHARGE_SPEED;
        internal static readonly Int32 MIN_COOLER_TEMPERATURE;
        internal static readonly Int32 MAX_COOLER_TEMPERATURE;
		public Double SamplingSpeed { get; set; }
		public Double SampleDischargeSpeed { get; set; }
		public Boolean CoolerTemperature_IsUsed { get; set; }
		public Double CoolerTemperature { get; set; }

        public Boolean RackL_UseTemperatureControl { get; set; }
        public Boolean RackM_UseTemperatureControl { get; set; }
        public Boolean RackR_UseTemperatureControl { get; set; }

		/// <summary>
		/// Values outside 0-3 are ignored and the previous EnumRinse is kept; setting 5, for
		/// example, leaves the old rinse type in place.
		/// </summary>
		public int RinseType
		{
			get
			{
				return (int)EnumRinse;
			}
			set
			{
				if ((0 <= value) && (value <= 3))
				{
					EnumRinse = (EnumRinseType)value;
				}
			}
		}
		/// <summary>
		/// Internal, so the XML carries it only as the integer RinseType.
		/// </summary>
		internal EnumRinseType EnumRinse { get; set; }

        /// <summary>
        /// Unit = microliter per second
        /// </summary>
        public Double RinsingSpeed { get; set; }
        internal static readonly Int32 MIN_RINSING_SPEED;
        internal static readonly Int32 MAX_RINSING_SPEED;
        internal static readonly Int32 INIT_RINSING_SPEED;
        internal static readonly Int32 MIN_RINSE_DIP_TIME;
        internal static readonly Int32 MAX_RINSE_DIP_TIME;
        internal static readonly Int32 INIT_RINSE_DIP_TIME;
		internal static readonly EnumRinseMode INIT_RINSE_DIP_MODE = EnumRinseMode.BeforeAfterAspiration;

        /// <summary>
        /// Only 0-2 are accepted, matching R0, R1 and R2; any other value leaves
        /// RinsingPortSolutionType unchanged.
        /// </summary>
        public Int32 InternalRinse_RinsingPortSolution
		{
			get
			{
				return (int)RinsingPortSolutionType;
			}
			set
			{
				if ((0 <= value) && (value <= 2))
				{
					RinsingPortSolutionType = (EnumRinsePortLiquid)value;
				}
			}
		}
		internal EnumRinsePortLiquid RinsingPortSolutionType { get; set; }

        /// <summary>
        /// Unit = microliter
        /// </summary>
        public Double RinsingPortPurgeVolume { get; set; }
        internal static readonly Int32 MIN_RINSE_VOLUME;
        internal static readonly Int32 MAX_RINSE_VOLUME;
        internal static readonly Int32 INIT_RINSE_VOLUME;

        /// <summary>
        /// Unit = microliter
        /// </summary>
		public Double MeasuringLinePurgeVolume { get; set; }
        /// <summary>
        /// Only the default is kept from the MeasuringLinePurgeVolume description; its min and max
        /// are read into locals in the static constructor and then dropped.
        /// </summary>
        internal static readonly Int32 INIT_MEASURING_LINE_PURGE_VOLUME;
        /// <summary>
        /// Stays 600 because no lookup in the static constructor writes it.
        /// </summary>
        internal static readonly Int32 INIT_MEASURING_LINE_PURGE_VOLUME_INTERNAL_EXTERNAL;

        internal static readonly Int32 MIN_RINSE_TIME;
        internal static readonly Int32 MAX_RINSE_TIME;
        internal static readonly Int32 INIT_RINSE_TIME;
        internal static readonly EnumRinsePumpMethod INIT_RINSE_PUMP_METHOD = EnumRinsePumpMethod.Port;
		
		/// <summary>
		/// Accepts 0-3, the four EnumRinseMode members; any other value returns without changing
		/// ExternalRinse.
		/// </summary>
		public Int32 ExternalRinse_RinseMode
		{
			get { return (Int32)ExternalRinse.RinseMode; }
			set
			{
				if ((value < 0) || (value > 3))
				{ 
					// It is not expected.
					return ;
				}
				ExternalRinse.RinseMode = (EnumRinseMode)value;
			}
		}
		/// <summary>
		/// The setter casts to Int32, truncating toward zero, so 2.9 becomes 2; the getter widens
		/// the stored whole number back to double.
		/// </summary>
		public Double ExternalRinse_DipTime { get { return ExternalRinse.DipTime; } set { ExternalRinse.DipTime = (Int32)value; } }
		/// <summary>
		/// Accepts 0-6, the seven EnumRinsePumpMethod members from Port to Auxiliary_Two; other
		/// values are dropped.
		/// </summary>
		public Int32 ExternalRinse_RinsePumpMethod
		{
			get { return (Int32)ExternalRinse.RinsePumpMethod; }
			set
			{
				if ((value < 0) || (value > 6))
				{
					// It is not expected.
					return ;
				}
				ExternalRinse.RinsePumpMethod = (EnumRinsePumpMethod)value;
			}
		}
		public Double ExternalRinse_RinseTime { get { return ExternalRinse.RinseTime; } set { ExternalRinse.RinseTime = (Int32)value; } }

		/// <summary>
		/// Every ExternalRinse_ wrapper dereferences this object, so it must exist before any of
		/// them is read or set. The parameterless constructor creates it, and a copy has it null
		/// only if the source did.
		/// </summary>
		internal ExternalRinseData ExternalRinse { get; set; } 

		internal static readonly EnumRinsePortLiquid INIT_RINSE_PORT_LIQUID = EnumRinsePortLiquid.R0;

		/// <summary>
		/// Each InternalRinse_ wrapper forwards to the nested object, so the XML holds these
		/// settings as flat elements of the root.
		/// </summary>
		public Boolean InternalRinse_SpecifyRinsingStartTime { get { return InternalRinse.SpecifyRinsingStartTime; } set { InternalRinse.SpecifyRinsingStartTime = value; } }
		public Double InternalRinse_RinsingStartTime { get { return InternalRinse.RinsingStartTime; } set { InternalRinse.RinsingStartTime = value; } }
		public String InternalRinse_RinsingSequence { get { return InternalRinse.RinsingSequence; } set { InternalRinse.RinsingSequence = value; } }
		/// <summary>
		/// Truncates like ExternalRinse_DipTime, because the nested RinseVolume is Int32.
		/// </summary>
		public Double InternalRinse_RinseVolume { get { return InternalRinse.RinseVolume; } set { InternalRinse.RinseVolume = (Int32)value; } }
		public Boolean InternalRinse_DoSampleEquilibration { get { return InternalRinse.DoSampleEquilibration; } set { InternalRinse.DoSampleEquilibration = value; } }
		public Double InternalRinse_EquilibrationStartTime { get { return InternalRinse.EquilibrationStartTime; } set { InternalRinse.EquilibrationStartTime = value; } }
		public Double InternalRinse_EquilibrationHoldTime { get { return InternalRinse.EquilibrationHoldTime; } set { InternalRinse.EquilibrationHoldTime = value; } }

		public Boolean InternalRinse_InjectionPortRinsingR0 { get { return InternalRinse.InjectionPortRinsingR_Zero; } set { InternalRinse.InjectionPortRinsingR_Zero = value; } }
		public Boolean InternalRinse_InjectionPortRinsingR1 { get { return InternalRinse.InjectionPortRinsingR_One; } set { InternalRinse.InjectionPortRinsingR_One = value; } }
		public Boolean InternalRinse_InjectionPortRinsingR2 { get { return InternalRinse.InjectionPortRinsingR_Two; } set { InternalRinse.InjectionPortRinsingR_Two = value; } }

		internal InternalRinseData InternalRinse { get; set; }

		internal static readonly Double MIN_RINSING_START_TIME;
        internal static readonly Double MAX_RINSING_START_TIME;
        internal static readonly Double INIT_RINSING_START_TIME;
        internal static readonly Double INIT_EquilibrationStartTime;
        internal static readonly Double INIT_EquilibrationHoldTime;
        internal static readonly Boolean INIT_RINSING_SAMPLE_EQUILIBRATION = false;
		/// <summary>
		/// Coded fallbacks of 0.1 to 25 with default 25, replaced by the PurgeTimeML description
		/// when it provides double limits or a double default.
		/// </summary>
		internal static readonly Double MIN_PURGE_SETTINGS_TIME = 0.1;
		internal static readonly Double MAX_PURGE_SETTINGS_TIME = 25;
		internal static readonly Double INIT_PURGE_SETTINGS_TIME = 25;
		public Double PurgeTimeRP { get { return PurgeSettigs.PurgeTimeRP; } set { PurgeSettigs.PurgeTimeRP = value; } }
		public Double PurgeTimeML { get { return PurgeSettigs.PurgeTimeML; } set { PurgeSettigs.PurgeTimeML = value; } }
		public Double PurgeTimeR0 { get { return PurgeSettigs.PurgeTimeR_Zero; } set { PurgeSettigs.PurgeTimeR_Zero = value; } }
		public Double PurgeTimeR1 { get { return PurgeSettigs.PurgeTimeR_One; } set { PurgeSettigs.PurgeTimeR_One = value; } }
		public Double PurgeTime { get { return PurgeSettigs.PurgeTime; } set { PurgeSettigs.PurgeTime = value; } }
		public Double PurgeTimeR2 { get { return PurgeSettigs.PurgeTimeR_Two; } set { PurgeSettigs.PurgeTimeR_Two = value; } }

		internal PurgeSettigsData PurgeSettigs { get; set; }

		internal static readonly Int32 MIN_CONTROL_VIAL_NEEDLE_STROKE;
        internal static readonly Int32 MAX_CONTROL_VIAL_NEEDLE_STROKE;
		public Int32 ControlVialNeedleStroke { get { return InjectionSettings.ControlVialNeedleStroke; } set { InjectionSettings.ControlVialNeedleStroke = value; } }
		public Boolean UseAirGapVolume { get { return InjectionSettings.UseAirGapVolume; } set { InjectionSettings.UseAirGapVolume = value; } }
        public Double AirGapVolume { get { return InjectionSettings.AirGapVolume; } set { InjectionSettings.AirGapVolume = value; } }
		public Int32 LoopInjectionType { get { return InjectionSettings.LoopInjectionType;  } set { InjectionSettings.LoopInjectionType = value; } }
        public Double LoopFillFactor { get { return InjectionSettings.LoopFillFactor; } set { InjectionSettings.LoopFillFactor = value; } }
        internal static readonly Int32 MIN_EXCESS_VOLUME;
        internal static readonly Int32 MAX_EXCESS_VOLUME;
		/// <summary>
		/// This property is unit = microliter.
		/// </summary>
        public Double ExcessVolume { get { return InjectionSettings.ExcessVolume; } set { InjectionSettings.ExcessVolume = value; } }
		public Boolean CheckRackInAnalysis { get { return InjectionSettings.CheckRackInAnalysis; } set { InjectionSettings.CheckRackInAnalysis = value; } }

		/// <summary>
		/// Values not defined in EnumRackType fall back to Rack1p5mL_Vial105 instead of being
		/// stored; the getter returns the stored member as an int.
		/// </summary>
		public Int32 SamplerRack
		{
			set
			{
                if (Enum.IsDefined(typeof(NeedleStrokeRackData.EnumRackType), value))
                {
                    InjectionSettings.SamplerRack = (NeedleStrokeRackData.EnumRackType)value;
                }
                else
                {
                    InjectionSettings.SamplerRack = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105;
                }
			}
			get
			{
				return (int)InjectionSettings.SamplerRack;
			}
		}

		/// <summary>
		/// Same pattern as the other stack and plate properties below: an undefined number is
		/// stored as EnumPlateType.None.
		/// </summary>
		public Int32 ChangerStackA 
		{
			set
			{
                if ( Enum.IsDefined( typeof( NeedleStrokeStackData.EnumPlateType ), value ) )
                {
				    InjectionSettings.ChangerStackA = ( NeedleStrokeStackData.EnumPlateType )value;
                }
                else
                {
                    InjectionSettings.ChangerStackA = NeedleStrokeStackData.EnumPlateType.None;
                }
			}
			get
			{
				return ( int )InjectionSettings.ChangerStackA;
			}
		}

		public Int32 ChangerStackB 
		{
			set
			{
                if ( Enum.IsDefined( typeof( NeedleStrokeStackData.EnumPlateType ), value ) )
                {
				    InjectionSettings.ChangerStackB = ( NeedleStrokeStackData.EnumPlateType )value;
                }
                else
                {
                    InjectionSettings.ChangerStackB = NeedleStrokeStackData.EnumPlateType.None;
                }
			}
			get
			{
				return ( int )InjectionSettings.ChangerStackB;
			}
		}

		public Int32 ChangerStackC 
		{
			set
			{
                if ( Enum.IsDefined( typeof( NeedleStrokeStackData.EnumPlateType ), value ) )
                {
				    InjectionSettings.ChangerStackC = ( NeedleStrokeStackData.EnumPlateType )value;
                }
                else
                {
                    InjectionSettings.ChangerStackC = NeedleStrokeStackData.EnumPlateType.None;
                }
			}
			get
			{
				return ( int )InjectionSettings.ChangerStackC;
			}
		}

		public Int32 ChangerStackD 
		{
			set
			{
                if ( Enum.IsDefined( typeof( NeedleStrokeStackData.EnumPlateType ), value ) )
                {
				    InjectionSettings.ChangerStackD = ( NeedleStrokeStackData.EnumPlateType )value;
                }
                else
                {
                    InjectionSettings.ChangerStackD = NeedleStrokeStackData.EnumPlateType.None;
                }
			}
			get
			{
				return ( int )InjectionSettings.ChangerStackD;
			}
		}

		public Int32 RackPlateL 
		{
			set
			{
                if ( Enum.IsDefined( typeof( NeedleStrokeStackData.EnumPlateType ), value ) )
                {
				    InjectionSettings.RackPlateL = ( NeedleStrokeStackData.EnumPlateType )value;
                }
                else
                {
                    InjectionSettings.RackPlateL = NeedleStrokeStackData.EnumPlateType.None;
                }
			}
			get
			{
				return ( int )InjectionSettings.RackPlateL;
			}
		}

		public Int32 RackPlateM 
		{
			set
			{
                if ( Enum.IsDefined( typeof( NeedleStrokeStackData.EnumPlateType ), value ) )
                {
				    InjectionSettings.RackPlateM = ( NeedleStrokeStackData.EnumPlateType )value;
                }
                else
                {
                    InjectionSettings.RackPlateM = NeedleStrokeStackData.EnumPlateType.None;
                }
			}
			get
			{
				return ( int )InjectionSettings.RackPlateM;
			}
		}

		public Int32 RackPlateR 
		{
			set
			{
                if ( Enum.IsDefined( typeof( NeedleStrokeStackData.EnumPlateType ), value ) )
                {
				    InjectionSettings.RackPlateR = ( NeedleStrokeStackData.EnumPlateType )value;
                }
                else
                {
                    InjectionSettings.RackPlateR = NeedleStrokeStackData.EnumPlateType.None;
                }
			}
			get
			{
				return ( int )InjectionSettings.RackPlateR;
			}
		}

		/// <summary>
		/// Stored directly rather than through a nested object; the copy constructor copies it only
		/// when pretreatment optimization is enabled.
		/// </summary>
		public EnumPretreatmentOverlapMode PretreatmentOverlapMode { get; set; }
        internal static readonly Double MIN_PRETREATMENT_OVERRAP_TIME;
        internal static readonly Double MAX_PRETREATMENT_OVERRAP_TIME;
        internal static readonly Double INIT_PRETREATMENT_OVERRAP_TIME;
        public Double PretreatmentOverlapTime { get; set; }

		internal InjectionSettingsData InjectionSettings { get; set; }

		internal PretreatData Pretreat { get; set; }

		/// <summary>
		/// The Pretreat_ wrappers reach through Pretreat into ProgramData, DilutionData and
		/// ReagentData, so those must be non-null as well when these properties are used.
		/// </summary>
		public PretreatData.EnumPretreatMode Pretreat_Mode { get { return Pretreat.Mode; } set { Pretreat.Mode = value; } }
		/// <summary>
		/// Created empty by the parameterless constructor. The copy constructor clones each entry
		/// and keeps null entries as null.
		/// </summary>
		public List<TimeProgramData> TimeProgram { get; set; }
		public String Pretreat_Program_Command { get { return Pretreat.ProgramData.Command; } set { Pretreat.ProgramData.Command = value; } }
		public Int32 Pretreat_Program_StartPage { get { return Pretreat.ProgramData.StartPage; } set { Pretreat.ProgramData.StartPage = value; } }
		public Int32 Pretreat_Program_EditPage { get { return Pretreat.ProgramData.EditPage; } set { Pretreat.ProgramData.EditPage = value; } }
		public String Pretreat_Program_Comment { get { return Pretreat.ProgramData.Comment; } set { Pretreat.ProgramData.Comment = value; } }
		public Int32 Pretreat_Dilution_SourceVial { get { return Pretreat.DilutionData.SourceVial; } set { Pretreat.DilutionData.SourceVial = value; } }
		public Int32 Pretreat_Dilution_SourceVialTrayNumber { get { return Pretreat.DilutionData.SourceVialTrayNumber; } set { Pretreat.DilutionData.SourceVialTrayNumber = value; } }
		public Int32 Pretreat_Dilution_SourceVialNumber { get { return Pretreat.DilutionData.SourceVialNumber; } set { Pretreat.DilutionData.SourceVialNumber = value; } }
		public Int32 Pretreat_Dilution_SourceVialOffset { get { return Pretreat.DilutionData.SourceVialOffset; } set { Pretreat.DilutionData.SourceVialOffset = value; } }
		public Int32 Pretreat_Dilution_DiluentVial { get { return Pretreat.DilutionData.DiluentVial; } set { Pretreat.DilutionData.DiluentVial = value; } }
		public Int32 Pretreat_Dilution_DiluentVialTrayNumber { get { return Pretreat.DilutionData.DiluentVialTrayNumber; } set { Pretreat.DilutionData.DiluentVialTrayNumber = value; } }
		public Int32 Pretreat_Dilution_DiluentVialNumber { get { return Pretreat.DilutionData.DiluentVialNumber; } set { Pretreat.DilutionData.DiluentVialNumber = value; } }
		public Int32 Pretreat_Dilution_DilutionTotalVolume { get { return Pretreat.DilutionData.DilutionTotalVolume; } set { Pretreat.DilutionData.DilutionTotalVolume = value; } }
		public Int32 Pretreat_Dilution_DilutionFactor { get { return Pretreat.DilutionData.DilutionFactor; } set { Pretreat.DilutionData.DilutionFactor = value; } }
		public Int32 Pretreat_Dilution_MixingCount { get { return Pretreat.DilutionData.MixingCount; } set { Pretreat.DilutionData.MixingCount = value; } }
		public Int32 Pretreat_Dilution_MixingVolume { get { return Pretreat.DilutionData.MixingVolume; } set { Pretreat.DilutionData.MixingVolume = value; } }
		public Boolean Pretreat_Dilution_UseMixingUpperAir { get { return Pretreat.DilutionData.UseMixingUpperAir; } set { Pretreat.DilutionData.UseMixingUpperAir = value; } }
		public Double Pretreat_Dilution_MixingWaitTime { get { return Pretreat.DilutionData.MixingWaitTime; } set { Pretreat.DilutionData.MixingWaitTime = value; } }
		public String Pretreat_Dilution_Comment { get { return Pretreat.DilutionData.Comment; } set { Pretreat.DilutionData.Comment = value; } }
		public Int32 Pretreat_Reagent_SourceVial { get { return Pretreat.ReagentData.SourceVial; } set { Pretreat.ReagentData.SourceVial = value; } }
		public Int32 Pretreat_Reagent_SourceVialTrayNumber { get { return Pretreat.ReagentData.SourceVialTrayNumber; } set { Pretreat.ReagentData.SourceVialTrayNumber = value; } }
		public Int32 Pretreat_Reagent_SourceVialNumber { get { return Pretreat.ReagentData.SourceVialNumber; } set { Pretreat.ReagentData.SourceVialNumber = value; } }
		public Int32 Pretreat_Reagent_SourceVialOffset { get { return Pretreat.ReagentData.SourceVialOffset; } set { Pretreat.ReagentData.SourceVialOffset = value; } }
		public Int32 Pretreat_Reagent_SourceVialVolume { get { return Pretreat.ReagentData.SourceVialVolume; } set { Pretreat.ReagentData.SourceVialVolume = value; } }
		public Boolean Pretreat_Reagent_Reagent1Use { get { return Pretreat.ReagentData.Reagent1Use; } set { Pretreat.ReagentData.Reagent1Use = value; } }
		public Int32 Pretreat_Reagent_Reagent1TrayNumber { get { return Pretreat.ReagentData.Reagent1TrayNumber; } set { Pretreat.ReagentData.Reagent1TrayNumber = value; } }
		public Int32 Pretreat_Reagent_Reagent1VialNumber { get { return Pretreat.ReagentData.Reagent1VialNumber; } set { Pretreat.ReagentData.Reagent1VialNumber = value; } }
		public Int32 Pretreat_Reagent_Reagent1Volume { get { return Pretreat.ReagentData.Reagent1Volume; } set { Pretreat.ReagentData.Reagent1Volume = value; } }
		public Boolean Pretreat_Reagent_Reagent2Use { get { return Pretreat.ReagentData.Reagent2Use; } set { Pretreat.ReagentData.Reagent2Use = value; } }
		public Int32 Pretreat_Reagent_Reagent2TrayNumber { get { return Pretreat.ReagentData.Reagent2TrayNumber; } set { Pretreat.ReagentData.Reagent2TrayNumber = value; } }
		public Int32 Pretreat_Reagent_Reagent2VialNumber { get { return Pretreat.ReagentData.Reagent2VialNumber; } set { Pretreat.ReagentData.Reagent2VialNumber = value; } }
		public Int32 Pretreat_Reagent_Reagent2Volume { get { return Pretreat.ReagentData.Reagent2Volume; } set { Pretreat.ReagentData.Reagent2Volume = value; } }
		public Boolean Pretreat_Reagent_Reagent3Use { get { return Pretreat.ReagentData.Reagent3Use; } set { Pretreat.ReagentData.Reagent3Use = value; } }
		public Int32 Pretreat_Reagent_Reagent3TrayNumber { get { return Pretreat.ReagentData.Reagent3TrayNumber; } set { Pretreat.ReagentData.Reagent3TrayNumber = value; } }
		public Int32 Pretreat_Reagent_Reagent3VialNumber { get { return Pretreat.ReagentData.Reagent3VialNumber; } set { Pretreat.ReagentData.Reagent3VialNumber = value; } }
		public Int32 Pretreat_Reagent_Reagent3Volume { get { return Pretreat.ReagentData.Reagent3Volume; } set { Pretreat.ReagentData.Reagent3Volume = value; } }
		public Int32 Pretreat_Reagent_MixingCount { get { return Pretreat.ReagentData.MixingCount; } set { Pretreat.ReagentData.MixingCount = value; } }
		public Int32 Pretreat_Reagent_MixingVolume { get { return Pretreat.ReagentData.MixingVolume; } set { Pretreat.ReagentData.MixingVolume = value; } }
		public Boolean Pretreat_Reagent_UseMixingUpperAir { get { return Pretreat.ReagentData.UseMixingUpperAir; } set { Pretreat.ReagentData.UseMixingUpperAir = value; } }
		public Double Pretreat_Reagent_MixingWaitTime { get { return Pretreat.ReagentData.MixingWaitTime; } set { Pretreat.ReagentData.MixingWaitTime = value; } }
		public String Pretreat_Reagent_Comment { get { return Pretreat.ReagentData.Comment; } set { Pretreat.ReagentData.Comment = value; } }

		public Boolean ExecuteSamplerPurge { get; set; }

		internal static readonly Double MIN_AIR_GAP_VOLUME;
		internal static readonly Double MAX_AIR_GAP_VOLUME;
		internal static readonly Double MIN_LOOP_FILL_FACTOR;
		internal static readonly Double MAX_LOOP_FILL_FACTOR;

		/// <summary>
		/// Fixed values that no property description lookup replaces.
		/// </summary>
		internal static readonly Int32 MAX_LENGTH_MOBILE_PHASE_NAME = 49;
		internal static readonly Int32 DECIMAL_POINT_RINSETIME = 0;                                       
        internal static readonly Int32 DECIMAL_POINT_DIPTIME = 0;

        internal static readonly Double MIN_PURGE_TIME;
        internal static readonly Double MAX_PURGE_TIME;
        internal static readonly String INIT_INTERNAL_RINSE_SEQUENCE;
        internal static readonly Double MIN_InternalRinseVolume;
        internal static readonly Double MAX_InternalRinseVolume;
        internal static readonly Double INIT_InternalRinseVolume;

		static MethodData()
		{
			// Zero defaults: a limit stays 0 when its description is missing or of a kind the
			// matching GetLimit overload does not read.
			MIN_NEEDLE_STROKE_OFFSET = 0;
			MAX_NEEDLE_STROKE_OFFSET = 0;
			MIN_SAMPLING_SPEED = 0;
			MAX_SAMPLING_SPEED = 0;
			INIT_SAMPLING_SPEED = 0;
			MIN_DISCHARGE_SPEED = 0;
			MAX_DISCHARGE_SPEED = 0;
			INIT_DISCHARGE_SPEED = 0;
			MIN_COOLER_TEMPERATURE = 0;
			MAX_COOLER_TEMPERATURE = 0;
			MIN_RINSE_DIP_TIME = 0;
			MAX_RINSE_DIP_TIME = 0;
			INIT_RINSE_DIP_TIME = 0;
			MIN_RINSE_TIME = 0;
			MAX_RINSE_TIME = 0;
			INIT_RINSE_TIME = 0;
			MIN_CONTROL_VIAL_NEEDLE_STROKE = 0;
			MAX_CONTROL_VIAL_NEEDLE_STROKE = 0;
			MIN_AIR_GAP_VOLUME = 0;
			MAX_AIR_GAP_VOLUME = 0;
			MIN_LOOP_FILL_FACTOR = 0;
			MAX_LOOP_FILL_FACTOR = 0;
			MIN_EXCESS_VOLUME = 0;
			MAX_EXCESS_VOLUME = 0;
			MIN_RINSING_SPEED = 0;
			MAX_RINSING_SPEED = 0;
			INIT_RINSING_SPEED = 0;
			MIN_RINSE_VOLUME = 0;
			MAX_RINSE_VOLUME = 0;
			INIT_RINSE_VOLUME = 0;
			INIT_MEASURING_LINE_PURGE_VOLUME = 0;
			INIT_MEASURING_LINE_PURGE_VOLUME_INTERNAL_EXTERNAL = 600;
			MIN_RINSING_START_TIME = 0;
			MAX_RINSING_START_TIME = 0;
            INIT_RINSING_START_TIME = 0;
            INIT_EquilibrationStartTime = 0;
            INIT_EquilibrationHoldTime = 0;
            MIN_PRETREATMENT_OVERRAP_TIME = 0;
            // Coded fallback range 0-10 for the overlap time, used by the acquisition UI's
            // validation unless the PretreatmentOverlapTime lookup below replaces it.
            MAX_PRETREATMENT_OVERRAP_TIME = 10;
            INIT_PRETREATMENT_OVERRAP_TIME = 0;
            MIN_PURGE_TIME = 0.1;
            MAX_PURGE_TIME = 25;
            INIT_INTERNAL_RINSE_SEQUENCE = "";
            MIN_InternalRinseVolume = 0;
            MAX_InternalRinseVolume = 0;
            INIT_InternalRinseVolume = 0;

			// Built after the constants are set; XmlSerializer does its reflection over the type
			// once here, not on every serialization.
			_xmlSerializer = new XmlSerializer(typeof(MethodData));

			// Receive the measuring-line purge limits only so that the five-argument GetLimit can
			// also fetch the default.
			Int32 minMeasuringLinePurgeVolume = 0;
			Int32 maxMeasuringLinePurgeVolume = 0;
            // The loaded descriptions depend on Model and InjectionType, so both are set before
            // LoadPropertyDescription. SIL30AC with direct injection supplies every limit up to
            // the loop reload.
            MethodPropertyManager mpmUIComponent = new MethodPropertyManager();
			mpmUIComponent.Model = EnumSamplerType.SIL30AC;
			mpmUIComponent.InjectionType = ConfigData.EnumInjectionType.Direct;
			mpmUIComponent.LoadPropertyDescription();

			// Int overload: a double description is truncated toward zero, so a max of 12.7
			// becomes 12.
			GetLimit(mpmUIComponent, "NeedleStrokeOffsetValue", ref MIN_NEEDLE_STROKE_OFFSET, ref MAX_NEEDLE_STROKE_OFFSET);
			// The double overload that also takes an init value reads both the limits and the
			// description's default.
			GetLimit(mpmUIComponent, "InjectionVolume", ref MIN_InjectionVolume, ref MAX_InjectionVolume, ref INIT_InjectionVolume);
			GetLimit(mpmUIComponent, "SamplingSpeed", ref MIN_SAMPLING_SPEED, ref MAX_SAMPLING_SPEED, ref INIT_SAMPLING_SPEED);
			GetLimit(mpmUIComponent, "CoolerTemperature", ref MIN_COOLER_TEMPERATURE, ref MAX_COOLER_TEMPERATURE);
			GetLimit(mpmUIComponent, "ExternalRinse_DipTime", ref MIN_RINSE_DIP_TIME, ref MAX_RINSE_DIP_TIME, ref INIT_RINSE_DIP_TIME);
			GetLimit(mpmUIComponent, "ExternalRinse_RinseTime", ref MIN_RINSE_TIME, ref MAX_RINSE_TIME, ref INIT_RINSE_TIME);
			GetLimit(mpmUIComponent, "ControlVialNeedleStroke", ref MIN_CONTROL_VIAL_NEEDLE_STROKE, ref MAX_CONTROL_VIAL_NEEDLE_STROKE);
			GetLimit(mpmUIComponent, "AirGapVolume", ref MIN_AIR_GAP_VOLUME, ref MAX_AIR_GAP_VOLUME);
			GetLimit(mpmUIComponent, "RinsingSpeed", ref MIN_RINSING_SPEED, ref MAX_RINSING_SPEED, ref INIT_RINSING_SPEED);
			GetLimit(mpmUIComponent, "RinsingPortPurgeVolume", ref MIN_RINSE_VOLUME, ref MAX_RINSE_VOLUME, ref INIT_RINSE_VOLUME);
			GetLimit(mpmUIComponent, "MeasuringLinePurgeVolume", ref minMeasuringLinePurgeVolume, ref maxMeasuringLinePurgeVolume, ref INIT_MEASURING_LINE_PURGE_VOLUME);
			GetLimit(mpmUIComponent, "InternalRinse_RinsingStartTime", ref MIN_RINSING_START_TIME, ref MAX_RINSING_START_TIME, ref INIT_RINSING_START_TIME);
			GetLimit(mpmUIComponent, "InternalRinse_EquilibrationStartTime", ref MIN_RINSING_START_TIME, ref MAX_RINSING_START_TIME, ref INIT_EquilibrationStartTime);
			GetLimit(mpmUIComponent, "InternalRinse_EquilibrationHoldTime", ref MIN_RINSING_START_TIME, ref MAX_RINSING_START_TIME, ref INIT_EquilibrationHoldTime);
            // PurgeTimeML's limits and default become the shared purge settings range, replacing
            // 0.1, 25 and 25 only when present.
            GetLimit( mpmUIComponent, "PurgeTimeML", ref MIN_PURGE_SETTINGS_TIME, ref MAX_PURGE_SETTINGS_TIME, ref INIT_PURGE_SETTINGS_TIME );
            GetLimit( mpmUIComponent, "PretreatmentOverlapTime", ref MIN_PRETREATMENT_OVERRAP_TIME, ref MAX_PRETREATMENT_OVERRAP_TIME, ref INIT_PRETREATMENT_OVERRAP_TIME );

            // String overload: only a default is read, here the initial rinse sequence, which
            // otherwise stays empty.
            GetLimit( mpmUIComponent, "InternalRinse_RinsingSequence", ref INIT_INTERNAL_RINSE_SEQUENCE );
            GetLimit( mpmUIComponent, "InternalRinse_RinseVolume", ref MIN_InternalRinseVolume, ref MAX_InternalRinseVolume, ref INIT_InternalRinseVolume );

			// Reloading as loop injection provides the descriptions of the loop-only settings
			// looked up next; values already read from the direct-injection set stay as they are.
			mpmUIComponent.InjectionType = ConfigData.EnumInjectionType.Loop;
			mpmUIComponent.LoadPropertyDescription();

			GetLimit(mpmUIComponent, "SampleDischargeSpeed", ref MIN_DISCHARGE_SPEED, ref MAX_DISCHARGE_SPEED, ref INIT_DISCHARGE_SPEED);
			GetLimit(mpmUIComponent, "ExcessVolume", ref MIN_EXCESS_VOLUME, ref MAX_EXCESS_VOLUME);
			GetLimit(mpmUIComponent, "LoopFillFactor", ref MIN_LOOP_FILL_FACTOR, ref MAX_LOOP_FILL_FACTOR);
		}

		/// <summary>
		/// This method gets the limit value from the property manager.
		/// </summary>
		/// <param name="propertyManager">
		/// The property manager.
		/// </param>
		/// <param name="id">
		/// The id.
		/// </param>
		/// <param name="minValue">
		/// The minimum value.
		/// </param>
		/// <param name="maxValue">
		/// The maximum value.
		/// </param>
		private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue)
		{
			// Int limits are copied as is and double limits are truncated toward zero. A
			// description of neither kind, or null, leaves both refs unchanged.
			IUCKeyIdentification keyId = null;
			keyId = propertyManager.GetDescription(id);
			if (keyId is IUCKeyIdentificationLimitInt)
			{
				minValue = ((IUCKeyIdentificationLimitInt)keyId).MinValue;
				maxValue = ((IUCKeyIdentificationLimitInt)keyId).MaxValue;
			}
			else if (keyId is IUCKeyIdentificationLimitDouble)
			{
				minValue = (int)((IUCKeyIdentificationLimitDouble)keyId).MinValue;
				maxValue = (int)((IUCKeyIdentificationLimitDouble)keyId).MaxValue;
			}
		}

		/// <summary>
		/// This method gets the limit value from the property manager.
		/// </summary>
		/// <param name="propertyManager">
		/// The property manager.
		/// </param>
		/// <param name="id">
		/// The id.
		/// </param>
		/// <param name="minValue">
		/// The minimum value.
		/// </param>
		/// <param name="maxValue">
		/// The maximum value.
		/// </param>
		/// <param name="initValue">
		/// The initialization value.
		/// </param>
		private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
		{
			// Limits first, then the default from the same description; a double default is
			// truncated, so 2.5 gives 2.
			GetLimit(propertyManager, id, ref minValue, ref maxValue);

			IUCKeyIdentification keyId = null;
			keyId = propertyManager.GetDescription(id);
			if (keyId is IUCKeyIdentificationDefault)
			{
				IUCKeyValue value = ((IUCKeyIdentificationDefault)keyId).CreateDefaultValue();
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
		/// This method gets the limit value from the property manager.
		/// </summary>
		/// <param name="propertyManager">
		/// The property manager.
		/// </param>
		/// <param name="id">
		/// The id.
		/// </param>
		/// <param name="minValue">
		/// The minimum value.
		/// </param>
		/// <param name="maxValue">
		/// The maximum value.
		/// </param>
		private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
		{
			// Only double limits are read; a description with int limits leaves both refs at their
			// prior values.
			IUCKeyIdentification keyId = null;
			keyId = propertyManager.GetDescription(id);
			if (keyId is IUCKeyIdentificationLimitDouble)
			{
				minValue = ((IUCKeyIdentificationLimitDouble)keyId).MinValue;
				maxValue = ((IUCKeyIdentificationLimitDouble)keyId).MaxValue;
			}
		}

		/// <summary>
		/// This method gets the limit value from the property manager.
		/// </summary>
		/// <param name="propertyManager">
		/// The property manager.
		/// </param>
		/// <param name="id">
		/// The id.
		/// </param>
		/// <param name="minValue">
		/// The minimum value.
		/// </param>
		/// <param name="maxValue">
		/// The maximum value.
		/// </param>
		/// <param name="initValue">
		/// The initialization value.
		/// </param>
		private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
		{
			// Limits first, then the default; only a double default is taken, and an int default
			// leaves initValue as it was.
			GetLimit(propertyManager, id, ref minValue, ref maxValue);

			IUCKeyIdentification keyId = null;
			keyId = propertyManager.GetDescription(id);
			if (keyId is IUCKeyIdentificationDefault)
			{
				IUCKeyValue value = ((IUCKeyIdentificationDefault)keyId).CreateDefaultValue();
				if (value is IUCKeyValueDouble)
				{
					initValue = ((IUCKeyValueDouble)value).Value;
				}
			}
		}

		/// <summary>
		/// This method gets the initialization value from the property manager.
		/// </summary>
		/// <param name="propertyManager">
		/// The property manager.
		/// </param>
		/// <param name="id">
		/// The id.
		/// </param>
		/// <param name="initValue">
		/// The initialization value.
		/// </param>
		private static void GetLimit( MethodPropertyManager propertyManager, string id, ref string initValue )
		{
			IUCKeyIdentification keyId = null;
			keyId = propertyManager.GetDescription( id );
			// Reads only a string default; any other default kind or description leaves initValue
			// unchanged.
			if ( keyId is IUCKeyIdentificationDefault )
			{
				IUCKeyValue value = ( ( IUCKeyIdentificationDefault )keyId ).CreateDefaultValue();
				if ( value is IUCKeyValueString )
				{
					initValue = ( ( IUCKeyValueString )value ).Value;
				}
			}
		}
		
		/// <summary>
		/// Returns the same shared instance as the static Serializer property.
		/// </summary>
		public XmlSerializer GetSerializer()
		{
			return _xmlSerializer;
		}

		/// <summary>
		/// Goes through the copy constructor, so nested settings and time-program entries are
		/// cloned, not shared with this object.
		/// </summary>
		public Object Clone()
		{
			return new MethodData(this);
		}

		/// <summary>
		/// XmlSerializer builds objects through this constructor and then sets properties. Every
		/// nested object the wrappers forward to must therefore be created here, or setting a
		/// wrapper during deserialization would dereference null.
		/// </summary>
		public MethodData()
		{
			Version = VERSION;
			Type = EnumComponentID.SAMPLER;
			TimeProgram = new List<TimeProgramData>();
			ExternalRinse = new ExternalRinseData();
			InternalRinse = new InternalRinseData();
			PurgeSettigs = new PurgeSettigsData();
			InjectionSettings = new InjectionSettingsData();
			NeedleStrokeTable = new NeedleStrokeRackData();
			StackA_NeedleStrokeTable = new NeedleStrokeStackData();
			StackB_NeedleStrokeTable = new NeedleStrokeStackData();
			StackC_NeedleStrokeTable = new NeedleStrokeStackData();
			StackD_NeedleStrokeTable = new NeedleStrokeStackData();
			Pretreat = new PretreatData();
		}

		/// <summary>
		/// Does not chain to the parameterless constructor: a nested member that is null in the
		/// source stays null in the copy, and members not assigned here keep their field defaults.
		/// </summary>
		protected MethodData(MethodData obj)
		{
			Version = obj.Version;
			Type = obj.Type;
			Model = obj.Model;
			ConfigurationXml = obj.ConfigurationXml;
			UseAutosampler = obj.UseAutosampler;
			NeedleStrokeRelativeMode = obj.NeedleStrokeRelativeMode;
			NeedleStrokeOffsetValue = obj.NeedleStrokeOffsetValue;
			StackA_NeedleStrokeOffsetValue = obj.StackA_NeedleStrokeOffsetValue;
			StackB_NeedleStrokeOffsetValue = obj.StackB_NeedleStrokeOffsetValue;
			StackC_NeedleStrokeOffsetValue = obj.StackC_NeedleStrokeOffsetValue;
			StackD_NeedleStrokeOffsetValue = obj.StackD_NeedleStrokeOffsetValue;
			if (obj.NeedleStrokeTable != null)
			{
				// Needle stroke tables are copied through their own Clone, so the copy gets its
				// own table objects.
				NeedleStrokeTable = (NeedleStrokeRackData)obj.NeedleStrokeTable.Clone();
			}
			if ( obj.StackA_NeedleStrokeTable != null )
			{
				StackA_NeedleStrokeTable = ( NeedleStrokeStackData )obj.StackA_NeedleStrokeTable.Clone();
			}
			if ( obj.StackB_NeedleStrokeTable != null )
			{
				StackB_NeedleStrokeTable = ( NeedleStrokeStackData )obj.StackB_NeedleStrokeTable.Clone();
			}
			if ( obj.StackC_NeedleStrokeTable != null )
			{
				StackC_NeedleStrokeTable = ( NeedleStrokeStackData )obj.StackC_NeedleStrokeTable.Clone();
			}
			if ( obj.StackD_NeedleStrokeTable != null )
			{
				StackD_NeedleStrokeTable = ( NeedleStrokeStackData )obj.StackD_NeedleStrokeTable.Clone();
			}
			SamplingSpeed = obj.SamplingSpeed;
			SampleDischargeSpeed = obj.SampleDischargeSpeed;
			CoolerTemperature_IsUsed = obj.CoolerTemperature_IsUsed;
			CoolerTemperature = obj.CoolerTemperature;
            RackL_UseTemperatureControl = obj.RackL_UseTemperatureControl;
            RackM_UseTemperatureControl = obj.RackM_UseTemperatureControl;
            RackR_UseTemperatureControl = obj.RackR_UseTemperatureControl;
			EnumRinse = obj.EnumRinse;
			RinsingSpeed = obj.RinsingSpeed;
			RinsingPortSolutionType = obj.RinsingPortSolutionType;
			InjectionVolume = obj.InjectionVolume;
			RinsingPortPurgeVolume = obj.RinsingPortPurgeVolume;
			MeasuringLinePurgeVolume = obj.MeasuringLinePurgeVolume;
			ExecuteSamplerPurge = obj.ExecuteSamplerPurge;

            // Overlap settings are copied only with pretreatment optimization enabled; otherwise
            // the copy keeps Off (value 0) and a time of 0.
            IOptionalSettings optionalSettings = OptionalSettings.Settings;
            if ( optionalSettings.PretreatmentOptimizationEnabled )
            {
                PretreatmentOverlapMode = obj.PretreatmentOverlapMode;
                PretreatmentOverlapTime = obj.PretreatmentOverlapTime;
            }
			if (obj.ExternalRinse != null)
			{
				ExternalRinse = (ExternalRinseData)obj.ExternalRinse.Clone();
			}
			if (obj.InternalRinse != null)
			{
				InternalRinse = (InternalRinseData)obj.InternalRinse.Clone();
			}
			if (obj.PurgeSettigs != null)
			{
                PurgeSettigs = (PurgeSettigsData)obj.PurgeSettigs.Clone();
            }
			if (obj.InjectionSettings != null)
			{
				InjectionSettings = (InjectionSettingsData)obj.InjectionSettings.Clone();
			}
			if (obj.Pretreat != null)
			{
				Pretreat = (PretreatData)obj.Pretreat.Clone();
			}
			if (obj.TimeProgram != null)
			{
				// A new list, so adding to the copy's program leaves the source untouched; null
				// entries are kept so positions match the source.
				TimeProgram = new List<TimeProgramData>();
				foreach (TimeProgramData timeProgram in obj.TimeProgram)
				{
					if (timeProgram != null)
					{
						TimeProgram.Add((TimeProgramData)timeProgram.Clone());
					}
					else
					{
						TimeProgram.Add(null);
					}
				}
			}
		}

        #region Nested Types

        /// <summary>
        /// MemberwiseClone gives an independent copy here because every member is an enum or an
        /// Int32.
        /// </summary>
        public class ExternalRinseData : ICloneable
		{
			public EnumRinseMode RinseMode { get; set; }
			public Int32 DipTime { get; set; }
			public EnumRinsePumpMethod RinsePumpMethod { get; set; }
			public Int32 RinseTime { get; set; }

			public Object Clone()
			{
				return MemberwiseClone();
			}
		}

		/// <summary>
		/// MemberwiseClone shares only the RinsingSequence string, which cannot be changed in
		/// place; the other members are value types.
		/// </summary>
		public class InternalRinseData : ICloneable
		{
			public Boolean SpecifyRinsingStartTime { get; set; }
			public Double RinsingStartTime { get; set; }
			public String RinsingSequence { get; set; }
			public Int32 RinseVolume { get; set; }
			public Boolean DoSampleEquilibration { get; set; }
			public Double EquilibrationStartTime { get; set; }
			public Double EquilibrationHoldTime { get; set; }
			public Boolean InjectionPortRinsingR_Zero { get; set; }
			public Boolean InjectionPortRinsingR_One { get; set; }
			public Boolean InjectionPortRinsingR_Two { get; set; }

			public Object Clone()
			{
				return MemberwiseClone();
			}
		}

		/// <summary>
		/// All members are doubles, so MemberwiseClone copies them fully.
		/// </summary>
		public class PurgeSettigsData : ICloneable
		{
			public Double PurgeTimeRP { get; set; }
			public Double PurgeTimeML { get; set; }
			public Double PurgeTimeR_Zero { get; set; }
			public Double PurgeTimeR_One { get; set; }
			public Double PurgeTimeR_Two { get; set; }
			public Double PurgeTime { get; set; }

			public Object Clone()
			{
				return MemberwiseClone();
			}
		}

		/// <summary>
		/// All members are value types or enums, so MemberwiseClone yields an independent copy.
		/// </summary>
		public class InjectionSettingsData : ICloneable
		{
			public Int32 ControlVialNeedleStroke { get; set; }
			public Boolean UseAirGapVolume { get; set; }
			public Double AirGapVolume { get; set; }
			public Int32 LoopInjectionType { get; set; }
			public Double LoopFillFactor { get; set; }
			public Double ExcessVolume { get; set; }
			public Boolean CheckRackInAnalysis { get; set; }
            public NeedleStrokeRackData.EnumRackType SamplerRack { get; set; }
			public NeedleStrokeStackData.EnumPlateType ChangerStackA { get; set; }
			public NeedleStrokeStackData.EnumPlateType ChangerStackB { get; set; }
			public NeedleStrokeStackData.EnumPlateType ChangerStackC { get; set; }
			public NeedleStrokeStackData.EnumPlateType ChangerStackD { get; set; }
			public NeedleStrokeStackData.EnumPlateType RackPlateL { get; set; }
			public NeedleStrokeStackData.EnumPlateType RackPlateM { get; set; }
			public NeedleStrokeStackData.EnumPlateType RackPlateR { get; set; }

			public Object Clone()
			{
				return MemberwiseClone();
			}
		}

		/// <summary>
		/// Numbered 0-3, the range ExternalRinse_RinseMode accepts.
		/// </summary>
		public enum EnumRinseMode
		{
			NoRinsing,
			BeforeAspiration,
			AfterAspiration,
			BeforeAfterAspiration
		}

        /// <summary>
        /// Numbered 0-2; Off is 0 and is therefore the default value of an unset overlap mode.
        /// </summary>
        public enum EnumPretreatmentOverlapMode 
        {
            Off,
            Automatic,
            Manual
        }

		/// <summary>
		/// Numbered 0-6, the range ExternalRinse_RinsePumpMethod accepts.
		/// </summary>
		public enum EnumRinsePumpMethod
		{
			Port,
			Pump,
			Pump_Port,
			Port_Pump,
			Port_Pump_Analysis,
			Auxiliary_One,
			Auxiliary_Two
		}

		#endregion
	}
}
