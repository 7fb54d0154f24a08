/*
 * Reads and writes a MethodData object as an XML document whose root element is RFMethod, and
 * hooks that work into the standard XmlSerializer pipeline. The reader class loads a fixed set of
 * element and attribute names into the XmlReader's name table when it is set up. XmlSerializer1
 * supplies a new reader and writer for each operation. MethodDataSerializer checks the root
 * element and then hands the real work to Read209_RFMethod or Write209_RFMethod on that reader or
 * writer. XmlSerializerContract is the lookup entry point: it says which type is handled, builds
 * serializers and publishes three tables that share one key. Only the exact MethodData type is
 * accepted.
 */
namespace Calvetix.LCDriver.CBM20A.FLD.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// The XmlSerializationReader base calls this during its own initialization, before any
        /// element is read. Each NameTable.Add call returns the table's single shared instance of
        /// that string, adding the string first if it is absent, and the field keeps that instance.
        /// Names the XmlReader reads are atomized in the same table, so a later match against one
        /// of these fields can be a reference comparison rather than a character comparison. Add
        /// returns the existing instance for an equal string, so calling this again on the same
        /// table changes nothing.
        /// </summary>
        protected override void InitIDs() {
            // The calls follow no numeric order: id164 is set before id182, and id182 before id49.
            // Each assignment depends only on its own string, so lines can be reordered freely. A
            // name that is never added here leaves its field null, and no reference comparison
            // against a null field can succeed.
            this.id164_Item = base.Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength4");
            this.id182_Item = base.Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength1");
            this.id49_Item = base.Reader.NameTable.Add(@"SubconB_Command_ValveC_Position");
            this.id170_Item = base.Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength3");
            this.id176_Item = base.Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength2");
            // The generic names Command, Time and Comment are atomized just like the long prefixed
            // names. Each field gets its own entry, and entries are kept apart by exact spelling.
            this.id37_Command = base.Reader.NameTable.Add(@"Command");
            this.id126_UVD_DetA_Command_Wavelength2 = base.Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength2");
            this.id255_RecorderRange = base.Reader.NameTable.Add(@"RecorderRange");
            this.id63_RID_DetA_Command_Zero = base.Reader.NameTable.Add(@"RID_DetA_Command_Zero");
            this.id121_UVD_Command_Lamp = base.Reader.NameTable.Add(@"UVD_Command_Lamp");
            this.id32_AnalogOutput2Mode = base.Reader.NameTable.Add(@"AnalogOutput2Mode");
            this.id54_Subcon_Command_ValveA_Position = base.Reader.NameTable.Add(@"Subcon_Command_ValveA_Position");
            this.id89_Integrated_UVD_Command_Zero = base.Reader.NameTable.Add(@"Integrated_UVD_Command_Zero");
            this.id196_Item = base.Reader.NameTable.Add(@"Integrated_Oven_Command_Temperature");
            this.id20_ExcitationWavelength4 = base.Reader.NameTable.Add(@"ExcitationWavelength4");
            this.id180_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength1");
            this.id108_Item = base.Reader.NameTable.Add(@"UVD_DetA_Command_RecorderOutputRange");
            // Matching is exact and case-sensitive. ExcitationWavelength1 and
            // FLD_Command_ExcitationWavelength1 are two separate entries, and a reference match on
            // one never hits the other.
            this.id14_ExcitationWavelength1 = base.Reader.NameTable.Add(@"ExcitationWavelength1");
            this.id16_ExcitationWavelength2 = base.Reader.NameTable.Add(@"ExcitationWavelength2");
            this.id18_ExcitationWavelength3 = base.Reader.NameTable.Add(@"ExcitationWavelength3");
            this.id101_UVD_DetB_Command_Zero = base.Reader.NameTable.Add(@"UVD_DetB_Command_Zero");
            this.id46_Item = base.Reader.NameTable.Add(@"SubconB_Command_ValveD_Position");
            this.id44_Item = base.Reader.NameTable.Add(@"SubconA_Command_SolenoidValve_Position");
            this.id23_SamplingRate = base.Reader.NameTable.Add(@"SamplingRate");
            this.id74_Item = base.Reader.NameTable.Add(@"RID_DetB_Command_RecorderOutputRange");
            this.id133_FLD_DetA_Command_Mark = base.Reader.NameTable.Add(@"FLD_DetA_Command_Mark");
            this.id36_Time = base.Reader.NameTable.Add(@"Time");
            this.id118_UVD_Command_Response = base.Reader.NameTable.Add(@"UVD_Command_Response");
            this.id214_OvenD_Command_LinearTemp = base.Reader.NameTable.Add(@"OvenD_Command_LinearTemp");
            this.id225_Integrated_Pump_Command_Port = base.Reader.NameTable.Add(@"Integrated_Pump_Command_Port");
            this.id149_FLD_Command_Gain = base.Reader.NameTable.Add(@"FLD_Command_Gain");
            this.id69_RID_DetA_Command_PurgeStart = base.Reader.NameTable.Add(@"RID_DetA_Command_PurgeStart");
            this.id245_SolenoidValve = base.Reader.NameTable.Add(@"SolenoidValve");
            this.id96_UVD_Command = base.Reader.NameTable.Add(@"UVD_Command");
            this.id87_RID_DetA_Command_Response = base.Reader.NameTable.Add(@"RID_DetA_Command_Response");
            this.id140_FLD_Command_AnalogOutput2Range = base.Reader.NameTable.Add(@"FLD_Command_AnalogOutput2Range");
            this.id238_Syscon_Command_Purge = base.Reader.NameTable.Add(@"Syscon_Command_Purge");
            this.id116_UVD_DetB_Command_PolarityType = base.Reader.NameTable.Add(@"UVD_DetB_Command_PolarityType");
            this.id189_Autosampler_Command = base.Reader.NameTable.Add(@"Autosampler_Command");
            this.id111_UVD_DetA_Command_Waste = base.Reader.NameTable.Add(@"UVD_DetA_Command_Waste");
            this.id39_CommandBase = base.Reader.NameTable.Add(@"CommandBase");
            this.id113_Item = base.Reader.NameTable.Add(@"UVD_DetB_Command_CellTemperature");
            this.id251_Rvr = base.Reader.NameTable.Add(@"Rvr");
            this.id73_Item = base.Reader.NameTable.Add(@"RID_Command_RecorderOutputRange");
            this.id154_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_UseTemperatureControl");
            this.id157_FLD_DetA_Command_Response = base.Reader.NameTable.Add(@"FLD_DetA_Command_Response");
            this.id177_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength2");
            this.id151_FLD_DetA_Command_Gain = base.Reader.NameTable.Add(@"FLD_DetA_Command_Gain");
            this.id235_Item = base.Reader.NameTable.Add(@"Integrated_Syscon_Command_Start");
            this.id155_FLD_Command_Response = base.Reader.NameTable.Add(@"FLD_Command_Response");
            this.id26_Sensitivity = base.Reader.NameTable.Add(@"Sensitivity");
            this.id228_Pump_Command_SolenoidValve = base.Reader.NameTable.Add(@"Pump_Command_SolenoidValve");
            this.id79_RID_Command_ThresholdLevel = base.Reader.NameTable.Add(@"RID_Command_ThresholdLevel");
            this.id144_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput1Range");
            this.id119_UVD_DetB_Command_Response = base.Reader.NameTable.Add(@"UVD_DetB_Command_Response");
            this.id47_Item = base.Reader.NameTable.Add(@"SubconA_Command_ValveD_Position");
            this.id220_OvenC_Command_Temperature = base.Reader.NameTable.Add(@"OvenC_Command_Temperature");
            this.id252_Rv = base.Reader.NameTable.Add(@"Rv");
            this.id258_ThresholdLevel = base.Reader.NameTable.Add(@"ThresholdLevel");
            this.id55_Item = base.Reader.NameTable.Add(@"SubconB_Command_ValveA_Position");
            this.id51_Subcon_Command_ValveB_Position = base.Reader.NameTable.Add(@"Subcon_Command_ValveB_Position");
            this.id100_UVD_Command_Zero = base.Reader.NameTable.Add(@"UVD_Command_Zero");
            this.id166_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength4");
            this.id31_AnalogOutput1Range = base.Reader.NameTable.Add(@"AnalogOutput1Range");
            this.id186_Item = base.Reader.NameTable.Add(@"Integrated_Autosampler_Command_Spurge");
            this.id206_OvenB_Command_ValveL_Position = base.Reader.NameTable.Add(@"OvenB_Command_ValveL_Position");
            this.id159_FLD_DetB_Command_Lamp = base.Reader.NameTable.Add(@"FLD_DetB_Command_Lamp");
            this.id61_RID_Command_Zero = base.Reader.NameTable.Add(@"RID_Command_Zero");
            this.id236_Item = base.Reader.NameTable.Add(@"Integrated_Syscon_Command_Event");
            this.id125_UVD_DetB_Command_Wavelength2 = base.Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength2");
            this.id83_RID_DetB_Command_PolarityType = base.Reader.NameTable.Add(@"RID_DetB_Command_PolarityType");
            this.id248_Temperature = base.Reader.NameTable.Add(@"Temperature");
            this.id162_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength4");
            this.id90_Integrated_UVD_Command_Waste = base.Reader.NameTable.Add(@"Integrated_UVD_Command_Waste");
            this.id88_Integrated_UVD_Command = base.Reader.NameTable.Add(@"Integrated_UVD_Command");
            this.id5_Type = base.Reader.NameTable.Add(@"Type");
            this.id217_OvenA_Command_LinearTemp = base.Reader.NameTable.Add(@"OvenA_Command_LinearTemp");
            this.id178_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength2");
            this.id135_FLD_DetB_Command_Zero = base.Reader.NameTable.Add(@"FLD_DetB_Command_Zero");
            this.id169_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength3");
            this.id66_RID_DetA_Command_PurgeEnd = base.Reader.NameTable.Add(@"RID_DetA_Command_PurgeEnd");
            this.id71_RID_DetB_Command_Balance = base.Reader.NameTable.Add(@"RID_DetB_Command_Balance");
            this.id132_FLD_DetB_Command_Mark = base.Reader.NameTable.Add(@"FLD_DetB_Command_Mark");
            this.id8_DataAcquisition = base.Reader.NameTable.Add(@"DataAcquisition");
            this.id199_OvenD_Command_ValveR_Position = base.Reader.NameTable.Add(@"OvenD_Command_ValveR_Position");
            this.id198_Oven_Command_ValveR_Position = base.Reader.NameTable.Add(@"Oven_Command_ValveR_Position");
            this.id172_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength3");
            this.id242_Power = base.Reader.NameTable.Add(@"Power");
            this.id29_AutoZero = base.Reader.NameTable.Add(@"AutoZero");
            this.id218_Oven_Command_Temperature = base.Reader.NameTable.Add(@"Oven_Command_Temperature");
            this.id191_Autosampler_Command_Inject = base.Reader.NameTable.Add(@"Autosampler_Command_Inject");
            this.id195_Integrated_Oven_Command_Off = base.Reader.NameTable.Add(@"Integrated_Oven_Command_Off");
            this.id142_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput2Range");
            this.id106_Item = base.Reader.NameTable.Add(@"UVD_Command_RecorderOutputRange");
            this.id81_Item = base.Reader.NameTable.Add(@"RID_DetA_Command_ThresholdLevel");
            this.id131_FLD_Command_Mark = base.Reader.NameTable.Add(@"FLD_Command_Mark");
            this.id168_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength3");
            this.id67_RID_Command_PurgeStart = base.Reader.NameTable.Add(@"RID_Command_PurgeStart");
            // MethodData matches the CLR type name used in the contract keys. It is atomized
            // separately from RFMethod, so the two names remain distinct entries in the table.
            this.id3_MethodData = base.Reader.NameTable.Add(@"MethodData");
            this.id24_Response = base.Reader.NameTable.Add(@"Response");
            this.id193_Integrated_Oven_Command = base.Reader.NameTable.Add(@"Integrated_Oven_Command");
            this.id163_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength4");
            this.id85_RID_Command_Response = base.Reader.NameTable.Add(@"RID_Command_Response");
            this.id84_RID_DetA_Command_PolarityType = base.Reader.NameTable.Add(@"RID_DetA_Command_PolarityType");
            this.id9_UseAcquisitionStopTime = base.Reader.NameTable.Add(@"UseAcquisitionStopTime");
            this.id226_Item = base.Reader.NameTable.Add(@"Integrated_Pump_Command_SolenoidValve");
            this.id134_FLD_Command_Zero = base.Reader.NameTable.Add(@"FLD_Command_Zero");
            this.id6_Model = base.Reader.NameTable.Add(@"Model");
            this.id150_FLD_DetB_Command_Gain = base.Reader.NameTable.Add(@"FLD_DetB_Command_Gain");
            this.id115_UVD_Command_PolarityType = base.Reader.NameTable.Add(@"UVD_Command_PolarityType");
            this.id105_UVD_DetA_Command_SPD_Plot = base.Reader.NameTable.Add(@"UVD_DetA_Command_SPD_Plot");
            this.id239_Syscon_Command_Start = base.Reader.NameTable.Add(@"Syscon_Command_Start");
            this.id254_XeLamp = base.Reader.NameTable.Add(@"XeLamp");
            this.id256_Polarity = base.Reader.NameTable.Add(@"Polarity");
            this.id197_Oven_Command = base.Reader.NameTable.Add(@"Oven_Command");
            this.id233_Integrated_Syscon_Command = base.Reader.NameTable.Add(@"Integrated_Syscon_Command");
            this.id68_RID_DetB_Command_PurgeStart = base.Reader.NameTable.Add(@"RID_DetB_Command_PurgeStart");
            this.id4_Version = base.Reader.NameTable.Add(@"Version");
            this.id244_Purge = base.Reader.NameTable.Add(@"Purge");
            this.id202_OvenA_Command_ValveR_Position = base.Reader.NameTable.Add(@"OvenA_Command_ValveR_Position");
            this.id223_Integrated_Pump_Command = base.Reader.NameTable.Add(@"Integrated_Pump_Command");
            this.id210_OvenC_Command_Off = base.Reader.NameTable.Add(@"OvenC_Command_Off");
            this.id241_Syscon_Command_Power = base.Reader.NameTable.Add(@"Syscon_Command_Power");
            this.id60_RID_DetA_Command_Mark = base.Reader.NameTable.Add(@"RID_DetA_Command_Mark");
            this.id227_Pump_Command = base.Reader.NameTable.Add(@"Pump_Command");
            this.id183_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength1");
            this.id86_RID_DetB_Command_Response = base.Reader.NameTable.Add(@"RID_DetB_Command_Response");
            this.id62_RID_DetB_Command_Zero = base.Reader.NameTable.Add(@"RID_DetB_Command_Zero");
            this.id95_Item = base.Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength1");
            this.id204_OvenD_Command_ValveL_Position = base.Reader.NameTable.Add(@"OvenD_Command_ValveL_Position");
            this.id92_Item = base.Reader.NameTable.Add(@"Integrated_UVD_Command_Response");
            this.id141_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput2Range");
            this.id41_Item = base.Reader.NameTable.Add(@"Subcon_Command_DegassingUnitMode");
            this.id249_LinearTemperature = base.Reader.NameTable.Add(@"LinearTemperature");
            this.id70_RID_Command_Balance = base.Reader.NameTable.Add(@"RID_Command_Balance");
            this.id194_Item = base.Reader.NameTable.Add(@"Integrated_Oven_Command_Valve_Position");
            this.id156_FLD_DetB_Command_Response = base.Reader.NameTable.Add(@"FLD_DetB_Command_Response");
            this.id59_RID_DetB_Command_Mark = base.Reader.NameTable.Add(@"RID_DetB_Command_Mark");
            this.id109_UVD_Command_Waste = base.Reader.NameTable.Add(@"UVD_Command_Waste");
            this.id136_FLD_DetA_Command_Zero = base.Reader.NameTable.Add(@"FLD_DetA_Command_Zero");
            this.id72_RID_DetA_Command_Balance = base.Reader.NameTable.Add(@"RID_DetA_Command_Balance");
            this.id98_UVD_DetB_Command_Mark = base.Reader.NameTable.Add(@"UVD_DetB_Command_Mark");
            this.id224_Item = base.Reader.NameTable.Add(@"Integrated_Pump_Command_DegassingUnit");
            this.id143_FLD_Command_AnalogOutput1Range = base.Reader.NameTable.Add(@"FLD_Command_AnalogOutput1Range");
            this.id138_FLD_DetB_Command_RF_Plot = base.Reader.NameTable.Add(@"FLD_DetB_Command_RF_Plot");
            this.id185_Integrated_Autosampler_Command = base.Reader.NameTable.Add(@"Integrated_Autosampler_Command");
            this.id153_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_UseTemperatureControl");
            this.id129_UVD_DetA_Command_Wavelength1 = base.Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength1");
            this.id40_Subcon_Command = base.Reader.NameTable.Add(@"Subcon_Command");
            // This is the same string that MethodDataSerializer.CanDeserialize looks for as the
            // document's root element.
            this.id1_RFMethod = base.Reader.NameTable.Add(@"RFMethod");
            this.id34_TimeProgram = base.Reader.NameTable.Add(@"TimeProgram");
            this.id123_UVD_DetA_Command_Lamp = base.Reader.NameTable.Add(@"UVD_DetA_Command_Lamp");
            this.id110_UVD_DetB_Command_Waste = base.Reader.NameTable.Add(@"UVD_DetB_Command_Waste");
            this.id77_Item = base.Reader.NameTable.Add(@"RID_DetB_Command_CellTemperature");
            this.id146_FLD_Command_Sensitivity = base.Reader.NameTable.Add(@"FLD_Command_Sensitivity");
            this.id222_OvenA_Command_Temperature = base.Reader.NameTable.Add(@"OvenA_Command_Temperature");
            this.id10_AcquisitionStopTime = base.Reader.NameTable.Add(@"AcquisitionStopTime");
            this.id128_UVD_DetB_Command_Wavelength1 = base.Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength1");
            this.id152_Item = base.Reader.NameTable.Add(@"FLD_Command_UseTemperatureControl");
            this.id145_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput1Range");
            this.id80_Item = base.Reader.NameTable.Add(@"RID_DetB_Command_ThresholdLevel");
            this.id158_FLD_Command_Lamp = base.Reader.NameTable.Add(@"FLD_Command_Lamp");
            this.id207_OvenA_Command_ValveL_Position = base.Reader.NameTable.Add(@"OvenA_Command_ValveL_Position");
            this.id250_Rvl = base.Reader.NameTable.Add(@"Rvl");
            this.id97_UVD_Command_Mark = base.Reader.NameTable.Add(@"UVD_Command_Mark");
            this.id240_Syscon_Command_Event = base.Reader.NameTable.Add(@"Syscon_Command_Event");
            this.id184_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength1");
            this.id52_Item = base.Reader.NameTable.Add(@"SubconB_Command_ValveB_Position");
            this.id219_OvenD_Command_Temperature = base.Reader.NameTable.Add(@"OvenD_Command_Temperature");
            this.id2_Item = base.Reader.NameTable.Add(@"");
            this.id208_Oven_Command_Off = base.Reader.NameTable.Add(@"Oven_Command_Off");
            this.id117_UVD_DetA_Command_PolarityType = base.Reader.NameTable.Add(@"UVD_DetA_Command_PolarityType");
            this.id161_Item = base.Reader.NameTable.Add(@"FLD_Command_EmissionWavelength4");
            this.id114_Item = base.Reader.NameTable.Add(@"UVD_DetA_Command_CellTemperature");
            this.id82_RID_Command_PolarityType = base.Reader.NameTable.Add(@"RID_Command_PolarityType");
            this.id179_Item = base.Reader.NameTable.Add(@"FLD_Command_EmissionWavelength1");
            this.id173_Item = base.Reader.NameTable.Add(@"FLD_Command_EmissionWavelength2");
            this.id167_Item = base.Reader.NameTable.Add(@"FLD_Command_EmissionWavelength3");
            this.id147_FLD_DetB_Command_Sensitivity = base.Reader.NameTable.Add(@"FLD_DetB_Command_Sensitivity");
            this.id130_FLD_Command = base.Reader.NameTable.Add(@"FLD_Command");
            this.id187_Item = base.Reader.NameTable.Add(@"Integrated_Autosampler_Command_Inject");
            this.id30_AnalogOutput1Mode = base.Reader.NameTable.Add(@"AnalogOutput1Mode");
            this.id7_ConfigurationXml = base.Reader.NameTable.Add(@"ConfigurationXml");
            this.id174_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength2");
            this.id211_OvenB_Command_Off = base.Reader.NameTable.Add(@"OvenB_Command_Off");
            this.id216_OvenB_Command_LinearTemp = base.Reader.NameTable.Add(@"OvenB_Command_LinearTemp");
            this.id260_DegassingUnitState = base.Reader.NameTable.Add(@"DegassingUnitState");
            this.id139_FLD_DetA_Command_RF_Plot = base.Reader.NameTable.Add(@"FLD_DetA_Command_RF_Plot");
            this.id43_Item = base.Reader.NameTable.Add(@"Subcon_Command_SolenoidValve_Position");
            this.id38_Comment = base.Reader.NameTable.Add(@"Comment");
            this.id165_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength4");
            this.id190_Autosampler_Command_Spurge = base.Reader.NameTable.Add(@"Autosampler_Command_Spurge");
            this.id188_Item = base.Reader.NameTable.Add(@"Integrated_Autosampler_Command_Rinse");
            this.id56_Item = base.Reader.NameTable.Add(@"SubconA_Command_ValveA_Position");
            this.id203_Oven_Command_ValveL_Position = base.Reader.NameTable.Add(@"Oven_Command_ValveL_Position");
            this.id64_RID_Command_PurgeEnd = base.Reader.NameTable.Add(@"RID_Command_PurgeEnd");
            this.id107_Item = base.Reader.NameTable.Add(@"UVD_DetB_Command_RecorderOutputRange");
            this.id229_Pump_Command_SolenoidValveD = base.Reader.NameTable.Add(@"Pump_Command_SolenoidValveD");
            this.id102_UVD_DetA_Command_Zero = base.Reader.NameTable.Add(@"UVD_DetA_Command_Zero");
            this.id247_DegassingUnit = base.Reader.NameTable.Add(@"DegassingUnit");
            this.id232_Pump_Command_SolenoidValveA = base.Reader.NameTable.Add(@"Pump_Command_SolenoidValveA");
            this.id230_Pump_Command_SolenoidValveC = base.Reader.NameTable.Add(@"Pump_Command_SolenoidValveC");
            this.id231_Pump_Command_SolenoidValveB = base.Reader.NameTable.Add(@"Pump_Command_SolenoidValveB");
            this.id91_Item = base.Reader.NameTable.Add(@"Integrated_UVD_Command_PolarityType");
            this.id160_FLD_DetA_Command_Lamp = base.Reader.NameTable.Add(@"FLD_DetA_Command_Lamp");
            this.id53_Item = base.Reader.NameTable.Add(@"SubconA_Command_ValveB_Position");
            this.id181_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength1");
            this.id234_Item = base.Reader.NameTable.Add(@"Integrated_Syscon_Command_Purge");
            this.id259_Valve = base.Reader.NameTable.Add(@"Valve");
            this.id253_Wavelength = base.Reader.NameTable.Add(@"Wavelength");
            this.id103_UVD_Command_SPD_Plot = base.Reader.NameTable.Add(@"UVD_Command_SPD_Plot");
            this.id112_UVD_Command_CellTemperature = base.Reader.NameTable.Add(@"UVD_Command_CellTemperature");
            this.id243_Event = base.Reader.NameTable.Add(@"Event");
            this.id65_RID_DetB_Command_PurgeEnd = base.Reader.NameTable.Add(@"RID_DetB_Command_PurgeEnd");
            this.id93_Integrated_UVD_Command_Lamp = base.Reader.NameTable.Add(@"Integrated_UVD_Command_Lamp");
            this.id42_Item = base.Reader.NameTable.Add(@"SubconA_Command_DegassingUnitMode");
            this.id209_OvenD_Command_Off = base.Reader.NameTable.Add(@"OvenD_Command_Off");
            this.id45_Subcon_Command_ValveD_Position = base.Reader.NameTable.Add(@"Subcon_Command_ValveD_Position");
            this.id175_Item = base.Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength2");
            this.id246_Port = base.Reader.NameTable.Add(@"Port");
            this.id205_OvenC_Command_ValveL_Position = base.Reader.NameTable.Add(@"OvenC_Command_ValveL_Position");
            this.id122_UVD_DetB_Command_Lamp = base.Reader.NameTable.Add(@"UVD_DetB_Command_Lamp");
            this.id48_Subcon_Command_ValveC_Position = base.Reader.NameTable.Add(@"Subcon_Command_ValveC_Position");
            this.id33_AnalogOutput2Range = base.Reader.NameTable.Add(@"AnalogOutput2Range");
            this.id76_RID_Command_CellTemperature = base.Reader.NameTable.Add(@"RID_Command_CellTemperature");
            this.id213_Oven_Command_LinearTemp = base.Reader.NameTable.Add(@"Oven_Command_LinearTemp");
            this.id200_OvenC_Command_ValveR_Position = base.Reader.NameTable.Add(@"OvenC_Command_ValveR_Position");
            this.id57_RID_Command = base.Reader.NameTable.Add(@"RID_Command");
            this.id22_SamplingRateSelectMode = base.Reader.NameTable.Add(@"SamplingRateSelectMode");
            this.id78_Item = base.Reader.NameTable.Add(@"RID_DetA_Command_CellTemperature");
            this.id35_TimeProgramData = base.Reader.NameTable.Add(@"TimeProgramData");
            this.id148_FLD_DetA_Command_Sensitivity = base.Reader.NameTable.Add(@"FLD_DetA_Command_Sensitivity");
            this.id215_OvenC_Command_LinearTemp = base.Reader.NameTable.Add(@"OvenC_Command_LinearTemp");
            this.id171_Item = base.Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength3");
            this.id212_OvenA_Command_Off = base.Reader.NameTable.Add(@"OvenA_Command_Off");
            this.id94_Item = base.Reader.NameTable.Add(@"Integrated_UVD_Command_Wavelength2");
            this.id124_UVD_Command_Wavelength2 = base.Reader.NameTable.Add(@"UVD_Command_Wavelength2");
            this.id127_UVD_Command_Wavelength1 = base.Reader.NameTable.Add(@"UVD_Command_Wavelength1");
            this.id27_UseTemperatureControl = base.Reader.NameTable.Add(@"UseTemperatureControl");
            this.id13_EmissionWavelength1_ZeroOrder = base.Reader.NameTable.Add(@"EmissionWavelength1_ZeroOrder");
            this.id201_OvenB_Command_ValveR_Position = base.Reader.NameTable.Add(@"OvenB_Command_ValveR_Position");
            this.id50_Item = base.Reader.NameTable.Add(@"SubconA_Command_ValveC_Position");
            this.id120_UVD_DetA_Command_Response = base.Reader.NameTable.Add(@"UVD_DetA_Command_Response");
            this.id58_RID_Command_Mark = base.Reader.NameTable.Add(@"RID_Command_Mark");
            this.id104_UVD_DetB_Command_SPD_Plot = base.Reader.NameTable.Add(@"UVD_DetB_Command_SPD_Plot");
            this.id21_EmissionWavelength4 = base.Reader.NameTable.Add(@"EmissionWavelength4");
            this.id99_UVD_DetA_Command_Mark = base.Reader.NameTable.Add(@"UVD_DetA_Command_Mark");
            this.id25_Gain = base.Reader.NameTable.Add(@"Gain");
            this.id15_EmissionWavelength1 = base.Reader.NameTable.Add(@"EmissionWavelength1");
            this.id19_EmissionWavelength3 = base.Reader.NameTable.Add(@"EmissionWavelength3");
            this.id17_EmissionWavelength2 = base.Reader.NameTable.Add(@"EmissionWavelength2");
            this.id221_OvenB_Command_Temperature = base.Reader.NameTable.Add(@"OvenB_Command_Temperature");
            this.id257_Waste = base.Reader.NameTable.Add(@"Waste");
            this.id237_Syscon_Command = base.Reader.NameTable.Add(@"Syscon_Command");
            this.id11_Lamp = base.Reader.NameTable.Add(@"Lamp");
            this.id75_Item = base.Reader.NameTable.Add(@"RID_DetA_Command_RecorderOutputRange");
            this.id137_FLD_Command_RF_Plot = base.Reader.NameTable.Add(@"FLD_Command_RF_Plot");
            this.id12_WavelengthMode = base.Reader.NameTable.Add(@"WavelengthMode");
            this.id192_Autosampler_Command_Rinse = base.Reader.NameTable.Add(@"Autosampler_Command_Rinse");
            // After this returns, every field assigned above refers to an atomized string from the
            // current reader's name table. Any read that ran before initialization would find
            // these fields null.
            this.id28_CellTemperature = base.Reader.NameTable.Add(@"CellTemperature");
        }
    }
    
    /// <summary>
    /// Binds the generic XmlSerializer pipeline to this reader and writer pair. A subclass then
    /// only needs to supply the root check and the call into the top-level read or write method.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// Returns a new reader on every call. The name fields filled by InitIDs, and all parsing
        /// state, therefore belong to a single deserialization and are never shared between
        /// documents or threads.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            // The base class initializes this instance against the XmlReader it is given, and that
            // step is what triggers InitIDs.
            return new XmlSerializationReaderMethodData();
        }
        
        /// <summary>
        /// Also returns a fresh writer each time. MethodDataSerializer.Serialize casts the writer
        /// it receives to XmlSerializationWriterMethodData. The cast holds because the base
        /// serializer gets its writer from this method.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodData();
        }
    }

    /// <summary>
    /// Serializer for the MethodData root. It is sealed and has no fields of its own, so it is
    /// cheap to create; XmlSerializerContract.GetSerializer makes a new one on each request.
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// IsStartElement first moves past whitespace, comments and processing instructions, so
        /// this call can advance the reader. It then returns true only when the current node is a
        /// start element named RFMethod in the namespace given. A document rooted at any other
        /// element is refused, whatever its content.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"RFMethod", @"");
        }
        
        /// <summary>
        /// Writes the whole object, starting from the RFMethod root element. The object arrives
        /// typed as object and is passed on unchanged. The cast throws InvalidCastException if the
        /// writer was not created by CreateWriter.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)writer).Write209_RFMethod(objectToSerialize);
        }
        
        /// <summary>
        /// Reads from the reader's current position through the RFMethod element and returns
        /// whatever Read209_RFMethod builds, typed as object.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // The cast succeeds because the base class gets this reader from CreateReader. Any
            // other reader type would raise InvalidCastException here.
            return ((XmlSerializationReaderMethodData)reader).Read209_RFMethod();
        }
    }
    
    /// <summary>
    /// Registry that the XmlSerializer infrastructure can consult to find the serializer and the
    /// read and write method names for a type. All three tables use the same key string, which ties
    /// the reader method name, the writer method name and the serializer instance for MethodData
    /// together.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Built on the first access to ReadMethods and kept afterwards. Null means it has not been
        /// built yet.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;
        
        /// <summary>
        /// Built on the first access to WriteMethods. It mirrors readMethods with the same key.
        /// </summary>
        private global::System.Collections.Hashtable writeMethods = null;
        
        /// <summary>
        /// Built on the first access to TypedSerializers. It holds one MethodDataSerializer under
        /// the shared key.
        /// </summary>
        private global::System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Each read of this property makes a new reader, so two callers never share name fields or
        /// a read position.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderMethodData();
            }
        }
        
        /// <summary>
        /// Each read of this property makes a new writer, matching the Reader property.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterMethodData();
            }
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled as a local first and stored in the field only afterwards, so
                // no caller can see it half-filled.
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The key joins the MethodData type's full name with the RFMethod root name.
                    // The value is the name of the reader method that reads that root.
                    _tmp["Calvetix.LCDriver.CBM20A.FLD.MethodData::RFMethod:True:"] = "Read209_RFMethod";
                    // This second null check keeps a table that another caller has already stored.
                    // If two threads both find the field null, each stores its own table. The
                    // tables hold the same single entry, so their contents match either way.
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                // Returns the field rather than the local _tmp, so the caller receives whichever
                // table ended up stored.
                return this.readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                // Same lazy pattern as ReadMethods: build a local table, store it only if the
                // field is still null, then return the field.
                if ((this.writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Same key as in ReadMethods, so a lookup in either table for MethodData finds
                    // the matching read or write method name.
                    _tmp["Calvetix.LCDriver.CBM20A.FLD.MethodData::RFMethod:True:"] = "Write209_RFMethod";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        /// <summary>
        /// Lazily built table of ready-made serializer instances, using the same key as the
        /// method-name tables.
        /// </summary>
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Add is used here instead of the indexer. On a freshly created local table
                    // the key cannot already exist, so this call never throws.
                    _tmp.Add("Calvetix.LCDriver.CBM20A.FLD.MethodData::RFMethod:True:", new MethodDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                // The returned table holds one shared MethodDataSerializer. Since that serializer
                // keeps no state, sharing it between callers is the same as creating a new one.
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Compares types exactly. A subclass of MethodData, like any other type, gets false, even
        /// though it would pass an is check.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CBM20A.FLD.MethodData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Uses the same exact-type test as CanSerialize and returns a new MethodDataSerializer on
        /// each call, independent of the one cached in TypedSerializers.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CBM20A.FLD.MethodData))) {
                return new MethodDataSerializer();
            }
            // For any type that CanSerialize rejects, this returns null instead of throwing, so
            // callers must check the result before using it.
            return null;
        }
    }
}
