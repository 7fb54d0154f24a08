/*
 * Lets XmlSerializer read and write sampler method documents whose root element is SamplerMethod
 * in the empty namespace, using dedicated reader and writer classes. The XmlSerializer base first
 * asks CanDeserialize whether the root matches. It then gets a new reader or writer from
 * CreateReader or CreateWriter, attaches the underlying XML reader or writer to it, and passes it
 * to the protected Deserialize or Serialize override. Those overrides cast the helper back to its
 * concrete type and hand the work to Read161_SamplerMethod or Write161_SamplerMethod. While the
 * reader is being set up, InitIDs enters a fixed set of XML names into the stream's name table, so
 * later name checks can compare string references.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData 
{
	using System;
	using System.Xml.Serialization;
	
	
	/// <summary>
	/// This class is intended to be used with the XmlSerializer class.  It can deserializeobjects of type 'SamplerMethodData'.
	/// </summary>
	/// <remarks>
	/// You should not use this class directly.
	/// </remarks>
	public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
	{
		/// <summary>
		/// The XmlSerializationReader base calls this during its initialization, after the
		/// XmlReader has been attached, so Reader and its NameTable are available here. Run before
		/// that point, Reader would still be null and the first line would throw. Each Add call
		/// returns the table's single shared instance for that string, adding the string only if it
		/// is absent, and stores that instance in the matching id field. Equal names then resolve
		/// to one object, so names read from the stream can be matched against these fields by
		/// reference instead of character by character.
		/// </summary>
		protected override void InitIDs()
		{
			// The assignments do not depend on one another, so their order carries no meaning.
			// Supporting another XML name takes a new id field plus one Add line here. A field
			// that no line assigns keeps its default of null. Because Add returns the existing
			// entry for a string already in the table, running these lines again on the same table
			// stores the same references.
			id235_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength4");
			id30_RinsingPortPurgeVolume = Reader.NameTable.Add(@"RinsingPortPurgeVolume");
			id262_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength1");
			id74_Pretreat_Program_EditPage = Reader.NameTable.Add(@"Pretreat_Program_EditPage");
			id241_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength3");
			id247_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength2");
			id27_RinseType = Reader.NameTable.Add(@"RinseType");
			id274_DegassingUnitState = Reader.NameTable.Add(@"DegassingUnitState");
			id114_Command = Reader.NameTable.Add(@"Command");
			id92_Item = Reader.NameTable.Add(@"Pretreat_Reagent_SourceVialNumber");
			id89_Pretreat_Dilution_Comment = Reader.NameTable.Add(@"Pretreat_Dilution_Comment");
			id95_Pretreat_Reagent_Reagent1Use = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent1Use");
			id133_UVD_Command_Lamp = Reader.NameTable.Add(@"UVD_Command_Lamp");
			id198_Subcon_Command_ValveA_Position = Reader.NameTable.Add(@"Subcon_Command_ValveA_Position");
			id68_PretreatmentOverlapTime = Reader.NameTable.Add(@"PretreatmentOverlapTime");
			id80_Pretreat_Dilution_DiluentVial = Reader.NameTable.Add(@"Pretreat_Dilution_DiluentVial");
			id59_SamplerRack = Reader.NameTable.Add(@"SamplerRack");
			id185_OvenC_Command_ValveL_Position = Reader.NameTable.Add(@"OvenC_Command_ValveL_Position");
			// Field names ending in _Item are filled the same way as the others. Only the string
			// literal on the right says which XML name the field holds, so go by the literal when
			// tracing which field matches which element.
			id83_Item = Reader.NameTable.Add(@"Pretreat_Dilution_DilutionTotalVolume");
			id29_Item = Reader.NameTable.Add(@"InternalRinse_RinsingPortSolution");
			id206_Item = Reader.NameTable.Add(@"SubconB_Command_ValveD_Position");
			id197_Item = Reader.NameTable.Add(@"SubconA_Command_SolenoidValve_Position");
			id17_StackB_NeedleStrokeTable = Reader.NameTable.Add(@"StackB_NeedleStrokeTable");
			id52_ControlVialNeedleStroke = Reader.NameTable.Add(@"ControlVialNeedleStroke");
			id254_FLD_DetA_Command_Mark = Reader.NameTable.Add(@"FLD_DetA_Command_Mark");
			id136_UVD_Command_Response = Reader.NameTable.Add(@"UVD_Command_Response");
			id106_Item = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent3Volume");
			id165_OvenD_Command_LinearTemp = Reader.NameTable.Add(@"OvenD_Command_LinearTemp");
			id11_StackA_NeedleStrokeOffsetValue = Reader.NameTable.Add(@"StackA_NeedleStrokeOffsetValue");
			id284_NeedleStrokeStackData = Reader.NameTable.Add(@"NeedleStrokeStackData");
			id220_FLD_Command_Gain = Reader.NameTable.Add(@"FLD_Command_Gain");
			id97_Item = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent1VialNumber");
			id261_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetA_Command_Sensitivity");
			id94_Item = Reader.NameTable.Add(@"Pretreat_Reagent_SourceVialVolume");
			id144_UVD_DetB_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetB_Command_PolarityType");
			id164_OvenB_Command_LinearTemp = Reader.NameTable.Add(@"OvenB_Command_LinearTemp");
			id85_Pretreat_Dilution_MixingCount = Reader.NameTable.Add(@"Pretreat_Dilution_MixingCount");
			id129_UVD_DetA_Command_Waste = Reader.NameTable.Add(@"UVD_DetA_Command_Waste");
			id263_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength1");
			id22_CoolerTemperature_IsUsed = Reader.NameTable.Add(@"CoolerTemperature_IsUsed");
			id116_CommandBase = Reader.NameTable.Add(@"CommandBase");
			id279_Power = Reader.NameTable.Add(@"Power");
			id110_Item = Reader.NameTable.Add(@"Pretreat_Reagent_MixingWaitTime");
			id122_Item = Reader.NameTable.Add(@"UVD_DetB_Command_CellTemperature");
			// Name table lookups are ordinal and case-sensitive. Short names such as Rvr here and
			// Rvl further down are therefore separate entries, and a document spelling either with
			// different letter case would produce a different string from the table.
			id276_Rvr = Reader.NameTable.Add(@"Rvr");
			id225_Item = Reader.NameTable.Add(@"FLD_DetA_Command_UseTemperatureControl");
			id228_FLD_DetA_Command_Response = Reader.NameTable.Add(@"FLD_DetA_Command_Response");
			id248_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength2");
			id222_FLD_DetA_Command_Gain = Reader.NameTable.Add(@"FLD_DetA_Command_Gain");
			id226_FLD_Command_Response = Reader.NameTable.Add(@"FLD_Command_Response");
			id266_Sensitivity = Reader.NameTable.Add(@"Sensitivity");
			id188_Pump_Command_SolenoidValve = Reader.NameTable.Add(@"Pump_Command_SolenoidValve");
			id35_ExternalRinse_RinseTime = Reader.NameTable.Add(@"ExternalRinse_RinseTime");
			id65_RackPlateM = Reader.NameTable.Add(@"RackPlateM");
			id218_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput1Range");
			id137_UVD_DetB_Command_Response = Reader.NameTable.Add(@"UVD_DetB_Command_Response");
			id153_Syscon_Command_Purge = Reader.NameTable.Add(@"Syscon_Command_Purge");
			id178_OvenC_Command_Temperature = Reader.NameTable.Add(@"OvenC_Command_Temperature");
			id143_UVD_DetA_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetA_Command_PolarityType");
			id199_Item = Reader.NameTable.Add(@"SubconB_Command_ValveA_Position");
			id13_StackC_NeedleStrokeOffsetValue = Reader.NameTable.Add(@"StackC_NeedleStrokeOffsetValue");
			id201_Subcon_Command_ValveB_Position = Reader.NameTable.Add(@"Subcon_Command_ValveB_Position");
			id287_RackCode = Reader.NameTable.Add(@"RackCode");
			id84_Item = Reader.NameTable.Add(@"Pretreat_Dilution_DilutionFactor");
			id237_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength4");
			id50_PurgeTime = Reader.NameTable.Add(@"PurgeTime");
			id37_InternalRinse_RinsingStartTime = Reader.NameTable.Add(@"InternalRinse_RinsingStartTime");
			id113_Time = Reader.NameTable.Add(@"Time");
			id186_OvenB_Command_ValveL_Position = Reader.NameTable.Add(@"OvenB_Command_ValveL_Position");
			id98_Item = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent1Volume");
			id125_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength2");
			id32_ExternalRinse_RinseMode = Reader.NameTable.Add(@"ExternalRinse_RinseMode");
			id104_Item = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent3TrayNumber");
			id45_Item = Reader.NameTable.Add(@"InternalRinse_InjectionPortRinsingR2");
			id233_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength4");
			id156_Syscon_Command_Event = Reader.NameTable.Add(@"Syscon_Command_Event");
			id5_Type = Reader.NameTable.Add(@"Type");
			id163_OvenA_Command_LinearTemp = Reader.NameTable.Add(@"OvenA_Command_LinearTemp");
			id249_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength2");
			id257_FLD_DetB_Command_Zero = Reader.NameTable.Add(@"FLD_DetB_Command_Zero");
			id227_FLD_DetB_Command_Response = Reader.NameTable.Add(@"FLD_DetB_Command_Response");
			id240_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength3");
			id54_AirGapVolume = Reader.NameTable.Add(@"AirGapVolume");
			id255_FLD_DetB_Command_Mark = Reader.NameTable.Add(@"FLD_DetB_Command_Mark");
			id168_OvenD_Command_ValveR_Position = Reader.NameTable.Add(@"OvenD_Command_ValveR_Position");
			id167_Oven_Command_ValveR_Position = Reader.NameTable.Add(@"Oven_Command_ValveR_Position");
			id289_NeedleStrokeRackData = Reader.NameTable.Add(@"NeedleStrokeRackData");
			id36_Item = Reader.NameTable.Add(@"InternalRinse_SpecifyRinsingStartTime");
			id172_Oven_Command_Off = Reader.NameTable.Add(@"Oven_Command_Off");
			id234_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength4");
			id177_Oven_Command_Temperature = Reader.NameTable.Add(@"Oven_Command_Temperature");
			id158_Autosampler_Command_Inject = Reader.NameTable.Add(@"Autosampler_Command_Inject");
			id105_Item = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent3VialNumber");
			id195_Item = Reader.NameTable.Add(@"SubconA_Command_DegassingUnitMode");
			id196_Item = Reader.NameTable.Add(@"Subcon_Command_SolenoidValve_Position");
			id216_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput2Range");
			id288_NeedleStroke = Reader.NameTable.Add(@"NeedleStroke");
			id280_Purge = Reader.NameTable.Add(@"Purge");
			id10_NeedleStrokeOffsetValue = Reader.NameTable.Add(@"NeedleStrokeOffsetValue");
			id239_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength3");
			id100_Item = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent2TrayNumber");
			// MethodData and SamplerMethod are separate entries. Only SamplerMethod is the root
			// name that CanDeserialize accepts.
			id3_MethodData = Reader.NameTable.Add(@"MethodData");
			id20_SamplingSpeed = Reader.NameTable.Add(@"SamplingSpeed");
			id41_Item = Reader.NameTable.Add(@"InternalRinse_EquilibrationStartTime");
			id75_Pretreat_Program_Comment = Reader.NameTable.Add(@"Pretreat_Program_Comment");
			id117_UVD_Command = Reader.NameTable.Add(@"UVD_Command");
			id33_ExternalRinse_DipTime = Reader.NameTable.Add(@"ExternalRinse_DipTime");
			id212_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetB_Command_RF_Plot");
			id252_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength1");
			id209_Item = Reader.NameTable.Add(@"SubconB_Command_ValveC_Position");
			id6_Model = Reader.NameTable.Add(@"Model");
			id221_FLD_DetB_Command_Gain = Reader.NameTable.Add(@"FLD_DetB_Command_Gain");
			id268_Response = Reader.NameTable.Add(@"Response");
			id142_UVD_Command_PolarityType = Reader.NameTable.Add(@"UVD_Command_PolarityType");
			id259_FLD_Command_Sensitivity = Reader.NameTable.Add(@"FLD_Command_Sensitivity");
			id150_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetA_Command_SPD_Plot");
			id154_Syscon_Command_Start = Reader.NameTable.Add(@"Syscon_Command_Start");
			id282_Lamp = Reader.NameTable.Add(@"Lamp");
			id267_XeLamp = Reader.NameTable.Add(@"XeLamp");
			id281_Polarity = Reader.NameTable.Add(@"Polarity");
			id14_StackD_NeedleStrokeOffsetValue = Reader.NameTable.Add(@"StackD_NeedleStrokeOffsetValue");
			id91_Item = Reader.NameTable.Add(@"Pretreat_Reagent_SourceVialTrayNumber");
			id161_Oven_Command = Reader.NameTable.Add(@"Oven_Command");
			id194_Item = Reader.NameTable.Add(@"Subcon_Command_DegassingUnitMode");
			id4_Version = Reader.NameTable.Add(@"Version");
			id271_RecorderRange = Reader.NameTable.Add(@"RecorderRange");
			id170_OvenA_Command_ValveR_Position = Reader.NameTable.Add(@"OvenA_Command_ValveR_Position");
			id28_RinsingSpeed = Reader.NameTable.Add(@"RinsingSpeed");
			id175_OvenC_Command_Off = Reader.NameTable.Add(@"OvenC_Command_Off");
			id155_Syscon_Command_Power = Reader.NameTable.Add(@"Syscon_Command_Power");
			id236_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength4");
			id78_Item = Reader.NameTable.Add(@"Pretreat_Dilution_SourceVialNumber");
			id187_Pump_Command = Reader.NameTable.Add(@"Pump_Command");
			id9_NeedleStrokeRelativeMode = Reader.NameTable.Add(@"NeedleStrokeRelativeMode");
			id211_FLD_Command_RF_Plot = Reader.NameTable.Add(@"FLD_Command_RF_Plot");
			id134_UVD_DetB_Command_Lamp = Reader.NameTable.Add(@"UVD_DetB_Command_Lamp");
			id230_FLD_DetB_Command_Lamp = Reader.NameTable.Add(@"FLD_DetB_Command_Lamp");
			id184_OvenD_Command_ValveL_Position = Reader.NameTable.Add(@"OvenD_Command_ValveL_Position");
			id107_Pretreat_Reagent_MixingCount = Reader.NameTable.Add(@"Pretreat_Reagent_MixingCount");
			id215_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput2Range");
			id58_CheckRackInAnalysis = Reader.NameTable.Add(@"CheckRackInAnalysis");
			id277_LinearTemperature = Reader.NameTable.Add(@"LinearTemperature");
			id119_UVD_DetA_Command_Zero = Reader.NameTable.Add(@"UVD_DetA_Command_Zero");
			id111_Pretreat_Reagent_Comment = Reader.NameTable.Add(@"Pretreat_Reagent_Comment");
			id101_Item = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent2VialNumber");
			id290_RackNeedleStroke = Reader.NameTable.Add(@"RackNeedleStroke");
			id21_SampleDischargeSpeed = Reader.NameTable.Add(@"SampleDischargeSpeed");
			id102_Item = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent2Volume");
			// The numbers inside the field names do not follow line order. For example, id49 for
			// PurgeTimeR1 is set before id48 for PurgeTimeR0 and id51 for PurgeTimeR2. This has no
			// effect on the result, because each line only stores the table entry for its own
			// string.
			id49_PurgeTimeR1 = Reader.NameTable.Add(@"PurgeTimeR1");
			id48_PurgeTimeR0 = Reader.NameTable.Add(@"PurgeTimeR0");
			id51_PurgeTimeR2 = Reader.NameTable.Add(@"PurgeTimeR2");
			id127_UVD_Command_Waste = Reader.NameTable.Add(@"UVD_Command_Waste");
			id12_StackB_NeedleStrokeOffsetValue = Reader.NameTable.Add(@"StackB_NeedleStrokeOffsetValue");
			id64_RackPlateL = Reader.NameTable.Add(@"RackPlateL");
			id132_UVD_DetB_Command_Mark = Reader.NameTable.Add(@"UVD_DetB_Command_Mark");
			id181_OvenB_Command_Temperature = Reader.NameTable.Add(@"OvenB_Command_Temperature");
			// SamplerMethod is also the root local name that CanDeserialize checks for. The two
			// strings are written out separately, so editing one does not change the other.
			id1_SamplerMethod = Reader.NameTable.Add(@"SamplerMethod");
			id217_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput1Range");
			id47_PurgeTimeML = Reader.NameTable.Add(@"PurgeTimeML");
			id157_Autosampler_Command = Reader.NameTable.Add(@"Autosampler_Command");
			id118_UVD_Command_Zero = Reader.NameTable.Add(@"UVD_Command_Zero");
			id224_Item = Reader.NameTable.Add(@"FLD_DetB_Command_UseTemperatureControl");
			id146_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength1");
			id193_Subcon_Command = Reader.NameTable.Add(@"Subcon_Command");
			id246_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength2");
			id76_Pretreat_Dilution_SourceVial = Reader.NameTable.Add(@"Pretreat_Dilution_SourceVial");
			id135_UVD_DetA_Command_Lamp = Reader.NameTable.Add(@"UVD_DetA_Command_Lamp");
			id253_FLD_Command_Mark = Reader.NameTable.Add(@"FLD_Command_Mark");
			id56_LoopFillFactor = Reader.NameTable.Add(@"LoopFillFactor");
			id203_Item = Reader.NameTable.Add(@"SubconB_Command_ValveB_Position");
			id61_ChangerStackB = Reader.NameTable.Add(@"ChangerStackB");
			id62_ChangerStackC = Reader.NameTable.Add(@"ChangerStackC");
			id60_ChangerStackA = Reader.NameTable.Add(@"ChangerStackA");
			id147_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength1");
			id63_ChangerStackD = Reader.NameTable.Add(@"ChangerStackD");
			id18_StackC_NeedleStrokeTable = Reader.NameTable.Add(@"StackC_NeedleStrokeTable");
			id223_Item = Reader.NameTable.Add(@"FLD_Command_UseTemperatureControl");
			id219_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput1Range");
			id229_FLD_Command_Lamp = Reader.NameTable.Add(@"FLD_Command_Lamp");
			id183_OvenA_Command_ValveL_Position = Reader.NameTable.Add(@"OvenA_Command_ValveL_Position");
			id86_Pretreat_Dilution_MixingVolume = Reader.NameTable.Add(@"Pretreat_Dilution_MixingVolume");
			id69_Pretreat_Mode = Reader.NameTable.Add(@"Pretreat_Mode");
			id275_Rvl = Reader.NameTable.Add(@"Rvl");
			id42_Item = Reader.NameTable.Add(@"InternalRinse_EquilibrationHoldTime");
			id264_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength1");
			id43_Item = Reader.NameTable.Add(@"InternalRinse_InjectionPortRinsingR0");
			id128_UVD_DetB_Command_Waste = Reader.NameTable.Add(@"UVD_DetB_Command_Waste");
			id179_OvenD_Command_Temperature = Reader.NameTable.Add(@"OvenD_Command_Temperature");
			id2_Item = Reader.NameTable.Add(@"");
			id180_OvenA_Command_Temperature = Reader.NameTable.Add(@"OvenA_Command_Temperature");
			id130_UVD_Command_Mark = Reader.NameTable.Add(@"UVD_Command_Mark");
			id232_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength4");
			id123_Item = Reader.NameTable.Add(@"UVD_DetA_Command_CellTemperature");
			id250_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength1");
			id244_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength2");
			id238_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength3");
			id72_Pretreat_Program_Command = Reader.NameTable.Add(@"Pretreat_Program_Command");
			id260_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetB_Command_Sensitivity");
			id283_Waste = Reader.NameTable.Add(@"Waste");
			id34_ExternalRinse_RinsePumpMethod = Reader.NameTable.Add(@"ExternalRinse_RinsePumpMethod");
			id210_FLD_Command = Reader.NameTable.Add(@"FLD_Command");
			id251_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength1");
			id7_ConfigurationXml = Reader.NameTable.Add(@"ConfigurationXml");
			id25_RackM_UseTemperatureControl = Reader.NameTable.Add(@"RackM_UseTemperatureControl");
			id96_Item = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent1TrayNumber");
			id286_StackNeedleStroke = Reader.NameTable.Add(@"StackNeedleStroke");
			id243_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength3");
			id176_OvenB_Command_Off = Reader.NameTable.Add(@"OvenB_Command_Off");
			id46_PurgeTimeRP = Reader.NameTable.Add(@"PurgeTimeRP");
			id38_InternalRinse_RinsingSequence = Reader.NameTable.Add(@"InternalRinse_RinsingSequence");
			id40_Item = Reader.NameTable.Add(@"InternalRinse_DoSampleEquilibration");
			id245_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength2");
			id213_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetA_Command_RF_Plot");
			id79_Item = Reader.NameTable.Add(@"Pretreat_Dilution_SourceVialOffset");
			id214_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput2Range");
			id82_Item = Reader.NameTable.Add(@"Pretreat_Dilution_DiluentVialNumber");
			id66_RackPlateR = Reader.NameTable.Add(@"RackPlateR");
			id115_Comment = Reader.NameTable.Add(@"Comment");
			id109_Item = Reader.NameTable.Add(@"Pretreat_Reagent_UseMixingUpperAir");
			id159_Autosampler_Command_Spurge = Reader.NameTable.Add(@"Autosampler_Command_Spurge");
			id81_Item = Reader.NameTable.Add(@"Pretreat_Dilution_DiluentVialTrayNumber");
			id24_RackL_UseTemperatureControl = Reader.NameTable.Add(@"RackL_UseTemperatureControl");
			id200_Item = Reader.NameTable.Add(@"SubconA_Command_ValveA_Position");
			id182_Oven_Command_ValveL_Position = Reader.NameTable.Add(@"Oven_Command_ValveL_Position");
			id15_NeedleStrokeTable = Reader.NameTable.Add(@"NeedleStrokeTable");
			id140_Item = Reader.NameTable.Add(@"UVD_DetB_Command_RecorderOutputRange");
			id192_Pump_Command_SolenoidValveD = Reader.NameTable.Add(@"Pump_Command_SolenoidValveD");
			id189_Pump_Command_SolenoidValveA = Reader.NameTable.Add(@"Pump_Command_SolenoidValveA");
			id145_UVD_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_Command_Wavelength1");
			id190_Pump_Command_SolenoidValveC = Reader.NameTable.Add(@"Pump_Command_SolenoidValveC");
			id191_Pump_Command_SolenoidValveB = Reader.NameTable.Add(@"Pump_Command_SolenoidValveB");
			id231_FLD_DetA_Command_Lamp = Reader.NameTable.Add(@"FLD_DetA_Command_Lamp");
			id152_Syscon_Command_Stop = Reader.NameTable.Add(@"Syscon_Command_Stop");
			id202_Item = Reader.NameTable.Add(@"SubconA_Command_ValveB_Position");
			id272_Valve = Reader.NameTable.Add(@"Valve");
			id57_ExcessVolume = Reader.NameTable.Add(@"ExcessVolume");
			id148_UVD_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_Command_SPD_Plot");
			id121_UVD_Command_CellTemperature = Reader.NameTable.Add(@"UVD_Command_CellTemperature");
			id67_PretreatmentOverlapMode = Reader.NameTable.Add(@"PretreatmentOverlapMode");
			id16_StackA_NeedleStrokeTable = Reader.NameTable.Add(@"StackA_NeedleStrokeTable");
			id285_NeedleStrokeData = Reader.NameTable.Add(@"NeedleStrokeData");
			id174_OvenD_Command_Off = Reader.NameTable.Add(@"OvenD_Command_Off");
			id39_InternalRinse_RinseVolume = Reader.NameTable.Add(@"InternalRinse_RinseVolume");
			id204_Subcon_Command_ValveD_Position = Reader.NameTable.Add(@"Subcon_Command_ValveD_Position");
			id53_UseAirGapVolume = Reader.NameTable.Add(@"UseAirGapVolume");
			id70_TimeProgram = Reader.NameTable.Add(@"TimeProgram");
			id270_Gain = Reader.NameTable.Add(@"Gain");
			id55_LoopInjectionType = Reader.NameTable.Add(@"LoopInjectionType");
			id71_TimeProgramData = Reader.NameTable.Add(@"TimeProgramData");
			id162_Oven_Command_LinearTemp = Reader.NameTable.Add(@"Oven_Command_LinearTemp");
			id19_StackD_NeedleStrokeTable = Reader.NameTable.Add(@"StackD_NeedleStrokeTable");
			id265_Wavelength = Reader.NameTable.Add(@"Wavelength");
			id44_Item = Reader.NameTable.Add(@"InternalRinse_InjectionPortRinsingR1");
			id93_Item = Reader.NameTable.Add(@"Pretreat_Reagent_SourceVialOffset");
			id169_OvenC_Command_ValveR_Position = Reader.NameTable.Add(@"OvenC_Command_ValveR_Position");
			id205_Item = Reader.NameTable.Add(@"SubconA_Command_ValveD_Position");
			id207_Subcon_Command_ValveC_Position = Reader.NameTable.Add(@"Subcon_Command_ValveC_Position");
			id166_OvenC_Command_LinearTemp = Reader.NameTable.Add(@"OvenC_Command_LinearTemp");
			id242_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength3");
			id173_OvenA_Command_Off = Reader.NameTable.Add(@"OvenA_Command_Off");
			id103_Pretreat_Reagent_Reagent3Use = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent3Use");
			id124_UVD_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_Command_Wavelength2");
			id112_ExecuteSamplerPurge = Reader.NameTable.Add(@"ExecuteSamplerPurge");
			id126_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength2");
			id26_RackR_UseTemperatureControl = Reader.NameTable.Add(@"RackR_UseTemperatureControl");
			id23_CoolerTemperature = Reader.NameTable.Add(@"CoolerTemperature");
			id258_FLD_DetA_Command_Zero = Reader.NameTable.Add(@"FLD_DetA_Command_Zero");
			id171_OvenB_Command_ValveR_Position = Reader.NameTable.Add(@"OvenB_Command_ValveR_Position");
			id208_Item = Reader.NameTable.Add(@"SubconA_Command_ValveC_Position");
			id138_UVD_DetA_Command_Response = Reader.NameTable.Add(@"UVD_DetA_Command_Response");
			id149_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetB_Command_SPD_Plot");
			id139_Item = Reader.NameTable.Add(@"UVD_Command_RecorderOutputRange");
			id141_Item = Reader.NameTable.Add(@"UVD_DetA_Command_RecorderOutputRange");
			id90_Pretreat_Reagent_SourceVial = Reader.NameTable.Add(@"Pretreat_Reagent_SourceVial");
			id131_UVD_DetA_Command_Mark = Reader.NameTable.Add(@"UVD_DetA_Command_Mark");
			id108_Pretreat_Reagent_MixingVolume = Reader.NameTable.Add(@"Pretreat_Reagent_MixingVolume");
			id256_FLD_Command_Zero = Reader.NameTable.Add(@"FLD_Command_Zero");
			id269_Temperature = Reader.NameTable.Add(@"Temperature");
			id99_Pretreat_Reagent_Reagent2Use = Reader.NameTable.Add(@"Pretreat_Reagent_Reagent2Use");
			id31_MeasuringLinePurgeVolume = Reader.NameTable.Add(@"MeasuringLinePurgeVolume");
			id278_Event = Reader.NameTable.Add(@"Event");
			id77_Item = Reader.NameTable.Add(@"Pretreat_Dilution_SourceVialTrayNumber");
			id151_Syscon_Command = Reader.NameTable.Add(@"Syscon_Command");
			id120_UVD_DetB_Command_Zero = Reader.NameTable.Add(@"UVD_DetB_Command_Zero");
			id273_SolenoidValve = Reader.NameTable.Add(@"SolenoidValve");
			id8_UseAutosampler = Reader.NameTable.Add(@"UseAutosampler");
			id73_Pretreat_Program_StartPage = Reader.NameTable.Add(@"Pretreat_Program_StartPage");
			id88_Item = Reader.NameTable.Add(@"Pretreat_Dilution_MixingWaitTime");
			id160_Autosampler_Command_Rinse = Reader.NameTable.Add(@"Autosampler_Command_Rinse");
			// Nothing in InitIDs reads input; it only prepares lookup strings. It therefore runs
			// the same way whatever document follows, including an empty or malformed one, and
			// problems in the document surface only once reading begins.
			id87_Item = Reader.NameTable.Add(@"Pretreat_Dilution_UseMixingUpperAir");
		}
		
		/// <summary>
		/// Parameterless so that CreateReader can build one per deserialization. A new instance has
		/// no XML reader attached, and its id fields stay null until the base initialization
		/// supplies the stream and runs InitIDs.
		/// </summary>
		public XmlSerializationReaderMethodData()
		{
		}
	}
	/// <summary>
	/// This class is intended to be used with the XmlSerializer class.  It can serialize objects of type 'SamplerMethodData'.
	/// </summary>
	/// <remarks>
	/// You should not use this class directly.
	/// </remarks>
	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
	{
		/// <summary>
		/// The XmlSerializer base calls this each time this serializer deserializes, so every call
		/// gets its own reader. A reader holds state tied to one stream, including the id fields
		/// bound to that stream's name table, so returning a new object keeps successive or
		/// concurrent calls from sharing it.
		/// </summary>
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
		{
			// Deserialize later casts the returned object back to
			// XmlSerializationReaderMethodData. The type built here must stay in step with that
			// cast, or the cast throws InvalidCastException.
			return new XmlSerializationReaderMethodData();
		}
		
		/// <summary>
		/// Counterpart of CreateReader on the write path. The base class calls it for each
		/// serialization and attaches the target XmlWriter to the result before it calls Serialize.
		/// </summary>
		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
		{
			// As with the reader, this concrete type must match the cast in Serialize; returning
			// any other writer type would make that cast throw InvalidCastException.
			return new XmlSerializationWriterMethodData();
		}
	}
	
	/// <summary>
	/// This class is intended to be used with the XmlSerializer class.  You can create an instance of this class and pass
	/// to the constructor of XmlSerializer to override the default serializer used by XmlSerializer.
	/// </summary>
	/// <remarks>
	/// This class is used internally by the .Net Framework when passing an object to the XmlSerializer constructor.
	/// </remarks>
	public sealed class MethodDataSerializer : XmlSerializer1
	{
		/// <summary>
		/// Answers whether the reader is positioned at a document this serializer can read, without
		/// reading the element itself. IsStartElement first moves to content, skipping whitespace,
		/// comments, processing instructions and the XML declaration. It then checks for a start
		/// tag whose local name is SamplerMethod and whose namespace URI is empty. For example, a
		/// root SamplerMethod element with no namespace declaration gives true. The same element
		/// under a default xmlns namespace, or a root named MethodData, gives false.
		/// </summary>
		public override bool CanDeserialize(System.Xml.XmlReader xmlReader)
		{
			// Both the name and the namespace are compared case-sensitively. Because moving to
			// content may advance the reader past leading nodes, the caller finds the reader on
			// that first content node afterwards, whatever the answer.
			return xmlReader.IsStartElement(@"SamplerMethod", @"");
		}
		
		/// <summary>
		/// Reached from the public Serialize overloads of the XmlSerializer base, after
		/// CreateWriter has run and the writer has been initialized. The object to write is passed
		/// on as object with no null or type check in this override.
		/// </summary>
		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
		{
			((XmlSerializationWriterMethodData)writer).Write161_SamplerMethod(objectToSerialize);
		}
		
		/// <summary>
		/// Reached from the public Deserialize overloads after CreateReader has produced the reader
		/// and the base has attached the XmlReader, a step that also runs InitIDs. The result comes
		/// back typed as object, so the caller must cast it to the type it expects.
		/// </summary>
		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
		{
			// The cast succeeds because CreateReader returns XmlSerializationReaderMethodData.
			// This line does no checking of its own and leaves all reading to
			// Read161_SamplerMethod. An exception thrown while reading passes back to the
			// XmlSerializer base, which reports it wrapped in an InvalidOperationException.
			return ((XmlSerializationReaderMethodData)reader).Read161_SamplerMethod();
		}
	}
}
