/*
 * Registers each name the MethodData reader works with in the XmlReader's NameTable and keeps the
 * returned atomized strings in id fields. NameTable.Add returns the table's single instance for a
 * given string, adding it only when absent. Because the XmlReader atomizes the names it reads
 * through that same table, a name read from input is the identical instance held in the matching
 * field, which permits matching by reference instead of by characters. InitIDs is the
 * XmlSerializationReader hook that runs once the reader is attached, so the fields are filled
 * before reading starts.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using System;
    using System.Xml.Schema;
    using Calvetix.LCDriver.LC2030.SystemController;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// The order of the Add calls does not matter, because each call is independent. Adding a
        /// string that is already present returns the existing instance instead of a new one, so
        /// running this again on the same table leaves every field holding an equal string.
        /// </summary>
        protected override void InitIDs() {
            // The FLD excitation wavelength names exist for numbers 1 to 4 in plain, DetA and DetB
            // forms, twelve names in all, each stored in its own field even though they differ
            // only by prefix and digit.
            id150_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength4");
            // Syscon_Command is registered with Purge, Start, Event and Power variants; the
            // Integrated_Syscon_Command form below has Purge, Start and Event only, with no Power
            // name.
            id226_Syscon_Command_Event = Reader.NameTable.Add(@"Syscon_Command_Event");
            id168_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength1");
            // For valves A to D there are three position names each, in Subcon, SubconA and
            // SubconB forms, twelve in all. DegassingUnitMode and SolenoidValve_Position appear
            // only in the Subcon and SubconA forms.
            id35_Item = Reader.NameTable.Add(@"SubconB_Command_ValveC_Position");
            id156_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength3");
            id162_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength2");
            // The FLD analog output ranges 1 and 2 each come in plain, DetA and DetB forms, giving
            // six separate names.
            id128_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput2Range");
            // Short names such as RecorderRange, Sensitivity, Gain, Lamp, Polarity, Waste and
            // Valve are distinct strings from the prefixed command names. For example, Sensitivity
            // and FLD_Command_Sensitivity get different instances and different fields, so one can
            // never stand in for the other in a reference match.
            id243_RecorderRange = Reader.NameTable.Add(@"RecorderRange");
            // The RID names follow a three-form pattern of plain, DetA and DetB for Mark, Zero,
            // PurgeStart, PurgeEnd, Balance, RecorderOutputRange, CellTemperature, ThresholdLevel,
            // PolarityType and Response, alongside RID_Command itself.
            id49_RID_DetA_Command_Zero = Reader.NameTable.Add(@"RID_DetA_Command_Zero");
            // The UVD names use the same plain, DetA and DetB pattern for Mark, Zero, SPD_Plot,
            // RecorderOutputRange, Waste, CellTemperature, PolarityType, Response, Lamp,
            // Wavelength1 and Wavelength2.
            id107_UVD_Command_Lamp = Reader.NameTable.Add(@"UVD_Command_Lamp");
            id40_Subcon_Command_ValveA_Position = Reader.NameTable.Add(@"Subcon_Command_ValveA_Position");
            // Integrated_UVD_Command has a single form with no DetA or DetB variants: Zero, Waste,
            // PolarityType, Response, Lamp, Wavelength1 and Wavelength2.
            id75_Integrated_UVD_Command_Zero = Reader.NameTable.Add(@"Integrated_UVD_Command_Zero");
            id33_Item = Reader.NameTable.Add(@"SubconA_Command_ValveD_Position");
            id166_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength1");
            id94_Item = Reader.NameTable.Add(@"UVD_DetA_Command_RecorderOutputRange");
            id32_Item = Reader.NameTable.Add(@"SubconB_Command_ValveD_Position");
            id30_Item = Reader.NameTable.Add(@"SubconA_Command_SolenoidValve_Position");
            id119_FLD_DetA_Command_Mark = Reader.NameTable.Add(@"FLD_DetA_Command_Mark");
            id104_UVD_Command_Response = Reader.NameTable.Add(@"UVD_Command_Response");
            // The settings names, such as UseAcquisitionStopTime, AcquisitionStopTime,
            // SamplingRateSelectMode, SamplingPeriod, WarmUpWaitTime and WarmUpFlow, are
            // registered in the same table as the command names, so a single lookup mechanism
            // serves both.
            id16_UseAcquisitionStopTime = Reader.NameTable.Add(@"UseAcquisitionStopTime");
            // Oven commands come in five forms, Oven and OvenA to OvenD, for each of
            // ValveR_Position, ValveL_Position, Temperature, LinearTemp and Off. That makes
            // twenty-five names plus Oven_Command.
            id200_OvenD_Command_LinearTemp = Reader.NameTable.Add(@"OvenD_Command_LinearTemp");
            // Integrated_Pump_Command has DegassingUnit, Port and SolenoidValve variants.
            // Pump_Command has SolenoidValve plus SolenoidValveA to SolenoidValveD, and no
            // DegassingUnit or Port name.
            id211_Integrated_Pump_Command_Port = Reader.NameTable.Add(@"Integrated_Pump_Command_Port");
            // The FLD names use plain, DetA and DetB forms for Mark, Zero, RF_Plot, Sensitivity,
            // Gain, UseTemperatureControl, Response and Lamp, next to FLD_Command itself.
            id135_FLD_Command_Gain = Reader.NameTable.Add(@"FLD_Command_Gain");
            id55_RID_DetA_Command_PurgeStart = Reader.NameTable.Add(@"RID_DetA_Command_PurgeStart");
            id230_SolenoidValve = Reader.NameTable.Add(@"SolenoidValve");
            id134_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetA_Command_Sensitivity");
            id73_RID_DetA_Command_Response = Reader.NameTable.Add(@"RID_DetA_Command_Response");
            id126_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput2Range");
            id224_Syscon_Command_Purge = Reader.NameTable.Add(@"Syscon_Command_Purge");
            id9_PowerOffAfterShutDown = Reader.NameTable.Add(@"PowerOffAfterShutDown");
            id102_UVD_DetB_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetB_Command_PolarityType");
            // Autosampler_Command and Integrated_Autosampler_Command each have Inject, Rinse and
            // Spurge variants, giving eight names with the two base names.
            id175_Autosampler_Command = Reader.NameTable.Add(@"Autosampler_Command");
            id97_UVD_DetA_Command_Waste = Reader.NameTable.Add(@"UVD_DetA_Command_Waste");
            // CommandBase and Command are registered like any other name; nothing here
            // distinguishes base names from derived ones, since the table only stores strings.
            id25_CommandBase = Reader.NameTable.Add(@"CommandBase");
            id99_Item = Reader.NameTable.Add(@"UVD_DetB_Command_CellTemperature");
            id236_Rvr = Reader.NameTable.Add(@"Rvr");
            id59_Item = Reader.NameTable.Add(@"RID_Command_RecorderOutputRange");
            id140_Item = Reader.NameTable.Add(@"FLD_DetA_Command_UseTemperatureControl");
            id143_FLD_DetA_Command_Response = Reader.NameTable.Add(@"FLD_DetA_Command_Response");
            id163_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength2");
            id14_OvenTurnOnAfterAutopurge = Reader.NameTable.Add(@"OvenTurnOnAfterAutopurge");
            id137_FLD_DetA_Command_Gain = Reader.NameTable.Add(@"FLD_DetA_Command_Gain");
            id221_Item = Reader.NameTable.Add(@"Integrated_Syscon_Command_Start");
            id141_FLD_Command_Response = Reader.NameTable.Add(@"FLD_Command_Response");
            id242_Sensitivity = Reader.NameTable.Add(@"Sensitivity");
            id214_Pump_Command_SolenoidValve = Reader.NameTable.Add(@"Pump_Command_SolenoidValve");
            id65_RID_Command_ThresholdLevel = Reader.NameTable.Add(@"RID_Command_ThresholdLevel");
            id130_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput1Range");
            id105_UVD_DetB_Command_Response = Reader.NameTable.Add(@"UVD_DetB_Command_Response");
            id23_Command = Reader.NameTable.Add(@"Command");
            id206_OvenC_Command_Temperature = Reader.NameTable.Add(@"OvenC_Command_Temperature");
            id8_ExecuteAutopurge = Reader.NameTable.Add(@"ExecuteAutopurge");
            id247_ThresholdLevel = Reader.NameTable.Add(@"ThresholdLevel");
            id41_Item = Reader.NameTable.Add(@"SubconB_Command_ValveA_Position");
            id37_Subcon_Command_ValveB_Position = Reader.NameTable.Add(@"Subcon_Command_ValveB_Position");
            id86_UVD_Command_Zero = Reader.NameTable.Add(@"UVD_Command_Zero");
            id152_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength4");
            id22_Time = Reader.NameTable.Add(@"Time");
            id172_Item = Reader.NameTable.Add(@"Integrated_Autosampler_Command_Spurge");
            // A misspelled string here is still added without error and gets its own instance. A
            // typo would therefore show up only as a name that never matches anything read from
            // input, not as a failure at this point.
            id192_OvenB_Command_ValveL_Position = Reader.NameTable.Add(@"OvenB_Command_ValveL_Position");
            id145_FLD_DetB_Command_Lamp = Reader.NameTable.Add(@"FLD_DetB_Command_Lamp");
            id47_RID_Command_Zero = Reader.NameTable.Add(@"RID_Command_Zero");
            id222_Item = Reader.NameTable.Add(@"Integrated_Syscon_Command_Event");
            id111_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength2");
            id69_RID_DetB_Command_PolarityType = Reader.NameTable.Add(@"RID_DetB_Command_PolarityType");
            id233_Temperature = Reader.NameTable.Add(@"Temperature");
            id148_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength4");
            id76_Integrated_UVD_Command_Waste = Reader.NameTable.Add(@"Integrated_UVD_Command_Waste");
            id74_Integrated_UVD_Command = Reader.NameTable.Add(@"Integrated_UVD_Command");
            id5_Type = Reader.NameTable.Add(@"Type");
            id203_OvenA_Command_LinearTemp = Reader.NameTable.Add(@"OvenA_Command_LinearTemp");
            id164_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength2");
            id121_FLD_DetB_Command_Zero = Reader.NameTable.Add(@"FLD_DetB_Command_Zero");
            id155_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength3");
            id52_RID_DetA_Command_PurgeEnd = Reader.NameTable.Add(@"RID_DetA_Command_PurgeEnd");
            id57_RID_DetB_Command_Balance = Reader.NameTable.Add(@"RID_DetB_Command_Balance");
            id118_FLD_DetB_Command_Mark = Reader.NameTable.Add(@"FLD_DetB_Command_Mark");
            id15_DataAcquisition = Reader.NameTable.Add(@"DataAcquisition");
            // CombinedSysconMethod is also the root element name that
            // MethodDataSerializer.CanDeserialize checks for, and registering it here gives the
            // reader a field to match that root by reference.
            id1_CombinedSysconMethod = Reader.NameTable.Add(@"CombinedSysconMethod");
            id185_OvenD_Command_ValveR_Position = Reader.NameTable.Add(@"OvenD_Command_ValveR_Position");
            id184_Oven_Command_ValveR_Position = Reader.NameTable.Add(@"Oven_Command_ValveR_Position");
            id237_Rv = Reader.NameTable.Add(@"Rv");
            id158_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength3");
            id204_Oven_Command_Temperature = Reader.NameTable.Add(@"Oven_Command_Temperature");
            id177_Autosampler_Command_Inject = Reader.NameTable.Add(@"Autosampler_Command_Inject");
            // Integrated_Oven_Command has Valve_Position, Off and Temperature variants; it has a
            // single Valve_Position name instead of separate ValveL and ValveR names, and no
            // LinearTemp name.
            id181_Integrated_Oven_Command_Off = Reader.NameTable.Add(@"Integrated_Oven_Command_Off");
            id12_WarmUpFlow = Reader.NameTable.Add(@"WarmUpFlow");
            id67_Item = Reader.NameTable.Add(@"RID_DetA_Command_ThresholdLevel");
            id117_FLD_Command_Mark = Reader.NameTable.Add(@"FLD_Command_Mark");
            id154_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength3");
            id53_RID_Command_PurgeStart = Reader.NameTable.Add(@"RID_Command_PurgeStart");
            // MethodData is registered as a name in the same way as the element names; the table
            // does not record what kind of name each string is.
            id3_MethodData = Reader.NameTable.Add(@"MethodData");
            id109_UVD_DetA_Command_Lamp = Reader.NameTable.Add(@"UVD_DetA_Command_Lamp");
            id19_SamplingPeriod = Reader.NameTable.Add(@"SamplingPeriod");
            // The FLD emission wavelength names mirror the excitation set: numbers 1 to 4 in
            // plain, DetA and DetB forms, twelve fields in all.
            id149_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength4");
            id71_RID_Command_Response = Reader.NameTable.Add(@"RID_Command_Response");
            id70_RID_DetA_Command_PolarityType = Reader.NameTable.Add(@"RID_DetA_Command_PolarityType");
            id167_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength1");
            id212_Item = Reader.NameTable.Add(@"Integrated_Pump_Command_SolenoidValve");
            id120_FLD_Command_Zero = Reader.NameTable.Add(@"FLD_Command_Zero");
            id171_Integrated_Autosampler_Command = Reader.NameTable.Add(@"Integrated_Autosampler_Command");
            id136_FLD_DetB_Command_Gain = Reader.NameTable.Add(@"FLD_DetB_Command_Gain");
            id240_Response = Reader.NameTable.Add(@"Response");
            id101_UVD_Command_PolarityType = Reader.NameTable.Add(@"UVD_Command_PolarityType");
            id91_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetA_Command_SPD_Plot");
            id225_Syscon_Command_Start = Reader.NameTable.Add(@"Syscon_Command_Start");
            id244_Lamp = Reader.NameTable.Add(@"Lamp");
            id245_Polarity = Reader.NameTable.Add(@"Polarity");
            id183_Oven_Command = Reader.NameTable.Add(@"Oven_Command");
            id219_Integrated_Syscon_Command = Reader.NameTable.Add(@"Integrated_Syscon_Command");
            id54_RID_DetB_Command_PurgeStart = Reader.NameTable.Add(@"RID_DetB_Command_PurgeStart");
            id4_Version = Reader.NameTable.Add(@"Version");
            id229_Purge = Reader.NameTable.Add(@"Purge");
            id188_OvenA_Command_ValveR_Position = Reader.NameTable.Add(@"OvenA_Command_ValveR_Position");
            id209_Integrated_Pump_Command = Reader.NameTable.Add(@"Integrated_Pump_Command");
            id196_OvenC_Command_Off = Reader.NameTable.Add(@"OvenC_Command_Off");
            id227_Syscon_Command_Power = Reader.NameTable.Add(@"Syscon_Command_Power");
            id46_RID_DetA_Command_Mark = Reader.NameTable.Add(@"RID_DetA_Command_Mark");
            id213_Pump_Command = Reader.NameTable.Add(@"Pump_Command");
            id169_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength1");
            id72_RID_DetB_Command_Response = Reader.NameTable.Add(@"RID_DetB_Command_Response");
            id48_RID_DetB_Command_Zero = Reader.NameTable.Add(@"RID_DetB_Command_Zero");
            id81_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength1");
            id190_OvenD_Command_ValveL_Position = Reader.NameTable.Add(@"OvenD_Command_ValveL_Position");
            id78_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_Response");
            id179_Integrated_Oven_Command = Reader.NameTable.Add(@"Integrated_Oven_Command");
            id127_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput2Range");
            id27_Item = Reader.NameTable.Add(@"Subcon_Command_DegassingUnitMode");
            id234_LinearTemperature = Reader.NameTable.Add(@"LinearTemperature");
            id56_RID_Command_Balance = Reader.NameTable.Add(@"RID_Command_Balance");
            id182_Item = Reader.NameTable.Add(@"Integrated_Oven_Command_Temperature");
            id180_Item = Reader.NameTable.Add(@"Integrated_Oven_Command_Valve_Position");
            id142_FLD_DetB_Command_Response = Reader.NameTable.Add(@"FLD_DetB_Command_Response");
            id45_RID_DetB_Command_Mark = Reader.NameTable.Add(@"RID_DetB_Command_Mark");
            id95_UVD_Command_Waste = Reader.NameTable.Add(@"UVD_Command_Waste");
            id122_FLD_DetA_Command_Zero = Reader.NameTable.Add(@"FLD_DetA_Command_Zero");
            id58_RID_DetA_Command_Balance = Reader.NameTable.Add(@"RID_DetA_Command_Balance");
            id84_UVD_DetB_Command_Mark = Reader.NameTable.Add(@"UVD_DetB_Command_Mark");
            id210_Item = Reader.NameTable.Add(@"Integrated_Pump_Command_DegassingUnit");
            id129_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput1Range");
            id124_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetB_Command_RF_Plot");
            id139_Item = Reader.NameTable.Add(@"FLD_DetB_Command_UseTemperatureControl");
            id115_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength1");
            id26_Subcon_Command = Reader.NameTable.Add(@"Subcon_Command");
            // TimeProgram and TimeProgramData are two separate strings, so each needs its own
            // field even though one is a prefix of the other.
            id20_TimeProgram = Reader.NameTable.Add(@"TimeProgram");
            id96_UVD_DetB_Command_Waste = Reader.NameTable.Add(@"UVD_DetB_Command_Waste");
            id63_Item = Reader.NameTable.Add(@"RID_DetB_Command_CellTemperature");
            id13_PumpTurnOnAfterAutopurge = Reader.NameTable.Add(@"PumpTurnOnAfterAutopurge");
            id228_Power = Reader.NameTable.Add(@"Power");
            id208_OvenA_Command_Temperature = Reader.NameTable.Add(@"OvenA_Command_Temperature");
            id17_AcquisitionStopTime = Reader.NameTable.Add(@"AcquisitionStopTime");
            id114_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength1");
            id138_Item = Reader.NameTable.Add(@"FLD_Command_UseTemperatureControl");
            id131_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput1Range");
            id66_Item = Reader.NameTable.Add(@"RID_DetB_Command_ThresholdLevel");
            id144_FLD_Command_Lamp = Reader.NameTable.Add(@"FLD_Command_Lamp");
            id193_OvenA_Command_ValveL_Position = Reader.NameTable.Add(@"OvenA_Command_ValveL_Position");
            id235_Rvl = Reader.NameTable.Add(@"Rvl");
            id83_UVD_Command_Mark = Reader.NameTable.Add(@"UVD_Command_Mark");
            id6_Model = Reader.NameTable.Add(@"Model");
            id170_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength1");
            id38_Item = Reader.NameTable.Add(@"SubconB_Command_ValveB_Position");
            id205_OvenD_Command_Temperature = Reader.NameTable.Add(@"OvenD_Command_Temperature");
            id2_Item = Reader.NameTable.Add(@"");
            id194_Oven_Command_Off = Reader.NameTable.Add(@"Oven_Command_Off");
            id103_UVD_DetA_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetA_Command_PolarityType");
            id147_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength4");
            id100_Item = Reader.NameTable.Add(@"UVD_DetA_Command_CellTemperature");
            id68_RID_Command_PolarityType = Reader.NameTable.Add(@"RID_Command_PolarityType");
            id165_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength1");
            id159_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength2");
            id153_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength3");
            id133_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetB_Command_Sensitivity");
            id116_FLD_Command = Reader.NameTable.Add(@"FLD_Command");
            id173_Item = Reader.NameTable.Add(@"Integrated_Autosampler_Command_Inject");
            id132_FLD_Command_Sensitivity = Reader.NameTable.Add(@"FLD_Command_Sensitivity");
            // ConfigurationXml is registered only as a name; this method does nothing with any
            // content that name might carry.
            id7_ConfigurationXml = Reader.NameTable.Add(@"ConfigurationXml");
            id11_WarmUpWaitTime = Reader.NameTable.Add(@"WarmUpWaitTime");
            id160_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength2");
            id197_OvenB_Command_Off = Reader.NameTable.Add(@"OvenB_Command_Off");
            id202_OvenB_Command_LinearTemp = Reader.NameTable.Add(@"OvenB_Command_LinearTemp");
            id249_DegassingUnitState = Reader.NameTable.Add(@"DegassingUnitState");
            id125_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetA_Command_RF_Plot");
            id29_Item = Reader.NameTable.Add(@"Subcon_Command_SolenoidValve_Position");
            id24_Comment = Reader.NameTable.Add(@"Comment");
            id151_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength4");
            id176_Autosampler_Command_Spurge = Reader.NameTable.Add(@"Autosampler_Command_Spurge");
            id174_Item = Reader.NameTable.Add(@"Integrated_Autosampler_Command_Rinse");
            id42_Item = Reader.NameTable.Add(@"SubconA_Command_ValveA_Position");
            id189_Oven_Command_ValveL_Position = Reader.NameTable.Add(@"Oven_Command_ValveL_Position");
            id50_RID_Command_PurgeEnd = Reader.NameTable.Add(@"RID_Command_PurgeEnd");
            id93_Item = Reader.NameTable.Add(@"UVD_DetB_Command_RecorderOutputRange");
            id215_Pump_Command_SolenoidValveD = Reader.NameTable.Add(@"Pump_Command_SolenoidValveD");
            id88_UVD_DetA_Command_Zero = Reader.NameTable.Add(@"UVD_DetA_Command_Zero");
            id232_DegassingUnit = Reader.NameTable.Add(@"DegassingUnit");
            id218_Pump_Command_SolenoidValveA = Reader.NameTable.Add(@"Pump_Command_SolenoidValveA");
            id216_Pump_Command_SolenoidValveC = Reader.NameTable.Add(@"Pump_Command_SolenoidValveC");
            id217_Pump_Command_SolenoidValveB = Reader.NameTable.Add(@"Pump_Command_SolenoidValveB");
            id77_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_PolarityType");
            id146_FLD_DetA_Command_Lamp = Reader.NameTable.Add(@"FLD_DetA_Command_Lamp");
            id39_Item = Reader.NameTable.Add(@"SubconA_Command_ValveB_Position");
            id220_Item = Reader.NameTable.Add(@"Integrated_Syscon_Command_Purge");
            id248_Valve = Reader.NameTable.Add(@"Valve");
            id238_Wavelength = Reader.NameTable.Add(@"Wavelength");
            id89_UVD_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_Command_SPD_Plot");
            id98_UVD_Command_CellTemperature = Reader.NameTable.Add(@"UVD_Command_CellTemperature");
            id10_Event = Reader.NameTable.Add(@"Event");
            id51_RID_DetB_Command_PurgeEnd = Reader.NameTable.Add(@"RID_DetB_Command_PurgeEnd");
            id79_Integrated_UVD_Command_Lamp = Reader.NameTable.Add(@"Integrated_UVD_Command_Lamp");
            id28_Item = Reader.NameTable.Add(@"SubconA_Command_DegassingUnitMode");
            id195_OvenD_Command_Off = Reader.NameTable.Add(@"OvenD_Command_Off");
            id31_Subcon_Command_ValveD_Position = Reader.NameTable.Add(@"Subcon_Command_ValveD_Position");
            id161_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength2");
            id82_UVD_Command = Reader.NameTable.Add(@"UVD_Command");
            id231_Port = Reader.NameTable.Add(@"Port");
            id191_OvenC_Command_ValveL_Position = Reader.NameTable.Add(@"OvenC_Command_ValveL_Position");
            id108_UVD_DetB_Command_Lamp = Reader.NameTable.Add(@"UVD_DetB_Command_Lamp");
            id34_Subcon_Command_ValveC_Position = Reader.NameTable.Add(@"Subcon_Command_ValveC_Position");
            id241_Gain = Reader.NameTable.Add(@"Gain");
            id62_RID_Command_CellTemperature = Reader.NameTable.Add(@"RID_Command_CellTemperature");
            id199_Oven_Command_LinearTemp = Reader.NameTable.Add(@"Oven_Command_LinearTemp");
            id186_OvenC_Command_ValveR_Position = Reader.NameTable.Add(@"OvenC_Command_ValveR_Position");
            id43_RID_Command = Reader.NameTable.Add(@"RID_Command");
            id18_SamplingRateSelectMode = Reader.NameTable.Add(@"SamplingRateSelectMode");
            id64_Item = Reader.NameTable.Add(@"RID_DetA_Command_CellTemperature");
            id21_TimeProgramData = Reader.NameTable.Add(@"TimeProgramData");
            id201_OvenC_Command_LinearTemp = Reader.NameTable.Add(@"OvenC_Command_LinearTemp");
            id157_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength3");
            id198_OvenA_Command_Off = Reader.NameTable.Add(@"OvenA_Command_Off");
            id80_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength2");
            id110_UVD_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_Command_Wavelength2");
            id113_UVD_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_Command_Wavelength1");
            id112_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength2");
            id187_OvenB_Command_ValveR_Position = Reader.NameTable.Add(@"OvenB_Command_ValveR_Position");
            id36_Item = Reader.NameTable.Add(@"SubconA_Command_ValveC_Position");
            id44_RID_Command_Mark = Reader.NameTable.Add(@"RID_Command_Mark");
            id90_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetB_Command_SPD_Plot");
            id92_Item = Reader.NameTable.Add(@"UVD_Command_RecorderOutputRange");
            id85_UVD_DetA_Command_Mark = Reader.NameTable.Add(@"UVD_DetA_Command_Mark");
            id239_XeLamp = Reader.NameTable.Add(@"XeLamp");
            id106_UVD_DetA_Command_Response = Reader.NameTable.Add(@"UVD_DetA_Command_Response");
            id60_Item = Reader.NameTable.Add(@"RID_DetB_Command_RecorderOutputRange");
            id207_OvenB_Command_Temperature = Reader.NameTable.Add(@"OvenB_Command_Temperature");
            id246_Waste = Reader.NameTable.Add(@"Waste");
            id223_Syscon_Command = Reader.NameTable.Add(@"Syscon_Command");
            id87_UVD_DetB_Command_Zero = Reader.NameTable.Add(@"UVD_DetB_Command_Zero");
            id61_Item = Reader.NameTable.Add(@"RID_DetA_Command_RecorderOutputRange");
            id123_FLD_Command_RF_Plot = Reader.NameTable.Add(@"FLD_Command_RF_Plot");
            // Reader is used here only for its NameTable: no content is read and the reader's
            // position does not move, so calling this before any reading leaves the input
            // untouched.
            id178_Autosampler_Command_Rinse = Reader.NameTable.Add(@"Autosampler_Command_Rinse");
        }
    }
}
