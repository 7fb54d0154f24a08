/*
 * Maps the MethodData type to and from XML through the standard XmlSerializer framework, with
 * RFMethod as the root element in the empty namespace. During reader initialization, InitIDs adds
 * every element and attribute name the reader looks for to the reader's name table.
 * MethodDataSerializer sends Serialize and Deserialize to the RFMethod entry points of the reader
 * and writer that XmlSerializer1 creates. XmlSerializerContract exposes the same pieces as a
 * lookup. It reports that only MethodData is handled, hands out a MethodDataSerializer for it, and
 * lazily builds one-entry tables that key that type to the read and write method names and to a
 * serializer. Each operation gets a new reader or writer, so the contract's cached tables are the
 * only state here kept across calls.
 */
namespace Calvetix.BELRARO.CBM20A.FLD.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// The base XmlSerializationReader calls this while initializing, before any element is
        /// read. NameTable.Add returns the one string instance the table keeps for that text,
        /// adding it first if absent. That instance is stored in an id field. The XmlReader takes
        /// the names it reports from this same table, so names met in the document can be matched
        /// to these fields by reference rather than by comparing characters.
        /// </summary>
        protected override void InitIDs() {
            // The order of these calls has no effect. Adding text that is already in the table
            // returns the existing instance, so reordering or repeating entries leaves every field
            // pointing at the same string.
            id158_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength4");
            id185_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength1");
            id184_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetA_Command_Sensitivity");
            id164_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength3");
            id170_Item = Reader.NameTable.Add(@"FLD_Command_ExcitationWavelength2");
            id37_Command = Reader.NameTable.Add(@"Command");
            id49_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength2");
            id191_RecorderRange = Reader.NameTable.Add(@"RecorderRange");
            id95_Oven_Command_Off = Reader.NameTable.Add(@"Oven_Command_Off");
            id56_UVD_Command_Lamp = Reader.NameTable.Add(@"UVD_Command_Lamp");
            id32_AnalogOutput2Mode = Reader.NameTable.Add(@"AnalogOutput2Mode");
            id121_Subcon_Command_ValveA_Position = Reader.NameTable.Add(@"Subcon_Command_ValveA_Position");
            id128_Item = Reader.NameTable.Add(@"SubconA_Command_ValveD_Position");
            id20_ExcitationWavelength4 = Reader.NameTable.Add(@"ExcitationWavelength4");
            id108_OvenC_Command_ValveL_Position = Reader.NameTable.Add(@"OvenC_Command_ValveL_Position");
            id64_Item = Reader.NameTable.Add(@"UVD_DetA_Command_RecorderOutputRange");
            id14_ExcitationWavelength1 = Reader.NameTable.Add(@"ExcitationWavelength1");
            id16_ExcitationWavelength2 = Reader.NameTable.Add(@"ExcitationWavelength2");
            id18_ExcitationWavelength3 = Reader.NameTable.Add(@"ExcitationWavelength3");
            id43_UVD_DetB_Command_Zero = Reader.NameTable.Add(@"UVD_DetB_Command_Zero");
            id129_Item = Reader.NameTable.Add(@"SubconB_Command_ValveD_Position");
            id120_Item = Reader.NameTable.Add(@"SubconA_Command_SolenoidValve_Position");
            id23_SamplingRate = Reader.NameTable.Add(@"SamplingRate");
            id177_FLD_DetA_Command_Mark = Reader.NameTable.Add(@"FLD_DetA_Command_Mark");
            id36_Time = Reader.NameTable.Add(@"Time");
            id94_OvenB_Command_ValveR_Position = Reader.NameTable.Add(@"OvenB_Command_ValveR_Position");
            id88_OvenD_Command_LinearTemp = Reader.NameTable.Add(@"OvenD_Command_LinearTemp");
            id143_FLD_Command_Gain = Reader.NameTable.Add(@"FLD_Command_Gain");
            id176_FLD_Command_Mark = Reader.NameTable.Add(@"FLD_Command_Mark");
            id193_SolenoidValve = Reader.NameTable.Add(@"SolenoidValve");
            id40_UVD_Command = Reader.NameTable.Add(@"UVD_Command");
            id59_UVD_Command_Response = Reader.NameTable.Add(@"UVD_Command_Response");
            id67_UVD_DetB_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetB_Command_PolarityType");
            id87_OvenB_Command_LinearTemp = Reader.NameTable.Add(@"OvenB_Command_LinearTemp");
            id52_UVD_DetA_Command_Waste = Reader.NameTable.Add(@"UVD_DetA_Command_Waste");
            id39_CommandBase = Reader.NameTable.Add(@"CommandBase");
            id45_Item = Reader.NameTable.Add(@"UVD_DetB_Command_CellTemperature");
            id196_Rvr = Reader.NameTable.Add(@"Rvr");
            id148_Item = Reader.NameTable.Add(@"FLD_DetA_Command_UseTemperatureControl");
            id151_FLD_DetA_Command_Response = Reader.NameTable.Add(@"FLD_DetA_Command_Response");
            id171_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength2");
            id145_FLD_DetA_Command_Gain = Reader.NameTable.Add(@"FLD_DetA_Command_Gain");
            id149_FLD_Command_Response = Reader.NameTable.Add(@"FLD_Command_Response");
            id26_Sensitivity = Reader.NameTable.Add(@"Sensitivity");
            id111_Pump_Command_SolenoidValve = Reader.NameTable.Add(@"Pump_Command_SolenoidValve");
            id141_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput1Range");
            id60_UVD_DetB_Command_Response = Reader.NameTable.Add(@"UVD_DetB_Command_Response");
            id76_Syscon_Command_Purge = Reader.NameTable.Add(@"Syscon_Command_Purge");
            id101_OvenC_Command_Temperature = Reader.NameTable.Add(@"OvenC_Command_Temperature");
            id66_UVD_DetA_Command_PolarityType = Reader.NameTable.Add(@"UVD_DetA_Command_PolarityType");
            id122_Item = Reader.NameTable.Add(@"SubconB_Command_ValveA_Position");
            id124_Subcon_Command_ValveB_Position = Reader.NameTable.Add(@"Subcon_Command_ValveB_Position");
            id41_UVD_Command_Zero = Reader.NameTable.Add(@"UVD_Command_Zero");
            id160_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength4");
            id31_AnalogOutput1Range = Reader.NameTable.Add(@"AnalogOutput1Range");
            id109_OvenB_Command_ValveL_Position = Reader.NameTable.Add(@"OvenB_Command_ValveL_Position");
            id48_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength2");
            id190_Temperature = Reader.NameTable.Add(@"Temperature");
            id156_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength4");
            id79_Syscon_Command_Event = Reader.NameTable.Add(@"Syscon_Command_Event");
            id5_Type = Reader.NameTable.Add(@"Type");
            id86_OvenA_Command_LinearTemp = Reader.NameTable.Add(@"OvenA_Command_LinearTemp");
            id172_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength2");
            id180_FLD_DetB_Command_Zero = Reader.NameTable.Add(@"FLD_DetB_Command_Zero");
            id163_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength3");
            id178_FLD_DetB_Command_Mark = Reader.NameTable.Add(@"FLD_DetB_Command_Mark");
            id8_DataAcquisition = Reader.NameTable.Add(@"DataAcquisition");
            id91_OvenD_Command_ValveR_Position = Reader.NameTable.Add(@"OvenD_Command_ValveR_Position");
            id90_Oven_Command_ValveR_Position = Reader.NameTable.Add(@"Oven_Command_ValveR_Position");
            id166_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength3");
            id199_Power = Reader.NameTable.Add(@"Power");
            id29_AutoZero = Reader.NameTable.Add(@"AutoZero");
            id100_Oven_Command_Temperature = Reader.NameTable.Add(@"Oven_Command_Temperature");
            id81_Autosampler_Command_Inject = Reader.NameTable.Add(@"Autosampler_Command_Inject");
            id139_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput2Range");
            id62_Item = Reader.NameTable.Add(@"UVD_Command_RecorderOutputRange");
            id200_Purge = Reader.NameTable.Add(@"Purge");
            id162_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength3");
            // MethodData and RFMethod are both registered, but they play different parts. The
            // contract below keys the MethodData type to the RFMethod root, so the root element
            // name is RFMethod, not the type name.
            id3_MethodData = Reader.NameTable.Add(@"MethodData");
            id24_Response = Reader.NameTable.Add(@"Response");
            id157_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength4");
            id135_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetB_Command_RF_Plot");
            id9_UseAcquisitionStopTime = Reader.NameTable.Add(@"UseAcquisitionStopTime");
            id132_Item = Reader.NameTable.Add(@"SubconB_Command_ValveC_Position");
            id6_Model = Reader.NameTable.Add(@"Model");
            id144_FLD_DetB_Command_Gain = Reader.NameTable.Add(@"FLD_DetB_Command_Gain");
            id65_UVD_Command_PolarityType = Reader.NameTable.Add(@"UVD_Command_PolarityType");
            id73_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetA_Command_SPD_Plot");
            id77_Syscon_Command_Start = Reader.NameTable.Add(@"Syscon_Command_Start");
            id189_XeLamp = Reader.NameTable.Add(@"XeLamp");
            id201_Polarity = Reader.NameTable.Add(@"Polarity");
            id84_Oven_Command = Reader.NameTable.Add(@"Oven_Command");
            id117_Item = Reader.NameTable.Add(@"Subcon_Command_DegassingUnitMode");
            id4_Version = Reader.NameTable.Add(@"Version");
            id93_OvenA_Command_ValveR_Position = Reader.NameTable.Add(@"OvenA_Command_ValveR_Position");
            id98_OvenC_Command_Off = Reader.NameTable.Add(@"OvenC_Command_Off");
            id78_Syscon_Command_Power = Reader.NameTable.Add(@"Syscon_Command_Power");
            id110_Pump_Command = Reader.NameTable.Add(@"Pump_Command");
            id186_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength1");
            id153_FLD_DetB_Command_Lamp = Reader.NameTable.Add(@"FLD_DetB_Command_Lamp");
            id107_OvenD_Command_ValveL_Position = Reader.NameTable.Add(@"OvenD_Command_ValveL_Position");
            id179_FLD_Command_Zero = Reader.NameTable.Add(@"FLD_Command_Zero");
            id138_Item = Reader.NameTable.Add(@"FLD_DetB_Command_AnalogOutput2Range");
            id197_LinearTemperature = Reader.NameTable.Add(@"LinearTemperature");
            id42_UVD_DetA_Command_Zero = Reader.NameTable.Add(@"UVD_DetA_Command_Zero");
            id150_FLD_DetB_Command_Response = Reader.NameTable.Add(@"FLD_DetB_Command_Response");
            id50_UVD_Command_Waste = Reader.NameTable.Add(@"UVD_Command_Waste");
            id181_FLD_DetA_Command_Zero = Reader.NameTable.Add(@"FLD_DetA_Command_Zero");
            id55_UVD_DetB_Command_Mark = Reader.NameTable.Add(@"UVD_DetB_Command_Mark");
            id140_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput1Range");
            id80_Autosampler_Command = Reader.NameTable.Add(@"Autosampler_Command");
            id147_Item = Reader.NameTable.Add(@"FLD_DetB_Command_UseTemperatureControl");
            id69_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetA_Command_Wavelength1");
            id116_Subcon_Command = Reader.NameTable.Add(@"Subcon_Command");
            // RFMethod is the root element name. CanDeserialize checks this text as its own
            // literal, and the contract's lookup keys contain it too, so renaming the root means
            // changing all of these places together.
            id1_RFMethod = Reader.NameTable.Add(@"RFMethod");
            id34_TimeProgram = Reader.NameTable.Add(@"TimeProgram");
            id58_UVD_DetA_Command_Lamp = Reader.NameTable.Add(@"UVD_DetA_Command_Lamp");
            id51_UVD_DetB_Command_Waste = Reader.NameTable.Add(@"UVD_DetB_Command_Waste");
            id182_FLD_Command_Sensitivity = Reader.NameTable.Add(@"FLD_Command_Sensitivity");
            id103_OvenA_Command_Temperature = Reader.NameTable.Add(@"OvenA_Command_Temperature");
            id10_AcquisitionStopTime = Reader.NameTable.Add(@"AcquisitionStopTime");
            id70_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_DetB_Command_Wavelength1");
            id146_Item = Reader.NameTable.Add(@"FLD_Command_UseTemperatureControl");
            id142_Item = Reader.NameTable.Add(@"FLD_DetA_Command_AnalogOutput1Range");
            id152_FLD_Command_Lamp = Reader.NameTable.Add(@"FLD_Command_Lamp");
            id106_OvenA_Command_ValveL_Position = Reader.NameTable.Add(@"OvenA_Command_ValveL_Position");
            id195_Rvl = Reader.NameTable.Add(@"Rvl");
            id187_Item = Reader.NameTable.Add(@"FLD_DetA_Command_ExcitationWavelength1");
            id126_Item = Reader.NameTable.Add(@"SubconB_Command_ValveB_Position");
            id102_OvenD_Command_Temperature = Reader.NameTable.Add(@"OvenD_Command_Temperature");
            id2_Item = Reader.NameTable.Add(@"");
            id53_UVD_Command_Mark = Reader.NameTable.Add(@"UVD_Command_Mark");
            id155_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength4");
            id46_Item = Reader.NameTable.Add(@"UVD_DetA_Command_CellTemperature");
            id173_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength1");
            id167_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength2");
            id161_Item = Reader.NameTable.Add(@"FLD_Command_EmissionWavelength3");
            id183_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add(@"FLD_DetB_Command_Sensitivity");
            id133_FLD_Command = Reader.NameTable.Add(@"FLD_Command");
            id30_AnalogOutput1Mode = Reader.NameTable.Add(@"AnalogOutput1Mode");
            id7_ConfigurationXml = Reader.NameTable.Add(@"ConfigurationXml");
            id168_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength2");
            id99_OvenB_Command_Off = Reader.NameTable.Add(@"OvenB_Command_Off");
            id194_DegassingUnitState = Reader.NameTable.Add(@"DegassingUnitState");
            id136_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add(@"FLD_DetA_Command_RF_Plot");
            id119_Item = Reader.NameTable.Add(@"Subcon_Command_SolenoidValve_Position");
            id137_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add(@"FLD_Command_AnalogOutput2Range");
            id38_Comment = Reader.NameTable.Add(@"Comment");
            id159_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength4");
            id82_Autosampler_Command_Spurge = Reader.NameTable.Add(@"Autosampler_Command_Spurge");
            id123_Item = Reader.NameTable.Add(@"SubconA_Command_ValveA_Position");
            id105_Oven_Command_ValveL_Position = Reader.NameTable.Add(@"Oven_Command_ValveL_Position");
            id174_Item = Reader.NameTable.Add(@"FLD_DetB_Command_EmissionWavelength1");
            id63_Item = Reader.NameTable.Add(@"UVD_DetB_Command_RecorderOutputRange");
            id115_Pump_Command_SolenoidValveD = Reader.NameTable.Add(@"Pump_Command_SolenoidValveD");
            id112_Pump_Command_SolenoidValveA = Reader.NameTable.Add(@"Pump_Command_SolenoidValveA");
            id113_Pump_Command_SolenoidValveC = Reader.NameTable.Add(@"Pump_Command_SolenoidValveC");
            id114_Pump_Command_SolenoidValveB = Reader.NameTable.Add(@"Pump_Command_SolenoidValveB");
            id154_FLD_DetA_Command_Lamp = Reader.NameTable.Add(@"FLD_DetA_Command_Lamp");
            id75_Syscon_Command_Stop = Reader.NameTable.Add(@"Syscon_Command_Stop");
            id125_Item = Reader.NameTable.Add(@"SubconA_Command_ValveB_Position");
            id175_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength1");
            id192_Valve = Reader.NameTable.Add(@"Valve");
            id188_Wavelength = Reader.NameTable.Add(@"Wavelength");
            id71_UVD_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_Command_SPD_Plot");
            id44_UVD_Command_CellTemperature = Reader.NameTable.Add(@"UVD_Command_CellTemperature");
            id198_Event = Reader.NameTable.Add(@"Event");
            id118_Item = Reader.NameTable.Add(@"SubconA_Command_DegassingUnitMode");
            id97_OvenD_Command_Off = Reader.NameTable.Add(@"OvenD_Command_Off");
            id127_Subcon_Command_ValveD_Position = Reader.NameTable.Add(@"Subcon_Command_ValveD_Position");
            id169_Item = Reader.NameTable.Add(@"FLD_DetA_Command_EmissionWavelength2");
            id57_UVD_DetB_Command_Lamp = Reader.NameTable.Add(@"UVD_DetB_Command_Lamp");
            id130_Subcon_Command_ValveC_Position = Reader.NameTable.Add(@"Subcon_Command_ValveC_Position");
            id33_AnalogOutput2Range = Reader.NameTable.Add(@"AnalogOutput2Range");
            id35_TimeProgramData = Reader.NameTable.Add(@"TimeProgramData");
            id85_Oven_Command_LinearTemp = Reader.NameTable.Add(@"Oven_Command_LinearTemp");
            id92_OvenC_Command_ValveR_Position = Reader.NameTable.Add(@"OvenC_Command_ValveR_Position");
            id22_SamplingRateSelectMode = Reader.NameTable.Add(@"SamplingRateSelectMode");
            id89_OvenC_Command_LinearTemp = Reader.NameTable.Add(@"OvenC_Command_LinearTemp");
            id165_Item = Reader.NameTable.Add(@"FLD_DetB_Command_ExcitationWavelength3");
            id96_OvenA_Command_Off = Reader.NameTable.Add(@"OvenA_Command_Off");
            id47_UVD_Command_Wavelength2 = Reader.NameTable.Add(@"UVD_Command_Wavelength2");
            id68_UVD_Command_Wavelength1 = Reader.NameTable.Add(@"UVD_Command_Wavelength1");
            id27_UseTemperatureControl = Reader.NameTable.Add(@"UseTemperatureControl");
            id13_EmissionWavelength1_ZeroOrder = Reader.NameTable.Add(@"EmissionWavelength1_ZeroOrder");
            id131_Item = Reader.NameTable.Add(@"SubconA_Command_ValveC_Position");
            id61_UVD_DetA_Command_Response = Reader.NameTable.Add(@"UVD_DetA_Command_Response");
            id72_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add(@"UVD_DetB_Command_SPD_Plot");
            id21_EmissionWavelength4 = Reader.NameTable.Add(@"EmissionWavelength4");
            id54_UVD_DetA_Command_Mark = Reader.NameTable.Add(@"UVD_DetA_Command_Mark");
            id25_Gain = Reader.NameTable.Add(@"Gain");
            id15_EmissionWavelength1 = Reader.NameTable.Add(@"EmissionWavelength1");
            id19_EmissionWavelength3 = Reader.NameTable.Add(@"EmissionWavelength3");
            id17_EmissionWavelength2 = Reader.NameTable.Add(@"EmissionWavelength2");
            id104_OvenB_Command_Temperature = Reader.NameTable.Add(@"OvenB_Command_Temperature");
            id202_Waste = Reader.NameTable.Add(@"Waste");
            id74_Syscon_Command = Reader.NameTable.Add(@"Syscon_Command");
            id11_Lamp = Reader.NameTable.Add(@"Lamp");
            id134_FLD_Command_RF_Plot = Reader.NameTable.Add(@"FLD_Command_RF_Plot");
            id12_WavelengthMode = Reader.NameTable.Add(@"WavelengthMode");
            id83_Autosampler_Command_Rinse = Reader.NameTable.Add(@"Autosampler_Command_Rinse");
            // Only the names registered in this method receive an id. Adding a new element or
            // attribute to the mapping needs a matching Add here as well as a field to hold its
            // result.
            id28_CellTemperature = Reader.NameTable.Add(@"CellTemperature");
        }
    }

    /// <summary>
    /// Shared base that ties the reader and writer classes to XmlSerializer. The framework's public
    /// Serialize and Deserialize call CreateWriter or CreateReader for every operation, then pass
    /// the new instance to the protected overrides in the derived serializer. Being abstract, it
    /// supplies no root mapping of its own.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// A new reader is built for each deserialization, so state held by a reader, including the
        /// ids filled by InitIDs, is never carried from one document to the next.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMethodData();
        }
        /// <summary>
        /// Likewise a new writer for each serialization, so output from two calls never passes
        /// through the same writer instance.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodData();
        }
    }

    /// <summary>
    /// Handles only the MethodData-to-RFMethod mapping. The casts in its overrides depend on
    /// receiving the reader and writer made by XmlSerializer1's factory methods.
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer1 {
        /// <summary>
        /// IsStartElement first moves past whitespace, comments, processing instructions and the
        /// XML declaration. It then returns true only if the next node is an element named RFMethod
        /// in the empty namespace. Example: a document that opens with a comment followed by
        /// &lt;RFMethod&gt; gives true, while &lt;RFMethod xmlns="urn:x"&gt; gives false because
        /// its namespace is not empty.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"RFMethod", @"");
        }
        
        /// <summary>
        /// Hands the whole object to the writer's RFMethod entry point, which writes the root
        /// element. The cast throws InvalidCastException if the writer passed in is of any other
        /// type.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)writer).Write155_RFMethod(objectToSerialize);
        }
        
        /// <summary>
        /// The value read from the RFMethod root is returned as a plain object. Callers of the
        /// public XmlSerializer.Deserialize therefore receive it untyped and must cast it
        /// themselves.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderMethodData)reader).Read155_RFMethod();
        }
    }
    
    /// <summary>
    /// Lookup surface that the XmlSerializer framework can query for this mapping. It answers which
    /// types are supported and which reader, writer, method names and serializer belong to them,
    /// all under one shared key string.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Both the Reader and Writer properties construct a new object on every get, so two reads
        /// of Reader give two independent readers that share no state.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderMethodData(); } }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterMethodData(); } }

        /// <summary>
        /// Cache for ReadMethods. It stays null until the first get and afterwards holds the table
        /// built there.
        /// </summary>
        System.Collections.Hashtable readMethods = null;

        public override System.Collections.Hashtable ReadMethods {
            get {
                // Built lazily on first access, with no lock. Concurrent first callers may each
                // build a table, and this is harmless here because every build holds the same
                // single entry.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmh = new System.Collections.Hashtable();
                    // The key joins the full name of the MethodData type, the root element name
                    // RFMethod and further mapping parts. The value is the name of the reader
                    // method that reads that root. WriteMethods and TypedSerializers use the
                    // identical key string, so a change here must be mirrored in both of them.
                    _tmh[@"Calvetix.BELRARO.CBM20A.FLD.MethodData::RFMethod:True:"] = @"Read155_RFMethod";
                    // This second null check keeps a table that another caller stored after the
                    // first check, instead of overwriting it. The result is the same lookups
                    // either way.
                    if (readMethods == null) readMethods = _tmh;
                }

                return readMethods;
            }
        }

        System.Collections.Hashtable writeMethods = null;

        /// <summary>
        /// Built and cached in the same pattern as ReadMethods. It maps the same key to the name of
        /// the writer method that writes the RFMethod root.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmh = new System.Collections.Hashtable();
                    _tmh[@"Calvetix.BELRARO.CBM20A.FLD.MethodData::RFMethod:True:"] = @"Write155_RFMethod";
                    if (writeMethods == null) writeMethods = _tmh;
                }

                return writeMethods;
            }
        }

        System.Collections.Hashtable typedSerializers = null;

        /// <summary>
        /// Unlike the two method-name tables, this one maps the key to a live MethodDataSerializer
        /// object. That one instance is then returned for every lookup through the cached table.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmh = new System.Collections.Hashtable();
                    // Add is used here instead of the indexer. Add throws on a duplicate key, but
                    // that cannot happen in a freshly created table holding one entry.
                    _tmh.Add(@"Calvetix.BELRARO.CBM20A.FLD.MethodData::RFMethod:True:", new MethodDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmh;
                }

                return typedSerializers;
            }
        }

        /// <summary>
        /// Compares the exact type rather than testing assignability. A class derived from
        /// MethodData returns false, and a null argument also returns false because the equality
        /// test fails.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.FLD.MethodData)) return true;
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Returns a new serializer on every call for MethodData, unlike TypedSerializers,
            // which keeps one instance. Any other type, including a subclass of MethodData or
            // null, gets null.
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.FLD.MethodData)) return new MethodDataSerializer();
            return null;
        }
    }
}
