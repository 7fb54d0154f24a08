/*
 * Reads and writes a CombinedSamplerMethod XML document by plugging a custom reader and writer
 * into the XmlSerializer framework. MethodDataSerializer checks whether an XmlReader sits on a
 * CombinedSamplerMethod start element, and hands the real work to the writer's
 * Write213_CombinedSamplerMethod and the reader's Read213_CombinedSamplerMethod. XmlSerializer1
 * supplies those two objects: the base XmlSerializer asks CreateReader or CreateWriter for one,
 * then passes it to the protected Deserialize or Serialize override, whose casts rely on that
 * pairing. Before reading, InitIDs interns the names it lists into the XmlReader's name table and
 * keeps each returned string in a field.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    #pragma warning disable 1591
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    /// <remarks/>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <remarks/>
        protected override void InitIDs() {
            // The base XmlSerializationReader calls InitIDs while it initializes, before any
            // reading starts. Each NameTable.Add returns the single atomized instance the table
            // holds for that exact text. If the text is already present, the existing instance
            // comes back, so a name added twice costs nothing and yields the same reference. Names
            // the XmlReader reports through the same table are atomized too, so a field here can
            // be matched against a reported name by object reference instead of comparing
            // characters. The order of these calls has no effect on the result.
            this.id46_Pretreat_Reagent_SourceTray = this.Reader.NameTable.Add(@"Pretreat_Reagent_SourceTray");
            // Several fields carry a generic _Item suffix rather than the text they hold. Go by
            // the literal on each line, not the field name, when working out which XML name a
            // field matches. Here the field holds Pretreat_Reagent_Reagent3Volume.
            this.id61_Item = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent3Volume");
            // The numeric part of a field name does not follow line order; ExcitationWavelength1,
            // 3 and 2 appear here as 225, 213 and 219. Nothing depends on that order, because each
            // line only stores the instance for its own literal.
            this.id225_Item = this.Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength1");
            this.id213_Item = this.Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength3");
            this.id219_Item = this.Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength2");
            this.id57_Item = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent2Volume");
            // Worked example: Add("Command") returns some instance X, which is stored in
            // id80_Command. When the reader later reports an element whose local name is Command,
            // that name is the same X, so a reference test against id80_Command succeeds without
            // any character comparison. A name that differs only in case, such as command, gets a
            // separate instance and fails that test, because the table matches text exactly.
            this.id80_Command = this.Reader.NameTable.Add(@"Command");
            this.id44_Pretreat_Dilution_Comment = this.Reader.NameTable.Add(@"Pretreat_Dilution_Comment");
            this.id106_RID_DetA_Command_Zero = this.Reader.NameTable.Add(@"RID_DetA_Command_Zero");
            // PretreatmentOverlapTime and PretreatmentOverlap (added further down) are separate
            // entries. Atomization works on the whole string, so the shorter name never matches
            // the longer one, and neither is treated as a prefix of the other.
            this.id164_UVD_Command_Lamp = this.Reader.NameTable.Add(@"UVD_Command_Lamp");
            this.id56_Pretreat_Reagent_Reagent2Vial = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent2Vial");
            this.id281_Syscon_Command_Purge = this.Reader.NameTable.Add(@"Syscon_Command_Purge");
            this.id126_RID_DetB_Command_PolarityType = this.Reader.NameTable.Add(@"RID_DetB_Command_PolarityType");
            this.id132_Integrated_UVD_Command_Zero = this.Reader.NameTable.Add(@"Integrated_UVD_Command_Zero");
            this.id21_PretreatmentOverlapTime = this.Reader.NameTable.Add(@"PretreatmentOverlapTime");
            this.id37_Pretreat_Dilution_DiluentVial = this.Reader.NameTable.Add(@"Pretreat_Dilution_DiluentVial");
            this.id239_Item = this.Reader.NameTable.Add(@"Integrated_Oven_Command_Temperature");
            this.id35_Pretreat_Dilution_SourceOffset = this.Reader.NameTable.Add(@"Pretreat_Dilution_SourceOffset");
            this.id151_Item = this.Reader.NameTable.Add(@"UVD_DetA_Command_RecorderOutputRange");
            this.id38_Item = this.Reader.NameTable.Add(@"Pretreat_Dilution_DilutionTotalVolume");
            this.id89_Item = this.Reader.NameTable.Add(@"SubconB_Command_ValveD_Position");
            this.id87_Item = this.Reader.NameTable.Add(@"SubconA_Command_SolenoidValve_Position");
            // This literal is the same root name that CanDeserialize tests. If the root element is
            // renamed, change both literals together. Otherwise CanDeserialize and the reading
            // path would disagree about which documents they accept.
            this.id1_CombinedSamplerMethod = this.Reader.NameTable.Add(@"CombinedSamplerMethod");
            this.id117_Item = this.Reader.NameTable.Add(@"RID_DetB_Command_RecorderOutputRange");
            this.id176_FLD_DetA_Command_Mark = this.Reader.NameTable.Add(@"FLD_DetA_Command_Mark");
            this.id244_OvenB_Command_ValveR_Position = this.Reader.NameTable.Add(@"OvenB_Command_ValveR_Position");
            this.id71_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_ReagentVolume");
            this.id279_Item = this.Reader.NameTable.Add(@"Integrated_Syscon_Command_Event");
            // AirGapVolume, UseAirGapVolume and Pretreat_CoInjection_AirGapVolume each become
            // their own table entry. Any match against this field accepts only the exact text
            // AirGapVolume.
            this.id24_AirGapVolume = this.Reader.NameTable.Add(@"AirGapVolume");
            this.id192_FLD_Command_Gain = this.Reader.NameTable.Add(@"FLD_Command_Gain");
            this.id112_RID_DetA_Command_PurgeStart = this.Reader.NameTable.Add(@"RID_DetA_Command_PurgeStart");
            this.id288_SolenoidValve = this.Reader.NameTable.Add(@"SolenoidValve");
            this.id191_FLD_DetA_Command_Sensitivity = this.Reader.NameTable.Add(@"FLD_DetA_Command_Sensitivity");
            this.id130_RID_DetA_Command_Response = this.Reader.NameTable.Add(@"RID_DetA_Command_Response");
            this.id161_UVD_Command_Response = this.Reader.NameTable.Add(@"UVD_Command_Response");
            this.id223_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength1");
            this.id159_UVD_DetB_Command_PolarityType = this.Reader.NameTable.Add(@"UVD_DetB_Command_PolarityType");
            this.id232_Autosampler_Command = this.Reader.NameTable.Add(@"Autosampler_Command");
            this.id31_PretreatMode = this.Reader.NameTable.Add(@"PretreatMode");
            this.id40_Pretreat_Dilution_MixingCount = this.Reader.NameTable.Add(@"Pretreat_Dilution_MixingCount");
            this.id154_UVD_DetA_Command_Waste = this.Reader.NameTable.Add(@"UVD_DetA_Command_Waste");
            this.id226_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength1");
            // CommandBase is interned separately from Command. Reference equality against one of
            // them never matches the other, even though one name begins with the other.
            this.id82_CommandBase = this.Reader.NameTable.Add(@"CommandBase");
            this.id65_Item = this.Reader.NameTable.Add(@"Pretreat_Reagent_MixingWaitTime");
            this.id156_Item = this.Reader.NameTable.Add(@"UVD_DetB_Command_CellTemperature");
            // Rvr, Rv and Rvl are three distinct short names, each with its own field. A reported
            // name matches only the field whose literal equals it exactly.
            this.id294_Rvr = this.Reader.NameTable.Add(@"Rvr");
            this.id116_Item = this.Reader.NameTable.Add(@"RID_Command_RecorderOutputRange");
            this.id197_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_UseTemperatureControl");
            this.id200_FLD_DetA_Command_Response = this.Reader.NameTable.Add(@"FLD_DetA_Command_Response");
            this.id220_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength2");
            this.id305_ThresholdLevel = this.Reader.NameTable.Add(@"ThresholdLevel");
            this.id194_FLD_DetA_Command_Gain = this.Reader.NameTable.Add(@"FLD_DetA_Command_Gain");
            this.id278_Item = this.Reader.NameTable.Add(@"Integrated_Syscon_Command_Start");
            this.id198_FLD_Command_Response = this.Reader.NameTable.Add(@"FLD_Command_Response");
            this.id300_Sensitivity = this.Reader.NameTable.Add(@"Sensitivity");
            this.id271_Pump_Command_SolenoidValve = this.Reader.NameTable.Add(@"Pump_Command_SolenoidValve");
            this.id78_Pretreat_CoInjection_Comment = this.Reader.NameTable.Add(@"Pretreat_CoInjection_Comment");
            this.id187_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput1Range");
            this.id162_UVD_DetB_Command_Response = this.Reader.NameTable.Add(@"UVD_DetB_Command_Response");
            this.id90_Item = this.Reader.NameTable.Add(@"SubconA_Command_ValveD_Position");
            this.id263_OvenC_Command_Temperature = this.Reader.NameTable.Add(@"OvenC_Command_Temperature");
            this.id295_Rv = this.Reader.NameTable.Add(@"Rv");
            this.id188_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput1Range");
            this.id160_UVD_DetA_Command_PolarityType = this.Reader.NameTable.Add(@"UVD_DetA_Command_PolarityType");
            this.id98_Item = this.Reader.NameTable.Add(@"SubconB_Command_ValveA_Position");
            this.id97_Subcon_Command_ValveA_Position = this.Reader.NameTable.Add(@"Subcon_Command_ValveA_Position");
            this.id94_Subcon_Command_ValveB_Position = this.Reader.NameTable.Add(@"Subcon_Command_ValveB_Position");
            this.id143_UVD_Command_Zero = this.Reader.NameTable.Add(@"UVD_Command_Zero");
            this.id209_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength4");
            this.id13_PurgeTime = this.Reader.NameTable.Add(@"PurgeTime");
            // Time is an entry of its own, apart from PretreatmentOverlapTime. Matching against
            // id79_Time succeeds only when the reported local name is exactly Time.
            this.id79_Time = this.Reader.NameTable.Add(@"Time");
            this.id229_Item = this.Reader.NameTable.Add(@"Integrated_Autosampler_Command_Spurge");
            this.id249_OvenB_Command_ValveL_Position = this.Reader.NameTable.Add(@"OvenB_Command_ValveL_Position");
            this.id202_FLD_DetB_Command_Lamp = this.Reader.NameTable.Add(@"FLD_DetB_Command_Lamp");
            this.id104_RID_Command_Zero = this.Reader.NameTable.Add(@"RID_Command_Zero");
            this.id53_Item = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent1Volume");
            this.id168_UVD_DetB_Command_Wavelength2 = this.Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength2");
            this.id12_CoolerTemperature = this.Reader.NameTable.Add(@"CoolerTemperature");
            this.id205_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength4");
            this.id133_Integrated_UVD_Command_Waste = this.Reader.NameTable.Add(@"Integrated_UVD_Command_Waste");
            this.id19_UseOnTimeInjection = this.Reader.NameTable.Add(@"UseOnTimeInjection");
            this.id131_Integrated_UVD_Command = this.Reader.NameTable.Add(@"Integrated_UVD_Command");
            // The name table is keyed only by text. The one instance for Type therefore serves
            // wherever that text occurs as a local name, whether it is an element or an attribute.
            this.id5_Type = this.Reader.NameTable.Add(@"Type");
            this.id41_Pretreat_Dilution_MixingVolume = this.Reader.NameTable.Add(@"Pretreat_Dilution_MixingVolume");
            this.id69_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_ReagentVial");
            this.id291_Temperature = this.Reader.NameTable.Add(@"Temperature");
            this.id221_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength2");
            this.id178_FLD_DetB_Command_Zero = this.Reader.NameTable.Add(@"FLD_DetB_Command_Zero");
            this.id212_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength3");
            this.id109_RID_DetA_Command_PurgeEnd = this.Reader.NameTable.Add(@"RID_DetA_Command_PurgeEnd");
            this.id114_RID_DetB_Command_Balance = this.Reader.NameTable.Add(@"RID_DetB_Command_Balance");
            this.id175_FLD_DetB_Command_Mark = this.Reader.NameTable.Add(@"FLD_DetB_Command_Mark");
            this.id111_RID_DetB_Command_PurgeStart = this.Reader.NameTable.Add(@"RID_DetB_Command_PurgeStart");
            this.id242_OvenD_Command_ValveR_Position = this.Reader.NameTable.Add(@"OvenD_Command_ValveR_Position");
            this.id241_Oven_Command_ValveR_Position = this.Reader.NameTable.Add(@"Oven_Command_ValveR_Position");
            this.id20_PretreatmentOverlap = this.Reader.NameTable.Add(@"PretreatmentOverlap");
            this.id285_Power = this.Reader.NameTable.Add(@"Power");
            this.id261_Oven_Command_Temperature = this.Reader.NameTable.Add(@"Oven_Command_Temperature");
            this.id234_Autosampler_Command_Inject = this.Reader.NameTable.Add(@"Autosampler_Command_Inject");
            this.id301_RecorderRange = this.Reader.NameTable.Add(@"RecorderRange");
            this.id260_OvenA_Command_LinearTemp = this.Reader.NameTable.Add(@"OvenA_Command_LinearTemp");
            this.id39_Item = this.Reader.NameTable.Add(@"Pretreat_Dilution_DilutionFactor");
            this.id185_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput2Range");
            this.id124_Item = this.Reader.NameTable.Add(@"RID_DetA_Command_ThresholdLevel");
            this.id174_FLD_Command_Mark = this.Reader.NameTable.Add(@"FLD_Command_Mark");
            this.id77_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_AirGapVolume");
            this.id211_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength3");
            this.id110_RID_Command_PurgeStart = this.Reader.NameTable.Add(@"RID_Command_PurgeStart");
            // MethodData is interned apart from the CombinedSamplerMethod root name. Both fields
            // exist side by side, and matching one says nothing about the other.
            this.id3_MethodData = this.Reader.NameTable.Add(@"MethodData");
            this.id166_UVD_DetA_Command_Lamp = this.Reader.NameTable.Add(@"UVD_DetA_Command_Lamp");
            this.id58_Pretreat_Reagent_Reagent3Use = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent3Use");
            this.id139_UVD_Command = this.Reader.NameTable.Add(@"UVD_Command");
            this.id128_RID_Command_Response = this.Reader.NameTable.Add(@"RID_Command_Response");
            this.id127_RID_DetA_Command_PolarityType = this.Reader.NameTable.Add(@"RID_DetA_Command_PolarityType");
            this.id36_Pretreat_Dilution_DiluentTray = this.Reader.NameTable.Add(@"Pretreat_Dilution_DiluentTray");
            this.id269_Item = this.Reader.NameTable.Add(@"Integrated_Pump_Command_SolenoidValve");
            this.id92_Item = this.Reader.NameTable.Add(@"SubconB_Command_ValveC_Position");
            this.id6_Model = this.Reader.NameTable.Add(@"Model");
            this.id193_FLD_DetB_Command_Gain = this.Reader.NameTable.Add(@"FLD_DetB_Command_Gain");
            this.id298_Response = this.Reader.NameTable.Add(@"Response");
            this.id158_UVD_Command_PolarityType = this.Reader.NameTable.Add(@"UVD_Command_PolarityType");
            this.id307_DegassingUnitState = this.Reader.NameTable.Add(@"DegassingUnitState");
            this.id148_UVD_DetA_Command_SPD_Plot = this.Reader.NameTable.Add(@"UVD_DetA_Command_SPD_Plot");
            this.id282_Syscon_Command_Start = this.Reader.NameTable.Add(@"Syscon_Command_Start");
            // Lamp and XeLamp (the next line), along with the many *_Command_Lamp names, are all
            // distinct entries. Each one needs its own field for a reference match.
            this.id302_Lamp = this.Reader.NameTable.Add(@"Lamp");
            this.id297_XeLamp = this.Reader.NameTable.Add(@"XeLamp");
            this.id303_Polarity = this.Reader.NameTable.Add(@"Polarity");
            this.id240_Oven_Command = this.Reader.NameTable.Add(@"Oven_Command");
            this.id276_Integrated_Syscon_Command = this.Reader.NameTable.Add(@"Integrated_Syscon_Command");
            this.id84_Item = this.Reader.NameTable.Add(@"Subcon_Command_DegassingUnitMode");
            this.id273_Pump_Command_SolenoidValveC = this.Reader.NameTable.Add(@"Pump_Command_SolenoidValveC");
            this.id4_Version = this.Reader.NameTable.Add(@"Version");
            this.id287_Purge = this.Reader.NameTable.Add(@"Purge");
            this.id75_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_MixingVolume");
            this.id122_RID_Command_ThresholdLevel = this.Reader.NameTable.Add(@"RID_Command_ThresholdLevel");
            this.id17_RinsingSpeed = this.Reader.NameTable.Add(@"RinsingSpeed");
            this.id253_OvenC_Command_Off = this.Reader.NameTable.Add(@"OvenC_Command_Off");
            this.id284_Syscon_Command_Power = this.Reader.NameTable.Add(@"Syscon_Command_Power");
            this.id103_RID_DetA_Command_Mark = this.Reader.NameTable.Add(@"RID_DetA_Command_Mark");
            this.id208_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength4");
            this.id9_InjectionVolume = this.Reader.NameTable.Add(@"InjectionVolume");
            this.id270_Pump_Command = this.Reader.NameTable.Add(@"Pump_Command");
            this.id180_FLD_Command_RF_Plot = this.Reader.NameTable.Add(@"FLD_Command_RF_Plot");
            this.id165_UVD_DetB_Command_Lamp = this.Reader.NameTable.Add(@"UVD_DetB_Command_Lamp");
            this.id129_RID_DetB_Command_Response = this.Reader.NameTable.Add(@"RID_DetB_Command_Response");
            this.id105_RID_DetB_Command_Zero = this.Reader.NameTable.Add(@"RID_DetB_Command_Zero");
            this.id138_Item = this.Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength1");
            this.id247_OvenD_Command_ValveL_Position = this.Reader.NameTable.Add(@"OvenD_Command_ValveL_Position");
            this.id135_Item = this.Reader.NameTable.Add(@"Integrated_UVD_Command_Response");
            this.id236_Integrated_Oven_Command = this.Reader.NameTable.Add(@"Integrated_Oven_Command");
            this.id184_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput2Range");
            this.id25_CheckRackInAnalysis = this.Reader.NameTable.Add(@"CheckRackInAnalysis");
            // LinearTemperature and Temperature are kept as separate instances. The same holds for
            // the *_Command_LinearTemp names, which differ again in their text.
            this.id292_LinearTemperature = this.Reader.NameTable.Add(@"LinearTemperature");
            this.id113_RID_Command_Balance = this.Reader.NameTable.Add(@"RID_Command_Balance");
            this.id257_OvenD_Command_LinearTemp = this.Reader.NameTable.Add(@"OvenD_Command_LinearTemp");
            this.id66_Pretreat_Reagent_Comment = this.Reader.NameTable.Add(@"Pretreat_Reagent_Comment");
            this.id237_Item = this.Reader.NameTable.Add(@"Integrated_Oven_Command_Valve_Position");
            this.id222_Item = this.Reader.NameTable.Add(@"FLD_Command_EmissionWavelength1");
            this.id199_FLD_DetB_Command_Response = this.Reader.NameTable.Add(@"FLD_DetB_Command_Response");
            this.id102_RID_DetB_Command_Mark = this.Reader.NameTable.Add(@"RID_DetB_Command_Mark");
            this.id50_Pretreat_Reagent_Reagent1Use = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent1Use");
            this.id152_UVD_Command_Waste = this.Reader.NameTable.Add(@"UVD_Command_Waste");
            this.id179_FLD_DetA_Command_Zero = this.Reader.NameTable.Add(@"FLD_DetA_Command_Zero");
            this.id26_RackPlateL = this.Reader.NameTable.Add(@"RackPlateL");
            this.id115_RID_DetA_Command_Balance = this.Reader.NameTable.Add(@"RID_DetA_Command_Balance");
            this.id141_UVD_DetB_Command_Mark = this.Reader.NameTable.Add(@"UVD_DetB_Command_Mark");
            this.id267_Item = this.Reader.NameTable.Add(@"Integrated_Pump_Command_DegassingUnit");
            this.id186_FLD_Command_AnalogOutput1Range = this.Reader.NameTable.Add(@"FLD_Command_AnalogOutput1Range");
            this.id181_FLD_DetB_Command_RF_Plot = this.Reader.NameTable.Add(@"FLD_DetB_Command_RF_Plot");
            this.id228_Integrated_Autosampler_Command = this.Reader.NameTable.Add(@"Integrated_Autosampler_Command");
            this.id196_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_UseTemperatureControl");
            this.id68_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_ReagentTray");
            this.id83_Subcon_Command = this.Reader.NameTable.Add(@"Subcon_Command");
            this.id33_Pretreat_Dilution_SourceTray = this.Reader.NameTable.Add(@"Pretreat_Dilution_SourceTray");
            this.id245_OvenA_Command_ValveR_Position = this.Reader.NameTable.Add(@"OvenA_Command_ValveR_Position");
            // TimeProgram and TimeProgramData (added later) are different strings. Each gets its
            // own atomized instance, so matching one never accepts the other.
            this.id28_TimeProgram = this.Reader.NameTable.Add(@"TimeProgram");
            this.id34_Pretreat_Dilution_SourceVial = this.Reader.NameTable.Add(@"Pretreat_Dilution_SourceVial");
            this.id153_UVD_DetB_Command_Waste = this.Reader.NameTable.Add(@"UVD_DetB_Command_Waste");
            this.id120_Item = this.Reader.NameTable.Add(@"RID_DetB_Command_CellTemperature");
            this.id22_RinseSolutionName = this.Reader.NameTable.Add(@"RinseSolutionName");
            this.id189_FLD_Command_Sensitivity = this.Reader.NameTable.Add(@"FLD_Command_Sensitivity");
            this.id265_OvenA_Command_Temperature = this.Reader.NameTable.Add(@"OvenA_Command_Temperature");
            this.id67_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_UseAdvancedSetting");
            this.id171_UVD_DetB_Command_Wavelength1 = this.Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength1");
            this.id52_Pretreat_Reagent_Reagent1Vial = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent1Vial");
            this.id195_Item = this.Reader.NameTable.Add(@"FLD_Command_UseTemperatureControl");
            this.id16_RinseVolume = this.Reader.NameTable.Add(@"RinseVolume");
            this.id123_Item = this.Reader.NameTable.Add(@"RID_DetB_Command_ThresholdLevel");
            this.id62_Pretreat_Reagent_MixingCount = this.Reader.NameTable.Add(@"Pretreat_Reagent_MixingCount");
            this.id250_OvenA_Command_ValveL_Position = this.Reader.NameTable.Add(@"OvenA_Command_ValveL_Position");
            this.id55_Pretreat_Reagent_Reagent2Tray = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent2Tray");
            this.id293_Rvl = this.Reader.NameTable.Add(@"Rvl");
            this.id283_Syscon_Command_Event = this.Reader.NameTable.Add(@"Syscon_Command_Event");
            this.id227_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength1");
            this.id95_Item = this.Reader.NameTable.Add(@"SubconB_Command_ValveB_Position");
            this.id262_OvenD_Command_Temperature = this.Reader.NameTable.Add(@"OvenD_Command_Temperature");
            this.id214_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength3");
            // The literal Item is interned like every other name. This field holds exactly that
            // text.
            this.id2_Item = this.Reader.NameTable.Add(@"Item");
            this.id251_Oven_Command_Off = this.Reader.NameTable.Add(@"Oven_Command_Off");
            this.id140_UVD_Command_Mark = this.Reader.NameTable.Add(@"UVD_Command_Mark");
            this.id204_Item = this.Reader.NameTable.Add(@"FLD_Command_EmissionWavelength4");
            this.id157_Item = this.Reader.NameTable.Add(@"UVD_DetA_Command_CellTemperature");
            this.id125_RID_Command_PolarityType = this.Reader.NameTable.Add(@"RID_Command_PolarityType");
            this.id30_ExecuteSamplerPurge = this.Reader.NameTable.Add(@"ExecuteSamplerPurge");
            this.id216_Item = this.Reader.NameTable.Add(@"FLD_Command_EmissionWavelength2");
            this.id210_Item = this.Reader.NameTable.Add(@"FLD_Command_EmissionWavelength3");
            this.id190_FLD_DetB_Command_Sensitivity = this.Reader.NameTable.Add(@"FLD_DetB_Command_Sensitivity");
            this.id119_RID_Command_CellTemperature = this.Reader.NameTable.Add(@"RID_Command_CellTemperature");
            this.id230_Item = this.Reader.NameTable.Add(@"Integrated_Autosampler_Command_Inject");
            this.id72_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_InjectionTiming");
            // ConfigurationXml is interned only as a name here. InitIDs never looks at the content
            // of that element or attribute.
            this.id7_ConfigurationXml = this.Reader.NameTable.Add(@"ConfigurationXml");
            this.id173_FLD_Command = this.Reader.NameTable.Add(@"FLD_Command");
            this.id215_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength3");
            this.id254_OvenB_Command_Off = this.Reader.NameTable.Add(@"OvenB_Command_Off");
            this.id256_Oven_Command_LinearTemp = this.Reader.NameTable.Add(@"Oven_Command_LinearTemp");
            this.id259_OvenB_Command_LinearTemp = this.Reader.NameTable.Add(@"OvenB_Command_LinearTemp");
            this.id217_Item = this.Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength2");
            this.id182_FLD_DetA_Command_RF_Plot = this.Reader.NameTable.Add(@"FLD_DetA_Command_RF_Plot");
            this.id86_Item = this.Reader.NameTable.Add(@"Subcon_Command_SolenoidValve_Position");
            this.id183_FLD_Command_AnalogOutput2Range = this.Reader.NameTable.Add(@"FLD_Command_AnalogOutput2Range");
            this.id45_Pretreat_Reagent_SourceMode = this.Reader.NameTable.Add(@"Pretreat_Reagent_SourceMode");
            this.id27_RackPlateR = this.Reader.NameTable.Add(@"RackPlateR");
            this.id81_Comment = this.Reader.NameTable.Add(@"Comment");
            this.id64_Item = this.Reader.NameTable.Add(@"Pretreat_Reagent_UseMixingUpperAir");
            this.id233_Autosampler_Command_Spurge = this.Reader.NameTable.Add(@"Autosampler_Command_Spurge");
            this.id231_Item = this.Reader.NameTable.Add(@"Integrated_Autosampler_Command_Rinse");
            this.id10_RackL_UseTemperatureControl = this.Reader.NameTable.Add(@"RackL_UseTemperatureControl");
            this.id99_Item = this.Reader.NameTable.Add(@"SubconA_Command_ValveA_Position");
            this.id246_Oven_Command_ValveL_Position = this.Reader.NameTable.Add(@"Oven_Command_ValveL_Position");
            this.id11_RackR_UseTemperatureControl = this.Reader.NameTable.Add(@"RackR_UseTemperatureControl");
            this.id107_RID_Command_PurgeEnd = this.Reader.NameTable.Add(@"RID_Command_PurgeEnd");
            this.id150_Item = this.Reader.NameTable.Add(@"UVD_DetB_Command_RecorderOutputRange");
            this.id18_SamplingSpeed = this.Reader.NameTable.Add(@"SamplingSpeed");
            this.id272_Pump_Command_SolenoidValveD = this.Reader.NameTable.Add(@"Pump_Command_SolenoidValveD");
            this.id145_UVD_DetA_Command_Zero = this.Reader.NameTable.Add(@"UVD_DetA_Command_Zero");
            this.id290_DegassingUnit = this.Reader.NameTable.Add(@"DegassingUnit");
            this.id275_Pump_Command_SolenoidValveA = this.Reader.NameTable.Add(@"Pump_Command_SolenoidValveA");
            this.id32_Pretreat_Dilution_SourceMode = this.Reader.NameTable.Add(@"Pretreat_Dilution_SourceMode");
            this.id274_Pump_Command_SolenoidValveB = this.Reader.NameTable.Add(@"Pump_Command_SolenoidValveB");
            this.id134_Item = this.Reader.NameTable.Add(@"Integrated_UVD_Command_PolarityType");
            this.id172_UVD_DetA_Command_Wavelength1 = this.Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength1");
            this.id96_Item = this.Reader.NameTable.Add(@"SubconA_Command_ValveB_Position");
            this.id224_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength1");
            this.id277_Item = this.Reader.NameTable.Add(@"Integrated_Syscon_Command_Purge");
            // Valve gets its own entry. The longer *_Valve*_Position names never match it.
            this.id306_Valve = this.Reader.NameTable.Add(@"Valve");
            this.id296_Wavelength = this.Reader.NameTable.Add(@"Wavelength");
            this.id146_UVD_Command_SPD_Plot = this.Reader.NameTable.Add(@"UVD_Command_SPD_Plot");
            this.id155_UVD_Command_CellTemperature = this.Reader.NameTable.Add(@"UVD_Command_CellTemperature");
            this.id286_Event = this.Reader.NameTable.Add(@"Event");
            this.id108_RID_DetB_Command_PurgeEnd = this.Reader.NameTable.Add(@"RID_DetB_Command_PurgeEnd");
            this.id136_Integrated_UVD_Command_Lamp = this.Reader.NameTable.Add(@"Integrated_UVD_Command_Lamp");
            this.id85_Item = this.Reader.NameTable.Add(@"SubconA_Command_DegassingUnitMode");
            this.id73_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_VialSettings");
            this.id238_Integrated_Oven_Command_Off = this.Reader.NameTable.Add(@"Integrated_Oven_Command_Off");
            this.id203_FLD_DetA_Command_Lamp = this.Reader.NameTable.Add(@"FLD_DetA_Command_Lamp");
            this.id252_OvenD_Command_Off = this.Reader.NameTable.Add(@"OvenD_Command_Off");
            this.id88_Subcon_Command_ValveD_Position = this.Reader.NameTable.Add(@"Subcon_Command_ValveD_Position");
            this.id218_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength2");
            // If the caller's XmlReader uses a name table shared with other readers, these entries
            // stay in that shared table after deserialization finishes. Later Add calls with the
            // same text then return the very same instances.
            this.id289_Port = this.Reader.NameTable.Add(@"Port");
            this.id248_OvenC_Command_ValveL_Position = this.Reader.NameTable.Add(@"OvenC_Command_ValveL_Position");
            this.id23_UseAirGapVolume = this.Reader.NameTable.Add(@"UseAirGapVolume");
            this.id51_Pretreat_Reagent_Reagent1Tray = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent1Tray");
            this.id91_Subcon_Command_ValveC_Position = this.Reader.NameTable.Add(@"Subcon_Command_ValveC_Position");
            this.id299_Gain = this.Reader.NameTable.Add(@"Gain");
            this.id14_RinseMode = this.Reader.NameTable.Add(@"RinseMode");
            this.id15_RinseDipTime = this.Reader.NameTable.Add(@"RinseDipTime");
            this.id206_Item = this.Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength4");
            this.id49_Pretreat_Reagent_SourceVolume = this.Reader.NameTable.Add(@"Pretreat_Reagent_SourceVolume");
            this.id70_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_UseSourceVolume");
            this.id243_OvenC_Command_ValveR_Position = this.Reader.NameTable.Add(@"OvenC_Command_ValveR_Position");
            this.id100_RID_Command = this.Reader.NameTable.Add(@"RID_Command");
            this.id59_Pretreat_Reagent_Reagent3Tray = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent3Tray");
            this.id121_Item = this.Reader.NameTable.Add(@"RID_DetA_Command_CellTemperature");
            this.id29_TimeProgramData = this.Reader.NameTable.Add(@"TimeProgramData");
            this.id207_Item = this.Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength4");
            this.id258_OvenC_Command_LinearTemp = this.Reader.NameTable.Add(@"OvenC_Command_LinearTemp");
            this.id74_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_MixingCount");
            this.id48_Pretreat_Reagent_SourceOffset = this.Reader.NameTable.Add(@"Pretreat_Reagent_SourceOffset");
            this.id60_Pretreat_Reagent_Reagent3Vial = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent3Vial");
            this.id255_OvenA_Command_Off = this.Reader.NameTable.Add(@"OvenA_Command_Off");
            this.id137_Item = this.Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength2");
            this.id167_UVD_Command_Wavelength2 = this.Reader.NameTable.Add(@"UVD_Command_Wavelength2");
            this.id170_UVD_Command_Wavelength1 = this.Reader.NameTable.Add(@"UVD_Command_Wavelength1");
            this.id169_UVD_DetA_Command_Wavelength2 = this.Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength2");
            this.id268_Integrated_Pump_Command_Port = this.Reader.NameTable.Add(@"Integrated_Pump_Command_Port");
            this.id93_Item = this.Reader.NameTable.Add(@"SubconA_Command_ValveC_Position");
            this.id101_RID_Command_Mark = this.Reader.NameTable.Add(@"RID_Command_Mark");
            this.id147_UVD_DetB_Command_SPD_Plot = this.Reader.NameTable.Add(@"UVD_DetB_Command_SPD_Plot");
            // Adding a name that another line has already added returns the existing instance.
            // Repeating a literal would leave both fields holding the same reference.
            this.id149_Item = this.Reader.NameTable.Add(@"UVD_Command_RecorderOutputRange");
            this.id142_UVD_DetA_Command_Mark = this.Reader.NameTable.Add(@"UVD_DetA_Command_Mark");
            this.id47_Pretreat_Reagent_SourceVial = this.Reader.NameTable.Add(@"Pretreat_Reagent_SourceVial");
            this.id163_UVD_DetA_Command_Response = this.Reader.NameTable.Add(@"UVD_DetA_Command_Response");
            this.id63_Pretreat_Reagent_MixingVolume = this.Reader.NameTable.Add(@"Pretreat_Reagent_MixingVolume");
            this.id177_FLD_Command_Zero = this.Reader.NameTable.Add(@"FLD_Command_Zero");
            this.id76_Item = this.Reader.NameTable.Add(@"Pretreat_CoInjection_MixingWaitTime");
            this.id54_Pretreat_Reagent_Reagent2Use = this.Reader.NameTable.Add(@"Pretreat_Reagent_Reagent2Use");
            this.id264_OvenB_Command_Temperature = this.Reader.NameTable.Add(@"OvenB_Command_Temperature");
            this.id304_Waste = this.Reader.NameTable.Add(@"Waste");
            this.id280_Syscon_Command = this.Reader.NameTable.Add(@"Syscon_Command");
            this.id144_UVD_DetB_Command_Zero = this.Reader.NameTable.Add(@"UVD_DetB_Command_Zero");
            this.id8_UseAutosampler = this.Reader.NameTable.Add(@"UseAutosampler");
            this.id118_Item = this.Reader.NameTable.Add(@"RID_DetA_Command_RecorderOutputRange");
            this.id266_Integrated_Pump_Command = this.Reader.NameTable.Add(@"Integrated_Pump_Command");
            this.id43_Item = this.Reader.NameTable.Add(@"Pretreat_Dilution_MixingWaitTime");
            this.id235_Autosampler_Command_Rinse = this.Reader.NameTable.Add(@"Autosampler_Command_Rinse");
            this.id201_FLD_Command_Lamp = this.Reader.NameTable.Add(@"FLD_Command_Lamp");
            // Once this line runs, every field assigned above holds its atomized instance. Before
            // InitIDs has run, those fields are null, and a reference test of a reported name
            // against a null field is false for any name.
            this.id42_Item = this.Reader.NameTable.Add(@"Pretreat_Dilution_UseMixingUpperAir");
        }
    }
    
    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <remarks/>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            // Returns a new reader object on each call. The id fields filled by InitIDs therefore
            // belong to that single deserialization run and are not shared between calls. The base
            // XmlSerializer calls this and then passes the result to the protected Deserialize
            // override.
            return new XmlSerializationReaderMethodData();
        }
        
        /// <remarks/>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            // Returns the writer type that the Serialize override in MethodDataSerializer casts
            // to. Because this class pairs the two, any serializer derived from it gets a writer
            // of that exact type, and the cast cannot fail on the normal Serialize path.
            return new XmlSerializationWriterMethodData();
        }
    }
    
    /// <remarks/>
    public sealed class MethodDataSerializer : XmlSerializer1 {

        /// <remarks/>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // IsStartElement first moves past whitespace, comments and processing instructions to
            // the next content node. It then returns true only if that node is a start element
            // whose local name is CombinedSamplerMethod and whose namespace equals the second
            // argument. The check can leave the reader moved forward to that content node,
            // whatever the outcome.
            return xmlReader.IsStartElement(@"CombinedSamplerMethod", @"");
        }

        /// <remarks/>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)writer).Write213_CombinedSamplerMethod(objectToSerialize);
        }

        /// <remarks/>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // The cast holds because the base XmlSerializer obtains the reader from CreateReader,
            // which returns this type. The object produced by Read213_CombinedSamplerMethod is
            // returned unchanged, so callers of the public Deserialize receive it typed as object
            // and must cast it themselves.
            return ((XmlSerializationReaderMethodData)reader).Read213_CombinedSamplerMethod();
        }
    }
}
#pragma warning restore 1591
