/*
 * Registers a fixed set of XML name strings in the name table of the XmlReader that this
 * XmlSerializationReader subclass wraps, and keeps each returned string in an id field of the
 * class. XmlNameTable.Add hands back the one stored instance for a given string, so after this
 * runs each field holds the same object that the table gives out for that name. Names that come
 * from the same table can then be matched against the fields by reference instead of by comparing
 * characters. The work is done by a single override that the XmlSerializationReader base calls
 * while it is being set up with a reader. Reader must therefore be set before it runs, and the
 * fields only mean something for that reader's table.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.MethodData
{
    /// <summary>
    /// Xml Serialization Reader for method
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Atomizes every name this reader works with by passing each literal through
        /// Reader.NameTable.Add and storing the result in the matching id field. The base class
        /// calls it during its own initialization. Every line dereferences Reader, so a null Reader
        /// throws NullReferenceException at the first assignment, and no field is set by the lines
        /// after it. Nothing here is caught or checked. The method returns nothing; its whole
        /// effect is the field values it leaves behind.
        /// </summary>
        protected override void InitIDs()
        {
            // NameTable.Add looks the string up by exact, ordinal content and inserts it only if
            // no equal entry exists. In both cases it returns the stored instance, and that
            // instance is what id242_Item keeps. For example, if the table already held this name
            // from earlier parsing, the field receives that earlier instance rather than a new
            // one.
            id242_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            // Each assignment stands alone, because no line reads another id field. The lines can
            // be reordered, and the field numbers can stay out of sequence (here id31 comes right
            // after id242), without changing any field's final value.
            id31_RinsingPortPurgeVolume = Reader.NameTable.Add("RinsingPortPurgeVolume");
            // The four excitation wavelength names differ only in their last digit. Atomization
            // works on the whole string, so id260_Item and id242_Item hold different instances,
            // and a reference comparison against one never matches the other.
            id260_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            id75_Pretreat_Program_EditPage = Reader.NameTable.Add("Pretreat_Program_EditPage");
            id248_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            id254_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            // Lookups are case-sensitive and exact. A spelling that differs in case or has extra
            // whitespace becomes a separate table entry, so only the exact string "RinseType"
            // shares the instance held in id28_RinseType.
            id28_RinseType = Reader.NameTable.Add("RinseType");
            id342_DegassingUnitState = Reader.NameTable.Add("DegassingUnitState");
            // A short name such as "Command" is its own entry. The table matches complete strings,
            // not prefixes or substrings, so "Command" is never found inside "UVD_Command" or any
            // other longer name registered here.
            id115_Command = Reader.NameTable.Add("Command");
            id93_Item = Reader.NameTable.Add("Pretreat_Reagent_SourceVialNumber");
            id90_Pretreat_Dilution_Comment = Reader.NameTable.Add("Pretreat_Dilution_Comment");
            id96_Pretreat_Reagent_Reagent1Use = Reader.NameTable.Add("Pretreat_Reagent_Reagent1Use");
            id199_UVD_Command_Lamp = Reader.NameTable.Add("UVD_Command_Lamp");
            id132_Subcon_Command_ValveA_Position = Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            id80_Item = Reader.NameTable.Add("Pretreat_Dilution_SourceVialOffset");
            id167_Integrated_UVD_Command_Zero = Reader.NameTable.Add("Integrated_UVD_Command_Zero");
            id40_InternalRinse_RinseVolume = Reader.NameTable.Add("InternalRinse_RinseVolume");
            id81_Pretreat_Dilution_DiluentVial = Reader.NameTable.Add("Pretreat_Dilution_DiluentVial");
            id60_SamplerRack = Reader.NameTable.Add("SamplerRack");
            // The plain, DetA and DetB spellings of the same detector setting are three different
            // strings, so each gets its own instance and field. To match another spelling by
            // reference, that spelling needs its own Add here, because no existing field holds it.
            id258_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            id157_RID_Command_ThresholdLevel = Reader.NameTable.Add("RID_Command_ThresholdLevel");
            id84_Item = Reader.NameTable.Add("Pretreat_Dilution_DilutionTotalVolume");
            id30_Item = Reader.NameTable.Add("InternalRinse_RinsingPortSolution");
            id124_Item = Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            id122_Item = Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            id17_StackB_NeedleStrokeTable = Reader.NameTable.Add("StackB_NeedleStrokeTable");
            id53_ControlVialNeedleStroke = Reader.NameTable.Add("ControlVialNeedleStroke");
            id211_FLD_DetA_Command_Mark = Reader.NameTable.Add("FLD_DetA_Command_Mark");
            id196_UVD_Command_Response = Reader.NameTable.Add("UVD_Command_Response");
            id107_Item = Reader.NameTable.Add("Pretreat_Reagent_Reagent3Volume");
            id292_OvenD_Command_LinearTemp = Reader.NameTable.Add("OvenD_Command_LinearTemp");
            id11_StackA_NeedleStrokeOffsetValue = Reader.NameTable.Add("StackA_NeedleStrokeOffsetValue");
            // "NeedleStrokeStackData", "NeedleStrokeData", "NeedleStroke" and the other needle
            // stroke names share leading characters but are whole, separate entries. A reference
            // match on id343_NeedleStrokeStackData fails for each of them.
            id343_NeedleStrokeStackData = Reader.NameTable.Add("NeedleStrokeStackData");
            id55_AirGapVolume = Reader.NameTable.Add("AirGapVolume");
            id227_FLD_Command_Gain = Reader.NameTable.Add("FLD_Command_Gain");
            id147_RID_DetA_Command_PurgeStart = Reader.NameTable.Add("RID_DetA_Command_PurgeStart");
            id98_Item = Reader.NameTable.Add("Pretreat_Reagent_Reagent1VialNumber");
            id226_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            id165_RID_DetA_Command_Response = Reader.NameTable.Add("RID_DetA_Command_Response");
            id95_Item = Reader.NameTable.Add("Pretreat_Reagent_SourceVialVolume");
            id316_Syscon_Command_Purge = Reader.NameTable.Add("Syscon_Command_Purge");
            id291_Oven_Command_LinearTemp = Reader.NameTable.Add("Oven_Command_LinearTemp");
            // A generic name like "Type" gets one instance per table. Wherever that exact string
            // appears in data read through the same table, it resolves to the object held in
            // id5_Type.
            id5_Type = Reader.NameTable.Add("Type");
            id267_Autosampler_Command = Reader.NameTable.Add("Autosampler_Command");
            id86_Pretreat_Dilution_MixingCount = Reader.NameTable.Add("Pretreat_Dilution_MixingCount");
            id189_UVD_DetA_Command_Waste = Reader.NameTable.Add("UVD_DetA_Command_Waste");
            id261_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            id23_CoolerTemperature_IsUsed = Reader.NameTable.Add("CoolerTemperature_IsUsed");
            id117_CommandBase = Reader.NameTable.Add("CommandBase");
            id111_Item = Reader.NameTable.Add("Pretreat_Reagent_MixingWaitTime");
            id191_Item = Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            // "Rv", "Rvr" and "Rvl" are three separate entries. "Rv" being a prefix of the other
            // two does not make any of them share an instance with it.
            id329_Rvr = Reader.NameTable.Add("Rvr");
            id151_Item = Reader.NameTable.Add("RID_Command_RecorderOutputRange");
            id186_Item = Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            id232_Item = Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            id235_FLD_DetA_Command_Response = Reader.NameTable.Add("FLD_DetA_Command_Response");
            id255_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            id340_ThresholdLevel = Reader.NameTable.Add("ThresholdLevel");
            id229_FLD_DetA_Command_Gain = Reader.NameTable.Add("FLD_DetA_Command_Gain");
            id313_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Start");
            id233_FLD_Command_Response = Reader.NameTable.Add("FLD_Command_Response");
            id335_Sensitivity = Reader.NameTable.Add("Sensitivity");
            id306_Pump_Command_SolenoidValve = Reader.NameTable.Add("Pump_Command_SolenoidValve");
            id36_ExternalRinse_RinseTime = Reader.NameTable.Add("ExternalRinse_RinseTime");
            id66_RackPlateM = Reader.NameTable.Add("RackPlateM");
            id222_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            id197_UVD_DetB_Command_Response = Reader.NameTable.Add("UVD_DetB_Command_Response");
            id125_Item = Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            id298_OvenC_Command_Temperature = Reader.NameTable.Add("OvenC_Command_Temperature");
            id330_Rv = Reader.NameTable.Add("Rv");
            id204_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            id195_UVD_DetA_Command_PolarityType = Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            id133_Item = Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            id13_StackC_NeedleStrokeOffsetValue = Reader.NameTable.Add("StackC_NeedleStrokeOffsetValue");
            id129_Subcon_Command_ValveB_Position = Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            id346_RackCode = Reader.NameTable.Add("RackCode");
            id85_Item = Reader.NameTable.Add("Pretreat_Dilution_DilutionFactor");
            id244_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            id51_PurgeTime = Reader.NameTable.Add("PurgeTime");
            id38_InternalRinse_RinsingStartTime = Reader.NameTable.Add("InternalRinse_RinsingStartTime");
            // "Time" also appears inside several longer names, such as "PurgeTime", but as a whole
            // string it is registered once and compared whole. Only an exact "Time" resolves to
            // id114_Time.
            id114_Time = Reader.NameTable.Add("Time");
            id264_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Spurge");
            id284_OvenB_Command_ValveL_Position = Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            id237_FLD_DetB_Command_Lamp = Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            id139_RID_Command_Zero = Reader.NameTable.Add("RID_Command_Zero");
            id314_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Event");
            id347_NeedleStroke = Reader.NameTable.Add("NeedleStroke");
            id203_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            id161_RID_DetB_Command_PolarityType = Reader.NameTable.Add("RID_DetB_Command_PolarityType");
            id33_ExternalRinse_RinseMode = Reader.NameTable.Add("ExternalRinse_RinseMode");
            id105_Item = Reader.NameTable.Add("Pretreat_Reagent_Reagent3TrayNumber");
            id278_OvenC_Command_ValveR_Position = Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            id46_Item = Reader.NameTable.Add("InternalRinse_InjectionPortRinsingR2");
            id240_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            id168_Integrated_UVD_Command_Waste = Reader.NameTable.Add("Integrated_UVD_Command_Waste");
            id16_StackA_NeedleStrokeTable = Reader.NameTable.Add("StackA_NeedleStrokeTable");
            id166_Integrated_UVD_Command = Reader.NameTable.Add("Integrated_UVD_Command");
            id87_Pretreat_Dilution_MixingVolume = Reader.NameTable.Add("Pretreat_Dilution_MixingVolume");
            id326_Temperature = Reader.NameTable.Add("Temperature");
            id141_RID_DetA_Command_Zero = Reader.NameTable.Add("RID_DetA_Command_Zero");
            id213_FLD_DetB_Command_Zero = Reader.NameTable.Add("FLD_DetB_Command_Zero");
            id234_FLD_DetB_Command_Response = Reader.NameTable.Add("FLD_DetB_Command_Response");
            id247_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            id144_RID_DetA_Command_PurgeEnd = Reader.NameTable.Add("RID_DetA_Command_PurgeEnd");
            id149_RID_DetB_Command_Balance = Reader.NameTable.Add("RID_DetB_Command_Balance");
            id294_OvenB_Command_LinearTemp = Reader.NameTable.Add("OvenB_Command_LinearTemp");
            id210_FLD_DetB_Command_Mark = Reader.NameTable.Add("FLD_DetB_Command_Mark");
            id277_OvenD_Command_ValveR_Position = Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            id276_Oven_Command_ValveR_Position = Reader.NameTable.Add("Oven_Command_ValveR_Position");
            id348_NeedleStrokeRackData = Reader.NameTable.Add("NeedleStrokeRackData");
            id37_Item = Reader.NameTable.Add("InternalRinse_SpecifyRinsingStartTime");
            id69_PretreatmentOverlapTime = Reader.NameTable.Add("PretreatmentOverlapTime");
            id320_Power = Reader.NameTable.Add("Power");
            id296_Oven_Command_Temperature = Reader.NameTable.Add("Oven_Command_Temperature");
            id269_Autosampler_Command_Inject = Reader.NameTable.Add("Autosampler_Command_Inject");
            id106_Item = Reader.NameTable.Add("Pretreat_Reagent_Reagent3VialNumber");
            id295_OvenA_Command_LinearTemp = Reader.NameTable.Add("OvenA_Command_LinearTemp");
            id206_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            id273_Integrated_Oven_Command_Off = Reader.NameTable.Add("Integrated_Oven_Command_Off");
            id220_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            id159_Item = Reader.NameTable.Add("RID_DetA_Command_ThresholdLevel");
            id209_FLD_Command_Mark = Reader.NameTable.Add("FLD_Command_Mark");
            id10_NeedleStrokeOffsetValue = Reader.NameTable.Add("NeedleStrokeOffsetValue");
            id246_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            id101_Item = Reader.NameTable.Add("Pretreat_Reagent_Reagent2TrayNumber");
            // Worked example: suppose an element named MethodData is read and Reader.LocalName is
            // taken from this same table. Then (object)Reader.LocalName == (object)id3_MethodData
            // is true. A "MethodData" string built at run time, for instance by concatenation, is
            // equal by value but is a different object, so the same reference test is false until
            // that string is passed through NameTable.Add or Get.
            id3_MethodData = Reader.NameTable.Add("MethodData");
            id21_SamplingSpeed = Reader.NameTable.Add("SamplingSpeed");
            id42_Item = Reader.NameTable.Add("InternalRinse_EquilibrationStartTime");
            id76_Pretreat_Program_Comment = Reader.NameTable.Add("Pretreat_Program_Comment");
            id174_UVD_Command = Reader.NameTable.Add("UVD_Command");
            id34_ExternalRinse_DipTime = Reader.NameTable.Add("ExternalRinse_DipTime");
            id163_RID_Command_Response = Reader.NameTable.Add("RID_Command_Response");
            id162_RID_DetA_Command_PolarityType = Reader.NameTable.Add("RID_DetA_Command_PolarityType");
            id334_Gain = Reader.NameTable.Add("Gain");
            id259_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            id304_Item = Reader.NameTable.Add("Integrated_Pump_Command_SolenoidValve");
            id127_Item = Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            id6_Model = Reader.NameTable.Add("Model");
            id228_FLD_DetB_Command_Gain = Reader.NameTable.Add("FLD_DetB_Command_Gain");
            id223_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            id193_UVD_Command_PolarityType = Reader.NameTable.Add("UVD_Command_PolarityType");
            id183_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            id317_Syscon_Command_Start = Reader.NameTable.Add("Syscon_Command_Start");
            id104_Pretreat_Reagent_Reagent3Use = Reader.NameTable.Add("Pretreat_Reagent_Reagent3Use");
            id332_XeLamp = Reader.NameTable.Add("XeLamp");
            id338_Polarity = Reader.NameTable.Add("Polarity");
            id14_StackD_NeedleStrokeOffsetValue = Reader.NameTable.Add("StackD_NeedleStrokeOffsetValue");
            id92_Item = Reader.NameTable.Add("Pretreat_Reagent_SourceVialTrayNumber");
            id275_Oven_Command = Reader.NameTable.Add("Oven_Command");
            id311_Integrated_Syscon_Command = Reader.NameTable.Add("Integrated_Syscon_Command");
            id146_RID_DetB_Command_PurgeStart = Reader.NameTable.Add("RID_DetB_Command_PurgeStart");
            // If this method runs again against the same table, each Add finds its entry already
            // present and returns the stored instance. "Version" and every other name therefore
            // leave the fields holding the same objects as before, and nothing is added twice.
            id4_Version = Reader.NameTable.Add("Version");
            id336_RecorderRange = Reader.NameTable.Add("RecorderRange");
            id322_Purge = Reader.NameTable.Add("Purge");
            id280_OvenA_Command_ValveR_Position = Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            id301_Integrated_Pump_Command = Reader.NameTable.Add("Integrated_Pump_Command");
            id29_RinsingSpeed = Reader.NameTable.Add("RinsingSpeed");
            id272_Item = Reader.NameTable.Add("Integrated_Oven_Command_Valve_Position");
            id288_OvenC_Command_Off = Reader.NameTable.Add("OvenC_Command_Off");
            id319_Syscon_Command_Power = Reader.NameTable.Add("Syscon_Command_Power");
            id138_RID_DetA_Command_Mark = Reader.NameTable.Add("RID_DetA_Command_Mark");
            id243_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            // Entries added to a NameTable stay in it for as long as the table is alive. Every
            // name here therefore remains held by the reader's table, and also by these fields,
            // after the method returns.
            id20_InjectionVolume = Reader.NameTable.Add("InjectionVolume");
            id305_Pump_Command = Reader.NameTable.Add("Pump_Command");
            id9_NeedleStrokeRelativeMode = Reader.NameTable.Add("NeedleStrokeRelativeMode");
            id215_FLD_Command_RF_Plot = Reader.NameTable.Add("FLD_Command_RF_Plot");
            id200_UVD_DetB_Command_Lamp = Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            id164_RID_DetB_Command_Response = Reader.NameTable.Add("RID_DetB_Command_Response");
            id140_RID_DetB_Command_Zero = Reader.NameTable.Add("RID_DetB_Command_Zero");
            id173_Item = Reader.NameTable.Add("Integrated_UVD_Command_Wavelength1");
            id282_OvenD_Command_ValveL_Position = Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            id108_Pretreat_Reagent_MixingCount = Reader.NameTable.Add("Pretreat_Reagent_MixingCount");
            id271_Integrated_Oven_Command = Reader.NameTable.Add("Integrated_Oven_Command");
            id219_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            id119_Item = Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            id327_LinearTemperature = Reader.NameTable.Add("LinearTemperature");
            id148_RID_Command_Balance = Reader.NameTable.Add("RID_Command_Balance");
            id274_Item = Reader.NameTable.Add("Integrated_Oven_Command_Temperature");
            id112_Pretreat_Reagent_Comment = Reader.NameTable.Add("Pretreat_Reagent_Comment");
            id102_Item = Reader.NameTable.Add("Pretreat_Reagent_Reagent2VialNumber");
            id349_RackNeedleStroke = Reader.NameTable.Add("RackNeedleStroke");
            id22_SampleDischargeSpeed = Reader.NameTable.Add("SampleDischargeSpeed");
            id137_RID_DetB_Command_Mark = Reader.NameTable.Add("RID_DetB_Command_Mark");
            // "PurgeTimeR1", "PurgeTimeR0" and "PurgeTimeR2" differ only in their final character.
            // Each gets a distinct instance, and they are registered in the order R1, R0, R2; that
            // order has no effect because the Add calls do not depend on one another.
            id50_PurgeTimeR1 = Reader.NameTable.Add("PurgeTimeR1");
            id49_PurgeTimeR0 = Reader.NameTable.Add("PurgeTimeR0");
            id52_PurgeTimeR2 = Reader.NameTable.Add("PurgeTimeR2");
            id187_UVD_Command_Waste = Reader.NameTable.Add("UVD_Command_Waste");
            id12_StackB_NeedleStrokeOffsetValue = Reader.NameTable.Add("StackB_NeedleStrokeOffsetValue");
            id65_RackPlateL = Reader.NameTable.Add("RackPlateL");
            id150_RID_DetA_Command_Balance = Reader.NameTable.Add("RID_DetA_Command_Balance");
            id176_UVD_DetB_Command_Mark = Reader.NameTable.Add("UVD_DetB_Command_Mark");
            id59_CheckRackInAnalysis = Reader.NameTable.Add("CheckRackInAnalysis");
            id1_SamplerMethod = Reader.NameTable.Add("SamplerMethod");
            id302_Item = Reader.NameTable.Add("Integrated_Pump_Command_DegassingUnit");
            id221_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            id266_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Rinse");
            id48_PurgeTimeML = Reader.NameTable.Add("PurgeTimeML");
            id216_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            id256_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            id178_UVD_Command_Zero = Reader.NameTable.Add("UVD_Command_Zero");
            id231_Item = Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            id207_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            id118_Subcon_Command = Reader.NameTable.Add("Subcon_Command");
            id170_Item = Reader.NameTable.Add("Integrated_UVD_Command_Response");
            id337_Lamp = Reader.NameTable.Add("Lamp");
            id71_TimeProgram = Reader.NameTable.Add("TimeProgram");
            id77_Pretreat_Dilution_SourceVial = Reader.NameTable.Add("Pretreat_Dilution_SourceVial");
            id201_UVD_DetA_Command_Lamp = Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            id188_UVD_DetB_Command_Waste = Reader.NameTable.Add("UVD_DetB_Command_Waste");
            id155_Item = Reader.NameTable.Add("RID_DetB_Command_CellTemperature");
            // The changer stack names are added in the order B, C, A, D. Since each Add returns
            // the same instance whatever was added before it, this order leaves id61 to id64
            // exactly as an alphabetical order would.
            id62_ChangerStackB = Reader.NameTable.Add("ChangerStackB");
            id63_ChangerStackC = Reader.NameTable.Add("ChangerStackC");
            id61_ChangerStackA = Reader.NameTable.Add("ChangerStackA");
            id99_Item = Reader.NameTable.Add("Pretreat_Reagent_Reagent1Volume");
            id64_ChangerStackD = Reader.NameTable.Add("ChangerStackD");
            id18_StackC_NeedleStrokeTable = Reader.NameTable.Add("StackC_NeedleStrokeTable");
            id230_Item = Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            id185_Item = Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            id158_Item = Reader.NameTable.Add("RID_DetB_Command_ThresholdLevel");
            id236_FLD_Command_Lamp = Reader.NameTable.Add("FLD_Command_Lamp");
            id285_OvenA_Command_ValveL_Position = Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            id70_Pretreat_Mode = Reader.NameTable.Add("Pretreat_Mode");
            id328_Rvl = Reader.NameTable.Add("Rvl");
            id333_Response = Reader.NameTable.Add("Response");
            id318_Syscon_Command_Event = Reader.NameTable.Add("Syscon_Command_Event");
            id262_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            id130_Item = Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            id297_OvenD_Command_Temperature = Reader.NameTable.Add("OvenD_Command_Temperature");
            id57_LoopFillFactor = Reader.NameTable.Add("LoopFillFactor");
            // The empty string is atomized like any of the names. id2_Item receives whatever
            // instance the table holds for it, so it too can be matched by reference against
            // strings from this table.
            id2_Item = Reader.NameTable.Add("");
            id286_Oven_Command_Off = Reader.NameTable.Add("Oven_Command_Off");
            id175_UVD_Command_Mark = Reader.NameTable.Add("UVD_Command_Mark");
            id239_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            id192_Item = Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            id160_RID_Command_PolarityType = Reader.NameTable.Add("RID_Command_PolarityType");
            id257_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            id251_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            id245_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            id73_Pretreat_Program_Command = Reader.NameTable.Add("Pretreat_Program_Command");
            id225_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            id35_ExternalRinse_RinsePumpMethod = Reader.NameTable.Add("ExternalRinse_RinsePumpMethod");
            id208_FLD_Command = Reader.NameTable.Add("FLD_Command");
            id265_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Inject");
            id224_FLD_Command_Sensitivity = Reader.NameTable.Add("FLD_Command_Sensitivity");
            id194_UVD_DetB_Command_PolarityType = Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            // The instances stored here belong to the current Reader's table. If a reader with a
            // different XmlNameTable supplies names later, its strings are separate objects: a
            // reference test against these fields fails for them, while a value comparison still
            // succeeds.
            id7_ConfigurationXml = Reader.NameTable.Add("ConfigurationXml");
            id26_RackM_UseTemperatureControl = Reader.NameTable.Add("RackM_UseTemperatureControl");
            id97_Item = Reader.NameTable.Add("Pretreat_Reagent_Reagent1TrayNumber");
            id345_StackNeedleStroke = Reader.NameTable.Add("StackNeedleStroke");
            id250_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            id289_OvenB_Command_Off = Reader.NameTable.Add("OvenB_Command_Off");
            id47_PurgeTimeRP = Reader.NameTable.Add("PurgeTimeRP");
            id79_Item = Reader.NameTable.Add("Pretreat_Dilution_SourceVialNumber");
            id263_Integrated_Autosampler_Command = Reader.NameTable.Add("Integrated_Autosampler_Command");
            id41_Item = Reader.NameTable.Add("InternalRinse_DoSampleEquilibration");
            id252_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            id217_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            id121_Item = Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            id218_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            id83_Item = Reader.NameTable.Add("Pretreat_Dilution_DiluentVialNumber");
            id67_RackPlateR = Reader.NameTable.Add("RackPlateR");
            id116_Comment = Reader.NameTable.Add("Comment");
            id110_Item = Reader.NameTable.Add("Pretreat_Reagent_UseMixingUpperAir");
            id268_Autosampler_Command_Spurge = Reader.NameTable.Add("Autosampler_Command_Spurge");
            id82_Item = Reader.NameTable.Add("Pretreat_Dilution_DiluentVialTrayNumber");
            id25_RackL_UseTemperatureControl = Reader.NameTable.Add("RackL_UseTemperatureControl");
            id303_Integrated_Pump_Command_Port = Reader.NameTable.Add("Integrated_Pump_Command_Port");
            id134_Item = Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            id281_Oven_Command_ValveL_Position = Reader.NameTable.Add("Oven_Command_ValveL_Position");
            id15_NeedleStrokeTable = Reader.NameTable.Add("NeedleStrokeTable");
            id142_RID_Command_PurgeEnd = Reader.NameTable.Add("RID_Command_PurgeEnd");
            id103_Item = Reader.NameTable.Add("Pretreat_Reagent_Reagent2Volume");
            id300_OvenA_Command_Temperature = Reader.NameTable.Add("OvenA_Command_Temperature");
            // The four solenoid valve command names are added in the order D, A, C, B. Each still
            // gets its own instance, and only the field named with the matching letter holds the
            // instance for that exact string.
            id307_Pump_Command_SolenoidValveD = Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            id180_UVD_DetA_Command_Zero = Reader.NameTable.Add("UVD_DetA_Command_Zero");
            id325_DegassingUnit = Reader.NameTable.Add("DegassingUnit");
            id310_Pump_Command_SolenoidValveA = Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            id205_UVD_Command_Wavelength1 = Reader.NameTable.Add("UVD_Command_Wavelength1");
            id308_Pump_Command_SolenoidValveC = Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            id309_Pump_Command_SolenoidValveB = Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            id169_Item = Reader.NameTable.Add("Integrated_UVD_Command_PolarityType");
            id238_FLD_DetA_Command_Lamp = Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            id131_Item = Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            id312_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Purge");
            id341_Valve = Reader.NameTable.Add("Valve");
            id58_ExcessVolume = Reader.NameTable.Add("ExcessVolume");
            id181_UVD_Command_SPD_Plot = Reader.NameTable.Add("UVD_Command_SPD_Plot");
            id190_UVD_Command_CellTemperature = Reader.NameTable.Add("UVD_Command_CellTemperature");
            id44_Item = Reader.NameTable.Add("InternalRinse_InjectionPortRinsingR0");
            id143_RID_DetB_Command_PurgeEnd = Reader.NameTable.Add("RID_DetB_Command_PurgeEnd");
            id171_Integrated_UVD_Command_Lamp = Reader.NameTable.Add("Integrated_UVD_Command_Lamp");
            id120_Item = Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            // "NeedleStrokeData" is a distinct entry from "NeedleStrokeStackData" and
            // "NeedleStrokeRackData", even though they share most of their characters. Lookup
            // compares the full length, so a name one character shorter or longer never resolves
            // to id344_NeedleStrokeData.
            id344_NeedleStrokeData = Reader.NameTable.Add("NeedleStrokeData");
            id287_OvenD_Command_Off = Reader.NameTable.Add("OvenD_Command_Off");
            id39_InternalRinse_RinsingSequence = Reader.NameTable.Add("InternalRinse_RinsingSequence");
            id123_Subcon_Command_ValveD_Position = Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            id253_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            id324_Port = Reader.NameTable.Add("Port");
            id283_OvenC_Command_ValveL_Position = Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            id54_UseAirGapVolume = Reader.NameTable.Add("UseAirGapVolume");
            id126_Subcon_Command_ValveC_Position = Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            id145_RID_Command_PurgeStart = Reader.NameTable.Add("RID_Command_PurgeStart");
            id154_RID_Command_CellTemperature = Reader.NameTable.Add("RID_Command_CellTemperature");
            id241_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            id19_StackD_NeedleStrokeTable = Reader.NameTable.Add("StackD_NeedleStrokeTable");
            // The bare "Wavelength" is registered separately from the numbered detector wavelength
            // names, such as "UVD_Command_Wavelength1". Because strings match only as a whole,
            // id331_Wavelength matches none of those longer names.
            id331_Wavelength = Reader.NameTable.Add("Wavelength");
            id45_Item = Reader.NameTable.Add("InternalRinse_InjectionPortRinsingR1");
            id94_Item = Reader.NameTable.Add("Pretreat_Reagent_SourceVialOffset");
            id68_PretreatmentOverlapMode = Reader.NameTable.Add("PretreatmentOverlapMode");
            id135_RID_Command = Reader.NameTable.Add("RID_Command");
            id156_Item = Reader.NameTable.Add("RID_DetA_Command_CellTemperature");
            id321_Event = Reader.NameTable.Add("Event");
            id72_TimeProgramData = Reader.NameTable.Add("TimeProgramData");
            id293_OvenC_Command_LinearTemp = Reader.NameTable.Add("OvenC_Command_LinearTemp");
            id249_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            id290_OvenA_Command_Off = Reader.NameTable.Add("OvenA_Command_Off");
            id172_Item = Reader.NameTable.Add("Integrated_UVD_Command_Wavelength2");
            id202_UVD_Command_Wavelength2 = Reader.NameTable.Add("UVD_Command_Wavelength2");
            id113_ExecuteSamplerPurge = Reader.NameTable.Add("ExecuteSamplerPurge");
            id56_LoopInjectionType = Reader.NameTable.Add("LoopInjectionType");
            id27_RackR_UseTemperatureControl = Reader.NameTable.Add("RackR_UseTemperatureControl");
            id24_CoolerTemperature = Reader.NameTable.Add("CoolerTemperature");
            id299_OvenB_Command_Temperature = Reader.NameTable.Add("OvenB_Command_Temperature");
            id214_FLD_DetA_Command_Zero = Reader.NameTable.Add("FLD_DetA_Command_Zero");
            id279_OvenB_Command_ValveR_Position = Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            id128_Item = Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            id198_UVD_DetA_Command_Response = Reader.NameTable.Add("UVD_DetA_Command_Response");
            id136_RID_Command_Mark = Reader.NameTable.Add("RID_Command_Mark");
            id182_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            id184_Item = Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            id177_UVD_DetA_Command_Mark = Reader.NameTable.Add("UVD_DetA_Command_Mark");
            id91_Pretreat_Reagent_SourceVial = Reader.NameTable.Add("Pretreat_Reagent_SourceVial");
            id43_Item = Reader.NameTable.Add("InternalRinse_EquilibrationHoldTime");
            id109_Pretreat_Reagent_MixingVolume = Reader.NameTable.Add("Pretreat_Reagent_MixingVolume");
            id212_FLD_Command_Zero = Reader.NameTable.Add("FLD_Command_Zero");
            id152_Item = Reader.NameTable.Add("RID_DetB_Command_RecorderOutputRange");
            id100_Pretreat_Reagent_Reagent2Use = Reader.NameTable.Add("Pretreat_Reagent_Reagent2Use");
            id32_MeasuringLinePurgeVolume = Reader.NameTable.Add("MeasuringLinePurgeVolume");
            // Single-word names such as "Waste" sit in the same table as the prefixed command
            // names, such as "UVD_Command_Waste". The table keeps one entry per distinct string,
            // so these two are separate objects with separate fields.
            id339_Waste = Reader.NameTable.Add("Waste");
            id78_Item = Reader.NameTable.Add("Pretreat_Dilution_SourceVialTrayNumber");
            id315_Syscon_Command = Reader.NameTable.Add("Syscon_Command");
            id179_UVD_DetB_Command_Zero = Reader.NameTable.Add("UVD_DetB_Command_Zero");
            id323_SolenoidValve = Reader.NameTable.Add("SolenoidValve");
            id8_UseAutosampler = Reader.NameTable.Add("UseAutosampler");
            id74_Pretreat_Program_StartPage = Reader.NameTable.Add("Pretreat_Program_StartPage");
            id153_Item = Reader.NameTable.Add("RID_DetA_Command_RecorderOutputRange");
            id89_Item = Reader.NameTable.Add("Pretreat_Dilution_MixingWaitTime");
            id270_Autosampler_Command_Rinse = Reader.NameTable.Add("Autosampler_Command_Rinse");
            // Once this last Add returns, every field assigned in the method holds its instance
            // from the current table. If an earlier line throws, the fields after it keep whatever
            // values they had before the call.
            id88_Item = Reader.NameTable.Add("Pretreat_Dilution_UseMixingUpperAir");
        }
    }
}
