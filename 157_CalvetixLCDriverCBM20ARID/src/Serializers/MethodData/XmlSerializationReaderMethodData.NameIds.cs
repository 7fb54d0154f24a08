/*
 * Atomizes every element and type name that the MethodData reader needs to recognize. Each name is
 * added to the name table of the wrapped XmlReader, and the returned instance is kept in an idN
 * field. An XmlNameTable hands back one shared string object for each distinct name, and the names
 * the reader reports come from that same table. So code holding these fields can compare a read
 * name to them by reference instead of character by character. The base XmlSerializationReader
 * calls InitIDs while it is being initialized, so the fields are filled before any reading starts.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    
    
	using System.Xml.Serialization;
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each of the 256 calls stands alone. XmlNameTable.Add returns the stored instance when
        /// the name is already present and stores a new one otherwise. So the order below, which
        /// does not follow the numbers in the field names, has no effect, and adding a name twice
        /// just returns the same object. Nothing is read from the document here; only Reader's
        /// NameTable is touched, so Reader must already be set when this runs.
        /// </summary>
        protected override void InitIDs() {
            // Names are matched exactly and case-sensitively, so FLD_Command_ExcitationWavelength4
            // and FLD_Command_ExcitationWavelength1 are unrelated atoms. A document that writes a
            // name in another case gets no match against its field.
            id159_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            id177_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            // Fields ending in _Item don't echo their element name: id44_Item holds
            // SubconB_Command_ValveC_Position. To find the field for an element, search for the
            // string passed to Add, not for the field name.
            id44_Item = Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            id165_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            id171_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            // Command here and CommandBase further down are separate atoms even though one begins
            // with the other. The table compares whole strings, so a shared prefix never makes two
            // entries stand for each other.
            id32_Command = Reader.NameTable.Add("Command");
            id121_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            id251_RecorderRange = Reader.NameTable.Add("RecorderRange");
            // RID settings appear in three spellings, RID_Command_, RID_DetA_Command_ and
            // RID_DetB_Command_, scattered through the list. Each spelling is its own string and
            // needs its own Add call and field.
            id58_RID_DetA_Command_Zero = Reader.NameTable.Add("RID_DetA_Command_Zero");
            id116_UVD_Command_Lamp = Reader.NameTable.Add("UVD_Command_Lamp");
            id49_Subcon_Command_ValveA_Position = Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            id84_Integrated_UVD_Command_Zero = Reader.NameTable.Add("Integrated_UVD_Command_Zero");
            // Integrated_Oven_Command_Temperature and the plain Oven_Command_Temperature added
            // later are distinct strings, so each gets a separate atom and field. The same holds
            // for every Integrated_ name and its plain form.
            id191_Item = Reader.NameTable.Add("Integrated_Oven_Command_Temperature");
            id175_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            id103_Item = Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            id41_Item = Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            id39_Item = Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            // SamplingRate and SamplingRateSelectMode, added further down, differ only by a suffix
            // and map to separate fields, id13_SamplingRate and id12_SamplingRateSelectMode.
            id13_SamplingRate = Reader.NameTable.Add("SamplingRate");
            id128_FLD_DetA_Command_Mark = Reader.NameTable.Add("FLD_DetA_Command_Mark");
            id113_UVD_Command_Response = Reader.NameTable.Add("UVD_Command_Response");
            id209_OvenD_Command_LinearTemp = Reader.NameTable.Add("OvenD_Command_LinearTemp");
            id220_Integrated_Pump_Command_Port = Reader.NameTable.Add("Integrated_Pump_Command_Port");
            id144_FLD_Command_Gain = Reader.NameTable.Add("FLD_Command_Gain");
            id64_RID_DetA_Command_PurgeStart = Reader.NameTable.Add("RID_DetA_Command_PurgeStart");
            // Bare words such as SolenoidValve, Purge, Port and Temperature are atomized on their
            // own. They are kept apart from the longer command names that contain them, such as
            // Pump_Command_SolenoidValve.
            id240_SolenoidValve = Reader.NameTable.Add("SolenoidValve");
            id143_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            id82_RID_DetA_Command_Response = Reader.NameTable.Add("RID_DetA_Command_Response");
            id135_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            id233_Syscon_Command_Purge = Reader.NameTable.Add("Syscon_Command_Purge");
            id21_AuxRange = Reader.NameTable.Add("AuxRange");
            id111_UVD_DetB_Command_PolarityType = Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            id184_Autosampler_Command = Reader.NameTable.Add("Autosampler_Command");
            id106_UVD_DetA_Command_Waste = Reader.NameTable.Add("UVD_DetA_Command_Waste");
            id34_CommandBase = Reader.NameTable.Add("CommandBase");
            // Cell temperature names exist for RID and UVD in plain, DetA and DetB forms, plus the
            // bare CellTemperature. That makes seven strings, and none of them is reference-equal
            // to another.
            id108_Item = Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            // Rvr, Rv and Rvl differ by one trailing letter and are kept as three separate atoms.
            // Each must stay spelled exactly as the XML spells it, or a name read from the
            // document will not be the same instance.
            id246_Rvr = Reader.NameTable.Add("Rvr");
            id25_Item = Reader.NameTable.Add("RecorderSyncWithIntegratorRange");
            id68_Item = Reader.NameTable.Add("RID_Command_RecorderOutputRange");
            id149_Item = Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            id152_FLD_DetA_Command_Response = Reader.NameTable.Add("FLD_DetA_Command_Response");
            id172_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            id146_FLD_DetA_Command_Gain = Reader.NameTable.Add("FLD_DetA_Command_Gain");
            // Integrated_Syscon_Command_Start sits beside Integrated_Syscon_Command_Event,
            // Integrated_Syscon_Command_Purge and the name Integrated_Syscon_Command itself, each
            // added once.
            id230_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Start");
            id150_FLD_Command_Response = Reader.NameTable.Add("FLD_Command_Response");
            id15_Sensitivity = Reader.NameTable.Add("Sensitivity");
            id223_Pump_Command_SolenoidValve = Reader.NameTable.Add("Pump_Command_SolenoidValve");
            // RID threshold names exist as RID_Command_ThresholdLevel and its DetA and DetB forms.
            // These are apart from the bare ThresholdLevel and from RecycleThresholdLevel, and all
            // five are distinct atoms.
            id74_RID_Command_ThresholdLevel = Reader.NameTable.Add("RID_Command_ThresholdLevel");
            id139_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            id114_UVD_DetB_Command_Response = Reader.NameTable.Add("UVD_DetB_Command_Response");
            id42_Item = Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            id215_OvenC_Command_Temperature = Reader.NameTable.Add("OvenC_Command_Temperature");
            id247_Rv = Reader.NameTable.Add("Rv");
            id254_ThresholdLevel = Reader.NameTable.Add("ThresholdLevel");
            id50_Item = Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            id46_Subcon_Command_ValveB_Position = Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            id95_UVD_Command_Zero = Reader.NameTable.Add("UVD_Command_Zero");
            id161_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            id31_Time = Reader.NameTable.Add("Time");
            // Autosampler names come in a plain and an Integrated_ form for Spurge, Inject and
            // Rinse, plus the two command names themselves, eight strings in all.
            id181_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Spurge");
            // Oven valve names cover five prefixes, Oven_ and OvenA_ to OvenD_, each with a
            // ValveL_Position and a ValveR_Position form. That gives ten valve strings spread
            // across the list.
            id201_OvenB_Command_ValveL_Position = Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            id154_FLD_DetB_Command_Lamp = Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            id56_RID_Command_Zero = Reader.NameTable.Add("RID_Command_Zero");
            id231_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Event");
            id120_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            id24_RecycleValveDelayTime = Reader.NameTable.Add("RecycleValveDelayTime");
            id243_Temperature = Reader.NameTable.Add("Temperature");
            id20_IntensityUnit = Reader.NameTable.Add("IntensityUnit");
            id157_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            id85_Integrated_UVD_Command_Waste = Reader.NameTable.Add("Integrated_UVD_Command_Waste");
            id83_Integrated_UVD_Command = Reader.NameTable.Add("Integrated_UVD_Command");
            id26_RecorderOutputRange = Reader.NameTable.Add("RecorderOutputRange");
            // Type, Model and Version are short names with no prefix. As with every entry, only
            // the exact string stored here will be reference-equal to a name read from the
            // document.
            id5_Type = Reader.NameTable.Add("Type");
            // Each of the five oven prefixes also has _Off, _Temperature and _LinearTemp names.
            // OvenA_Command_LinearTemp here is one of the five LinearTemp strings.
            id212_OvenA_Command_LinearTemp = Reader.NameTable.Add("OvenA_Command_LinearTemp");
            id173_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            id130_FLD_DetB_Command_Zero = Reader.NameTable.Add("FLD_DetB_Command_Zero");
            id164_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            id61_RID_DetA_Command_PurgeEnd = Reader.NameTable.Add("RID_DetA_Command_PurgeEnd");
            id66_RID_DetB_Command_Balance = Reader.NameTable.Add("RID_DetB_Command_Balance");
            id127_FLD_DetB_Command_Mark = Reader.NameTable.Add("FLD_DetB_Command_Mark");
            id8_DataAcquisition = Reader.NameTable.Add("DataAcquisition");
            id194_OvenD_Command_ValveR_Position = Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            id193_Oven_Command_ValveR_Position = Reader.NameTable.Add("Oven_Command_ValveR_Position");
            id167_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            id19_AutoZero = Reader.NameTable.Add("AutoZero");
            id213_Oven_Command_Temperature = Reader.NameTable.Add("Oven_Command_Temperature");
            id186_Autosampler_Command_Inject = Reader.NameTable.Add("Autosampler_Command_Inject");
            id11_Mode = Reader.NameTable.Add("Mode");
            id190_Integrated_Oven_Command_Off = Reader.NameTable.Add("Integrated_Oven_Command_Off");
            id137_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            id76_Item = Reader.NameTable.Add("RID_DetA_Command_ThresholdLevel");
            id126_FLD_Command_Mark = Reader.NameTable.Add("FLD_Command_Mark");
            id163_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            id62_RID_Command_PurgeStart = Reader.NameTable.Add("RID_Command_PurgeStart");
            id3_MethodData = Reader.NameTable.Add("MethodData");
            id14_Response = Reader.NameTable.Add("Response");
            id188_Integrated_Oven_Command = Reader.NameTable.Add("Integrated_Oven_Command");
            id158_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            id80_RID_Command_Response = Reader.NameTable.Add("RID_Command_Response");
            id79_RID_DetA_Command_PolarityType = Reader.NameTable.Add("RID_DetA_Command_PolarityType");
            id28_ExecuteDetectorPurge = Reader.NameTable.Add("ExecuteDetectorPurge");
            id9_UseAcquisitionStopTime = Reader.NameTable.Add("UseAcquisitionStopTime");
            id221_Item = Reader.NameTable.Add("Integrated_Pump_Command_SolenoidValve");
            id129_FLD_Command_Zero = Reader.NameTable.Add("FLD_Command_Zero");
            id6_Model = Reader.NameTable.Add("Model");
            id145_FLD_DetB_Command_Gain = Reader.NameTable.Add("FLD_DetB_Command_Gain");
            id110_UVD_Command_PolarityType = Reader.NameTable.Add("UVD_Command_PolarityType");
            // SPD_Plot names appear here only in UVD forms (plain, DetA and DetB), while the FLD
            // forms use RF_Plot. Each of the six is its own atom.
            id100_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            id234_Syscon_Command_Start = Reader.NameTable.Add("Syscon_Command_Start");
            id252_Lamp = Reader.NameTable.Add("Lamp");
            id16_Polarity = Reader.NameTable.Add("Polarity");
            id192_Oven_Command = Reader.NameTable.Add("Oven_Command");
            id228_Integrated_Syscon_Command = Reader.NameTable.Add("Integrated_Syscon_Command");
            id63_RID_DetB_Command_PurgeStart = Reader.NameTable.Add("RID_DetB_Command_PurgeStart");
            // RIDMethod is also the literal that MethodDataSerializer.CanDeserialize tests at the
            // start element, and it appears inside the method key in XmlSerializerContract.
            // Renaming the root therefore means changing all three places together.
            id1_RIDMethod = Reader.NameTable.Add("RIDMethod");
            id4_Version = Reader.NameTable.Add("Version");
            id239_Purge = Reader.NameTable.Add("Purge");
            id197_OvenA_Command_ValveR_Position = Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            id218_Integrated_Pump_Command = Reader.NameTable.Add("Integrated_Pump_Command");
            id205_OvenC_Command_Off = Reader.NameTable.Add("OvenC_Command_Off");
            id23_RecycleThresholdLevel = Reader.NameTable.Add("RecycleThresholdLevel");
            id55_RID_DetA_Command_Mark = Reader.NameTable.Add("RID_DetA_Command_Mark");
            id222_Pump_Command = Reader.NameTable.Add("Pump_Command");
            id178_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            id81_RID_DetB_Command_Response = Reader.NameTable.Add("RID_DetB_Command_Response");
            id57_RID_DetB_Command_Zero = Reader.NameTable.Add("RID_DetB_Command_Zero");
            // Integrated_UVD_Command_Wavelength1 pairs with Integrated_UVD_Command_Wavelength2,
            // added later. The numeric suffix is part of the string, so the two never match each
            // other.
            id90_Item = Reader.NameTable.Add("Integrated_UVD_Command_Wavelength1");
            id199_OvenD_Command_ValveL_Position = Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            id87_Item = Reader.NameTable.Add("Integrated_UVD_Command_Response");
            id136_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            // Subcon_Command_DegassingUnitMode and SubconA_Command_DegassingUnitMode are separate
            // names. The Subcon, SubconA and SubconB valve positions likewise each have their own
            // string for valves A to D.
            id36_Item = Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            id244_LinearTemperature = Reader.NameTable.Add("LinearTemperature");
            id65_RID_Command_Balance = Reader.NameTable.Add("RID_Command_Balance");
            id78_RID_DetB_Command_PolarityType = Reader.NameTable.Add("RID_DetB_Command_PolarityType");
            id189_Item = Reader.NameTable.Add("Integrated_Oven_Command_Valve_Position");
            id151_FLD_DetB_Command_Response = Reader.NameTable.Add("FLD_DetB_Command_Response");
            id54_RID_DetB_Command_Mark = Reader.NameTable.Add("RID_DetB_Command_Mark");
            id22_RecycleMode = Reader.NameTable.Add("RecycleMode");
            id104_UVD_Command_Waste = Reader.NameTable.Add("UVD_Command_Waste");
            id131_FLD_DetA_Command_Zero = Reader.NameTable.Add("FLD_DetA_Command_Zero");
            id67_RID_DetA_Command_Balance = Reader.NameTable.Add("RID_DetA_Command_Balance");
            id93_UVD_DetB_Command_Mark = Reader.NameTable.Add("UVD_DetB_Command_Mark");
            id219_Item = Reader.NameTable.Add("Integrated_Pump_Command_DegassingUnit");
            id138_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            id133_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            id180_Integrated_Autosampler_Command = Reader.NameTable.Add("Integrated_Autosampler_Command");
            id148_Item = Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            id124_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            id35_Subcon_Command = Reader.NameTable.Add("Subcon_Command");
            id29_TimeProgram = Reader.NameTable.Add("TimeProgram");
            id118_UVD_DetA_Command_Lamp = Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            id105_UVD_DetB_Command_Waste = Reader.NameTable.Add("UVD_DetB_Command_Waste");
            id72_Item = Reader.NameTable.Add("RID_DetB_Command_CellTemperature");
            id237_Power = Reader.NameTable.Add("Power");
            id217_OvenA_Command_Temperature = Reader.NameTable.Add("OvenA_Command_Temperature");
            id10_AcquisitionStopTime = Reader.NameTable.Add("AcquisitionStopTime");
            id123_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            id147_Item = Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            id140_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            id75_Item = Reader.NameTable.Add("RID_DetB_Command_ThresholdLevel");
            // FLD lamp names come as FLD_Command_Lamp, FLD_DetA_Command_Lamp and
            // FLD_DetB_Command_Lamp. UVD has the same three forms plus
            // Integrated_UVD_Command_Lamp, so there are seven separate lamp atoms.
            id153_FLD_Command_Lamp = Reader.NameTable.Add("FLD_Command_Lamp");
            id202_OvenA_Command_ValveL_Position = Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            id245_Rvl = Reader.NameTable.Add("Rvl");
            id92_UVD_Command_Mark = Reader.NameTable.Add("UVD_Command_Mark");
            id235_Syscon_Command_Event = Reader.NameTable.Add("Syscon_Command_Event");
            id179_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            id47_Item = Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            id214_OvenD_Command_Temperature = Reader.NameTable.Add("OvenD_Command_Temperature");
            id2_Item = Reader.NameTable.Add("");
            id203_Oven_Command_Off = Reader.NameTable.Add("Oven_Command_Off");
            id112_UVD_DetA_Command_PolarityType = Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            // FLD emission and excitation wavelengths each run from 1 to 4 in plain, DetA and DetB
            // forms. That makes 24 FLD wavelength strings, each with its own field.
            id156_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            id109_Item = Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            id77_RID_Command_PolarityType = Reader.NameTable.Add("RID_Command_PolarityType");
            id174_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            id168_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            id162_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            id142_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            id125_FLD_Command = Reader.NameTable.Add("FLD_Command");
            id182_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Inject");
            id141_FLD_Command_Sensitivity = Reader.NameTable.Add("FLD_Command_Sensitivity");
            // ConfigurationXml is only a name here. The table stores the string and nothing about
            // the content that element may carry.
            id7_ConfigurationXml = Reader.NameTable.Add("ConfigurationXml");
            id169_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            id206_OvenB_Command_Off = Reader.NameTable.Add("OvenB_Command_Off");
            id211_OvenB_Command_LinearTemp = Reader.NameTable.Add("OvenB_Command_LinearTemp");
            // DegassingUnitState and DegassingUnit, added a few lines on, are separate atoms. The
            // longer name is not matched by way of the shorter one.
            id256_DegassingUnitState = Reader.NameTable.Add("DegassingUnitState");
            id134_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            id38_Item = Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            id33_Comment = Reader.NameTable.Add("Comment");
            id160_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            id185_Autosampler_Command_Spurge = Reader.NameTable.Add("Autosampler_Command_Spurge");
            id183_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Rinse");
            id51_Item = Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            id198_Oven_Command_ValveL_Position = Reader.NameTable.Add("Oven_Command_ValveL_Position");
            id59_RID_Command_PurgeEnd = Reader.NameTable.Add("RID_Command_PurgeEnd");
            id102_Item = Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            // The four Pump_Command_SolenoidValve names for A to D are added out of letter order.
            // They are apart from Pump_Command_SolenoidValve itself and
            // Integrated_Pump_Command_SolenoidValve, and all six are distinct atoms.
            id224_Pump_Command_SolenoidValveD = Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            id97_UVD_DetA_Command_Zero = Reader.NameTable.Add("UVD_DetA_Command_Zero");
            id242_DegassingUnit = Reader.NameTable.Add("DegassingUnit");
            id227_Pump_Command_SolenoidValveA = Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            id225_Pump_Command_SolenoidValveC = Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            id226_Pump_Command_SolenoidValveB = Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            id86_Item = Reader.NameTable.Add("Integrated_UVD_Command_PolarityType");
            id155_FLD_DetA_Command_Lamp = Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            id48_Item = Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            id176_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            id229_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Purge");
            id255_Valve = Reader.NameTable.Add("Valve");
            // Wavelength, like Gain, Lamp and Waste elsewhere in the list, is a short name. It is
            // separate from the prefixed command names that end in the same word, such as
            // UVD_Command_Wavelength1.
            id248_Wavelength = Reader.NameTable.Add("Wavelength");
            id98_UVD_Command_SPD_Plot = Reader.NameTable.Add("UVD_Command_SPD_Plot");
            id107_UVD_Command_CellTemperature = Reader.NameTable.Add("UVD_Command_CellTemperature");
            id238_Event = Reader.NameTable.Add("Event");
            id60_RID_DetB_Command_PurgeEnd = Reader.NameTable.Add("RID_DetB_Command_PurgeEnd");
            id88_Integrated_UVD_Command_Lamp = Reader.NameTable.Add("Integrated_UVD_Command_Lamp");
            id37_Item = Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            id204_OvenD_Command_Off = Reader.NameTable.Add("OvenD_Command_Off");
            id27_DetectorPurgeTime = Reader.NameTable.Add("DetectorPurgeTime");
            id40_Subcon_Command_ValveD_Position = Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            id170_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            id91_UVD_Command = Reader.NameTable.Add("UVD_Command");
            id241_Port = Reader.NameTable.Add("Port");
            id200_OvenC_Command_ValveL_Position = Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            id117_UVD_DetB_Command_Lamp = Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            id43_Subcon_Command_ValveC_Position = Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            id250_Gain = Reader.NameTable.Add("Gain");
            id71_RID_Command_CellTemperature = Reader.NameTable.Add("RID_Command_CellTemperature");
            id208_Oven_Command_LinearTemp = Reader.NameTable.Add("Oven_Command_LinearTemp");
            id195_OvenC_Command_ValveR_Position = Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            id52_RID_Command = Reader.NameTable.Add("RID_Command");
            id12_SamplingRateSelectMode = Reader.NameTable.Add("SamplingRateSelectMode");
            id73_Item = Reader.NameTable.Add("RID_DetA_Command_CellTemperature");
            id30_TimeProgramData = Reader.NameTable.Add("TimeProgramData");
            id210_OvenC_Command_LinearTemp = Reader.NameTable.Add("OvenC_Command_LinearTemp");
            id166_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            id207_OvenA_Command_Off = Reader.NameTable.Add("OvenA_Command_Off");
            id89_Item = Reader.NameTable.Add("Integrated_UVD_Command_Wavelength2");
            id119_UVD_Command_Wavelength2 = Reader.NameTable.Add("UVD_Command_Wavelength2");
            id122_UVD_Command_Wavelength1 = Reader.NameTable.Add("UVD_Command_Wavelength1");
            id17_UseTemperatureControl = Reader.NameTable.Add("UseTemperatureControl");
            // Syscon_Command_Power has no Integrated_ counterpart in this list, unlike Start,
            // Event and Purge.
            id236_Syscon_Command_Power = Reader.NameTable.Add("Syscon_Command_Power");
            id196_OvenB_Command_ValveR_Position = Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            id45_Item = Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            id53_RID_Command_Mark = Reader.NameTable.Add("RID_Command_Mark");
            id99_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            id101_Item = Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            id94_UVD_DetA_Command_Mark = Reader.NameTable.Add("UVD_DetA_Command_Mark");
            // XeLamp and Lamp are two different atoms, so an element named Lamp is never the same
            // instance as XeLamp, nor the reverse.
            id249_XeLamp = Reader.NameTable.Add("XeLamp");
            id115_UVD_DetA_Command_Response = Reader.NameTable.Add("UVD_DetA_Command_Response");
            id69_Item = Reader.NameTable.Add("RID_DetB_Command_RecorderOutputRange");
            id216_OvenB_Command_Temperature = Reader.NameTable.Add("OvenB_Command_Temperature");
            id253_Waste = Reader.NameTable.Add("Waste");
            id232_Syscon_Command = Reader.NameTable.Add("Syscon_Command");
            id96_UVD_DetB_Command_Zero = Reader.NameTable.Add("UVD_DetB_Command_Zero");
            id70_Item = Reader.NameTable.Add("RID_DetA_Command_RecorderOutputRange");
            id132_FLD_Command_RF_Plot = Reader.NameTable.Add("FLD_Command_RF_Plot");
            id187_Autosampler_Command_Rinse = Reader.NameTable.Add("Autosampler_Command_Rinse");
            // To make the reader recognize another name, add one call of this form and a field to
            // hold its result.
            id18_CellTemperature = Reader.NameTable.Add("CellTemperature");
		}
    }
}
