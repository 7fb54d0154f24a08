/*
 * Serializes a method document between MethodData and XML. The writer turns enum values into
 * member names and writes each time program command through an XmlSerializer built for the command
 * base type, which gives the concrete class under xsi:type. The reader accepts the document only
 * when its root element matches the expected name and namespace, then hands it to an XmlSerializer
 * for MethodData. Command serializers are cached per element name and namespace in a shared,
 * locked dictionary that both writer and reader use, so each distinct name is built only once per
 * process.
 */
namespace Calvetix.LCDriver.CBM20A.FLD.Serializers.MethodData {
    using System.Xml.Serialization;
    using Calvetix.LCDriver.CommonData;

    /// <summary>
    /// Members of the MethodData writer that its other half calls: the enum writers and the
    /// command writer. A command is written as its concrete class under xsi:type, as the
    /// TimeProgramData.CommandBase XmlInclude list defines it.
    /// </summary>
    public partial class XmlSerializationWriterMethodData {

        /// <summary>
        /// No type callbacks are registered; commands go through the nested serializer instead.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Both enum writers return the C# member name of the value.
        /// </summary>
        private string Write1_EnumComponentID(EnumComponentID v) {
            return WriteEnum(v);
        }

        private string Write2_EnumFldType(EnumFldType v) {
            return WriteEnum(v);
        }

        /// <summary>Name of a defined enum member; any other value throws.</summary>
        private string WriteEnum<T>(T v) where T : struct {
            // A numeric value that matches no member, such as 7 for an enum whose members are 0 to
            // 3, throws with "7" and the enum's full name; the invariant culture keeps that
            // number's format independent of the user's locale.
            if (!System.Enum.IsDefined(typeof(T), v)) {
                throw CreateInvalidEnumValueException(System.Convert.ToInt64(v).ToString(System.Globalization.CultureInfo.InvariantCulture), typeof(T).FullName);
            }
            return v.ToString();
        }

        /// <summary>
        /// The needType argument plays no part here, because the nested serializer already decides
        /// from the object's runtime type whether to write xsi:type.
        /// </summary>
        private void Write206_CommandBase(string n, string ns, TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // A null command becomes an xsi:nil element when nullable and otherwise writes
            // nothing.
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Registering the xsi prefix makes the nested serializer write the type as xsi:type
            // rather than under a prefix it invents.
            XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
            xmlns.Add("xsi", System.Xml.Schema.XmlSchema.InstanceNamespace);
            // The command is serialized into the same XmlWriter as the enclosing document, so it
            // appears inline as an element named n in namespace ns.
            XmlSerializationReaderMethodData.CommandSerializer(n, ns).Serialize(Writer, o, xmlns);
        }
    }

    /// <summary>
    /// Members of the MethodData reader that its other half calls: the name table fields set by
    /// InitIDs and the document entry point. The RFMethod root is read into MethodData as its
    /// XML attributes define it; each time program command by its xsi:type.
    /// </summary>
    public partial class XmlSerializationReaderMethodData {

        /// <summary>
        /// XmlSerializer instances built with an XmlRootAttribute are not cached by the framework,
        /// and each construction builds a new serialization assembly, so they are kept here, keyed
        /// by namespace and name.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, XmlSerializer> commandSerializers = new System.Collections.Generic.Dictionary<string, XmlSerializer>();

        /// <summary>
        /// Made on the first document read and reused after that.
        /// </summary>
        private static XmlSerializer methodSerializer;

