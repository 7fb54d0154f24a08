/*
 * Registers a fixed set of XML names with the name table of the XmlReader that this MethodData
 * reader wraps, and keeps each returned string in an id field of the class. XmlNameTable.Add
 * stores one instance per distinct string and returns it. The XmlReader atomizes the names it
 * reads through that same table. A name read from the document and the id field holding the same
 * text are therefore the same object, so names can be compared by reference instead of character
 * by character.
 */
namespace Calvetix.LCDriver.CBM20A.UVD.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///  MethodDataのXmlSerializationReaderです
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// The base XmlSerializationReader calls InitIDs while it is being initialized with an
        /// XmlReader, before any read method runs, and until then every id field is still null.
        /// Because the fields come from Reader.NameTable, they belong to that one reader's table. A
        /// string obtained from a different name table would hold the same characters but would not
        /// be the same object.
        /// </summary>
        protected override void InitIDs() {
            // The Add calls are independent and their order has no effect, so lines can be added,
            // moved or dropped without changing the others. Adding a string that is already in the
            // table creates nothing new and returns the stored instance, so registering the same
            // text twice would leave two fields pointing at one object. The number in a field name
            // does not follow the order of these lines.
            id162_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            // The FLD wavelength names come in numbered sets 1 to 4, in Excitation and Emission
            // forms, each as a plain FLD_Command name and as DetA and DetB names. Every spelling
            // is its own entry and nothing is derived from a pattern, so a new number or a new
            // detector prefix needs its own Add call and its own field.
            id180_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            // Subcon valve names appear as Subcon, SubconA and SubconB forms of the ValveA to
            // ValveD positions, next to solenoid valve and degassing unit names. The A and B
            // variants are separate strings, so a document that uses one form matches only the
            // field registered for that exact form.
            id47_Item = Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            id168_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            id174_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            id35_Command = Reader.NameTable.Add("Command");
            id124_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            // Short names such as RecorderRange, Sensitivity or Waste are entries of their own,
            // separate from the longer names that contain the same words. The table matches whole
            // strings only. RecorderRange and RecorderRatioRange, or Waste and UVD_Command_Waste,
            // are therefore unrelated objects even though one text appears inside the other.
            id255_RecorderRange = Reader.NameTable.Add("RecorderRange");
            // RID names follow a plain, DetA and DetB scheme for Zero, Mark, Balance, PurgeStart,
            // PurgeEnd, Response, PolarityType, ThresholdLevel, CellTemperature and
            // RecorderOutputRange. Keeping the three forms as separate entries lets each be told
            // apart by reference. A literal that differs by one character from the document's name
            // leaves that field unequal to it.
            id61_RID_DetA_Command_Zero = Reader.NameTable.Add("RID_DetA_Command_Zero");
            id119_UVD_Command_Lamp = Reader.NameTable.Add("UVD_Command_Lamp");
            id52_Subcon_Command_ValveA_Position = Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            // Integrated_ names form their own group for UVD, Oven, Pump, Autosampler and Syscon
            // commands, distinct from the unprefixed UVD_Command, Oven_Command, Pump_Command,
            // Autosampler_Command and Syscon_Command names. Each string differs from its
            // counterpart by the prefix, so a name from one group never matches a field from the
            // other.
            id87_Integrated_UVD_Command_Zero = Reader.NameTable.Add("Integrated_UVD_Command_Zero");
            id194_Item = Reader.NameTable.Add("Integrated_Oven_Command_Temperature");
            id178_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            id28_RecorderRatioRange = Reader.NameTable.Add("RecorderRatioRange");
            id106_Item = Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            id99_UVD_DetB_Command_Zero = Reader.NameTable.Add("UVD_DetB_Command_Zero");
            id44_Item = Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            id42_Item = Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            id16_SamplingRate = Reader.NameTable.Add("SamplingRate");
            id131_FLD_DetA_Command_Mark = Reader.NameTable.Add("FLD_DetA_Command_Mark");
            // UVD names use the plain, DetA and DetB scheme for Response, Zero, Mark, Waste, Lamp,
            // PolarityType, CellTemperature, RecorderOutputRange, SPD_Plot, Wavelength1 and
            // Wavelength2. Each field keeps the instance for exactly one of these strings.
            // Renaming an element in the document format therefore means changing its literal here
            // as well as any comparison that uses the field.
            id116_UVD_Command_Response = Reader.NameTable.Add("UVD_Command_Response");
            id212_OvenD_Command_LinearTemp = Reader.NameTable.Add("OvenD_Command_LinearTemp");
            id223_Integrated_Pump_Command_Port = Reader.NameTable.Add("Integrated_Pump_Command_Port");
            id147_FLD_Command_Gain = Reader.NameTable.Add("FLD_Command_Gain");
            id67_RID_DetA_Command_PurgeStart = Reader.NameTable.Add("RID_DetA_Command_PurgeStart");
            id243_SolenoidValve = Reader.NameTable.Add("SolenoidValve");
            id146_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            id85_RID_DetA_Command_Response = Reader.NameTable.Add("RID_DetA_Command_Response");
            id138_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            id236_Syscon_Command_Purge = Reader.NameTable.Add("Syscon_Command_Purge");
            id23_AuxRange = Reader.NameTable.Add("AuxRange");
            id114_UVD_DetB_Command_PolarityType = Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            // Autosampler names come in plain and Integrated_ forms for Inject, Spurge and Rinse,
            // plus the two command group names themselves. Field numbers jump between related
            // names, so they are no guide to which strings belong together.
            id187_Autosampler_Command = Reader.NameTable.Add("Autosampler_Command");
            id109_UVD_DetA_Command_Waste = Reader.NameTable.Add("UVD_DetA_Command_Waste");
            id37_CommandBase = Reader.NameTable.Add("CommandBase");
            id111_Item = Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            id249_Rvr = Reader.NameTable.Add("Rvr");
            id30_Item = Reader.NameTable.Add("RecorderSyncWithIntegratorRange");
            id71_Item = Reader.NameTable.Add("RID_Command_RecorderOutputRange");
            id152_Item = Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            id155_FLD_DetA_Command_Response = Reader.NameTable.Add("FLD_DetA_Command_Response");
            id175_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            id149_FLD_DetA_Command_Gain = Reader.NameTable.Add("FLD_DetA_Command_Gain");
            id233_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Start");
            id153_FLD_Command_Response = Reader.NameTable.Add("FLD_Command_Response");
            id254_Sensitivity = Reader.NameTable.Add("Sensitivity");
            id226_Pump_Command_SolenoidValve = Reader.NameTable.Add("Pump_Command_SolenoidValve");
            id77_RID_Command_ThresholdLevel = Reader.NameTable.Add("RID_Command_ThresholdLevel");
            id142_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            id117_UVD_DetB_Command_Response = Reader.NameTable.Add("UVD_DetB_Command_Response");
            id45_Item = Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            id218_OvenC_Command_Temperature = Reader.NameTable.Add("OvenC_Command_Temperature");
            id250_Rv = Reader.NameTable.Add("Rv");
            id257_ThresholdLevel = Reader.NameTable.Add("ThresholdLevel");
            id115_UVD_DetA_Command_PolarityType = Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            id53_Item = Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            id49_Subcon_Command_ValveB_Position = Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            id98_UVD_Command_Zero = Reader.NameTable.Add("UVD_Command_Zero");
            id164_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            id34_Time = Reader.NameTable.Add("Time");
            id184_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Spurge");
            id204_OvenB_Command_ValveL_Position = Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            id157_FLD_DetB_Command_Lamp = Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            id59_RID_Command_Zero = Reader.NameTable.Add("RID_Command_Zero");
            id234_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Event");
            id123_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            id26_RecycleValveDelayTime = Reader.NameTable.Add("RecycleValveDelayTime");
            id246_Temperature = Reader.NameTable.Add("Temperature");
            id22_IntensityUnit = Reader.NameTable.Add("IntensityUnit");
            id160_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            id88_Integrated_UVD_Command_Waste = Reader.NameTable.Add("Integrated_UVD_Command_Waste");
            id86_Integrated_UVD_Command = Reader.NameTable.Add("Integrated_UVD_Command");
            id31_RecorderOutputRange = Reader.NameTable.Add("RecorderOutputRange");
            // Type, Model, Version, ConfigurationXml and DataAcquisition sit among the command
            // names even though they carry no command prefix. The name table has no notion of
            // nesting, so nothing here decides where an element may appear in a document.
            id5_Type = Reader.NameTable.Add("Type");
            id215_OvenA_Command_LinearTemp = Reader.NameTable.Add("OvenA_Command_LinearTemp");
            id176_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            id13_Wavelength1 = Reader.NameTable.Add("Wavelength1");
            id14_Wavelength2 = Reader.NameTable.Add("Wavelength2");
            id64_RID_DetA_Command_PurgeEnd = Reader.NameTable.Add("RID_DetA_Command_PurgeEnd");
            id69_RID_DetB_Command_Balance = Reader.NameTable.Add("RID_DetB_Command_Balance");
            id130_FLD_DetB_Command_Mark = Reader.NameTable.Add("FLD_DetB_Command_Mark");
            id8_DataAcquisition = Reader.NameTable.Add("DataAcquisition");
            // Oven names cover a plain Oven_Command form and OvenA to OvenD forms, each with
            // ValveL_Position, ValveR_Position, Temperature, LinearTemp and Off entries.
            // Integrated_Oven names add Off, Temperature and Valve_Position. A new oven letter
            // would need all five strings added, each with a field of its own.
            id197_OvenD_Command_ValveR_Position = Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            id196_Oven_Command_ValveR_Position = Reader.NameTable.Add("Oven_Command_ValveR_Position");
            id170_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            id21_AutoZero = Reader.NameTable.Add("AutoZero");
            id216_Oven_Command_Temperature = Reader.NameTable.Add("Oven_Command_Temperature");
            id189_Autosampler_Command_Inject = Reader.NameTable.Add("Autosampler_Command_Inject");
            id193_Integrated_Oven_Command_Off = Reader.NameTable.Add("Integrated_Oven_Command_Off");
            id27_RecorderMode = Reader.NameTable.Add("RecorderMode");
            id104_Item = Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            id79_Item = Reader.NameTable.Add("RID_DetA_Command_ThresholdLevel");
            id129_FLD_Command_Mark = Reader.NameTable.Add("FLD_Command_Mark");
            id166_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            id65_RID_Command_PurgeStart = Reader.NameTable.Add("RID_Command_PurgeStart");
            id3_MethodData = Reader.NameTable.Add("MethodData");
            id17_Response = Reader.NameTable.Add("Response");
            id191_Integrated_Oven_Command = Reader.NameTable.Add("Integrated_Oven_Command");
            id161_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            id83_RID_Command_Response = Reader.NameTable.Add("RID_Command_Response");
            // Example: when the XmlReader reaches <UVMethod>, the LocalName it reports was
            // atomized through this same table. That LocalName is the very object stored in
            // id1_UVMethod, so a reference comparison succeeds. An element spelled uvMethod gets a
            // different entry, because the table is case sensitive, and would not match.
            id1_UVMethod = Reader.NameTable.Add("UVMethod");
            id9_UseAcquisitionStopTime = Reader.NameTable.Add("UseAcquisitionStopTime");
            id224_Item = Reader.NameTable.Add("Integrated_Pump_Command_SolenoidValve");
            id132_FLD_Command_Zero = Reader.NameTable.Add("FLD_Command_Zero");
            id6_Model = Reader.NameTable.Add("Model");
            id148_FLD_DetB_Command_Gain = Reader.NameTable.Add("FLD_DetB_Command_Gain");
            id113_UVD_Command_PolarityType = Reader.NameTable.Add("UVD_Command_PolarityType");
            id103_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            id237_Syscon_Command_Start = Reader.NameTable.Add("Syscon_Command_Start");
            id18_Polarity = Reader.NameTable.Add("Polarity");
            id195_Oven_Command = Reader.NameTable.Add("Oven_Command");
            id231_Integrated_Syscon_Command = Reader.NameTable.Add("Integrated_Syscon_Command");
            id66_RID_DetB_Command_PurgeStart = Reader.NameTable.Add("RID_DetB_Command_PurgeStart");
            // Besides the wavelengths, FLD names use the plain, DetA and DetB scheme for Mark,
            // Zero, RF_Plot, AnalogOutput1Range, AnalogOutput2Range, Sensitivity, Gain,
            // UseTemperatureControl, Response and Lamp. Several fields end in _Item rather than
            // the text they hold, so the literal, not the field name, shows which string a field
            // refers to.
            id4_Version = Reader.NameTable.Add("Version");
            id242_Purge = Reader.NameTable.Add("Purge");
            id200_OvenA_Command_ValveR_Position = Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            id221_Integrated_Pump_Command = Reader.NameTable.Add("Integrated_Pump_Command");
            id208_OvenC_Command_Off = Reader.NameTable.Add("OvenC_Command_Off");
            id25_RecycleThresholdLevel = Reader.NameTable.Add("RecycleThresholdLevel");
            id58_RID_DetA_Command_Mark = Reader.NameTable.Add("RID_DetA_Command_Mark");
            id225_Pump_Command = Reader.NameTable.Add("Pump_Command");
            id181_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            id84_RID_DetB_Command_Response = Reader.NameTable.Add("RID_DetB_Command_Response");
            id60_RID_DetB_Command_Zero = Reader.NameTable.Add("RID_DetB_Command_Zero");
            id93_Item = Reader.NameTable.Add("Integrated_UVD_Command_Wavelength1");
            id202_OvenD_Command_ValveL_Position = Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            id90_Item = Reader.NameTable.Add("Integrated_UVD_Command_Response");
            id139_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            id39_Item = Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            id247_LinearTemperature = Reader.NameTable.Add("LinearTemperature");
            id68_RID_Command_Balance = Reader.NameTable.Add("RID_Command_Balance");
            id81_RID_DetB_Command_PolarityType = Reader.NameTable.Add("RID_DetB_Command_PolarityType");
            id192_Item = Reader.NameTable.Add("Integrated_Oven_Command_Valve_Position");
            id177_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            id154_FLD_DetB_Command_Response = Reader.NameTable.Add("FLD_DetB_Command_Response");
            id57_RID_DetB_Command_Mark = Reader.NameTable.Add("RID_DetB_Command_Mark");
            id24_RecycleMode = Reader.NameTable.Add("RecycleMode");
            id107_UVD_Command_Waste = Reader.NameTable.Add("UVD_Command_Waste");
            id134_FLD_DetA_Command_Zero = Reader.NameTable.Add("FLD_DetA_Command_Zero");
            id70_RID_DetA_Command_Balance = Reader.NameTable.Add("RID_DetA_Command_Balance");
            id96_UVD_DetB_Command_Mark = Reader.NameTable.Add("UVD_DetB_Command_Mark");
            id222_Item = Reader.NameTable.Add("Integrated_Pump_Command_DegassingUnit");
            id141_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            id136_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            id183_Integrated_Autosampler_Command = Reader.NameTable.Add("Integrated_Autosampler_Command");
            id151_Item = Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            id127_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            id38_Subcon_Command = Reader.NameTable.Add("Subcon_Command");
            id32_TimeProgram = Reader.NameTable.Add("TimeProgram");
            id121_UVD_DetA_Command_Lamp = Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            id108_UVD_DetB_Command_Waste = Reader.NameTable.Add("UVD_DetB_Command_Waste");
            id75_Item = Reader.NameTable.Add("RID_DetB_Command_CellTemperature");
            id240_Power = Reader.NameTable.Add("Power");
            id220_OvenA_Command_Temperature = Reader.NameTable.Add("OvenA_Command_Temperature");
            id10_AcquisitionStopTime = Reader.NameTable.Add("AcquisitionStopTime");
            id126_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            id150_Item = Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            id143_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            id78_Item = Reader.NameTable.Add("RID_DetB_Command_ThresholdLevel");
            id156_FLD_Command_Lamp = Reader.NameTable.Add("FLD_Command_Lamp");
            id205_OvenA_Command_ValveL_Position = Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            // Rvl, Rvr and Rv are three separate strings. A name that is a prefix of another still
            // gets its own entry, so Rv never matches an element spelled Rvl.
            id248_Rvl = Reader.NameTable.Add("Rvl");
            id238_Syscon_Command_Event = Reader.NameTable.Add("Syscon_Command_Event");
            id182_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            id50_Item = Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            id217_OvenD_Command_Temperature = Reader.NameTable.Add("OvenD_Command_Temperature");
            // The empty string is registered like any other entry. Its field holds the table's
            // instance of it, so it can be compared by reference in the same way as the names.
            id2_Item = Reader.NameTable.Add("");
            id206_Oven_Command_Off = Reader.NameTable.Add("Oven_Command_Off");
            id95_UVD_Command_Mark = Reader.NameTable.Add("UVD_Command_Mark");
            id159_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            id140_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            id112_Item = Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            id80_RID_Command_PolarityType = Reader.NameTable.Add("RID_Command_PolarityType");
            id133_FLD_DetB_Command_Zero = Reader.NameTable.Add("FLD_DetB_Command_Zero");
            id171_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            id165_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            id145_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            id128_FLD_Command = Reader.NameTable.Add("FLD_Command");
            id185_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Inject");
            id144_FLD_Command_Sensitivity = Reader.NameTable.Add("FLD_Command_Sensitivity");
            id7_ConfigurationXml = Reader.NameTable.Add("ConfigurationXml");
            id172_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            id209_OvenB_Command_Off = Reader.NameTable.Add("OvenB_Command_Off");
            id214_OvenB_Command_LinearTemp = Reader.NameTable.Add("OvenB_Command_LinearTemp");
            id259_DegassingUnitState = Reader.NameTable.Add("DegassingUnitState");
            id137_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            id41_Item = Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            id36_Comment = Reader.NameTable.Add("Comment");
            id163_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            id188_Autosampler_Command_Spurge = Reader.NameTable.Add("Autosampler_Command_Spurge");
            id186_Item = Reader.NameTable.Add("Integrated_Autosampler_Command_Rinse");
            id54_Item = Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            id201_Oven_Command_ValveL_Position = Reader.NameTable.Add("Oven_Command_ValveL_Position");
            id62_RID_Command_PurgeEnd = Reader.NameTable.Add("RID_Command_PurgeEnd");
            id105_Item = Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            // Pump_Command_SolenoidValveA to SolenoidValveD appear in the order D, A, C, B. Line
            // order and field numbers carry no meaning, so only the literal links a field to its
            // valve letter. Integrated_Pump names cover Port, DegassingUnit and SolenoidValve.
            id227_Pump_Command_SolenoidValveD = Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            id100_UVD_DetA_Command_Zero = Reader.NameTable.Add("UVD_DetA_Command_Zero");
            id245_DegassingUnit = Reader.NameTable.Add("DegassingUnit");
            id230_Pump_Command_SolenoidValveA = Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            id228_Pump_Command_SolenoidValveC = Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            id229_Pump_Command_SolenoidValveB = Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            id89_Item = Reader.NameTable.Add("Integrated_UVD_Command_PolarityType");
            // Syscon names come in plain and Integrated_ forms for Purge, Start and Event.
            // Syscon_Command_Power has no Integrated_ counterpart among these entries.
            id158_FLD_DetA_Command_Lamp = Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            id51_Item = Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            id179_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            id232_Item = Reader.NameTable.Add("Integrated_Syscon_Command_Purge");
            id258_Valve = Reader.NameTable.Add("Valve");
            id251_Wavelength = Reader.NameTable.Add("Wavelength");
            id101_UVD_Command_SPD_Plot = Reader.NameTable.Add("UVD_Command_SPD_Plot");
            id110_UVD_Command_CellTemperature = Reader.NameTable.Add("UVD_Command_CellTemperature");
            id241_Event = Reader.NameTable.Add("Event");
            id63_RID_DetB_Command_PurgeEnd = Reader.NameTable.Add("RID_DetB_Command_PurgeEnd");
            id91_Integrated_UVD_Command_Lamp = Reader.NameTable.Add("Integrated_UVD_Command_Lamp");
            id40_Item = Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            id29_RecorderRatioThreshold = Reader.NameTable.Add("RecorderRatioThreshold");
            id207_OvenD_Command_Off = Reader.NameTable.Add("OvenD_Command_Off");
            id43_Subcon_Command_ValveD_Position = Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            id173_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            id94_UVD_Command = Reader.NameTable.Add("UVD_Command");
            id244_Port = Reader.NameTable.Add("Port");
            id203_OvenC_Command_ValveL_Position = Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            id120_UVD_DetB_Command_Lamp = Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            id46_Subcon_Command_ValveC_Position = Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            id253_Gain = Reader.NameTable.Add("Gain");
            id74_RID_Command_CellTemperature = Reader.NameTable.Add("RID_Command_CellTemperature");
            id211_Oven_Command_LinearTemp = Reader.NameTable.Add("Oven_Command_LinearTemp");
            id198_OvenC_Command_ValveR_Position = Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            id55_RID_Command = Reader.NameTable.Add("RID_Command");
            id15_SamplingRateSelectMode = Reader.NameTable.Add("SamplingRateSelectMode");
            id76_Item = Reader.NameTable.Add("RID_DetA_Command_CellTemperature");
            id33_TimeProgramData = Reader.NameTable.Add("TimeProgramData");
            id213_OvenC_Command_LinearTemp = Reader.NameTable.Add("OvenC_Command_LinearTemp");
            id169_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            id210_OvenA_Command_Off = Reader.NameTable.Add("OvenA_Command_Off");
            id92_Item = Reader.NameTable.Add("Integrated_UVD_Command_Wavelength2");
            id122_UVD_Command_Wavelength2 = Reader.NameTable.Add("UVD_Command_Wavelength2");
            id125_UVD_Command_Wavelength1 = Reader.NameTable.Add("UVD_Command_Wavelength1");
            id19_UseTemperatureControl = Reader.NameTable.Add("UseTemperatureControl");
            id239_Syscon_Command_Power = Reader.NameTable.Add("Syscon_Command_Power");
            id199_OvenB_Command_ValveR_Position = Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            id48_Item = Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            id56_RID_Command_Mark = Reader.NameTable.Add("RID_Command_Mark");
            id102_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            id167_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            id97_UVD_DetA_Command_Mark = Reader.NameTable.Add("UVD_DetA_Command_Mark");
            id252_XeLamp = Reader.NameTable.Add("XeLamp");
            id118_UVD_DetA_Command_Response = Reader.NameTable.Add("UVD_DetA_Command_Response");
            id82_RID_DetA_Command_PolarityType = Reader.NameTable.Add("RID_DetA_Command_PolarityType");
            id72_Item = Reader.NameTable.Add("RID_DetB_Command_RecorderOutputRange");
            id219_OvenB_Command_Temperature = Reader.NameTable.Add("OvenB_Command_Temperature");
            id256_Waste = Reader.NameTable.Add("Waste");
            id235_Syscon_Command = Reader.NameTable.Add("Syscon_Command");
            id11_Lamp = Reader.NameTable.Add("Lamp");
            id73_Item = Reader.NameTable.Add("RID_DetA_Command_RecorderOutputRange");
            id135_FLD_Command_RF_Plot = Reader.NameTable.Add("FLD_Command_RF_Plot");
            id12_WavelengthMode = Reader.NameTable.Add("WavelengthMode");
            id190_Autosampler_Command_Rinse = Reader.NameTable.Add("Autosampler_Command_Rinse");
            // Once this last Add has run, every field assigned in this method holds an atomized
            // string. A field of the class that is never assigned here stays null, and a reference
            // comparison against it never succeeds, so a new name needs its line here as well as
            // its field.
            id20_CellTemperature = Reader.NameTable.Add("CellTemperature");
        }
    }
}
