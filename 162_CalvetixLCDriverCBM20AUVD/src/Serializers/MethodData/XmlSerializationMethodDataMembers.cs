/*
 * Holds the members that the writer and reader halves of the MethodData XML serialization share:
 * the enum-to-text writers, the command writer, the name fields and the reader's entry point.
 * Neither half walks commands or the method body element by element. Commands go through an
 * XmlSerializer of TimeProgramData.CommandBase, one for each element name and namespace, kept in a
 * static dictionary. The UVMethod root is handed whole to a single static XmlSerializer of
 * MethodData. The writer fetches its command serializer from the reader's CommandSerializer, so
 * both halves use one cache.
 */
namespace Calvetix.LCDriver.CBM20A.UVD.Serializers.MethodData {
    using System.Xml.Serialization;
    using Calvetix.LCDriver.CommonData;

    /// <summary>
    /// Members of the MethodData writer that its other half calls: the enum writers and the
    /// command writer. A command is written as its concrete class under xsi:type, as the
    /// TimeProgramData.CommandBase XmlInclude list defines it.
    /// </summary>
    public partial class XmlSerializationWriterMethodData {

        /// <summary>
        /// XmlSerializationWriter requires this override, and the empty body registers no type
        /// callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Each of these enum writers returns the member name, for example Recycle becomes
        /// "Recycle", and leaves the range check to WriteEnum.
        /// </summary>
        private string Write1_EnumComponentID(EnumComponentID v) {
            return WriteEnum(v);
        }

        private string Write2_EnumUvdType(EnumUvdType v) {
            return WriteEnum(v);
        }

        private string Write3_EnumPolarity(global::Calvetix.LCDriver.CBM20A.UVD.MethodData.EnumPolarity v) {
            return WriteEnum(v);
        }

        private string Write4_EnumRecycleMode(global::Calvetix.LCDriver.CBM20A.UVD.MethodData.EnumRecycleMode v) {
            return WriteEnum(v);
        }

        /// <summary>Name of a defined enum member; any other value throws.</summary>
        private string WriteEnum<T>(T v) where T : struct {
            // A value without a defined member is rejected; the exception names the numeric value,
            // for example "99", and the enum's full type name.
            if (!System.Enum.IsDefined(typeof(T), v)) {
                throw CreateInvalidEnumValueException(System.Convert.ToInt64(v).ToString(System.Globalization.CultureInfo.InvariantCulture), typeof(T).FullName);
            }
            return v.ToString();
        }

        private void Write208_CommandBase(string n, string ns, TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // A null command produces an xsi:nil element only when the caller allows null;
            // otherwise nothing is written.
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Passing a set that holds only the xsi prefix replaces the xsi and xsd declarations
            // the nested serializer would add by default, while xsi:type can still be written.
            XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
            xmlns.Add("xsi", System.Xml.Schema.XmlSchema.InstanceNamespace);
            // The nested serializer writes element n in namespace ns at the current position of
            // the outer Writer and marks the concrete command class with xsi:type.
            XmlSerializationReaderMethodData.CommandSerializer(n, ns).Serialize(Writer, o, xmlns);
        }
    }

    /// <summary>
    /// Members of the MethodData reader that its other half calls: the name table fields set by
    /// InitIDs and the document entry point. The UVMethod root is read into MethodData as its
    /// public properties define it; each time program command by its xsi:type.
    /// </summary>
    public partial class XmlSerializationReaderMethodData {

        /// <summary>
        /// Keys join the namespace and element name, so namespace "" and element "Command" give
        /// ":Command"; all access goes through CommandSerializer's lock.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, XmlSerializer> commandSerializers = new System.Collections.Generic.Dictionary<string, XmlSerializer>();

        /// <summary>
        /// Built on the first UVMethod read and shared by every reader instance afterwards.
        /// </summary>
        private static XmlSerializer methodSerializer;

