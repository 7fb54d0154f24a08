/*
 * Sets up XML reading and writing of a pump method whose root element is PumpMethod. InitIDs
 * interns every element and attribute name into the reader's name table and keeps each returned
 * string in an id field, so the reader's parsing code can compare names by reference; the base
 * reader calls InitIDs when it is initialized, before any read method runs. XmlSerializer1 ties
 * each serializer to the paired MethodData reader and writer. MethodDataSerializer casts whatever
 * reader or writer the framework hands it to those types and calls Read156_PumpMethod or
 * Write156_PumpMethod. XmlSerializerContract offers the same pairing to the XmlSerializer
 * infrastructure through tables keyed by one string built from the type, root name and namespace.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.Xml.Serialization;
using System.Collections;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {


    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Every element and attribute name the reader compares against is interned here in the
        /// reader's NameTable, so later checks can compare strings by reference instead of by
        /// content. A name used in a comparison but never added here would be null and would never
        /// match, so any new element needs its own entry.
        /// </summary>
        protected override void InitIDs() {
            // The ids are numbered by first use in the generated reader, not in the order they are
            // added here, so the order of these lines has no effect and entries can be added
            // anywhere.
            id192_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            // NameTable.Add returns the one shared instance for a given text and returns the
            // existing instance when that text was added before. Adding the same name twice is
            // therefore harmless, and both fields end up holding the same reference.
            id38_PumpA_CompressB_Value = Reader.NameTable.Add("PumpA_CompressB_Value");
            // Each FLD wavelength setting has a plain FLD_Command form, a DetA form and a DetB
            // form, and each form has slots 1 to 4. That gives twelve excitation fields and twelve
            // emission fields, each of which must be matched by its own field.
            id219_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            // Each of valves A to D has three position names, Subcon, SubconA and SubconB, and
            // each name has its own field. A reference comparison against one of them never
            // matches the others.
            id166_Item = Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            id198_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            id204_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            // DegassingUnitState is a different text from Subcon_Command_DegassingUnitMode and
            // SubconA_Command_DegassingUnitMode, so each of the three has to be compared against
            // its own field.
            id231_DegassingUnitState = Reader.NameTable.Add("DegassingUnitState");
            // Short names such as Command, Time and Comment are interned once. Every comparison
            // against them shares that single instance, because the name table returns one string
            // per text.
            id71_Command = Reader.NameTable.Add("Command");
            id228_RecorderRange = Reader.NameTable.Add("RecorderRange");
            id129_Oven_Command_Off = Reader.NameTable.Add("Oven_Command_Off");
            id90_UVD_Command_Lamp = Reader.NameTable.Add("UVD_Command_Lamp");
            // Fields named idN_Item hold names that are not spelled out in the field name, and
            // each still holds a distinct string. A comparison must use the exact field: for
            // example, id172_Item holds FLD_DetB_Command_AnalogOutput2Range, while id173_Item
            // holds the DetA form.
            id172_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            id155_Subcon_Command_ValveA_Position = Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            id162_Item = Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            // Oven valve positions come as ValveL and ValveR names, each in a plain Oven form and
            // in OvenA to OvenD forms, giving five fields per side.
            id142_OvenC_Command_ValveL_Position = Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            // UVD names follow the same plain, DetA and DetB pattern as the FLD names. Each
            // variant of a setting such as RecorderOutputRange or Response is a separate interned
            // string.
            id98_Item = Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            id93_UVD_Command_Response = Reader.NameTable.Add("UVD_Command_Response");
            id125_OvenD_Command_ValveR_Position = Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            id163_Item = Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            id154_Item = Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            // Purge names are numbered 1st to 4th, with one PurgeLine and one PurgeTime name for
            // each number, making eight fields in all.
            id62_PurgeLine3rd = Reader.NameTable.Add("PurgeLine3rd");
            id9_StopTime = Reader.NameTable.Add("StopTime");
            // Compressibility names pair a _Value and a _Mode for each of PumpA, PumpB and PumpC
            // across letters A to D. That is 3 × 4 × 2 = 24 names, each in its own field.
            id52_PumpC_CompressA_Value = Reader.NameTable.Add("PumpC_CompressA_Value");
            id211_FLD_DetA_Command_Mark = Reader.NameTable.Add("FLD_DetA_Command_Mark");
            id70_Time = Reader.NameTable.Add("Time");
            id128_OvenB_Command_ValveR_Position = Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            id122_OvenD_Command_LinearTemp = Reader.NameTable.Add("OvenD_Command_LinearTemp");
            // For each of PumpA, PumpB and PumpC, mixing percent names exist only for B, C and D;
            // no MixingPercentA name is interned. The same holds for the bare PercentB to PercentD
            // and CurveB to CurveD names.
            id25_PumpA_MixingPercentD = Reader.NameTable.Add("PumpA_MixingPercentD");
            id210_FLD_Command_Mark = Reader.NameTable.Add("FLD_Command_Mark");
            id230_SolenoidValve = Reader.NameTable.Add("SolenoidValve");
            id218_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            id171_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            id101_UVD_DetB_Command_PolarityType = Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            id121_OvenB_Command_LinearTemp = Reader.NameTable.Add("OvenB_Command_LinearTemp");
            id86_UVD_DetA_Command_Waste = Reader.NameTable.Add("UVD_DetA_Command_Waste");
            id65_PurgeTime2nd = Reader.NameTable.Add("PurgeTime2nd");
            id79_Item = Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            id33_SolenoidValveB = Reader.NameTable.Add("SolenoidValveB");
            id46_PumpB_CompressB_Value = Reader.NameTable.Add("PumpB_CompressB_Value");
            id182_Item = Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            id185_FLD_DetA_Command_Response = Reader.NameTable.Add("FLD_DetA_Command_Response");
            id205_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            id27_PumpB_MixingPercentC = Reader.NameTable.Add("PumpB_MixingPercentC");
            id19_MinimumPressureLimit = Reader.NameTable.Add("MinimumPressureLimit");
            id183_FLD_Command_Response = Reader.NameTable.Add("FLD_Command_Response");
            id223_Sensitivity = Reader.NameTable.Add("Sensitivity");
            // The pump solenoid valve has a plain Pump_Command_SolenoidValve name and lettered
            // names A to D. There are also separate SolenoidValveA to SolenoidValveC names without
            // the Pump_Command prefix, which are different strings.
            id145_Pump_Command_SolenoidValve = Reader.NameTable.Add("Pump_Command_SolenoidValve");
            id175_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            id94_UVD_DetB_Command_Response = Reader.NameTable.Add("UVD_DetB_Command_Response");
            // Syscon command names cover Purge, Start, Stop, Power and Event, each interned next
            // to the bare Syscon_Command name.
            id110_Syscon_Command_Purge = Reader.NameTable.Add("Syscon_Command_Purge");
            // PumpMethod is the root element name; it must stay identical to the name that
            // CanDeserialize tests and that the writer emits, or files written by this code could
            // not be read back.
            id1_PumpMethod = Reader.NameTable.Add("PumpMethod");
            id135_OvenC_Command_Temperature = Reader.NameTable.Add("OvenC_Command_Temperature");
            id64_PurgeTime1st = Reader.NameTable.Add("PurgeTime1st");
            id31_PumpC_MixingPercentD = Reader.NameTable.Add("PumpC_MixingPercentD");
            id50_PumpB_CompressD_Value = Reader.NameTable.Add("PumpB_CompressD_Value");
            id18_CurveD = Reader.NameTable.Add("CurveD");
            id59_PumpC_CompressD_Mode = Reader.NameTable.Add("PumpC_CompressD_Mode");
            id54_PumpC_CompressB_Value = Reader.NameTable.Add("PumpC_CompressB_Value");
            id158_Subcon_Command_ValveB_Position = Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            id75_UVD_Command_Zero = Reader.NameTable.Add("UVD_Command_Zero");
            id194_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            id40_PumpA_CompressC_Value = Reader.NameTable.Add("PumpA_CompressC_Value");
            id140_OvenA_Command_ValveL_Position = Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            id37_PumpA_CompressA_Mode = Reader.NameTable.Add("PumpA_CompressA_Mode");
            id143_OvenB_Command_ValveL_Position = Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            id51_PumpB_CompressD_Mode = Reader.NameTable.Add("PumpB_CompressD_Mode");
            id82_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            id226_Temperature = Reader.NameTable.Add("Temperature");
            id55_PumpC_CompressB_Mode = Reader.NameTable.Add("PumpC_CompressB_Mode");
            id42_PumpA_CompressD_Value = Reader.NameTable.Add("PumpA_CompressD_Value");
            id113_Syscon_Command_Event = Reader.NameTable.Add("Syscon_Command_Event");
            // Type, Version, PressureUnit and ConfigurationXml are interned the same way as every
            // other name. Nothing in this table decides whether a name is read as an element or as
            // an attribute.
            id5_Type = Reader.NameTable.Add("Type");
            id120_OvenA_Command_LinearTemp = Reader.NameTable.Add("OvenA_Command_LinearTemp");
            id206_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            id214_FLD_DetB_Command_Zero = Reader.NameTable.Add("FLD_DetB_Command_Zero");
            id197_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            id215_FLD_DetA_Command_Zero = Reader.NameTable.Add("FLD_DetA_Command_Zero");
            id212_FLD_DetB_Command_Mark = Reader.NameTable.Add("FLD_DetB_Command_Mark");
            id41_PumpA_CompressC_Mode = Reader.NameTable.Add("PumpA_CompressC_Mode");
            id124_Oven_Command_ValveR_Position = Reader.NameTable.Add("Oven_Command_ValveR_Position");
            id173_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            id191_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            id134_Oven_Command_Temperature = Reader.NameTable.Add("Oven_Command_Temperature");
            // Autosampler command names are Inject, Spurge and Rinse, plus the bare
            // Autosampler_Command, and each has its own field.
            id115_Autosampler_Command_Inject = Reader.NameTable.Add("Autosampler_Command_Inject");
            id44_PumpB_CompressA_Value = Reader.NameTable.Add("PumpB_CompressA_Value");
            id48_PumpB_CompressC_Value = Reader.NameTable.Add("PumpB_CompressC_Value");
            id237_Purge = Reader.NameTable.Add("Purge");
            id20_MaximumPressureLimit = Reader.NameTable.Add("MaximumPressureLimit");
            // MethodData is the type name used when an xsi:type attribute is present, as distinct
            // from the PumpMethod element name.
            id3_MethodData = Reader.NameTable.Add("MethodData");
            id92_UVD_DetA_Command_Lamp = Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            id74_UVD_Command = Reader.NameTable.Add("UVD_Command");
            id84_UVD_Command_Waste = Reader.NameTable.Add("UVD_Command_Waste");
            id169_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            id209_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            id39_PumpA_CompressB_Mode = Reader.NameTable.Add("PumpA_CompressB_Mode");
            id236_Power = Reader.NameTable.Add("Power");
            id178_FLD_DetB_Command_Gain = Reader.NameTable.Add("FLD_DetB_Command_Gain");
            id225_Response = Reader.NameTable.Add("Response");
            id99_UVD_Command_PolarityType = Reader.NameTable.Add("UVD_Command_PolarityType");
            // The SPD_Plot names for UVD and the RF_Plot names for FLD each come in plain, DetA
            // and DetB forms.
            id107_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            id111_Syscon_Command_Start = Reader.NameTable.Add("Syscon_Command_Start");
            id23_PumpA_MixingPercentB = Reader.NameTable.Add("PumpA_MixingPercentB");
            id12_Flow = Reader.NameTable.Add("Flow");
            id118_Oven_Command = Reader.NameTable.Add("Oven_Command");
            id36_PumpA_CompressA_Value = Reader.NameTable.Add("PumpA_CompressA_Value");
            id151_Item = Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            id4_Version = Reader.NameTable.Add("Version");
            id127_OvenA_Command_ValveR_Position = Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            id6_PressureUnit = Reader.NameTable.Add("PressureUnit");
            id132_OvenC_Command_Off = Reader.NameTable.Add("OvenC_Command_Off");
            id112_Syscon_Command_Power = Reader.NameTable.Add("Syscon_Command_Power");
            id144_Pump_Command = Reader.NameTable.Add("Pump_Command");
            id220_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            id61_PurgeLine2nd = Reader.NameTable.Add("PurgeLine2nd");
            id32_SolenoidValveA = Reader.NameTable.Add("SolenoidValveA");
            id187_FLD_DetB_Command_Lamp = Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            id141_OvenD_Command_ValveL_Position = Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            id53_PumpC_CompressA_Mode = Reader.NameTable.Add("PumpC_CompressA_Mode");
            id73_CommandBase = Reader.NameTable.Add("CommandBase");
            id117_Autosampler_Command_Rinse = Reader.NameTable.Add("Autosampler_Command_Rinse");
            id234_LinearTemperature = Reader.NameTable.Add("LinearTemperature");
            id76_UVD_DetA_Command_Zero = Reader.NameTable.Add("UVD_DetA_Command_Zero");
            id28_PumpB_MixingPercentD = Reader.NameTable.Add("PumpB_MixingPercentD");
            id184_FLD_DetB_Command_Response = Reader.NameTable.Add("FLD_DetB_Command_Response");
            // InitConcReplacement and InitConcReplacementTime are separate strings, so a reference
            // comparison with one never matches the other even though one text starts with the
            // other.
            id68_InitConcReplacement = Reader.NameTable.Add("InitConcReplacement");
            // UseCompressibilitySetting and UseAdvancedGradientSetting are interned like any other
            // name, with nothing here tying them to the compressibility or gradient names.
            id35_UseCompressibilitySetting = Reader.NameTable.Add("UseCompressibilitySetting");
            id49_PumpB_CompressC_Mode = Reader.NameTable.Add("PumpB_CompressC_Mode");
            id29_PumpC_MixingPercentB = Reader.NameTable.Add("PumpC_MixingPercentB");
            id89_UVD_DetB_Command_Mark = Reader.NameTable.Add("UVD_DetB_Command_Mark");
            id174_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            id114_Autosampler_Command = Reader.NameTable.Add("Autosampler_Command");
            // FlowProgram and FlowProgramData are both interned and never compare equal by
            // reference. TimeProgram and TimeProgramData follow the same rule.
            id10_FlowProgram = Reader.NameTable.Add("FlowProgram");
            id181_Item = Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            id103_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            id47_PumpB_CompressB_Mode = Reader.NameTable.Add("PumpB_CompressB_Mode");
            id150_Subcon_Command = Reader.NameTable.Add("Subcon_Command");
            // Rvr and Rvl are stored exactly as written, each in its own field.
            id233_Rvr = Reader.NameTable.Add("Rvr");
            id21_TimeProgram = Reader.NameTable.Add("TimeProgram");
            id85_UVD_DetB_Command_Waste = Reader.NameTable.Add("UVD_DetB_Command_Waste");
            id216_FLD_Command_Sensitivity = Reader.NameTable.Add("FLD_Command_Sensitivity");
            id137_OvenA_Command_Temperature = Reader.NameTable.Add("OvenA_Command_Temperature");
            id104_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            id180_Item = Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            id176_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            id186_FLD_Command_Lamp = Reader.NameTable.Add("FLD_Command_Lamp");
            id17_CurveC = Reader.NameTable.Add("CurveC");
            id66_PurgeTime3rd = Reader.NameTable.Add("PurgeTime3rd");
            id232_Rvl = Reader.NameTable.Add("Rvl");
            id221_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            id11_FlowProgramData = Reader.NameTable.Add("FlowProgramData");
            id160_Item = Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            id136_OvenD_Command_Temperature = Reader.NameTable.Add("OvenD_Command_Temperature");
            // The empty string is interned as the namespace that every element here is matched
            // against, so it is used alongside nearly every name lookup.
            id2_Item = Reader.NameTable.Add("");
            id87_UVD_Command_Mark = Reader.NameTable.Add("UVD_Command_Mark");
            id189_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            id80_Item = Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            id207_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            id201_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            id195_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            id217_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            id167_FLD_Command = Reader.NameTable.Add("FLD_Command");
            id105_UVD_Command_SPD_Plot = Reader.NameTable.Add("UVD_Command_SPD_Plot");
            id208_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            id56_PumpC_CompressC_Value = Reader.NameTable.Add("PumpC_CompressC_Value");
            id7_ConfigurationXml = Reader.NameTable.Add("ConfigurationXml");
            id190_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            id58_PumpC_CompressD_Value = Reader.NameTable.Add("PumpC_CompressD_Value");
            id200_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            id133_OvenB_Command_Off = Reader.NameTable.Add("OvenB_Command_Off");
            id202_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            id170_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            id153_Item = Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            id15_PercentD = Reader.NameTable.Add("PercentD");
            id72_Comment = Reader.NameTable.Add("Comment");
            id193_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            id116_Autosampler_Command_Spurge = Reader.NameTable.Add("Autosampler_Command_Spurge");
            id8_UseAdvancedGradientSetting = Reader.NameTable.Add("UseAdvancedGradientSetting");
            id157_Item = Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            id139_Oven_Command_ValveL_Position = Reader.NameTable.Add("Oven_Command_ValveL_Position");
            id196_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            id24_PumpA_MixingPercentC = Reader.NameTable.Add("PumpA_MixingPercentC");
            id97_Item = Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            id149_Pump_Command_SolenoidValveD = Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            id146_Pump_Command_SolenoidValveA = Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            id147_Pump_Command_SolenoidValveC = Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            id148_Pump_Command_SolenoidValveB = Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            id100_UVD_DetA_Command_PolarityType = Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            id109_Syscon_Command_Stop = Reader.NameTable.Add("Syscon_Command_Stop");
            id159_Item = Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            id229_Valve = Reader.NameTable.Add("Valve");
            // Short names such as Wavelength, Valve, Gain and Polarity are separate strings from
            // the long command names that contain them. A reference comparison with Gain never
            // matches FLD_Command_Gain.
            id222_Wavelength = Reader.NameTable.Add("Wavelength");
            id69_InitConcReplacementTime = Reader.NameTable.Add("InitConcReplacementTime");
            id78_UVD_Command_CellTemperature = Reader.NameTable.Add("UVD_Command_CellTemperature");
            id63_PurgeLine4th = Reader.NameTable.Add("PurgeLine4th");
            id34_SolenoidValveC = Reader.NameTable.Add("SolenoidValveC");
            id152_Item = Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            id45_PumpB_CompressA_Mode = Reader.NameTable.Add("PumpB_CompressA_Mode");
            id131_OvenD_Command_Off = Reader.NameTable.Add("OvenD_Command_Off");
            id161_Subcon_Command_ValveD_Position = Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            id203_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            id26_PumpB_MixingPercentB = Reader.NameTable.Add("PumpB_MixingPercentB");
            id91_UVD_DetB_Command_Lamp = Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            id238_Polarity = Reader.NameTable.Add("Polarity");
            id164_Subcon_Command_ValveC_Position = Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            id227_Gain = Reader.NameTable.Add("Gain");
            id13_PercentB = Reader.NameTable.Add("PercentB");
            id22_TimeProgramData = Reader.NameTable.Add("TimeProgramData");
            id119_Oven_Command_LinearTemp = Reader.NameTable.Add("Oven_Command_LinearTemp");
            id179_FLD_DetA_Command_Gain = Reader.NameTable.Add("FLD_DetA_Command_Gain");
            id126_OvenC_Command_ValveR_Position = Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            id30_PumpC_MixingPercentC = Reader.NameTable.Add("PumpC_MixingPercentC");
            id235_Event = Reader.NameTable.Add("Event");
            id239_Lamp = Reader.NameTable.Add("Lamp");
            id67_PurgeTime4th = Reader.NameTable.Add("PurgeTime4th");
            id123_OvenC_Command_LinearTemp = Reader.NameTable.Add("OvenC_Command_LinearTemp");
            id199_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            id130_OvenA_Command_Off = Reader.NameTable.Add("OvenA_Command_Off");
            id16_CurveB = Reader.NameTable.Add("CurveB");
            id81_UVD_Command_Wavelength2 = Reader.NameTable.Add("UVD_Command_Wavelength2");
            id102_UVD_Command_Wavelength1 = Reader.NameTable.Add("UVD_Command_Wavelength1");
            id83_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            id177_FLD_Command_Gain = Reader.NameTable.Add("FLD_Command_Gain");
            id188_FLD_DetA_Command_Lamp = Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            id165_Item = Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            id95_UVD_DetA_Command_Response = Reader.NameTable.Add("UVD_DetA_Command_Response");
            id106_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            id96_Item = Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            id88_UVD_DetA_Command_Mark = Reader.NameTable.Add("UVD_DetA_Command_Mark");
            id224_XeLamp = Reader.NameTable.Add("XeLamp");
            id14_PercentC = Reader.NameTable.Add("PercentC");
            id213_FLD_Command_Zero = Reader.NameTable.Add("FLD_Command_Zero");
            id138_OvenB_Command_Temperature = Reader.NameTable.Add("OvenB_Command_Temperature");
            id240_Waste = Reader.NameTable.Add("Waste");
            id57_PumpC_CompressC_Mode = Reader.NameTable.Add("PumpC_CompressC_Mode");
            id108_Syscon_Command = Reader.NameTable.Add("Syscon_Command");
            id77_UVD_DetB_Command_Zero = Reader.NameTable.Add("UVD_DetB_Command_Zero");
            id168_FLD_Command_RF_Plot = Reader.NameTable.Add("FLD_Command_RF_Plot");
            id43_PumpA_CompressD_Mode = Reader.NameTable.Add("PumpA_CompressD_Mode");
            id156_Item = Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            // No entry depends on coming last; InitIDs only fills fields and returns.
            id60_PurgeLine1st = Reader.NameTable.Add("PurgeLine1st");
        }
    }

    /// <summary>
    /// The reader and writer are paired here so that every concrete serializer derived from this
    /// class reads and writes with matching element names.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// A new reader is created for each call, so every Deserialize starts with its own reader
        /// object, and InitIDs fills that object's id fields.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMethodData();
        }
        /// <summary>
        /// MethodDataSerializer.Serialize casts the writer it receives to
        /// XmlSerializationWriterMethodData, so this method must keep returning exactly that type.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodData();
        }
    }

    /// <summary>
    ///    XmlSerializer implementation.
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Only the root element name in the empty namespace is checked, so a file whose root is
        /// PumpMethod passes this test even if its children do not match what the reader expects.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // IsStartElement first moves the reader past whitespace and other non-content nodes.
            // The reader's position can therefore change even when the result is false. A
            // PumpMethod element in any non-empty namespace also returns false.
            return xmlReader.IsStartElement("PumpMethod", "");
        }


        /// <summary>
        /// The cast requires the writer to come from CreateWriter; passing any other
        /// XmlSerializationWriter throws InvalidCastException.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)writer).Write156_PumpMethod(objectToSerialize);
        }

        /// <summary>
        /// Read156_PumpMethod returns a MethodData, or null when the root element is missing or
        /// nil, so callers must handle a null result.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // As in Serialize, the cast throws InvalidCastException unless the reader came from
            // CreateReader. The object that Read156_PumpMethod returns is passed to the caller
            // unchanged.
            return ((XmlSerializationReaderMethodData)reader).Read156_PumpMethod();
        }
    }

    /// <summary>
    /// The XmlSerializer infrastructure uses this contract to find the prebuilt reader and writer
    /// for MethodData instead of generating code at runtime.
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// All three tables start null and are filled on first access by their properties. After
        /// that, each property returns the same table on every call.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        private System.Collections.Hashtable writeMethods = null;
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// A new reader is returned on every access because a reader keeps per-document state and
        /// cannot be shared between calls.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            // The Reader and Writer properties return the same types as
            // XmlSerializer1.CreateReader and CreateWriter, so both routes read and write with the
            // same classes.
            get { return new XmlSerializationReaderMethodData(); }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new XmlSerializationWriterMethodData(); }
        }
        
        /// <summary>
        /// The key is made of the type's full name, the root element name PumpMethod, a nullable
        /// flag and an empty namespace. It must match the key used by WriteMethods and
        /// TypedSerializers, or lookups for the type fail.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is built into a local first and assigned only while the field is still
                // null, so a thread that reads the field never sees a half-filled table. If two
                // threads race, one table is simply discarded.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The value is the method name as a string and must equal the method's actual
                    // name on XmlSerializationReaderMethodData. For MethodData with root
                    // PumpMethod, nullable True and no namespace, the key is the full type name,
                    // then "::PumpMethod", then ":True", then a final ":" with nothing after it.
                    _tmp["Calvetix.BELRARO.CBM20A.Pump.MethodData::PumpMethod:True:"] = "Read156_PumpMethod";
                    if (readMethods == null) readMethods = _tmp;
                }
                // The field is returned rather than _tmp, so after a race every caller receives
                // whichever table was assigned first.
                return readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Uses the same key as ReadMethods, mapped to the writer method name
                    // Write156_PumpMethod, and is built lazily in the same way.
                    _tmp["Calvetix.BELRARO.CBM20A.Pump.MethodData::PumpMethod:True:"] = "Write156_PumpMethod";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add throws on a duplicate key, but the table is always fresh at this point
                    // and holds a single key, so the call cannot throw.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.Pump.MethodData::PumpMethod:True:", new MethodDataSerializer());
                    // Only one MethodDataSerializer instance lives in this table, and every caller
                    // that looks up the key shares it. GetSerializer, by contrast, creates a new
                    // instance on each call.
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// Only the exact type MethodData is accepted; subclasses and every other type fall back to
        /// the framework's normal runtime serializer generation.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.Pump.MethodData)) return true;
            return false;
        }
        
        /// <summary>
        /// GetSerializer and TypedSerializers both return MethodDataSerializer for MethodData, so a
        /// serializer obtained by either route reads and writes in the same way.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Null tells the caller that this contract does not cover the type, which matches
            // CanSerialize returning false.
            if (type == typeof(Calvetix.BELRARO.CBM20A.Pump.MethodData)) return new MethodDataSerializer();
            return null;
        }
    }
}
