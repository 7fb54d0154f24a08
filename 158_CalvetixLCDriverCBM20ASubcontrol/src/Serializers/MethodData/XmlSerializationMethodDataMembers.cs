/*
 * Writes and reads the MethodData XML format through two shared helpers. On the write side, enum
 * values are checked and written as member names. Every time-program command goes through the
 * static WriteCommand, which writes nothing or a nil element for null. Otherwise it hands the
 * object to an XmlSerializer built for CommandBase under the caller's element name, so the
 * concrete class appears as xsi:type. On the read side, ReadRoot checks the root's name and
 * namespace against name-table fields, then deserializes the whole element with a serializer kept
 * in a static field. The MethodDataB classes call both WriteCommand and ReadRoot, so the static
 * serializer cache in CommandSerializer is shared by every writer and reader instance.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodData {
    using System.Xml.Serialization;
    using Calvetix.LCDriver.CommonData;

    /// <summary>
    /// Members of the MethodData writer that its other half calls: the enum writers and the
    /// command writer. A command is written as its concrete class under xsi:type, as the
    /// TimeProgramData.CommandBase XmlInclude list defines it.
    /// </summary>
    public partial class XmlSerializationWriterMethodData {

        /// <summary>
        /// XmlSerializationWriter declares InitCallbacks abstract, so an override is required.
        /// Nothing is registered, so no type is routed to a callback writer.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Goes through the shared WriteEnum check, so an EnumComponentID value with no named
        /// member throws instead of being written as a number.
        /// </summary>
        private string Write1_EnumComponentID(EnumComponentID v) {
            return WriteEnum(v);
        }

        /// <summary>
        /// Applies the same rule as Write1_EnumComponentID to EnumSubControllerType.
        /// </summary>
        private string Write2_EnumSubControllerType(EnumSubControllerType v) {
            return WriteEnum(v);
        }

        /// <summary>Name of a defined enum member; any other value throws.</summary>
        private string WriteEnum<T>(T v) where T : struct {
            // IsDefined looks for a single member with exactly this value. A combination of flag
            // members fails here, and so does an out-of-range cast such as (EnumComponentID)999
            // when no member has that value.
            if (!System.Enum.IsDefined(typeof(T), v)) {
                // The rejected value goes into the exception as an invariant-culture number, for
                // example "999", next to the enum's full type name, so the message does not depend
                // on the thread's culture.
                throw CreateInvalidEnumValueException(System.Convert.ToInt64(v).ToString(System.Globalization.CultureInfo.InvariantCulture), typeof(T).FullName);
            }
            // For a defined value, ToString gives the member name. When two members share one
            // value, the platform does not specify which name comes back.
            return v.ToString();
        }

        /// <summary>
        /// Uses this writer's own XmlWriter, so the command lands at the current position of the
        /// document being written.
        /// </summary>
        private void Write206_CommandBase(string n, string ns, TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            WriteCommand(Writer, n, ns, o, isNullable);
        }

        /// <summary>
        /// Writes a command element named n: nothing (or a nil element when isNullable) for null,
        /// else the command's concrete class under xsi:type.
        /// </summary>
        internal static void WriteCommand(System.Xml.XmlWriter w, string n, string ns, TimeProgramData.CommandBase o, bool isNullable) {
            // With a null command, only isNullable decides the output. The cast makes the test a
            // plain reference comparison.
            if ((object)(o) == null) {
                if (isNullable) {
                    w.WriteStartElement(n, ns);
                    // The attribute goes in the XML Schema instance namespace. The XmlWriter binds
                    // or reuses a prefix for it, so the result is an empty element marked
                    // nil="true".
                    w.WriteAttributeString("nil", System.Xml.Schema.XmlSchema.InstanceNamespace, "true");
                    w.WriteEndElement();
                }
                // A null command with isNullable false returns here having written nothing, so the
                // parent simply has no child element for it.
                return;
            }
            // Passing an XmlSerializerNamespaces replaces the serializer's default xsi and xsd
            // declarations with only the ones added here, so just the xsi prefix is available for
            // xsi:type.
            XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
            xmlns.Add("xsi", System.Xml.Schema.XmlSchema.InstanceNamespace);
            // The serializer is built for CommandBase but receives the concrete object. It writes
            // element n in ns, adds xsi:type for a derived class it knows from CommandBase's
            // XmlInclude list, and throws InvalidOperationException for a derived class it does
            // not know.
            XmlSerializationReaderMethodData.CommandSerializer(n, ns).Serialize(w, o, xmlns);
        }
    }

    /// <summary>
    /// Members of the MethodData reader that its other half calls: the name table fields set by
    /// InitIDs and the document entry point. The SubconMethod root is read into MethodData as its
    /// XML attributes define it; each time program command by its xsi:type.
    /// </summary>
    public partial class XmlSerializationReaderMethodData {

        /// <summary>
        /// Keys are the namespace, a colon and the element name; for example, namespace "urn:m"
        /// with name "Command" gives "urn:m:Command". The field is static, so all instances share
        /// it. It is only touched inside CommandSerializer under a lock on the dictionary.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, XmlSerializer> commandSerializers = new System.Collections.Generic.Dictionary<string, XmlSerializer>();

        /// <summary>
        /// Created on the first root read that passes the name check, then reused. The MethodDataB
        /// reader has its own field of the same name, so each root type gets its own serializer.
        /// </summary>
        private static XmlSerializer methodSerializer;

        /// <summary>
        /// InitIDs fills these strings. id1_SubconMethod and id2_Item are what ReadRoot compares
        /// the root's name and namespace against. Until InitIDs has run they are null, and any root
        /// then fails the name check.
        /// </summary>
        private string id1_SubconMethod, id2_Item, id3_MethodData, id4_Version, id5_Type, id6_Model;
        private string id7_ConfigurationXml, id8_SolenoidValve_Position, id9_ValveA_Position, id10_ValveB_Position, id11_ValveC_Position, id12_ValveD_Position;
        private string id13_DegassingUnitMode, id14_TimeProgram, id15_TimeProgramData, id16_Time, id17_Command, id18_Comment;
        private string id19_CommandBase, id20_Subcon_Command, id21_Item, id22_Item, id23_Item, id24_Item;
        private string id25_Subcon_Command_ValveD_Position, id26_Item, id27_Item, id28_Subcon_Command_ValveC_Position, id29_Item, id30_Item;
        private string id31_Subcon_Command_ValveB_Position, id32_Item, id33_Item, id34_Subcon_Command_ValveA_Position, id35_Item, id36_Item;
        private string id37_RID_Command, id38_RID_Command_Mark, id39_RID_DetB_Command_Mark, id40_RID_DetA_Command_Mark, id41_RID_Command_Zero, id42_RID_DetB_Command_Zero;
        private string id43_RID_DetA_Command_Zero, id44_RID_Command_PurgeEnd, id45_RID_DetB_Command_PurgeEnd, id46_RID_DetA_Command_PurgeEnd, id47_RID_Command_PurgeStart, id48_RID_DetB_Command_PurgeStart;
        private string id49_RID_DetA_Command_PurgeStart, id50_RID_Command_Balance, id51_RID_DetB_Command_Balance, id52_RID_DetA_Command_Balance, id53_Item, id54_Item;
        private string id55_Item, id56_RID_Command_CellTemperature, id57_Item, id58_Item, id59_RID_Command_ThresholdLevel, id60_Item;
        private string id61_Item, id62_RID_Command_PolarityType, id63_RID_DetB_Command_PolarityType, id64_RID_DetA_Command_PolarityType, id65_RID_Command_Response, id66_RID_DetB_Command_Response;
        private string id67_RID_DetA_Command_Response, id68_Integrated_UVD_Command, id69_Integrated_UVD_Command_Zero, id70_Integrated_UVD_Command_Waste, id71_Item, id72_Item;
        private string id73_Integrated_UVD_Command_Lamp, id74_Item, id75_Item, id76_UVD_Command, id77_UVD_Command_Mark, id78_UVD_DetB_Command_Mark;
        private string id79_UVD_DetA_Command_Mark, id80_UVD_Command_Zero, id81_UVD_DetB_Command_Zero, id82_UVD_DetA_Command_Zero, id83_UVD_Command_SPD_Plot, id84_UVD_DetB_Command_SPD_Plot;
        private string id85_UVD_DetA_Command_SPD_Plot, id86_Item, id87_Item, id88_Item, id89_UVD_Command_Waste, id90_UVD_DetB_Command_Waste;
        private string id91_UVD_DetA_Command_Waste, id92_UVD_Command_CellTemperature, id93_Item, id94_Item, id95_UVD_Command_PolarityType, id96_UVD_DetB_Command_PolarityType;
        private string id97_UVD_DetA_Command_PolarityType, id98_UVD_Command_Response, id99_UVD_DetB_Command_Response, id100_UVD_DetA_Command_Response, id101_UVD_Command_Lamp, id102_UVD_DetB_Command_Lamp;
        private string id103_UVD_DetA_Command_Lamp, id104_UVD_Command_Wavelength2, id105_UVD_DetB_Command_Wavelength2, id106_UVD_DetA_Command_Wavelength2, id107_UVD_Command_Wavelength1, id108_UVD_DetB_Command_Wavelength1;
        private string id109_UVD_DetA_Command_Wavelength1, id110_FLD_Command, id111_FLD_Command_Mark, id112_FLD_DetB_Command_Mark, id113_FLD_DetA_Command_Mark, id114_FLD_Command_Zero;
        private string id115_FLD_DetB_Command_Zero, id116_FLD_DetA_Command_Zero, id117_FLD_Command_RF_Plot, id118_FLD_DetB_Command_RF_Plot, id119_FLD_DetA_Command_RF_Plot, id120_FLD_Command_AnalogOutput2Range;
        private string id121_Item, id122_Item, id123_FLD_Command_AnalogOutput1Range, id124_Item, id125_Item, id126_FLD_Command_Sensitivity;
        private string id127_FLD_DetB_Command_Sensitivity, id128_FLD_DetA_Command_Sensitivity, id129_FLD_Command_Gain, id130_FLD_DetB_Command_Gain, id131_FLD_DetA_Command_Gain, id132_Item;
        private string id133_Item, id134_Item, id135_FLD_Command_Response, id136_FLD_DetB_Command_Response, id137_FLD_DetA_Command_Response, id138_FLD_Command_Lamp;
        private string id139_FLD_DetB_Command_Lamp, id140_FLD_DetA_Command_Lamp, id141_Item, id142_Item, id143_Item, id144_Item;
        private string id145_Item, id146_Item, id147_Item, id148_Item, id149_Item, id150_Item;
        private string id151_Item, id152_Item, id153_Item, id154_Item, id155_Item, id156_Item;
        private string id157_Item, id158_Item, id159_Item, id160_Item, id161_Item, id162_Item;
        private string id163_Item, id164_Item, id165_Integrated_Autosampler_Command, id166_Item, id167_Item, id168_Item;
        private string id169_Autosampler_Command, id170_Autosampler_Command_Spurge, id171_Autosampler_Command_Inject, id172_Autosampler_Command_Rinse, id173_Integrated_Oven_Command, id174_Item;
        private string id175_Integrated_Oven_Command_Off, id176_Item, id177_Oven_Command, id178_Oven_Command_ValveR_Position, id179_OvenD_Command_ValveR_Position, id180_OvenC_Command_ValveR_Position;
        private string id181_OvenB_Command_ValveR_Position, id182_OvenA_Command_ValveR_Position, id183_Oven_Command_ValveL_Position, id184_OvenD_Command_ValveL_Position, id185_OvenC_Command_ValveL_Position, id186_OvenB_Command_ValveL_Position;
        private string id187_OvenA_Command_ValveL_Position, id188_Oven_Command_Off, id189_OvenD_Command_Off, id190_OvenC_Command_Off, id191_OvenB_Command_Off, id192_OvenA_Command_Off;
        private string id193_Oven_Command_LinearTemp, id194_OvenD_Command_LinearTemp, id195_OvenC_Command_LinearTemp, id196_OvenB_Command_LinearTemp, id197_OvenA_Command_LinearTemp, id198_Oven_Command_Temperature;
        private string id199_OvenD_Command_Temperature, id200_OvenC_Command_Temperature, id201_OvenB_Command_Temperature, id202_OvenA_Command_Temperature, id203_Integrated_Pump_Command, id204_Item;
        private string id205_Integrated_Pump_Command_Port, id206_Item, id207_Pump_Command, id208_Pump_Command_SolenoidValve, id209_Pump_Command_SolenoidValveD, id210_Pump_Command_SolenoidValveC;
        private string id211_Pump_Command_SolenoidValveB, id212_Pump_Command_SolenoidValveA, id213_Integrated_Syscon_Command, id214_Item, id215_Item, id216_Item;
        private string id217_Syscon_Command, id218_Syscon_Command_Purge, id219_Syscon_Command_Start, id220_Syscon_Command_Event, id221_Syscon_Command_Power, id222_Power;
        private string id223_Event, id224_Purge, id225_SolenoidValve, id226_Port, id227_DegassingUnit, id228_Temperature;
        private string id229_LinearTemperature, id230_Rvl, id231_Rvr, id232_Rv, id233_Wavelength, id234_XeLamp;
        private string id235_Response, id236_Gain, id237_Sensitivity, id238_RecorderRange, id239_Lamp, id240_Polarity;
        private string id241_Waste, id242_ThresholdLevel, id243_Valve, id244_DegassingUnitState;

        /// <summary>Serializer of a command element named n: the concrete class comes from xsi:type.</summary>
        internal static XmlSerializer CommandSerializer(string n, string ns) {
            // The lock covers both the lookup and the insert, so two threads asking for the same
            // key cannot both reach Add, which would throw on the duplicate key.
            lock (commandSerializers) {
                XmlSerializer s;
                // An element local name cannot contain a colon, so a key still splits
                // unambiguously at its last colon.
                if (!commandSerializers.TryGetValue(ns + ":" + n, out s)) {
                    // The XmlRootAttribute replaces CommandBase's own root name with n in ns.
                    // Serializers built with an XmlRootAttribute do not share their generated code
                    // between instances, which is why each one is stored here and reused instead
                    // of rebuilt per command.
                    s = new XmlSerializer(typeof(TimeProgramData.CommandBase), new XmlRootAttribute(n) { Namespace = ns });
                    commandSerializers.Add(ns + ":" + n, s);
                }
                return s;
            }
        }

        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Entry point for a whole method document. Only SubconMethod in no namespace is accepted
        /// as the root.
        /// </summary>
        public object Read209_SubconMethod() {
            // Hands this class's name-table fields and its static methodSerializer to ReadRoot.
            // The first successful call creates the MethodData serializer, and later calls reuse
            // it.
            return ReadRoot(Reader, id1_SubconMethod, id2_Item, typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodData), ref methodSerializer);
        }

        /// <summary>Reads the root element (name, ns) of the reader r into type t.</summary>
        internal static object ReadRoot(System.Xml.XmlReader r, string name, string ns, System.Type t, ref XmlSerializer serializer) {
            // MoveToContent skips an XML declaration, whitespace, comments and processing
            // instructions, so any of these may come before the root.
            r.MoveToContent();
            if (r.NodeType != System.Xml.XmlNodeType.Element) {
                // A reader already at end of input, or stopped on text rather than an element,
                // yields null instead of an exception. Callers must handle a null result for an
                // empty document.
                return null;
            }
            // Local name and namespace must both match. For example, a SubconBMethod root given to
            // the MethodData reader throws with "Unexpected root element <SubconBMethod>
            // (SubconMethod expected)."
            if (r.LocalName != name || r.NamespaceURI != ns) {
                throw new System.InvalidOperationException("Unexpected root element <" + r.LocalName + "> (" + name + " expected).");
            }
            // The serializer is created only after the root check passes, so a wrong document
            // never builds one. The ref parameter stores it back into the caller's static field.
            if (serializer == null) {
                serializer = new XmlSerializer(t);
            }
            // Deserialize reads the whole root element with XmlSerializer's own mapping for t,
            // which checks the root element again against t's XML attributes.
            return serializer.Deserialize(r);
        }
    }
}
