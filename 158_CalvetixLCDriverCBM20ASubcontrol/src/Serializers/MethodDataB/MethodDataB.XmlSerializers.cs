/*
 * Converts a MethodDataB object to and from XML whose root element is SubconBMethod, by plugging a
 * matched reader and writer pair into the standard XmlSerializer framework. XmlSerializer1 creates
 * that pair. MethodDataBSerializer adds the root-element check and routes Serialize and
 * Deserialize to the Write209_SubconBMethod and Read209_SubconBMethod entry points. Before
 * reading, the reader's InitIDs puts each name it will look for into the XmlReader's name table,
 * so incoming names can be matched to stored ids. XmlSerializerContract exposes the same reader,
 * writer and serializer through lookup tables that it builds on first use and keys by one shared
 * type key.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodDataB {

    public partial class XmlSerializationReaderMethodDataB : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// XmlSerializationReader calls this override to set up the id fields the reading code
        /// compares against. Each NameTable.Add call returns the single string instance that the
        /// reader's name table keeps for that text. When the XmlReader sees a name, it hands back
        /// that same instance, so matching can use reference equality instead of comparing
        /// characters. The calls can run in any order, and calling Add for text already in the
        /// table returns the existing instance. If a name the reading code checks is never added
        /// here, its id field keeps no usable value and elements with that name will not match.
        /// </summary>
        protected override void InitIDs() {
            // The ids pair one field with one literal name, and the number in the field name is
            // just a label. For example, id142_Item holds the instance for
            // FLD_Command_ExcitationWavelength4, so renaming that element in the XML format means
            // changing this literal, not the field.
            id142_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength4");
            id218_Syscon_Command_Event = Reader.NameTable.Add(@"Syscon_Command_Event");
            id160_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength1");
            id27_Item = Reader.NameTable.Add(@"SubconB_Command_ValveC_Position");
            id148_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength3");
            id154_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength2");
            id15_Command = Reader.NameTable.Add(@"Command");
            id236_RecorderRange = Reader.NameTable.Add(@"RecorderRange");
            id41_RID_DetA_Command_Zero = Reader.NameTable.Add(@"RID_DetA_Command_Zero");
            id99_UVD_Command_Lamp = Reader.NameTable.Add(@"UVD_Command_Lamp");
            id32_Subcon_Command_ValveA_Position = Reader.NameTable.Add(@"Subcon_Command_ValveA_Position");
            id67_Integrated_UVD_Command_Zero = Reader.NameTable.Add(@"Integrated_UVD_Command_Zero");
            id174_Item = Reader.NameTable.Add(@"Integrated_Oven_Command_Temperature");
            id158_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength1");
            id86_Item = Reader.NameTable.Add(@"UVD_DetA_Command_RecorderOutputRange");
            id24_Item = Reader.NameTable.Add(@"SubconB_Command_ValveD_Position");
            id22_Item = Reader.NameTable.Add(@"SubconA_Command_SolenoidValve_Position");
            id111_FLD_DetA_Command_Mark = Reader.NameTable.Add(@"FLD_DetA_Command_Mark");
            id96_UVD_Command_Response = Reader.NameTable.Add(@"UVD_Command_Response");
            id192_OvenD_Command_LinearTemp = Reader.NameTable.Add(@"OvenD_Command_LinearTemp");
            id203_Integrated_Pump_Command_Port = Reader.NameTable.Add(@"Integrated_Pump_Command_Port");
            id127_FLD_Command_Gain = Reader.NameTable.Add(@"FLD_Command_Gain");
            id47_RID_DetA_Command_PurgeStart = Reader.NameTable.Add(@"RID_DetA_Command_PurgeStart");
            id223_SolenoidValve = Reader.NameTable.Add(@"SolenoidValve");
            id126_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetA_Command_Sensitivity");
            id65_RID_DetA_Command_Response = Reader.NameTable.Add(@"RID_DetA_Command_Response");
            id118_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput2Range");
            id216_Syscon_Command_Purge = Reader.NameTable.Add(@"Syscon_Command_Purge");
            id94_UVD_DetB_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetB_Command_PolarityType");
            id194_OvenB_Command_LinearTemp = Reader.NameTable.Add(@"OvenB_Command_LinearTemp");
            id89_UVD_DetA_Command_Waste = Reader.NameTable.Add(@"UVD_DetA_Command_Waste");
            id17_CommandBase = Reader.NameTable.Add(@"CommandBase");
            id97_UVD_DetB_Command_Response = Reader.NameTable.Add(@"UVD_DetB_Command_Response");
            id91_Item = Reader.NameTable.Add(@"UVD_DetB_Command_CellTemperature");
            id229_Rvr = Reader.NameTable.Add(@"Rvr");
            id51_Item = Reader.NameTable.Add(@"RID_Command_RecorderOutputRange");
            id132_Item = Reader.NameTable.Add(@"FLD_DetA_Command_UseTemperatureControl");
            id135_FLD_DetA_Command_Response = Reader.NameTable.Add(@"FLD_DetA_Command_Response");
            id8_ValveA_Position = Reader.NameTable.Add(@"ValveA_Position");
            id129_FLD_DetA_Command_Gain = Reader.NameTable.Add(@"FLD_DetA_Command_Gain");
            id213_Item = Reader.NameTable.Add(@"Integrated_Syscon_Command_Start");
            id133_FLD_Command_Response = Reader.NameTable.Add(@"FLD_Command_Response");
            id235_Sensitivity = Reader.NameTable.Add(@"Sensitivity");
            id206_Pump_Command_SolenoidValve = Reader.NameTable.Add(@"Pump_Command_SolenoidValve");
            id57_RID_Command_ThresholdLevel = Reader.NameTable.Add(@"RID_Command_ThresholdLevel");
            id122_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput1Range");
            id9_ValveB_Position = Reader.NameTable.Add(@"ValveB_Position");
            id25_Item = Reader.NameTable.Add(@"SubconA_Command_ValveD_Position");
            id198_OvenC_Command_Temperature = Reader.NameTable.Add(@"OvenC_Command_Temperature");
            id230_Rv = Reader.NameTable.Add(@"Rv");
            id240_ThresholdLevel = Reader.NameTable.Add(@"ThresholdLevel");
            id95_UVD_DetA_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetA_Command_PolarityType");
            id33_Item = Reader.NameTable.Add(@"SubconB_Command_ValveA_Position");
            id29_Subcon_Command_ValveB_Position = Reader.NameTable.Add(@"Subcon_Command_ValveB_Position");
            id78_UVD_Command_Zero = Reader.NameTable.Add(@"UVD_Command_Zero");
            id144_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength4");
            id14_Time = Reader.NameTable.Add(@"Time");
            id164_Item = Reader.NameTable.Add(@"Integrated_Autosampler_Command_Spurge");
            id184_OvenB_Command_ValveL_Position = Reader.NameTable.Add(@"OvenB_Command_ValveL_Position");
            id137_FLD_DetB_Command_Lamp = Reader.NameTable.Add(@"FLD_DetB_Command_Lamp");
            // The MethodDataB id is kept alongside the command names so it can be matched the same
            // way as any other incoming name.
            id3_MethodDataB = Reader.NameTable.Add(@"MethodDataB");
            id214_Item = Reader.NameTable.Add(@"Integrated_Syscon_Command_Event");
            id103_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength2");
            id61_RID_DetB_Command_PolarityType = Reader.NameTable.Add(@"RID_DetB_Command_PolarityType");
            id226_Temperature = Reader.NameTable.Add(@"Temperature");
            id140_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength4");
            id68_Integrated_UVD_Command_Waste = Reader.NameTable.Add(@"Integrated_UVD_Command_Waste");
            id66_Integrated_UVD_Command = Reader.NameTable.Add(@"Integrated_UVD_Command");
            id5_Type = Reader.NameTable.Add(@"Type");
            id195_OvenA_Command_LinearTemp = Reader.NameTable.Add(@"OvenA_Command_LinearTemp");
            id156_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength2");
            id113_FLD_DetB_Command_Zero = Reader.NameTable.Add(@"FLD_DetB_Command_Zero");
            id147_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength3");
            id44_RID_DetA_Command_PurgeEnd = Reader.NameTable.Add(@"RID_DetA_Command_PurgeEnd");
            id49_RID_DetB_Command_Balance = Reader.NameTable.Add(@"RID_DetB_Command_Balance");
            id110_FLD_DetB_Command_Mark = Reader.NameTable.Add(@"FLD_DetB_Command_Mark");
            id177_OvenD_Command_ValveR_Position = Reader.NameTable.Add(@"OvenD_Command_ValveR_Position");
            id176_Oven_Command_ValveR_Position = Reader.NameTable.Add(@"Oven_Command_ValveR_Position");
            id150_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength3");
            id196_Oven_Command_Temperature = Reader.NameTable.Add(@"Oven_Command_Temperature");
            id10_ValveC_Position = Reader.NameTable.Add(@"ValveC_Position");
            id173_Integrated_Oven_Command_Off = Reader.NameTable.Add(@"Integrated_Oven_Command_Off");
            id120_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput2Range");
            id59_Item = Reader.NameTable.Add(@"RID_DetA_Command_ThresholdLevel");
            // SubconBMethod is the root element name, and the same literal appears in
            // MethodDataBSerializer.CanDeserialize. The two must stay identical, or CanDeserialize
            // will accept documents this reader cannot start on, or reject ones it can.
            id1_SubconBMethod = Reader.NameTable.Add(@"SubconBMethod");
            id146_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength3");
            id45_RID_Command_PurgeStart = Reader.NameTable.Add(@"RID_Command_PurgeStart");
            id101_UVD_DetA_Command_Lamp = Reader.NameTable.Add(@"UVD_DetA_Command_Lamp");
            id171_Integrated_Oven_Command = Reader.NameTable.Add(@"Integrated_Oven_Command");
            id141_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength4");
            id63_RID_Command_Response = Reader.NameTable.Add(@"RID_Command_Response");
            id116_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetB_Command_RF_Plot");
            id159_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength1");
            id204_Item = Reader.NameTable.Add(@"Integrated_Pump_Command_SolenoidValve");
            id112_FLD_Command_Zero = Reader.NameTable.Add(@"FLD_Command_Zero");
            id163_Integrated_Autosampler_Command = Reader.NameTable.Add(@"Integrated_Autosampler_Command");
            id128_FLD_DetB_Command_Gain = Reader.NameTable.Add(@"FLD_DetB_Command_Gain");
            id233_Response = Reader.NameTable.Add(@"Response");
            id93_UVD_Command_PolarityType = Reader.NameTable.Add(@"UVD_Command_PolarityType");
            id83_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetA_Command_SPD_Plot");
            id217_Syscon_Command_Start = Reader.NameTable.Add(@"Syscon_Command_Start");
            id237_Lamp = Reader.NameTable.Add(@"Lamp");
            id238_Polarity = Reader.NameTable.Add(@"Polarity");
            id207_Pump_Command_SolenoidValveD = Reader.NameTable.Add(@"Pump_Command_SolenoidValveD");
            id175_Oven_Command = Reader.NameTable.Add(@"Oven_Command");
            id211_Integrated_Syscon_Command = Reader.NameTable.Add(@"Integrated_Syscon_Command");
            id46_RID_DetB_Command_PurgeStart = Reader.NameTable.Add(@"RID_DetB_Command_PurgeStart");
            id4_Version = Reader.NameTable.Add(@"Version");
            id222_Purge = Reader.NameTable.Add(@"Purge");
            id180_OvenA_Command_ValveR_Position = Reader.NameTable.Add(@"OvenA_Command_ValveR_Position");
            id201_Integrated_Pump_Command = Reader.NameTable.Add(@"Integrated_Pump_Command");
            id188_OvenC_Command_Off = Reader.NameTable.Add(@"OvenC_Command_Off");
            id219_Syscon_Command_Power = Reader.NameTable.Add(@"Syscon_Command_Power");
            id38_RID_DetA_Command_Mark = Reader.NameTable.Add(@"RID_DetA_Command_Mark");
            id205_Pump_Command = Reader.NameTable.Add(@"Pump_Command");
            id161_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength1");
            id64_RID_DetB_Command_Response = Reader.NameTable.Add(@"RID_DetB_Command_Response");
            id40_RID_DetB_Command_Zero = Reader.NameTable.Add(@"RID_DetB_Command_Zero");
            id73_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength1");
            id182_OvenD_Command_ValveL_Position = Reader.NameTable.Add(@"OvenD_Command_ValveL_Position");
            id70_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_Response");
            id119_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput2Range");
            id19_Item = Reader.NameTable.Add(@"Subcon_Command_DegassingUnitMode");
            id227_LinearTemperature = Reader.NameTable.Add(@"LinearTemperature");
            id48_RID_Command_Balance = Reader.NameTable.Add(@"RID_Command_Balance");
            id172_Item = Reader.NameTable.Add(@"Integrated_Oven_Command_Valve_Position");
            id134_FLD_DetB_Command_Response = Reader.NameTable.Add(@"FLD_DetB_Command_Response");
            id37_RID_DetB_Command_Mark = Reader.NameTable.Add(@"RID_DetB_Command_Mark");
            id87_UVD_Command_Waste = Reader.NameTable.Add(@"UVD_Command_Waste");
            id114_FLD_DetA_Command_Zero = Reader.NameTable.Add(@"FLD_DetA_Command_Zero");
            id50_RID_DetA_Command_Balance = Reader.NameTable.Add(@"RID_DetA_Command_Balance");
            id76_UVD_DetB_Command_Mark = Reader.NameTable.Add(@"UVD_DetB_Command_Mark");
            id202_Item = Reader.NameTable.Add(@"Integrated_Pump_Command_DegassingUnit");
            id121_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput1Range");
            id167_Autosampler_Command = Reader.NameTable.Add(@"Autosampler_Command");
            id131_Item = Reader.NameTable.Add(@"FLD_DetB_Command_UseTemperatureControl");
            id107_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength1");
            id18_Subcon_Command = Reader.NameTable.Add(@"Subcon_Command");
            id12_TimeProgram = Reader.NameTable.Add(@"TimeProgram");
            id88_UVD_DetB_Command_Waste = Reader.NameTable.Add(@"UVD_DetB_Command_Waste");
            id55_Item = Reader.NameTable.Add(@"RID_DetB_Command_CellTemperature");
            id220_Power = Reader.NameTable.Add(@"Power");
            id200_OvenA_Command_Temperature = Reader.NameTable.Add(@"OvenA_Command_Temperature");
            id106_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength1");
            id109_FLD_Command_Mark = Reader.NameTable.Add(@"FLD_Command_Mark");
            id130_Item = Reader.NameTable.Add(@"FLD_Command_UseTemperatureControl");
            id123_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput1Range");
            id58_Item = Reader.NameTable.Add(@"RID_DetB_Command_ThresholdLevel");
            id136_FLD_Command_Lamp = Reader.NameTable.Add(@"FLD_Command_Lamp");
            id185_OvenA_Command_ValveL_Position = Reader.NameTable.Add(@"OvenA_Command_ValveL_Position");
            id228_Rvl = Reader.NameTable.Add(@"Rvl");
            id6_Model = Reader.NameTable.Add(@"Model");
            id162_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength1");
            id30_Item = Reader.NameTable.Add(@"SubconB_Command_ValveB_Position");
            id197_OvenD_Command_Temperature = Reader.NameTable.Add(@"OvenD_Command_Temperature");
            // The empty literal is added like any other name, so its id is one more atomized
            // instance the reader compares by reference.
            id2_Item = Reader.NameTable.Add(@"");
            id186_Oven_Command_Off = Reader.NameTable.Add(@"Oven_Command_Off");
            id75_UVD_Command_Mark = Reader.NameTable.Add(@"UVD_Command_Mark");
            id139_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength4");
            id92_Item = Reader.NameTable.Add(@"UVD_DetA_Command_CellTemperature");
            id60_RID_Command_PolarityType = Reader.NameTable.Add(@"RID_Command_PolarityType");
            id157_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength1");
            id151_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength2");
            id145_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength3");
            id125_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetB_Command_Sensitivity");
            id108_FLD_Command = Reader.NameTable.Add(@"FLD_Command");
            id165_Item = Reader.NameTable.Add(@"Integrated_Autosampler_Command_Inject");
            id124_FLD_Command_Sensitivity = Reader.NameTable.Add(@"FLD_Command_Sensitivity");
            id7_ConfigurationXml = Reader.NameTable.Add(@"ConfigurationXml");
            id152_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength2");
            id155_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength2");
            id242_DegassingUnitState = Reader.NameTable.Add(@"DegassingUnitState");
            id117_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetA_Command_RF_Plot");
            id21_Item = Reader.NameTable.Add(@"Subcon_Command_SolenoidValve_Position");
            id16_Comment = Reader.NameTable.Add(@"Comment");
            id143_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength4");
            id168_Autosampler_Command_Spurge = Reader.NameTable.Add(@"Autosampler_Command_Spurge");
            id166_Item = Reader.NameTable.Add(@"Integrated_Autosampler_Command_Rinse");
            id34_Item = Reader.NameTable.Add(@"SubconA_Command_ValveA_Position");
            id181_Oven_Command_ValveL_Position = Reader.NameTable.Add(@"Oven_Command_ValveL_Position");
            id42_RID_Command_PurgeEnd = Reader.NameTable.Add(@"RID_Command_PurgeEnd");
            id85_Item = Reader.NameTable.Add(@"UVD_DetB_Command_RecorderOutputRange");
            id39_RID_Command_Zero = Reader.NameTable.Add(@"RID_Command_Zero");
            id80_UVD_DetA_Command_Zero = Reader.NameTable.Add(@"UVD_DetA_Command_Zero");
            id225_DegassingUnit = Reader.NameTable.Add(@"DegassingUnit");
            id210_Pump_Command_SolenoidValveA = Reader.NameTable.Add(@"Pump_Command_SolenoidValveA");
            id208_Pump_Command_SolenoidValveC = Reader.NameTable.Add(@"Pump_Command_SolenoidValveC");
            id209_Pump_Command_SolenoidValveB = Reader.NameTable.Add(@"Pump_Command_SolenoidValveB");
            id69_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_PolarityType");
            id138_FLD_DetA_Command_Lamp = Reader.NameTable.Add(@"FLD_DetA_Command_Lamp");
            id31_Item = Reader.NameTable.Add(@"SubconA_Command_ValveB_Position");
            id212_Item = Reader.NameTable.Add(@"Integrated_Syscon_Command_Purge");
            id241_Valve = Reader.NameTable.Add(@"Valve");
            id231_Wavelength = Reader.NameTable.Add(@"Wavelength");
            id81_UVD_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_Command_SPD_Plot");
            id90_UVD_Command_CellTemperature = Reader.NameTable.Add(@"UVD_Command_CellTemperature");
            id221_Event = Reader.NameTable.Add(@"Event");
            id43_RID_DetB_Command_PurgeEnd = Reader.NameTable.Add(@"RID_DetB_Command_PurgeEnd");
            id71_Integrated_UVD_Command_Lamp = Reader.NameTable.Add(@"Integrated_UVD_Command_Lamp");
            id20_Item = Reader.NameTable.Add(@"SubconA_Command_DegassingUnitMode");
            id187_OvenD_Command_Off = Reader.NameTable.Add(@"OvenD_Command_Off");
            id23_Subcon_Command_ValveD_Position = Reader.NameTable.Add(@"Subcon_Command_ValveD_Position");
            id153_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength2");
            id74_UVD_Command = Reader.NameTable.Add(@"UVD_Command");
            id224_Port = Reader.NameTable.Add(@"Port");
            id183_OvenC_Command_ValveL_Position = Reader.NameTable.Add(@"OvenC_Command_ValveL_Position");
            id100_UVD_DetB_Command_Lamp = Reader.NameTable.Add(@"UVD_DetB_Command_Lamp");
            id26_Subcon_Command_ValveC_Position = Reader.NameTable.Add(@"Subcon_Command_ValveC_Position");
            id234_Gain = Reader.NameTable.Add(@"Gain");
            id54_RID_Command_CellTemperature = Reader.NameTable.Add(@"RID_Command_CellTemperature");
            id191_Oven_Command_LinearTemp = Reader.NameTable.Add(@"Oven_Command_LinearTemp");
            id11_ValveD_Position = Reader.NameTable.Add(@"ValveD_Position");
            id178_OvenC_Command_ValveR_Position = Reader.NameTable.Add(@"OvenC_Command_ValveR_Position");
            id35_RID_Command = Reader.NameTable.Add(@"RID_Command");
            id56_Item = Reader.NameTable.Add(@"RID_DetA_Command_CellTemperature");
            id13_TimeProgramData = Reader.NameTable.Add(@"TimeProgramData");
            id193_OvenC_Command_LinearTemp = Reader.NameTable.Add(@"OvenC_Command_LinearTemp");
            id149_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength3");
            id190_OvenA_Command_Off = Reader.NameTable.Add(@"OvenA_Command_Off");
            id72_Item = Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength2");
            id102_UVD_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_Command_Wavelength2");
            id105_UVD_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_Command_Wavelength1");
            id104_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength2");
            id179_OvenB_Command_ValveR_Position = Reader.NameTable.Add(@"OvenB_Command_ValveR_Position");
            id28_Item = Reader.NameTable.Add(@"SubconA_Command_ValveC_Position");
            id189_OvenB_Command_Off = Reader.NameTable.Add(@"OvenB_Command_Off");
            id36_RID_Command_Mark = Reader.NameTable.Add(@"RID_Command_Mark");
            id82_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetB_Command_SPD_Plot");
            id84_Item = Reader.NameTable.Add(@"UVD_Command_RecorderOutputRange");
            id77_UVD_DetA_Command_Mark = Reader.NameTable.Add(@"UVD_DetA_Command_Mark");
            id232_XeLamp = Reader.NameTable.Add(@"XeLamp");
            id98_UVD_DetA_Command_Response = Reader.NameTable.Add(@"UVD_DetA_Command_Response");
            id62_RID_DetA_Command_PolarityType = Reader.NameTable.Add(@"RID_DetA_Command_PolarityType");
            id52_Item = Reader.NameTable.Add(@"RID_DetB_Command_RecorderOutputRange");
            id199_OvenB_Command_Temperature = Reader.NameTable.Add(@"OvenB_Command_Temperature");
            id239_Waste = Reader.NameTable.Add(@"Waste");
            id215_Syscon_Command = Reader.NameTable.Add(@"Syscon_Command");
            id79_UVD_DetB_Command_Zero = Reader.NameTable.Add(@"UVD_DetB_Command_Zero");
            id53_Item = Reader.NameTable.Add(@"RID_DetA_Command_RecorderOutputRange");
            id115_FLD_Command_RF_Plot = Reader.NameTable.Add(@"FLD_Command_RF_Plot");
            id170_Autosampler_Command_Rinse = Reader.NameTable.Add(@"Autosampler_Command_Rinse");
            id169_Autosampler_Command_Inject = Reader.NameTable.Add(@"Autosampler_Command_Inject");
        }
    }

    /// <summary>
    /// Supplies the reader and writer pair. Any serializer that derives from this class gets
    /// XmlSerializationReaderMethodDataB and XmlSerializationWriterMethodDataB, which the casts in
    /// MethodDataBSerializer depend on.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// Each call builds a new reader, so no read state is shared between calls that
        /// deserialize.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMethodDataB();
        }
        /// <summary>
        /// Each call also builds a new writer. Serialize in the derived class casts what this
        /// returns, so the two types must stay in step.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodDataB();
        }
    }

    /// <summary>
    /// This is the concrete serializer handed out for MethodDataB. It is sealed, so its
    /// CanDeserialize, Serialize and Deserialize overrides are the only behaviour for this root.
    /// </summary>
    public sealed class MethodDataBSerializer : XmlSerializer1 {

        /// <summary>
        /// The check only tests whether the reader is positioned on a start element named
        /// SubconBMethod in the given namespace, moving past leading non-content nodes if needed.
        /// It does not validate the rest of the document, so a true result does not promise that
        /// Deserialize will succeed.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"SubconBMethod", @"");
        }

        /// <summary>
        /// The cast assumes the writer came from CreateWriter in XmlSerializer1. Passing any other
        /// XmlSerializationWriter throws InvalidCastException before anything is written.
        /// objectToSerialize goes through uncast, so checking its type is left to
        /// Write209_SubconBMethod.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodDataB) writer).Write209_SubconBMethod(objectToSerialize);
        }

        /// <summary>
        /// The reader is cast the same way, and its id fields are expected to be set by InitIDs
        /// before Read209_SubconBMethod runs. The returned object is typed only as System.Object,
        /// so callers cast it to MethodDataB.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderMethodDataB) reader).Read209_SubconBMethod();
        }
    }

    /// <summary>
    /// Describes the mapping as a whole. The framework uses it to find a reader, a writer, named
    /// read and write entry points, and a typed serializer for MethodDataB. All three tables use
    /// the same single key, so the key text must match exactly in each.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Starts as null and is filled by the ReadMethods getter on first access. It stays filled
        /// for the lifetime of the contract instance.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;
        /// <summary>
        /// Backs WriteMethods and is filled lazily in the same way as readMethods.
        /// </summary>
        private global::System.Collections.Hashtable writeMethods = null;
        /// <summary>
        /// Backs TypedSerializers. Unlike the other two tables, it stores a serializer instance,
        /// not a method name.
        /// </summary>
        private global::System.Collections.Hashtable typedSerializers = null;

        /// <summary>
        /// A new reader is returned on every get, so callers that read twice get two independent
        /// readers. The Writer property below works the same way.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderMethodDataB(); } }
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterMethodDataB(); } }
        /// <summary>
        /// Maps the type key to the name of the read entry point, which is Read209_SubconBMethod,
        /// the method Deserialize calls directly.
        /// </summary>
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // The table is built in a local and stored in the field only after it is filled.
                // This means the field goes straight from null to a populated table, and the
                // second null check keeps an earlier stored table if one is already there.
                if (readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The indexer assignment adds the key or overwrites it. It cannot fail on a
                    // duplicate, unlike Hashtable.Add in TypedSerializers.
                    _tmp[@"Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB::SubconBMethod:True:"] = @"Read209_SubconBMethod";
                    // If the field was set in the meantime, this local table is dropped and the
                    // stored one is returned. Both hold the same single entry.
                    if (readMethods == null) readMethods = _tmp;
                }
                // After the first call, every later call returns this same Hashtable instance. Any
                // entry a caller adds to it is then seen by later callers too.
                return readMethods;
            }
        }

        /// <summary>
        /// Mirrors ReadMethods for the write side. The key must be identical to the read key so the
        /// framework pairs the read and write entry points for the same type.
        /// </summary>
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value names Write209_SubconBMethod, the method Serialize calls after its
                    // cast.
                    _tmp[@"Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB::SubconBMethod:True:"] = @"Write209_SubconBMethod";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        /// <summary>
        /// Maps the same type key to a ready-made MethodDataBSerializer. Once built, that one
        /// serializer instance is returned on every later access.
        /// </summary>
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Hashtable.Add is safe here because the table is new and gets only this key.
                    // Adding the same key twice to a table would throw ArgumentException.
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB::SubconBMethod:True:", new MethodDataBSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Only the exact MethodDataB type passes. A class derived from MethodDataB, or any other
        /// type, gets false because the test is type equality, not assignability.
        /// </summary>
        public override global::System.Boolean CanSerialize(global::System.Type type) {
            // For example, passing typeof(MethodDataB) returns true, while passing typeof(object)
            // or a subclass falls through to false.
            if (type == typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)) return true;
            return false;
        }

        /// <summary>
        /// Applies the same exact-type test as CanSerialize. Every matching call builds a new
        /// MethodDataBSerializer instead of reusing the one stored in TypedSerializers.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            // Any other type gets null, not an exception, so callers must check the result before
            // use.
            if (type == typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)) return new MethodDataBSerializer();
            return null;
        }
    }
}
