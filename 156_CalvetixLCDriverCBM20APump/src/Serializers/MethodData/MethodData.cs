/*
 * Maps pump method XML documents to objects through the XmlSerializer extension points.
 * MethodDataSerializer accepts a document only when its root is a PumpMethod element. It routes
 * Serialize and Deserialize to the typed writer and reader that its base class XmlSerializer1
 * creates. Before reading, the framework initializes each new reader, which calls InitIDs to
 * intern the element and attribute names listed there into the reader's name table. The atoms kept
 * in the id fields let names read from that same table be compared by object reference rather than
 * character by character.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.MethodData
{
    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Runs when XmlSerializationReader initializes the reader, before any reading, so each
        /// field assigned here is set before the typed read methods need it. NameTable.Add returns
        /// the table's single instance of a string and adds the string first if it is absent. If
        /// the underlying XmlReader has already met a name, the field receives that same object.
        /// The order of the calls therefore has no effect on the results, and adding a string a
        /// second time just returns the atom already stored.
        /// </summary>
        protected override void InitIDs()
        {
            // The literal, not the field name, decides which XML name a field matches, and the
            // match is ordinal and case sensitive. Many fields here end in _Item and keep only
            // their number, so the string is the only guide to what each one holds. Editing a
            // literal changes which element or attribute is recognized, and the compiler gives no
            // warning.
            id198_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength4");
            // Compressibility names come in Value and Mode pairs for each pump letter and line
            // letter. Each member of a pair is a separate atom, so a reference comparison of
            // PumpA_CompressB_Value against the PumpA_CompressB_Mode atom never succeeds.
            id38_PumpA_CompressB_Value = Reader.NameTable.Add(@"PumpA_CompressB_Value");
            id216_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength1");
            id83_Item = Reader.NameTable.Add(@"SubconB_Command_ValveC_Position");
            id204_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength3");
            id210_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength2");
            // Short generic names such as Command are single atoms: the name table keeps one
            // instance per distinct string. One field therefore serves any element or attribute
            // with exactly that local name.
            id71_Command = Reader.NameTable.Add(@"Command");
            id292_RecorderRange = Reader.NameTable.Add(@"RecorderRange");
            // Detector names appear in up to three forms, a plain one plus DetA and DetB variants,
            // as with RID_Command_Zero, RID_DetA_Command_Zero and RID_DetB_Command_Zero. Every
            // form is a distinct string and has its own entry here.
            id97_RID_DetA_Command_Zero = Reader.NameTable.Add(@"RID_DetA_Command_Zero");
            id155_UVD_Command_Lamp = Reader.NameTable.Add(@"UVD_Command_Lamp");
            // Field numbers do not follow the order of the calls: id175 is assigned here, before
            // id174 further down. The calls can be reordered freely because each Add is
            // independent; only the pairing of field and string matters.
            id175_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput2Range");
            id117_RID_DetB_Command_PolarityType = Reader.NameTable.Add(@"RID_DetB_Command_PolarityType");
            id123_Integrated_UVD_Command_Zero = Reader.NameTable.Add(@"Integrated_UVD_Command_Zero");
            id126_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_Response");
            // Integrated_ names are separate strings from the plain Oven_, Pump_, UVD_, Syscon_
            // and Autosampler_ command names. A name written in one form never equals the atom for
            // the other.
            id230_Item = Reader.NameTable.Add(@"Integrated_Oven_Command_Temperature");
            id214_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength1");
            id142_Item = Reader.NameTable.Add(@"UVD_DetA_Command_RecorderOutputRange");
            id233_OvenD_Command_ValveR_Position = Reader.NameTable.Add(@"OvenD_Command_ValveR_Position");
            id80_Item = Reader.NameTable.Add(@"SubconB_Command_ValveD_Position");
            id78_Item = Reader.NameTable.Add(@"SubconA_Command_SolenoidValve_Position");
            id62_PurgeLine3rd = Reader.NameTable.Add(@"PurgeLine3rd");
            id52_PumpC_CompressA_Value = Reader.NameTable.Add(@"PumpC_CompressA_Value");
            id167_FLD_DetA_Command_Mark = Reader.NameTable.Add(@"FLD_DetA_Command_Mark");
            // Each entry is a bare local name with no namespace attached, because a name table
            // stores plain strings only.
            id9_StopTime = Reader.NameTable.Add(@"StopTime");
            id64_PurgeTime1st = Reader.NameTable.Add(@"PurgeTime1st");
            id259_Integrated_Pump_Command_Port = Reader.NameTable.Add(@"Integrated_Pump_Command_Port");
            id25_PumpA_MixingPercentD = Reader.NameTable.Add(@"PumpA_MixingPercentD");
            id103_RID_DetA_Command_PurgeStart = Reader.NameTable.Add(@"RID_DetA_Command_PurgeStart");
            id279_SolenoidValve = Reader.NameTable.Add(@"SolenoidValve");
            id182_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetA_Command_Sensitivity");
            id121_RID_DetA_Command_Response = Reader.NameTable.Add(@"RID_DetA_Command_Response");
            id152_UVD_Command_Response = Reader.NameTable.Add(@"UVD_Command_Response");
            id272_Syscon_Command_Purge = Reader.NameTable.Add(@"Syscon_Command_Purge");
            id254_OvenC_Command_Temperature = Reader.NameTable.Add(@"OvenC_Command_Temperature");
            id150_UVD_DetB_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetB_Command_PolarityType");
            id223_Autosampler_Command = Reader.NameTable.Add(@"Autosampler_Command");
            id88_Subcon_Command_ValveA_Position = Reader.NameTable.Add(@"Subcon_Command_ValveA_Position");
            id24_PumpA_MixingPercentC = Reader.NameTable.Add(@"PumpA_MixingPercentC");
            id145_UVD_DetA_Command_Waste = Reader.NameTable.Add(@"UVD_DetA_Command_Waste");
            id65_PurgeTime2nd = Reader.NameTable.Add(@"PurgeTime2nd");
            id228_Item = Reader.NameTable.Add(@"Integrated_Oven_Command_Valve_Position");
            id147_Item = Reader.NameTable.Add(@"UVD_DetB_Command_CellTemperature");
            id33_SolenoidValveB = Reader.NameTable.Add(@"SolenoidValveB");
            id46_PumpB_CompressB_Value = Reader.NameTable.Add(@"PumpB_CompressB_Value");
            id107_Item = Reader.NameTable.Add(@"RID_Command_RecorderOutputRange");
            id188_Item = Reader.NameTable.Add(@"FLD_DetA_Command_UseTemperatureControl");
            id191_FLD_DetA_Command_Response = Reader.NameTable.Add(@"FLD_DetA_Command_Response");
            id211_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength2");
            id27_PumpB_MixingPercentC = Reader.NameTable.Add(@"PumpB_MixingPercentC");
            id185_FLD_DetA_Command_Gain = Reader.NameTable.Add(@"FLD_DetA_Command_Gain");
            id269_Item = Reader.NameTable.Add(@"Integrated_Syscon_Command_Start");
            id189_FLD_Command_Response = Reader.NameTable.Add(@"FLD_Command_Response");
            id291_Sensitivity = Reader.NameTable.Add(@"Sensitivity");
            id262_Pump_Command_SolenoidValve = Reader.NameTable.Add(@"Pump_Command_SolenoidValve");
            id113_RID_Command_ThresholdLevel = Reader.NameTable.Add(@"RID_Command_ThresholdLevel");
            id178_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput1Range");
            id153_UVD_DetB_Command_Response = Reader.NameTable.Add(@"UVD_DetB_Command_Response");
            id81_Item = Reader.NameTable.Add(@"SubconA_Command_ValveD_Position");
            // PumpMethod is the same root name that MethodDataSerializer.CanDeserialize checks.
            // The literal there is a separate string, so renaming the root means changing both
            // places.
            id1_PumpMethod = Reader.NameTable.Add(@"PumpMethod");
            id57_PumpC_CompressC_Mode = Reader.NameTable.Add(@"PumpC_CompressC_Mode");
            id200_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength4");
            id31_PumpC_MixingPercentD = Reader.NameTable.Add(@"PumpC_MixingPercentD");
            id296_ThresholdLevel = Reader.NameTable.Add(@"ThresholdLevel");
            id50_PumpB_CompressD_Value = Reader.NameTable.Add(@"PumpB_CompressD_Value");
            id18_CurveD = Reader.NameTable.Add(@"CurveD");
            id89_Item = Reader.NameTable.Add(@"SubconB_Command_ValveA_Position");
            id54_PumpC_CompressB_Value = Reader.NameTable.Add(@"PumpC_CompressB_Value");
            id85_Subcon_Command_ValveB_Position = Reader.NameTable.Add(@"Subcon_Command_ValveB_Position");
            id134_UVD_Command_Zero = Reader.NameTable.Add(@"UVD_Command_Zero");
            id173_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetA_Command_RF_Plot");
            id40_PumpA_CompressC_Value = Reader.NameTable.Add(@"PumpA_CompressC_Value");
            id70_Time = Reader.NameTable.Add(@"Time");
            id37_PumpA_CompressA_Mode = Reader.NameTable.Add(@"PumpA_CompressA_Mode");
            id240_OvenB_Command_ValveL_Position = Reader.NameTable.Add(@"OvenB_Command_ValveL_Position");
            id193_FLD_DetB_Command_Lamp = Reader.NameTable.Add(@"FLD_DetB_Command_Lamp");
            id95_RID_Command_Zero = Reader.NameTable.Add(@"RID_Command_Zero");
            id270_Item = Reader.NameTable.Add(@"Integrated_Syscon_Command_Event");
            id224_Autosampler_Command_Spurge = Reader.NameTable.Add(@"Autosampler_Command_Spurge");
            id159_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength2");
            // Temperature also appears at the end of longer names such as
            // Oven_Command_Temperature. Those are whole, distinct strings, because a name table
            // matches complete names, never parts of them.
            id282_Temperature = Reader.NameTable.Add(@"Temperature");
            id55_PumpC_CompressB_Mode = Reader.NameTable.Add(@"PumpC_CompressB_Mode");
            id42_PumpA_CompressD_Value = Reader.NameTable.Add(@"PumpA_CompressD_Value");
            id122_Integrated_UVD_Command = Reader.NameTable.Add(@"Integrated_UVD_Command");
            id5_Type = Reader.NameTable.Add(@"Type");
            id91_RID_Command = Reader.NameTable.Add(@"RID_Command");
            id212_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength2");
            id169_FLD_DetB_Command_Zero = Reader.NameTable.Add(@"FLD_DetB_Command_Zero");
            id203_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength3");
            id100_RID_DetA_Command_PurgeEnd = Reader.NameTable.Add(@"RID_DetA_Command_PurgeEnd");
            id105_RID_DetB_Command_Balance = Reader.NameTable.Add(@"RID_DetB_Command_Balance");
            id166_FLD_DetB_Command_Mark = Reader.NameTable.Add(@"FLD_DetB_Command_Mark");
            id102_RID_DetB_Command_PurgeStart = Reader.NameTable.Add(@"RID_DetB_Command_PurgeStart");
            id41_PumpA_CompressC_Mode = Reader.NameTable.Add(@"PumpA_CompressC_Mode");
            id232_Oven_Command_ValveR_Position = Reader.NameTable.Add(@"Oven_Command_ValveR_Position");
            // Rv, Rvl and Rvr are three separate entries. Any difference in spelling or case
            // between these literals and the document leaves a name unmatched rather than causing
            // an error at this point.
            id286_Rv = Reader.NameTable.Add(@"Rv");
            id206_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength3");
            id252_Oven_Command_Temperature = Reader.NameTable.Add(@"Oven_Command_Temperature");
            id225_Autosampler_Command_Inject = Reader.NameTable.Add(@"Autosampler_Command_Inject");
            id293_Lamp = Reader.NameTable.Add(@"Lamp");
            id174_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput2Range");
            id229_Integrated_Oven_Command_Off = Reader.NameTable.Add(@"Integrated_Oven_Command_Off");
            id176_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput2Range");
            id115_Item = Reader.NameTable.Add(@"RID_DetA_Command_ThresholdLevel");
            id165_FLD_Command_Mark = Reader.NameTable.Add(@"FLD_Command_Mark");
            id20_MaximumPressureLimit = Reader.NameTable.Add(@"MaximumPressureLimit");
            id101_RID_Command_PurgeStart = Reader.NameTable.Add(@"RID_Command_PurgeStart");
            // MethodData is interned alongside PumpMethod. InitIDs treats it like every other
            // string and only fills the field.
            id3_MethodData = Reader.NameTable.Add(@"MethodData");
            id29_PumpC_MixingPercentB = Reader.NameTable.Add(@"PumpC_MixingPercentB");
            id157_UVD_DetA_Command_Lamp = Reader.NameTable.Add(@"UVD_DetA_Command_Lamp");
            id227_Integrated_Oven_Command = Reader.NameTable.Add(@"Integrated_Oven_Command");
            id130_UVD_Command = Reader.NameTable.Add(@"UVD_Command");
            id119_RID_Command_Response = Reader.NameTable.Add(@"RID_Command_Response");
            id118_RID_DetA_Command_PolarityType = Reader.NameTable.Add(@"RID_DetA_Command_PolarityType");
            id215_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength1");
            id260_Item = Reader.NameTable.Add(@"Integrated_Pump_Command_SolenoidValve");
            id251_OvenA_Command_LinearTemp = Reader.NameTable.Add(@"OvenA_Command_LinearTemp");
            id168_FLD_Command_Zero = Reader.NameTable.Add(@"FLD_Command_Zero");
            id12_Flow = Reader.NameTable.Add(@"Flow");
            id184_FLD_DetB_Command_Gain = Reader.NameTable.Add(@"FLD_DetB_Command_Gain");
            id289_Response = Reader.NameTable.Add(@"Response");
            id59_PumpC_CompressD_Mode = Reader.NameTable.Add(@"PumpC_CompressD_Mode");
            id149_UVD_Command_PolarityType = Reader.NameTable.Add(@"UVD_Command_PolarityType");
            id39_PumpA_CompressB_Mode = Reader.NameTable.Add(@"PumpA_CompressB_Mode");
            id273_Syscon_Command_Start = Reader.NameTable.Add(@"Syscon_Command_Start");
            id23_PumpA_MixingPercentB = Reader.NameTable.Add(@"PumpA_MixingPercentB");
            id49_PumpB_CompressC_Mode = Reader.NameTable.Add(@"PumpB_CompressC_Mode");
            id68_InitConcReplacement = Reader.NameTable.Add(@"InitConcReplacement");
            id231_Oven_Command = Reader.NameTable.Add(@"Oven_Command");
            id36_PumpA_CompressA_Value = Reader.NameTable.Add(@"PumpA_CompressA_Value");
            id75_Item = Reader.NameTable.Add(@"Subcon_Command_DegassingUnitMode");
            id264_Pump_Command_SolenoidValveC = Reader.NameTable.Add(@"Pump_Command_SolenoidValveC");
            // Version, like the other bare setting names, becomes an atom whether or not a given
            // document contains it. Interning a name that is never read costs only one table
            // entry.
            id4_Version = Reader.NameTable.Add(@"Version");
            id278_Purge = Reader.NameTable.Add(@"Purge");
            id236_OvenA_Command_ValveR_Position = Reader.NameTable.Add(@"OvenA_Command_ValveR_Position");
            id257_Integrated_Pump_Command = Reader.NameTable.Add(@"Integrated_Pump_Command");
            id6_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            id249_OvenC_Command_LinearTemp = Reader.NameTable.Add(@"OvenC_Command_LinearTemp");
            id19_MinimumPressureLimit = Reader.NameTable.Add(@"MinimumPressureLimit");
            id15_PercentD = Reader.NameTable.Add(@"PercentD");
            id94_RID_DetA_Command_Mark = Reader.NameTable.Add(@"RID_DetA_Command_Mark");
            id261_Pump_Command = Reader.NameTable.Add(@"Pump_Command");
            id217_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength1");
            id120_RID_DetB_Command_Response = Reader.NameTable.Add(@"RID_DetB_Command_Response");
            id61_PurgeLine2nd = Reader.NameTable.Add(@"PurgeLine2nd");
            id96_RID_DetB_Command_Zero = Reader.NameTable.Add(@"RID_DetB_Command_Zero");
            id32_SolenoidValveA = Reader.NameTable.Add(@"SolenoidValveA");
            id129_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength1");
            id238_OvenD_Command_ValveL_Position = Reader.NameTable.Add(@"OvenD_Command_ValveL_Position");
            id53_PumpC_CompressA_Mode = Reader.NameTable.Add(@"PumpC_CompressA_Mode");
            // Add does not check that the string is a valid XML name. A malformed literal would be
            // interned silently and would simply never match anything read.
            id73_CommandBase = Reader.NameTable.Add(@"CommandBase");
            id226_Autosampler_Command_Rinse = Reader.NameTable.Add(@"Autosampler_Command_Rinse");
            id283_LinearTemperature = Reader.NameTable.Add(@"LinearTemperature");
            id104_RID_Command_Balance = Reader.NameTable.Add(@"RID_Command_Balance");
            id248_OvenD_Command_LinearTemp = Reader.NameTable.Add(@"OvenD_Command_LinearTemp");
            id28_PumpB_MixingPercentD = Reader.NameTable.Add(@"PumpB_MixingPercentD");
            id190_FLD_DetB_Command_Response = Reader.NameTable.Add(@"FLD_DetB_Command_Response");
            id93_RID_DetB_Command_Mark = Reader.NameTable.Add(@"RID_DetB_Command_Mark");
            id35_UseCompressibilitySetting = Reader.NameTable.Add(@"UseCompressibilitySetting");
            id48_PumpB_CompressC_Value = Reader.NameTable.Add(@"PumpB_CompressC_Value");
            id143_UVD_Command_Waste = Reader.NameTable.Add(@"UVD_Command_Waste");
            id170_FLD_DetA_Command_Zero = Reader.NameTable.Add(@"FLD_DetA_Command_Zero");
            id284_Rvl = Reader.NameTable.Add(@"Rvl");
            id106_RID_DetA_Command_Balance = Reader.NameTable.Add(@"RID_DetA_Command_Balance");
            id132_UVD_DetB_Command_Mark = Reader.NameTable.Add(@"UVD_DetB_Command_Mark");
            id258_Item = Reader.NameTable.Add(@"Integrated_Pump_Command_DegassingUnit");
            id177_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput1Range");
            id222_Item = Reader.NameTable.Add(@"Integrated_Autosampler_Command_Rinse");
            id172_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetB_Command_RF_Plot");
            // FlowProgram and FlowProgramData, added further on, are distinct atoms. The shorter
            // string is not treated as a prefix of the longer one, so each needs its own field.
            id10_FlowProgram = Reader.NameTable.Add(@"FlowProgram");
            id244_OvenC_Command_Off = Reader.NameTable.Add(@"OvenC_Command_Off");
            id187_Item = Reader.NameTable.Add(@"FLD_DetB_Command_UseTemperatureControl");
            id163_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength1");
            id47_PumpB_CompressB_Mode = Reader.NameTable.Add(@"PumpB_CompressB_Mode");
            id74_Subcon_Command = Reader.NameTable.Add(@"Subcon_Command");
            id285_Rvr = Reader.NameTable.Add(@"Rvr");
            // TimeProgram and TimeProgramData pair up the same way as the flow program names.
            id21_TimeProgram = Reader.NameTable.Add(@"TimeProgram");
            id250_OvenB_Command_LinearTemp = Reader.NameTable.Add(@"OvenB_Command_LinearTemp");
            id144_UVD_DetB_Command_Waste = Reader.NameTable.Add(@"UVD_DetB_Command_Waste");
            id111_Item = Reader.NameTable.Add(@"RID_DetB_Command_CellTemperature");
            id276_Power = Reader.NameTable.Add(@"Power");
            id256_OvenA_Command_Temperature = Reader.NameTable.Add(@"OvenA_Command_Temperature");
            id162_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength1");
            id186_Item = Reader.NameTable.Add(@"FLD_Command_UseTemperatureControl");
            id179_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput1Range");
            id114_Item = Reader.NameTable.Add(@"RID_DetB_Command_ThresholdLevel");
            id192_FLD_Command_Lamp = Reader.NameTable.Add(@"FLD_Command_Lamp");
            id17_CurveC = Reader.NameTable.Add(@"CurveC");
            id66_PurgeTime3rd = Reader.NameTable.Add(@"PurgeTime3rd");
            id128_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength2");
            id274_Syscon_Command_Event = Reader.NameTable.Add(@"Syscon_Command_Event");
            id218_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength1");
            id11_FlowProgramData = Reader.NameTable.Add(@"FlowProgramData");
            id86_Item = Reader.NameTable.Add(@"SubconB_Command_ValveB_Position");
            id253_OvenD_Command_Temperature = Reader.NameTable.Add(@"OvenD_Command_Temperature");
            id2_Item = Reader.NameTable.Add(@"");
            id242_Oven_Command_Off = Reader.NameTable.Add(@"Oven_Command_Off");
            id131_UVD_Command_Mark = Reader.NameTable.Add(@"UVD_Command_Mark");
            id195_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength4");
            id148_Item = Reader.NameTable.Add(@"UVD_DetA_Command_CellTemperature");
            id116_RID_Command_PolarityType = Reader.NameTable.Add(@"RID_Command_PolarityType");
            id213_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength1");
            id207_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength2");
            id201_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength3");
            id181_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetB_Command_Sensitivity");
            id164_FLD_Command = Reader.NameTable.Add(@"FLD_Command");
            id137_UVD_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_Command_SPD_Plot");
            id180_FLD_Command_Sensitivity = Reader.NameTable.Add(@"FLD_Command_Sensitivity");
            id56_PumpC_CompressC_Value = Reader.NameTable.Add(@"PumpC_CompressC_Value");
            id7_ConfigurationXml = Reader.NameTable.Add(@"ConfigurationXml");
            id196_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength4");
            id58_PumpC_CompressD_Value = Reader.NameTable.Add(@"PumpC_CompressD_Value");
            id208_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength2");
            id245_OvenB_Command_Off = Reader.NameTable.Add(@"OvenB_Command_Off");
            id247_Oven_Command_LinearTemp = Reader.NameTable.Add(@"Oven_Command_LinearTemp");
            id219_Integrated_Autosampler_Command = Reader.NameTable.Add(@"Integrated_Autosampler_Command");
            // DegassingUnitState, DegassingUnit and the various DegassingUnitMode command names
            // are all separate strings. Matching one never matches another, even where one name
            // contains another.
            id298_DegassingUnitState = Reader.NameTable.Add(@"DegassingUnitState");
            id51_PumpB_CompressD_Mode = Reader.NameTable.Add(@"PumpB_CompressD_Mode");
            id77_Item = Reader.NameTable.Add(@"Subcon_Command_SolenoidValve_Position");
            id124_Integrated_UVD_Command_Waste = Reader.NameTable.Add(@"Integrated_UVD_Command_Waste");
            id139_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetA_Command_SPD_Plot");
            id72_Comment = Reader.NameTable.Add(@"Comment");
            id199_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength4");
            id44_PumpB_CompressA_Value = Reader.NameTable.Add(@"PumpB_CompressA_Value");
            id8_UseAdvancedGradientSetting = Reader.NameTable.Add(@"UseAdvancedGradientSetting");
            id220_Item = Reader.NameTable.Add(@"Integrated_Autosampler_Command_Spurge");
            id90_Item = Reader.NameTable.Add(@"SubconA_Command_ValveA_Position");
            id237_Oven_Command_ValveL_Position = Reader.NameTable.Add(@"Oven_Command_ValveL_Position");
            id202_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength3");
            id98_RID_Command_PurgeEnd = Reader.NameTable.Add(@"RID_Command_PurgeEnd");
            id141_Item = Reader.NameTable.Add(@"UVD_DetB_Command_RecorderOutputRange");
            id263_Pump_Command_SolenoidValveD = Reader.NameTable.Add(@"Pump_Command_SolenoidValveD");
            id136_UVD_DetA_Command_Zero = Reader.NameTable.Add(@"UVD_DetA_Command_Zero");
            id281_DegassingUnit = Reader.NameTable.Add(@"DegassingUnit");
            id266_Pump_Command_SolenoidValveA = Reader.NameTable.Add(@"Pump_Command_SolenoidValveA");
            id34_SolenoidValveC = Reader.NameTable.Add(@"SolenoidValveC");
            id265_Pump_Command_SolenoidValveB = Reader.NameTable.Add(@"Pump_Command_SolenoidValveB");
            id125_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_PolarityType");
            id151_UVD_DetA_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetA_Command_PolarityType");
            id87_Item = Reader.NameTable.Add(@"SubconA_Command_ValveB_Position");
            id268_Item = Reader.NameTable.Add(@"Integrated_Syscon_Command_Purge");
            id297_Valve = Reader.NameTable.Add(@"Valve");
            id287_Wavelength = Reader.NameTable.Add(@"Wavelength");
            // InitConcReplacementTime is separate from InitConcReplacement. A reference comparison
            // against one atom fails for the other, even though one string begins with the other.
            id69_InitConcReplacementTime = Reader.NameTable.Add(@"InitConcReplacementTime");
            id146_UVD_Command_CellTemperature = Reader.NameTable.Add(@"UVD_Command_CellTemperature");
            id63_PurgeLine4th = Reader.NameTable.Add(@"PurgeLine4th");
            id99_RID_DetB_Command_PurgeEnd = Reader.NameTable.Add(@"RID_DetB_Command_PurgeEnd");
            id127_Integrated_UVD_Command_Lamp = Reader.NameTable.Add(@"Integrated_UVD_Command_Lamp");
            id76_Item = Reader.NameTable.Add(@"SubconA_Command_DegassingUnitMode");
            id45_PumpB_CompressA_Mode = Reader.NameTable.Add(@"PumpB_CompressA_Mode");
            id243_OvenD_Command_Off = Reader.NameTable.Add(@"OvenD_Command_Off");
            // Subcon valve position names come in plain, SubconA and SubconB forms for valves A to
            // D, following the same three-way pattern as the detector names.
            id79_Subcon_Command_ValveD_Position = Reader.NameTable.Add(@"Subcon_Command_ValveD_Position");
            id209_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength2");
            id26_PumpB_MixingPercentB = Reader.NameTable.Add(@"PumpB_MixingPercentB");
            id280_Port = Reader.NameTable.Add(@"Port");
            id239_OvenC_Command_ValveL_Position = Reader.NameTable.Add(@"OvenC_Command_ValveL_Position");
            id156_UVD_DetB_Command_Lamp = Reader.NameTable.Add(@"UVD_DetB_Command_Lamp");
            id294_Polarity = Reader.NameTable.Add(@"Polarity");
            id82_Subcon_Command_ValveC_Position = Reader.NameTable.Add(@"Subcon_Command_ValveC_Position");
            id290_Gain = Reader.NameTable.Add(@"Gain");
            id13_PercentB = Reader.NameTable.Add(@"PercentB");
            id110_RID_Command_CellTemperature = Reader.NameTable.Add(@"RID_Command_CellTemperature");
            id197_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength4");
            id241_OvenA_Command_ValveL_Position = Reader.NameTable.Add(@"OvenA_Command_ValveL_Position");
            id234_OvenC_Command_ValveR_Position = Reader.NameTable.Add(@"OvenC_Command_ValveR_Position");
            id30_PumpC_MixingPercentC = Reader.NameTable.Add(@"PumpC_MixingPercentC");
            id112_Item = Reader.NameTable.Add(@"RID_DetA_Command_CellTemperature");
            // Event, Power, Purge and Port are also tails of the Syscon and Pump command names.
            // Each bare name is a separate string with its own atom.
            id277_Event = Reader.NameTable.Add(@"Event");
            id22_TimeProgramData = Reader.NameTable.Add(@"TimeProgramData");
            id67_PurgeTime4th = Reader.NameTable.Add(@"PurgeTime4th");
            id194_FLD_DetA_Command_Lamp = Reader.NameTable.Add(@"FLD_DetA_Command_Lamp");
            id205_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength3");
            id246_OvenA_Command_Off = Reader.NameTable.Add(@"OvenA_Command_Off");
            id16_CurveB = Reader.NameTable.Add(@"CurveB");
            id158_UVD_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_Command_Wavelength2");
            id161_UVD_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_Command_Wavelength1");
            id160_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength2");
            id275_Syscon_Command_Power = Reader.NameTable.Add(@"Syscon_Command_Power");
            id183_FLD_Command_Gain = Reader.NameTable.Add(@"FLD_Command_Gain");
            id235_OvenB_Command_ValveR_Position = Reader.NameTable.Add(@"OvenB_Command_ValveR_Position");
            id84_Item = Reader.NameTable.Add(@"SubconA_Command_ValveC_Position");
            id154_UVD_DetA_Command_Response = Reader.NameTable.Add(@"UVD_DetA_Command_Response");
            id92_RID_Command_Mark = Reader.NameTable.Add(@"RID_Command_Mark");
            id138_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetB_Command_SPD_Plot");
            id140_Item = Reader.NameTable.Add(@"UVD_Command_RecorderOutputRange");
            id133_UVD_DetA_Command_Mark = Reader.NameTable.Add(@"UVD_DetA_Command_Mark");
            // XeLamp and Lamp are unrelated atoms. The longer name does not match the Lamp field,
            // and Lamp does not match the XeLamp field.
            id288_XeLamp = Reader.NameTable.Add(@"XeLamp");
            id14_PercentC = Reader.NameTable.Add(@"PercentC");
            id108_Item = Reader.NameTable.Add(@"RID_DetB_Command_RecorderOutputRange");
            id267_Integrated_Syscon_Command = Reader.NameTable.Add(@"Integrated_Syscon_Command");
            id255_OvenB_Command_Temperature = Reader.NameTable.Add(@"OvenB_Command_Temperature");
            id295_Waste = Reader.NameTable.Add(@"Waste");
            id221_Item = Reader.NameTable.Add(@"Integrated_Autosampler_Command_Inject");
            id271_Syscon_Command = Reader.NameTable.Add(@"Syscon_Command");
            id135_UVD_DetB_Command_Zero = Reader.NameTable.Add(@"UVD_DetB_Command_Zero");
            id109_Item = Reader.NameTable.Add(@"RID_DetA_Command_RecorderOutputRange");
            id171_FLD_Command_RF_Plot = Reader.NameTable.Add(@"FLD_Command_RF_Plot");
            id43_PumpA_CompressD_Mode = Reader.NameTable.Add(@"PumpA_CompressD_Mode");
            // PurgeLine1st is the last entry, but nothing depends on its position. After this
            // call, each field assigned above holds a non-null string, because Add returns a
            // string for any non-null input.
            id60_PurgeLine1st = Reader.NameTable.Add(@"PurgeLine1st");
        }
    }

    /// <summary>
    /// Binds the MethodData reader and writer types to the XmlSerializer factory hooks. Because
    /// this class is abstract, it is used only through a subclass such as MethodDataSerializer,
    /// which supplies the entry points.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        /// <summary>
        /// Returns a new reader on each call. The fields that InitIDs fills therefore belong to one
        /// read and are not shared between separate deserializations.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderMethodData();
        }
        /// <summary>
        /// Returns a new writer per call. Serialize in the subclass casts its writer argument back
        /// to this exact type, so the two must stay in step or the cast throws
        /// InvalidCastException.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterMethodData();
        }
    }

    /// <summary>
    /// Entry point for pump method documents. Callers use the standard XmlSerializer Serialize and
    /// Deserialize methods, which reach the overrides below with a reader or writer built by the
    /// base class factories.
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer1
    {

        /// <summary>
        /// XmlReader.IsStartElement first calls MoveToContent, so this check can advance the reader
        /// past whitespace, comments and the XML declaration. It returns true only for a PumpMethod
        /// start element, and false for any other root or at end of input.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            return xmlReader.IsStartElement(@"PumpMethod", @"");
        }

        /// <summary>
        /// The cast relies on the writer coming from CreateWriter; a writer of any other type
        /// throws InvalidCastException before anything is written. The object is passed on
        /// unchecked, so handling its type is left to the typed write method.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterMethodData)(writer)).Write210_PumpMethod(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            // Same pairing rule as in Serialize, this time with CreateReader. The result comes
            // back typed as System.Object, so callers must cast it to the type they expect.
            return ((XmlSerializationReaderMethodData)(reader)).Read210_PumpMethod();
        }
    }
}