        /// <summary>
        /// These names are compared by reference with the reader's names, which only works when
        /// they are the same string instances the reader's name table returns, so they must be
        /// filled before any read.
        /// </summary>
        private string id1_RFMethod, id2_Item, id3_MethodData, id4_Version, id5_Type, id6_Model;
        private string id7_ConfigurationXml, id8_DataAcquisition, id9_UseAcquisitionStopTime, id10_AcquisitionStopTime, id11_Lamp, id12_WavelengthMode;
        private string id13_EmissionWavelength1_ZeroOrder, id14_ExcitationWavelength1, id15_EmissionWavelength1, id16_ExcitationWavelength2, id17_EmissionWavelength2, id18_ExcitationWavelength3;
        private string id19_EmissionWavelength3, id20_ExcitationWavelength4, id21_EmissionWavelength4, id22_SamplingRateSelectMode, id23_SamplingRate, id24_Response;
        private string id25_Gain, id26_Sensitivity, id27_UseTemperatureControl, id28_CellTemperature, id29_AutoZero, id30_AnalogOutput1Mode;
        private string id31_AnalogOutput1Range, id32_AnalogOutput2Mode, id33_AnalogOutput2Range, id34_TimeProgram, id35_TimeProgramData, id36_Time;
        private string id37_Command, id38_Comment, id39_CommandBase, id40_Subcon_Command, id41_Item, id42_Item;
        private string id43_Item, id44_Item, id45_Subcon_Command_ValveD_Position, id46_Item, id47_Item, id48_Subcon_Command_ValveC_Position;
        private string id49_Item, id50_Item, id51_Subcon_Command_ValveB_Position, id52_Item, id53_Item, id54_Subcon_Command_ValveA_Position;
        private string id55_Item, id56_Item, id57_RID_Command, id58_RID_Command_Mark, id59_RID_DetB_Command_Mark, id60_RID_DetA_Command_Mark;
        private string id61_RID_Command_Zero, id62_RID_DetB_Command_Zero, id63_RID_DetA_Command_Zero, id64_RID_Command_PurgeEnd, id65_RID_DetB_Command_PurgeEnd, id66_RID_DetA_Command_PurgeEnd;
        private string id67_RID_Command_PurgeStart, id68_RID_DetB_Command_PurgeStart, id69_RID_DetA_Command_PurgeStart, id70_RID_Command_Balance, id71_RID_DetB_Command_Balance, id72_RID_DetA_Command_Balance;
        private string id73_Item, id74_Item, id75_Item, id76_RID_Command_CellTemperature, id77_Item, id78_Item;
        private string id79_RID_Command_ThresholdLevel, id80_Item, id81_Item, id82_RID_Command_PolarityType, id83_RID_DetB_Command_PolarityType, id84_RID_DetA_Command_PolarityType;
        private string id85_RID_Command_Response, id86_RID_DetB_Command_Response, id87_RID_DetA_Command_Response, id88_Integrated_UVD_Command, id89_Integrated_UVD_Command_Zero, id90_Integrated_UVD_Command_Waste;
        private string id91_Item, id92_Item, id93_Integrated_UVD_Command_Lamp, id94_Item, id95_Item, id96_UVD_Command;
        private string id97_UVD_Command_Mark, id98_UVD_DetB_Command_Mark, id99_UVD_DetA_Command_Mark, id100_UVD_Command_Zero, id101_UVD_DetB_Command_Zero, id102_UVD_DetA_Command_Zero;
        private string id103_UVD_Command_SPD_Plot, id104_UVD_DetB_Command_SPD_Plot, id105_UVD_DetA_Command_SPD_Plot, id106_Item, id107_Item, id108_Item;
        private string id109_UVD_Command_Waste, id110_UVD_DetB_Command_Waste, id111_UVD_DetA_Command_Waste, id112_UVD_Command_CellTemperature, id113_Item, id114_Item;
        private string id115_UVD_Command_PolarityType, id116_UVD_DetB_Command_PolarityType, id117_UVD_DetA_Command_PolarityType, id118_UVD_Command_Response, id119_UVD_DetB_Command_Response, id120_UVD_DetA_Command_Response;
        private string id121_UVD_Command_Lamp, id122_UVD_DetB_Command_Lamp, id123_UVD_DetA_Command_Lamp, id124_UVD_Command_Wavelength2, id125_UVD_DetB_Command_Wavelength2, id126_UVD_DetA_Command_Wavelength2;
        private string id127_UVD_Command_Wavelength1, id128_UVD_DetB_Command_Wavelength1, id129_UVD_DetA_Command_Wavelength1, id130_FLD_Command, id131_FLD_Command_Mark, id132_FLD_DetB_Command_Mark;
        private string id133_FLD_DetA_Command_Mark, id134_FLD_Command_Zero, id135_FLD_DetB_Command_Zero, id136_FLD_DetA_Command_Zero, id137_FLD_Command_RF_Plot, id138_FLD_DetB_Command_RF_Plot;
        private string id139_FLD_DetA_Command_RF_Plot, id140_FLD_Command_AnalogOutput2Range, id141_Item, id142_Item, id143_FLD_Command_AnalogOutput1Range, id144_Item;
        private string id145_Item, id146_FLD_Command_Sensitivity, id147_FLD_DetB_Command_Sensitivity, id148_FLD_DetA_Command_Sensitivity, id149_FLD_Command_Gain, id150_FLD_DetB_Command_Gain;
        private string id151_FLD_DetA_Command_Gain, id152_Item, id153_Item, id154_Item, id155_FLD_Command_Response, id156_FLD_DetB_Command_Response;
        private string id157_FLD_DetA_Command_Response, id158_FLD_Command_Lamp, id159_FLD_DetB_Command_Lamp, id160_FLD_DetA_Command_Lamp, id161_Item, id162_Item;
        private string id163_Item, id164_Item, id165_Item, id166_Item, id167_Item, id168_Item;
        private string id169_Item, id170_Item, id171_Item, id172_Item, id173_Item, id174_Item;
        private string id175_Item, id176_Item, id177_Item, id178_Item, id179_Item, id180_Item;
        private string id181_Item, id182_Item, id183_Item, id184_Item, id185_Integrated_Autosampler_Command, id186_Item;
        private string id187_Item, id188_Item, id189_Autosampler_Command, id190_Autosampler_Command_Spurge, id191_Autosampler_Command_Inject, id192_Autosampler_Command_Rinse;
        private string id193_Integrated_Oven_Command, id194_Item, id195_Integrated_Oven_Command_Off, id196_Item, id197_Oven_Command, id198_Oven_Command_ValveR_Position;
        private string id199_OvenD_Command_ValveR_Position, id200_OvenC_Command_ValveR_Position, id201_OvenB_Command_ValveR_Position, id202_OvenA_Command_ValveR_Position, id203_Oven_Command_ValveL_Position, id204_OvenD_Command_ValveL_Position;
        private string id205_OvenC_Command_ValveL_Position, id206_OvenB_Command_ValveL_Position, id207_OvenA_Command_ValveL_Position, id208_Oven_Command_Off, id209_OvenD_Command_Off, id210_OvenC_Command_Off;
        private string id211_OvenB_Command_Off, id212_OvenA_Command_Off, id213_Oven_Command_LinearTemp, id214_OvenD_Command_LinearTemp, id215_OvenC_Command_LinearTemp, id216_OvenB_Command_LinearTemp;
        private string id217_OvenA_Command_LinearTemp, id218_Oven_Command_Temperature, id219_OvenD_Command_Temperature, id220_OvenC_Command_Temperature, id221_OvenB_Command_Temperature, id222_OvenA_Command_Temperature;
        private string id223_Integrated_Pump_Command, id224_Item, id225_Integrated_Pump_Command_Port, id226_Item, id227_Pump_Command, id228_Pump_Command_SolenoidValve;
        private string id229_Pump_Command_SolenoidValveD, id230_Pump_Command_SolenoidValveC, id231_Pump_Command_SolenoidValveB, id232_Pump_Command_SolenoidValveA, id233_Integrated_Syscon_Command, id234_Item;
        private string id235_Item, id236_Item, id237_Syscon_Command, id238_Syscon_Command_Purge, id239_Syscon_Command_Start, id240_Syscon_Command_Event;
        private string id241_Syscon_Command_Power, id242_Power, id243_Event, id244_Purge, id245_SolenoidValve, id246_Port;
        private string id247_DegassingUnit, id248_Temperature, id249_LinearTemperature, id250_Rvl, id251_Rvr, id252_Rv;
        private string id253_Wavelength, id254_XeLamp, id255_RecorderRange, id256_Polarity, id257_Waste, id258_ThresholdLevel;
        private string id259_Valve, id260_DegassingUnitState;