        /// <summary>
        /// These hold the names InitIDs places in the reader's name table; Read211_UVMethod
        /// compares the current element against id1_UVMethod and id2_Item by reference.
        /// </summary>
        private string id1_UVMethod, id2_Item, id3_MethodData, id4_Version, id5_Type, id6_Model;
        private string id7_ConfigurationXml, id8_DataAcquisition, id9_UseAcquisitionStopTime, id10_AcquisitionStopTime, id11_Lamp, id12_WavelengthMode;
        private string id13_Wavelength1, id14_Wavelength2, id15_SamplingRateSelectMode, id16_SamplingRate, id17_Response, id18_Polarity;
        private string id19_UseTemperatureControl, id20_CellTemperature, id21_AutoZero, id22_IntensityUnit, id23_AuxRange, id24_RecycleMode;
        private string id25_RecycleThresholdLevel, id26_RecycleValveDelayTime, id27_RecorderMode, id28_RecorderRatioRange, id29_RecorderRatioThreshold, id30_Item;
        private string id31_RecorderOutputRange, id32_TimeProgram, id33_TimeProgramData, id34_Time, id35_Command, id36_Comment;
        private string id37_CommandBase, id38_Subcon_Command, id39_Item, id40_Item, id41_Item, id42_Item;
        private string id43_Subcon_Command_ValveD_Position, id44_Item, id45_Item, id46_Subcon_Command_ValveC_Position, id47_Item, id48_Item;
        private string id49_Subcon_Command_ValveB_Position, id50_Item, id51_Item, id52_Subcon_Command_ValveA_Position, id53_Item, id54_Item;
        private string id55_RID_Command, id56_RID_Command_Mark, id57_RID_DetB_Command_Mark, id58_RID_DetA_Command_Mark, id59_RID_Command_Zero, id60_RID_DetB_Command_Zero;
        private string id61_RID_DetA_Command_Zero, id62_RID_Command_PurgeEnd, id63_RID_DetB_Command_PurgeEnd, id64_RID_DetA_Command_PurgeEnd, id65_RID_Command_PurgeStart, id66_RID_DetB_Command_PurgeStart;
        private string id67_RID_DetA_Command_PurgeStart, id68_RID_Command_Balance, id69_RID_DetB_Command_Balance, id70_RID_DetA_Command_Balance, id71_Item, id72_Item;
        private string id73_Item, id74_RID_Command_CellTemperature, id75_Item, id76_Item, id77_RID_Command_ThresholdLevel, id78_Item;
        private string id79_Item, id80_RID_Command_PolarityType, id81_RID_DetB_Command_PolarityType, id82_RID_DetA_Command_PolarityType, id83_RID_Command_Response, id84_RID_DetB_Command_Response;
        private string id85_RID_DetA_Command_Response, id86_Integrated_UVD_Command, id87_Integrated_UVD_Command_Zero, id88_Integrated_UVD_Command_Waste, id89_Item, id90_Item;
        private string id91_Integrated_UVD_Command_Lamp, id92_Item, id93_Item, id94_UVD_Command, id95_UVD_Command_Mark, id96_UVD_DetB_Command_Mark;
        private string id97_UVD_DetA_Command_Mark, id98_UVD_Command_Zero, id99_UVD_DetB_Command_Zero, id100_UVD_DetA_Command_Zero, id101_UVD_Command_SPD_Plot, id102_UVD_DetB_Command_SPD_Plot;
        private string id103_UVD_DetA_Command_SPD_Plot, id104_Item, id105_Item, id106_Item, id107_UVD_Command_Waste, id108_UVD_DetB_Command_Waste;
        private string id109_UVD_DetA_Command_Waste, id110_UVD_Command_CellTemperature, id111_Item, id112_Item, id113_UVD_Command_PolarityType, id114_UVD_DetB_Command_PolarityType;
        private string id115_UVD_DetA_Command_PolarityType, id116_UVD_Command_Response, id117_UVD_DetB_Command_Response, id118_UVD_DetA_Command_Response, id119_UVD_Command_Lamp, id120_UVD_DetB_Command_Lamp;
        private string id121_UVD_DetA_Command_Lamp, id122_UVD_Command_Wavelength2, id123_UVD_DetB_Command_Wavelength2, id124_UVD_DetA_Command_Wavelength2, id125_UVD_Command_Wavelength1, id126_UVD_DetB_Command_Wavelength1;
        private string id127_UVD_DetA_Command_Wavelength1, id128_FLD_Command, id129_FLD_Command_Mark, id130_FLD_DetB_Command_Mark, id131_FLD_DetA_Command_Mark, id132_FLD_Command_Zero;
        private string id133_FLD_DetB_Command_Zero, id134_FLD_DetA_Command_Zero, id135_FLD_Command_RF_Plot, id136_FLD_DetB_Command_RF_Plot, id137_FLD_DetA_Command_RF_Plot, id138_FLD_Command_AnalogOutput2Range;
        private string id139_Item, id140_Item, id141_FLD_Command_AnalogOutput1Range, id142_Item, id143_Item, id144_FLD_Command_Sensitivity;
        private string id145_FLD_DetB_Command_Sensitivity, id146_FLD_DetA_Command_Sensitivity, id147_FLD_Command_Gain, id148_FLD_DetB_Command_Gain, id149_FLD_DetA_Command_Gain, id150_Item;
        private string id151_Item, id152_Item, id153_FLD_Command_Response, id154_FLD_DetB_Command_Response, id155_FLD_DetA_Command_Response, id156_FLD_Command_Lamp;
        private string id157_FLD_DetB_Command_Lamp, id158_FLD_DetA_Command_Lamp, id159_Item, id160_Item, id161_Item, id162_Item;
        private string id163_Item, id164_Item, id165_Item, id166_Item, id167_Item, id168_Item;
        private string id169_Item, id170_Item, id171_Item, id172_Item, id173_Item, id174_Item;
        private string id175_Item, id176_Item, id177_Item, id178_Item, id179_Item, id180_Item;
        private string id181_Item, id182_Item, id183_Integrated_Autosampler_Command, id184_Item, id185_Item, id186_Item;
        private string id187_Autosampler_Command, id188_Autosampler_Command_Spurge, id189_Autosampler_Command_Inject, id190_Autosampler_Command_Rinse, id191_Integrated_Oven_Command, id192_Item;
        private string id193_Integrated_Oven_Command_Off, id194_Item, id195_Oven_Command, id196_Oven_Command_ValveR_Position, id197_OvenD_Command_ValveR_Position, id198_OvenC_Command_ValveR_Position;
        private string id199_OvenB_Command_ValveR_Position, id200_OvenA_Command_ValveR_Position, id201_Oven_Command_ValveL_Position, id202_OvenD_Command_ValveL_Position, id203_OvenC_Command_ValveL_Position, id204_OvenB_Command_ValveL_Position;
        private string id205_OvenA_Command_ValveL_Position, id206_Oven_Command_Off, id207_OvenD_Command_Off, id208_OvenC_Command_Off, id209_OvenB_Command_Off, id210_OvenA_Command_Off;
        private string id211_Oven_Command_LinearTemp, id212_OvenD_Command_LinearTemp, id213_OvenC_Command_LinearTemp, id214_OvenB_Command_LinearTemp, id215_OvenA_Command_LinearTemp, id216_Oven_Command_Temperature;
        private string id217_OvenD_Command_Temperature, id218_OvenC_Command_Temperature, id219_OvenB_Command_Temperature, id220_OvenA_Command_Temperature, id221_Integrated_Pump_Command, id222_Item;
        private string id223_Integrated_Pump_Command_Port, id224_Item, id225_Pump_Command, id226_Pump_Command_SolenoidValve, id227_Pump_Command_SolenoidValveD, id228_Pump_Command_SolenoidValveC;
        private string id229_Pump_Command_SolenoidValveB, id230_Pump_Command_SolenoidValveA, id231_Integrated_Syscon_Command, id232_Item, id233_Item, id234_Item;
        private string id235_Syscon_Command, id236_Syscon_Command_Purge, id237_Syscon_Command_Start, id238_Syscon_Command_Event, id239_Syscon_Command_Power, id240_Power;
        private string id241_Event, id242_Purge, id243_SolenoidValve, id244_Port, id245_DegassingUnit, id246_Temperature;
        private string id247_LinearTemperature, id248_Rvl, id249_Rvr, id250_Rv, id251_Wavelength, id252_XeLamp;
        private string id253_Gain, id254_Sensitivity, id255_RecorderRange, id256_Waste, id257_ThresholdLevel, id258_Valve;
        private string id259_DegassingUnitState;

