/*
 * Converts MethodData objects to and from XML whose root element is SubconMethod, by plugging
 * concrete reader and writer classes into the System.Xml.Serialization framework.
 * XmlSerializationReaderMethodData puts every name it will match into the reader's name table.
 * XmlSerializer1 creates a fresh reader and writer for each operation. MethodDataSerializer sends
 * Serialize and Deserialize to the Write209_SubconMethod and Read209_SubconMethod entry points.
 * XmlSerializerContract lets the framework find these pieces by Type or by a string key, builds
 * its lookup tables on first access, and accepts only the exact MethodData type.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodData {
    using Calvetix.LCDriver.CBM20A.Subcontroller;
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Adds each name to Reader.NameTable and keeps the instance it returns in an id field.
        /// XmlNameTable.Add returns one shared string instance for equal text, so a name read from
        /// the document can later be matched against these fields by reference instead of character
        /// by character. Reader must already be attached when this runs, because its NameTable is
        /// dereferenced on every line. The order of the Add calls has no effect: each field is
        /// assigned exactly once, and adding the same text twice would only hand back the existing
        /// instance.
        /// </summary>
        protected override void InitIDs() {
            // The numeric part of each field name does not follow the order of these calls. Here
            // id144 is set first and id1 much later, so look fields up by name rather than by
            // position. Near-identical names, such as the ExcitationWavelength1 to 4 variants
            // under FLD_Command, FLD_DetA and FLD_DetB, each get their own field, so every variant
            // is matched on its own.
            id144_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            id220_Syscon_Command_Event = Reader.NameTable.Add("Syscon_Command_Event");
            id162_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            id29_Item = Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            id150_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            id156_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            // Command and CommandBase, the next name but one, are kept as separate atoms, so the
            // two spellings never match each other.
            id17_Command = Reader.NameTable.Add("Command");
            id238_RecorderRange = Reader.NameTable.Add("RecorderRange");
            id43_RID_DetA_Command_Zero = Reader.NameTable.Add("RID_DetA_Command_Zero");
            id101_UVD_Command_Lamp = Reader.NameTable.Add("UVD_Command_Lamp");
            id34_Subcon_Command_ValveA_Position = Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            id69_Integrated_UVD_Command_Zero = Reader.NameTable.Add("Integrated_UVD_Command_Zero");
            id176_Item = Reader.NameTable.Add("Integrated_Oven_Command_Temperature");
            id160_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            id88_Item = Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            id26_Item = Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            id24_Item = Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            id113_FLD_DetA_Command_Mark = Reader.NameTable.Add("FLD_DetA_Command_Mark");
            id98_UVD_Command_Response = Reader.NameTable.Add("UVD_Command_Response");
            id194_OvenD_Command_LinearTemp = Reader.NameTable.Add("OvenD_Command_LinearTemp");
            id205_Integrated_Pump_Command_Port = Reader.NameTable.Add("Integrated_Pump_Command_Port");
            id129_FLD_Command_Gain = Reader.NameTable.Add("FLD_Command_Gain");
            id49_RID_DetA_Command_PurgeStart = Reader.NameTable.Add("RID_DetA_Command_PurgeStart");
            id225_SolenoidValve = Reader.NameTable.Add("SolenoidValve");
            id128_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            id67_RID_DetA_Command_Response = Reader.NameTable.Add("RID_DetA_Command_Response");
            id120_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            id218_Syscon_Command_Purge = Reader.NameTable.Add("Syscon_Command_Purge");
            id96_UVD_DetB_Command_PolarityType = Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            id196_OvenB_Command_LinearTemp = Reader.NameTable.Add("OvenB_Command_LinearTemp");
            id91_UVD_DetA_Command_Waste = Reader.NameTable.Add("UVD_DetA_Command_Waste");
            id13_DegassingUnitMode = Reader.NameTable.Add("DegassingUnitMode");
            id19_CommandBase = Reader.NameTable.Add("CommandBase");
            id99_UVD_DetB_Command_Response = Reader.NameTable.Add("UVD_DetB_Command_Response");
            id93_Item = Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            id231_Rvr = Reader.NameTable.Add("Rvr");
            id53_Item = Reader.NameTable.Add("RID_Command_RecorderOutputRange");
            id134_Item = Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            id137_FLD_DetA_Command_Response = Reader.NameTable.Add("FLD_DetA_Command_Response");
            id9_ValveA_Position = Reader.NameTable.Add("ValveA_Position");
            id131_FLD_DetA_Command_Gain = Reader.NameTable.Add("FLD_DetA_Command_Gain");
            id215_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Start");
            id135_FLD_Command_Response = Reader.NameTable.Add("FLD_Command_Response");
            id237_Sensitivity = Reader.NameTable.Add("Sensitivity");
            id208_Pump_Command_SolenoidValve = Reader.NameTable.Add("Pump_Command_SolenoidValve");
            id59_RID_Command_ThresholdLevel = Reader.NameTable.Add("RID_Command_ThresholdLevel");
            id124_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            id10_ValveB_Position = Reader.NameTable.Add("ValveB_Position");
            id27_Item = Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            id200_OvenC_Command_Temperature = Reader.NameTable.Add("OvenC_Command_Temperature");
            id232_Rv = Reader.NameTable.Add("Rv");
            id242_ThresholdLevel = Reader.NameTable.Add("ThresholdLevel");
            id97_UVD_DetA_Command_PolarityType = Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            id35_Item = Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            id31_Subcon_Command_ValveB_Position = Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            id80_UVD_Command_Zero = Reader.NameTable.Add("UVD_Command_Zero");
            id146_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            id8_SolenoidValve_Position = Reader.NameTable.Add("SolenoidValve_Position");
            id16_Time = Reader.NameTable.Add("Time");
            id166_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Spurge");
            id186_OvenB_Command_ValveL_Position = Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            id139_FLD_DetB_Command_Lamp = Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            id41_RID_Command_Zero = Reader.NameTable.Add("RID_Command_Zero");
            id216_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Event");
            id105_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            id63_RID_DetB_Command_PolarityType = Reader.NameTable.Add("RID_DetB_Command_PolarityType");
            id228_Temperature = Reader.NameTable.Add("Temperature");
            id142_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            id70_Integrated_UVD_Command_Waste = Reader.NameTable.Add("Integrated_UVD_Command_Waste");
            id68_Integrated_UVD_Command = Reader.NameTable.Add("Integrated_UVD_Command");
            id5_Type = Reader.NameTable.Add("Type");
            id197_OvenA_Command_LinearTemp = Reader.NameTable.Add("OvenA_Command_LinearTemp");
            id158_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            id115_FLD_DetB_Command_Zero = Reader.NameTable.Add("FLD_DetB_Command_Zero");
            id149_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            id46_RID_DetA_Command_PurgeEnd = Reader.NameTable.Add("RID_DetA_Command_PurgeEnd");
            id51_RID_DetB_Command_Balance = Reader.NameTable.Add("RID_DetB_Command_Balance");
            id112_FLD_DetB_Command_Mark = Reader.NameTable.Add("FLD_DetB_Command_Mark");
            id179_OvenD_Command_ValveR_Position = Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            id178_Oven_Command_ValveR_Position = Reader.NameTable.Add("Oven_Command_ValveR_Position");
            id152_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            id198_Oven_Command_Temperature = Reader.NameTable.Add("Oven_Command_Temperature");
            id11_ValveC_Position = Reader.NameTable.Add("ValveC_Position");
            id175_Integrated_Oven_Command_Off = Reader.NameTable.Add("Integrated_Oven_Command_Off");
            id122_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            id61_Item = Reader.NameTable.Add("RID_DetA_Command_ThresholdLevel");
            id111_FLD_Command_Mark = Reader.NameTable.Add("FLD_Command_Mark");
            id148_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            id47_RID_Command_PurgeStart = Reader.NameTable.Add("RID_Command_PurgeStart");
            // MethodData is the text of the MethodData type name, while id1_SubconMethod holds the
            // root element name that CanDeserialize tests. The two are different strings and must
            // not be swapped.
            id3_MethodData = Reader.NameTable.Add("MethodData");
            id103_UVD_DetA_Command_Lamp = Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            id173_Integrated_Oven_Command = Reader.NameTable.Add("Integrated_Oven_Command");
            id143_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            id65_RID_Command_Response = Reader.NameTable.Add("RID_Command_Response");
            id118_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            id161_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            id206_Item = Reader.NameTable.Add("Integrated_Pump_Command_SolenoidValve");
            id114_FLD_Command_Zero = Reader.NameTable.Add("FLD_Command_Zero");
            id165_Integrated_Autosampler_Command = Reader.NameTable.Add("Integrated_Autosampler_Command");
            id130_FLD_DetB_Command_Gain = Reader.NameTable.Add("FLD_DetB_Command_Gain");
            id235_Response = Reader.NameTable.Add("Response");
            id95_UVD_Command_PolarityType = Reader.NameTable.Add("UVD_Command_PolarityType");
            id85_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            id219_Syscon_Command_Start = Reader.NameTable.Add("Syscon_Command_Start");
            id239_Lamp = Reader.NameTable.Add("Lamp");
            id240_Polarity = Reader.NameTable.Add("Polarity");
            id177_Oven_Command = Reader.NameTable.Add("Oven_Command");
            id213_Integrated_Syscon_Command = Reader.NameTable.Add("Integrated_Syscon_Command");
            id48_RID_DetB_Command_PurgeStart = Reader.NameTable.Add("RID_DetB_Command_PurgeStart");
            // Version, Type and Model are plain short names shared with nothing else. Renaming one
            // here without renaming the matching text everywhere it is written would make
            // documents stop matching on read.
            id4_Version = Reader.NameTable.Add("Version");
            id224_Purge = Reader.NameTable.Add("Purge");
            id182_OvenA_Command_ValveR_Position = Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            id203_Integrated_Pump_Command = Reader.NameTable.Add("Integrated_Pump_Command");
            id190_OvenC_Command_Off = Reader.NameTable.Add("OvenC_Command_Off");
            id221_Syscon_Command_Power = Reader.NameTable.Add("Syscon_Command_Power");
            id40_RID_DetA_Command_Mark = Reader.NameTable.Add("RID_DetA_Command_Mark");
            id207_Pump_Command = Reader.NameTable.Add("Pump_Command");
            id163_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            id66_RID_DetB_Command_Response = Reader.NameTable.Add("RID_DetB_Command_Response");
            id42_RID_DetB_Command_Zero = Reader.NameTable.Add("RID_DetB_Command_Zero");
            id75_Item = Reader.NameTable.Add("Integrated_UVD_Command_Wavelength1");
            id184_OvenD_Command_ValveL_Position = Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            id72_Item = Reader.NameTable.Add("Integrated_UVD_Command_Response");
            id121_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            id21_Item = Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            id229_LinearTemperature = Reader.NameTable.Add("LinearTemperature");
            id50_RID_Command_Balance = Reader.NameTable.Add("RID_Command_Balance");
            id174_Item = Reader.NameTable.Add("Integrated_Oven_Command_Valve_Position");
            id136_FLD_DetB_Command_Response = Reader.NameTable.Add("FLD_DetB_Command_Response");
            id39_RID_DetB_Command_Mark = Reader.NameTable.Add("RID_DetB_Command_Mark");
            id89_UVD_Command_Waste = Reader.NameTable.Add("UVD_Command_Waste");
            id116_FLD_DetA_Command_Zero = Reader.NameTable.Add("FLD_DetA_Command_Zero");
            id52_RID_DetA_Command_Balance = Reader.NameTable.Add("RID_DetA_Command_Balance");
            id78_UVD_DetB_Command_Mark = Reader.NameTable.Add("UVD_DetB_Command_Mark");
            id204_Item = Reader.NameTable.Add("Integrated_Pump_Command_DegassingUnit");
            id123_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            id169_Autosampler_Command = Reader.NameTable.Add("Autosampler_Command");
            id133_Item = Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            id109_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            id20_Subcon_Command = Reader.NameTable.Add("Subcon_Command");
            id14_TimeProgram = Reader.NameTable.Add("TimeProgram");
            id90_UVD_DetB_Command_Waste = Reader.NameTable.Add("UVD_DetB_Command_Waste");
            id57_Item = Reader.NameTable.Add("RID_DetB_Command_CellTemperature");
            id222_Power = Reader.NameTable.Add("Power");
            id202_OvenA_Command_Temperature = Reader.NameTable.Add("OvenA_Command_Temperature");
            id108_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            id132_Item = Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            id125_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            id60_Item = Reader.NameTable.Add("RID_DetB_Command_ThresholdLevel");
            id138_FLD_Command_Lamp = Reader.NameTable.Add("FLD_Command_Lamp");
            id187_OvenA_Command_ValveL_Position = Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            id230_Rvl = Reader.NameTable.Add("Rvl");
            id6_Model = Reader.NameTable.Add("Model");
            id164_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            id32_Item = Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            id199_OvenD_Command_Temperature = Reader.NameTable.Add("OvenD_Command_Temperature");
            id2_Item = Reader.NameTable.Add("");
            id188_Oven_Command_Off = Reader.NameTable.Add("Oven_Command_Off");
            id77_UVD_Command_Mark = Reader.NameTable.Add("UVD_Command_Mark");
            id141_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            id94_Item = Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            id62_RID_Command_PolarityType = Reader.NameTable.Add("RID_Command_PolarityType");
            id159_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            id153_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            id147_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            id127_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            id110_FLD_Command = Reader.NameTable.Add("FLD_Command");
            id167_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Inject");
            id126_FLD_Command_Sensitivity = Reader.NameTable.Add("FLD_Command_Sensitivity");
            id7_ConfigurationXml = Reader.NameTable.Add("ConfigurationXml");
            id154_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            id157_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            id244_DegassingUnitState = Reader.NameTable.Add("DegassingUnitState");
            id119_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            id23_Item = Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            id18_Comment = Reader.NameTable.Add("Comment");
            id145_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            id170_Autosampler_Command_Spurge = Reader.NameTable.Add("Autosampler_Command_Spurge");
            id168_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Rinse");
            id36_Item = Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            id183_Oven_Command_ValveL_Position = Reader.NameTable.Add("Oven_Command_ValveL_Position");
            id44_RID_Command_PurgeEnd = Reader.NameTable.Add("RID_Command_PurgeEnd");
            id87_Item = Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            id209_Pump_Command_SolenoidValveD = Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            id82_UVD_DetA_Command_Zero = Reader.NameTable.Add("UVD_DetA_Command_Zero");
            id227_DegassingUnit = Reader.NameTable.Add("DegassingUnit");
            id212_Pump_Command_SolenoidValveA = Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            id210_Pump_Command_SolenoidValveC = Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            id211_Pump_Command_SolenoidValveB = Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            id71_Item = Reader.NameTable.Add("Integrated_UVD_Command_PolarityType");
            id140_FLD_DetA_Command_Lamp = Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            id33_Item = Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            id214_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Purge");
            id243_Valve = Reader.NameTable.Add("Valve");
            id233_Wavelength = Reader.NameTable.Add("Wavelength");
            id83_UVD_Command_SPD_Plot = Reader.NameTable.Add("UVD_Command_SPD_Plot");
            id92_UVD_Command_CellTemperature = Reader.NameTable.Add("UVD_Command_CellTemperature");
            id223_Event = Reader.NameTable.Add("Event");
            id45_RID_DetB_Command_PurgeEnd = Reader.NameTable.Add("RID_DetB_Command_PurgeEnd");
            id73_Integrated_UVD_Command_Lamp = Reader.NameTable.Add("Integrated_UVD_Command_Lamp");
            id22_Item = Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            id189_OvenD_Command_Off = Reader.NameTable.Add("OvenD_Command_Off");
            id25_Subcon_Command_ValveD_Position = Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            id155_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            id76_UVD_Command = Reader.NameTable.Add("UVD_Command");
            id226_Port = Reader.NameTable.Add("Port");
            id185_OvenC_Command_ValveL_Position = Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            id102_UVD_DetB_Command_Lamp = Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            id28_Subcon_Command_ValveC_Position = Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            id236_Gain = Reader.NameTable.Add("Gain");
            id56_RID_Command_CellTemperature = Reader.NameTable.Add("RID_Command_CellTemperature");
            id193_Oven_Command_LinearTemp = Reader.NameTable.Add("Oven_Command_LinearTemp");
            id12_ValveD_Position = Reader.NameTable.Add("ValveD_Position");
            id180_OvenC_Command_ValveR_Position = Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            id37_RID_Command = Reader.NameTable.Add("RID_Command");
            id58_Item = Reader.NameTable.Add("RID_DetA_Command_CellTemperature");
            id15_TimeProgramData = Reader.NameTable.Add("TimeProgramData");
            // This must stay the same text as the literal in MethodDataSerializer.CanDeserialize.
            // If the two differ, CanDeserialize and the actual read would disagree about which
            // documents are accepted.
            id1_SubconMethod = Reader.NameTable.Add("SubconMethod");
            id195_OvenC_Command_LinearTemp = Reader.NameTable.Add("OvenC_Command_LinearTemp");
            id151_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            id192_OvenA_Command_Off = Reader.NameTable.Add("OvenA_Command_Off");
            id74_Item = Reader.NameTable.Add("Integrated_UVD_Command_Wavelength2");
            id104_UVD_Command_Wavelength2 = Reader.NameTable.Add("UVD_Command_Wavelength2");
            id107_UVD_Command_Wavelength1 = Reader.NameTable.Add("UVD_Command_Wavelength1");
            id106_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            id181_OvenB_Command_ValveR_Position = Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            id30_Item = Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            id191_OvenB_Command_Off = Reader.NameTable.Add("OvenB_Command_Off");
            id38_RID_Command_Mark = Reader.NameTable.Add("RID_Command_Mark");
            id84_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            id86_Item = Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            id79_UVD_DetA_Command_Mark = Reader.NameTable.Add("UVD_DetA_Command_Mark");
            id234_XeLamp = Reader.NameTable.Add("XeLamp");
            id100_UVD_DetA_Command_Response = Reader.NameTable.Add("UVD_DetA_Command_Response");
            id64_RID_DetA_Command_PolarityType = Reader.NameTable.Add("RID_DetA_Command_PolarityType");
            id54_Item = Reader.NameTable.Add("RID_DetB_Command_RecorderOutputRange");
            id201_OvenB_Command_Temperature = Reader.NameTable.Add("OvenB_Command_Temperature");
            id241_Waste = Reader.NameTable.Add("Waste");
            id217_Syscon_Command = Reader.NameTable.Add("Syscon_Command");
            id81_UVD_DetB_Command_Zero = Reader.NameTable.Add("UVD_DetB_Command_Zero");
            id55_Item = Reader.NameTable.Add("RID_DetA_Command_RecorderOutputRange");
            id117_FLD_Command_RF_Plot = Reader.NameTable.Add("FLD_Command_RF_Plot");
            id172_Autosampler_Command_Rinse = Reader.NameTable.Add("Autosampler_Command_Rinse");
            // The final Add completes the table, so every id field is non-null once this method
            // returns.
            id171_Autosampler_Command_Inject = Reader.NameTable.Add("Autosampler_Command_Inject");
        }
    }
    
    /// <summary>
    /// Shared base that ties the framework's XmlSerializer to this document's reader and writer
    /// classes. It is abstract, so callers use MethodDataSerializer.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// A new reader is returned on every call, so no parsing state or name-table fields carry
        /// over from one Deserialize call to the next.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMethodData();
        }
        /// <summary>
        /// A new writer is likewise returned per call. The cast in MethodDataSerializer.Serialize
        /// depends on the writer passed to it being this exact type.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodData();
        }
    }
    
    /// <summary>
    /// The concrete serializer for MethodData. It is sealed, so these overrides are the only
    /// routing between the framework and the entry-point methods.
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Lets a caller test a document before reading it. It returns true only when the current
        /// start element is named SubconMethod.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // XmlReader.IsStartElement calls MoveToContent first, so a call here can move the
            // reader past whitespace, comments or an XML declaration before the name test. A false
            // result therefore does not mean the reader was left where it started.
            return xmlReader.IsStartElement("SubconMethod", "");
        }
        
        /// <summary>
        /// The framework passes in the writer it got from CreateWriter, which is why the cast to
        /// XmlSerializationWriterMethodData holds. The object is handed over untyped, and
        /// Write209_SubconMethod handles it from there.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)(object)writer).Write209_SubconMethod(objectToSerialize);
        }
        
        /// <summary>
        /// Returns whatever Read209_SubconMethod builds, typed as object. Callers of
        /// XmlSerializer.Deserialize cast the result to MethodData themselves.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // The cast succeeds because the reader comes from CreateReader, and by this point the
            // framework has already run InitIDs on it.
            return ((XmlSerializationReaderMethodData)(object)reader).Read209_SubconMethod();
        }
    }
    
    /// <summary>
    /// Registry the framework can query to find the serializer, the reader and writer, and the
    /// names of the entry-point methods for MethodData. It keeps three lookup tables that start as
    /// null and are filled on first access.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Each get builds a new reader instance, so two reads of this property never share one
        /// reader.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderMethodData();
            }
        }

        /// <summary>
        /// The writer property behaves the same way, returning a fresh
        /// XmlSerializationWriterMethodData on every access.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterMethodData();
            }
        }

        /// <summary>
        /// Maps a type key to the name of its reading method. The key joins the MethodData type's
        /// full name, the SubconMethod root name and a True flag, separated by colons, and
        /// WriteMethods and TypedSerializers use the identical text. A key that differs by one
        /// character in any of the three tables breaks the lookup for that table.
        /// </summary>
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // The table is built into a local first and published only after it is complete,
                // so other readers of the field never see a half-filled Hashtable.
                if ((readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CBM20A.Subcontroller.MethodData::SubconMethod:True:"] = @"Read209_SubconMethod";
                    // The second null check keeps a table that another call has already published
                    // rather than replacing it. There is no lock, so two first calls may each
                    // build a table, but both tables hold the same single entry.
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                // From the first access on, every call returns the same cached Hashtable instance.
                return readMethods;
            }
        }
        
        /// <summary>
        /// The writing counterpart of ReadMethods. It uses the same key and the same
        /// build-then-publish pattern, but maps to Write209_SubconMethod.
        /// </summary>
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value is only the method's name as a string. It must match the writer's
                    // Write209_SubconMethod method exactly.
                    _tmp[@"Calvetix.LCDriver.CBM20A.Subcontroller.MethodData::SubconMethod:True:"] = @"Write209_SubconMethod";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return writeMethods;
            }
        }
        
        /// <summary>
        /// Maps the same key to a ready MethodDataSerializer instance. The instance is created once
        /// here and then reused through this table.
        /// </summary>
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Hashtable.Add throws on a duplicate key, but the table is brand new and
                    // receives one entry, so it cannot throw here.
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.Subcontroller.MethodData::SubconMethod:True:", new MethodDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// Uses exact Type equality, so a class derived from MethodData returns false even though
        /// it is a MethodData.
        /// </summary>
        public override System.Boolean CanSerialize(global::System.Type type) {
            // This is the only type this contract serves. Any other Type, including null, falls
            // through to false.
            if ((type == typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Unlike TypedSerializers, which keeps one cached instance, this returns a new
        /// MethodDataSerializer on every call for MethodData.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodData))) {
                return new MethodDataSerializer();
            }
            // For any other type the result is null, so callers must check for null before they
            // use it.
            return null;
        }
        
        /// <summary>
        /// Null until ReadMethods is first read, then it holds the published table for the lifetime
        /// of this contract object.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        /// <summary>
        /// Filled lazily by WriteMethods in the same way, and never cleared once set.
        /// </summary>
        private System.Collections.Hashtable writeMethods = null;
        
        /// <summary>
        /// Filled lazily by TypedSerializers. The MethodDataSerializer it holds is the one instance
        /// reused through that table.
        /// </summary>
        private System.Collections.Hashtable typedSerializers = null;
    }
}