        /// <summary>Serializer of a command element named n: the concrete class comes from xsi:type.</summary>
        internal static XmlSerializer CommandSerializer(string n, string ns) {
            // The lock guards only the dictionary; the serializer it returns is used outside the
            // lock.
            lock (commandSerializers) {
                XmlSerializer s;
                // The key joins namespace and name, so a command element named Command in no
                // namespace is stored under ":Command".
                if (!commandSerializers.TryGetValue(ns + ":" + n, out s)) {
                    s = new XmlSerializer(typeof(TimeProgramData.CommandBase), new XmlRootAttribute(n) { Namespace = ns });
                    commandSerializers.Add(ns + ":" + n, s);
                }
                return s;
            }
        }

        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Entry point for a whole method document. Only RFMethod in no namespace is accepted as
        /// the root.
        /// </summary>
        public object Read209_RFMethod() {
            object o = null;
            // MoveToContent skips the XML declaration, comments and whitespace, so the check below
            // sees the first element.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // The serializer for MethodData checks the root name again as it reads, so this
                // test only decides whether the document is handed to it at all.
                if (((object)Reader.LocalName == (object)id1_RFMethod) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    if (methodSerializer == null) {
                        methodSerializer = new XmlSerializer(typeof(global::Calvetix.LCDriver.CBM20A.FLD.MethodData));
                    }
                    o = methodSerializer.Deserialize(Reader);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // When no element is found, for example in an empty document, the node is passed
                // to UnknownNode with the expected name and null is returned.
                UnknownNode(null, @":RFMethod");
            }
            return o;
        }
    }
}