        /// <summary>Serializer of a command element named n: the concrete class comes from xsi:type.</summary>
        internal static XmlSerializer CommandSerializer(string n, string ns) {
            // The lookup and the insert sit under one lock, because Dictionary.Add throws when two
            // threads try to add the same key.
            lock (commandSerializers) {
                XmlSerializer s;
                if (!commandSerializers.TryGetValue(ns + ":" + n, out s)) {
                    // The XmlSerializer framework does not cache serializers built with an
                    // XmlRootAttribute, so each element name must be built once here and then
                    // reused.
                    s = new XmlSerializer(typeof(TimeProgramData.CommandBase), new XmlRootAttribute(n) { Namespace = ns });
                    commandSerializers.Add(ns + ":" + n, s);
                }
                return s;
            }
        }

        /// <summary>
        /// XmlSerializationReader requires this override, and the empty body registers no
        /// callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Entry point for a whole method document. Only UVMethod in no namespace is accepted as
        /// the root.
        /// </summary>
        public object Read211_UVMethod() {
            object o = null;
            // Skips the declaration, comments and whitespace to reach the first content node.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Reference equality works because the reader's names and the id fields come from
                // the same name table.
                if (((object)Reader.LocalName == (object)id1_UVMethod) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    if (methodSerializer == null) {
                        methodSerializer = new XmlSerializer(typeof(global::Calvetix.LCDriver.CBM20A.UVD.MethodData));
                    }
                    // The MethodData serializer reads the whole root element itself, including
                    // every time program command.
                    o = methodSerializer.Deserialize(Reader);
                }
                else {
                    // An element with a different name or namespace at the root stops the read
                    // with an exception.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // If the first content is not an element, UnknownNode handles it and the method
                // returns null.
                UnknownNode(null, @":UVMethod");
            }
            return o;
        }
    }
}
