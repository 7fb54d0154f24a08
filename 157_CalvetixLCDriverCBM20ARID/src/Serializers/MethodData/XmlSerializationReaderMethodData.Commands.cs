/*
 * Reads the command elements of a method's time program from XML and turns each into a typed
 * TimeProgramData command object. ReadCommand does the work for every element: it takes the
 * namespace and local name of the element at the current Reader position, finds or builds an
 * XmlSerializer rooted on that name for CommandBase, and deserializes the element. The ReadNN
 * wrappers each call ReadCommand and cast the result to their own return type. The serializer
 * table is static, so all reader instances and threads share it, and every access to it is locked.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Calvetix.LCDriver.CommonData;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;

    /// <summary>
    /// The command readers the other pieces of this reader call and no piece holds. Each reads the
    /// command element at the reader as its xsi:type names it, through the TimeProgramData.CommandBase
    /// XmlInclude list, and hands it on as the command class its name says.
    /// </summary>
    public partial class XmlSerializationReaderMethodData {

        /// <summary>
        /// Shared by every instance of the reader, so a serializer built while reading one document
        /// is reused by later ones. Keys are the namespace URI, a colon, then the local name.
        /// Entries are only ever added, so the table holds one serializer per distinct command
        /// element name seen. The framework does not cache serializers built with an
        /// XmlRootAttribute, so without this table every command read would build a new serializer.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> commandSerializers = new Dictionary<string, XmlSerializer>();

        /// <summary>The command element at the reader; one serializer per element name, kept for reuse.</summary>
        private TimeProgramData.CommandBase ReadCommand() {
            XmlSerializer serializer;
            // Precondition: Reader must be on the start tag of the command element, because its
            // name and namespace here fix the root the serializer will accept. For an element Step
            // in namespace urn:a the key is urn:a:Step, and the same local name under another
            // namespace gets its own entry.
            string key = Reader.NamespaceURI + ":" + Reader.LocalName;
            // The lookup and the insert sit in one lock because Dictionary cannot take a write
            // alongside other reads or writes. If two threads miss at the same moment, the second
            // waits here and then finds the first one's entry, instead of calling Add with a key
            // that already exists.
            lock (commandSerializers) {
                if (!commandSerializers.TryGetValue(key, out serializer)) {
                    // Rooted at the element's own name because a serializer only accepts an
                    // element whose name and namespace match its root. A serializer cached under
                    // one key therefore cannot be reused for a differently named element.
                    serializer = new XmlSerializer(typeof(TimeProgramData.CommandBase), new XmlRootAttribute(Reader.LocalName) { Namespace = Reader.NamespaceURI });
                    commandSerializers.Add(key, serializer);
                }
            }
            // Runs outside the lock, so a long deserialization does not hold up other threads'
            // lookups. The returned object is the class the xsi:type names. The wrappers below
            // cast it, so an element whose type does not fit a wrapper's return type fails with an
            // InvalidCastException rather than handing back the wrong object.
            return (TimeProgramData.CommandBase)serializer.Deserialize(Reader);
        }

        /// <summary>
        /// Every wrapper below has this same form: a call to ReadCommand and a cast to the return
        /// type. A new command class therefore needs only a new subclass reachable through
        /// CommandBase and a wrapper like this. Its element name needs no setup, because
        /// ReadCommand builds the serializer on first use.
        /// </summary>
        private Integrated_Pump_Command_Port Read23_Integrated_Pump_Command_Port(bool isNullable, bool checkType) { return (Integrated_Pump_Command_Port)ReadCommand(); }
        /// <summary>
        /// Names ending in _Item do not carry a class name. For these wrappers the return type and
        /// the cast decide which class is expected, here Integrated_Pump_Command_DegassingUnit.
        /// </summary>
        private Integrated_Pump_Command_DegassingUnit Read24_Item(bool isNullable, bool checkType) { return (Integrated_Pump_Command_DegassingUnit)ReadCommand(); }
        private Integrated_Pump_Command Read25_Integrated_Pump_Command(bool isNullable, bool checkType) { return (Integrated_Pump_Command)ReadCommand(); }
        /// <summary>
        /// The oven wrappers read the plain Oven classes and the OvenA to OvenD classes separately.
        /// Each cast is to one exact class, so an OvenA element passes an Oven wrapper's cast only
        /// if OvenA derives from that class.
        /// </summary>
        private Oven_Command_Temperature Read26_Oven_Command_Temperature(bool isNullable, bool checkType) { return (Oven_Command_Temperature)ReadCommand(); }
        private OvenA_Command_Temperature Read27_OvenA_Command_Temperature(bool isNullable, bool checkType) { return (OvenA_Command_Temperature)ReadCommand(); }
        private Oven_Command_LinearTemp Read28_Oven_Command_LinearTemp(bool isNullable, bool checkType) { return (Oven_Command_LinearTemp)ReadCommand(); }
        private OvenA_Command_LinearTemp Read29_OvenA_Command_LinearTemp(bool isNullable, bool checkType) { return (OvenA_Command_LinearTemp)ReadCommand(); }
        private OvenA_Command_Off Read31_OvenA_Command_Off(bool isNullable, bool checkType) { return (OvenA_Command_Off)ReadCommand(); }
        private OvenB_Command_Temperature Read36_OvenB_Command_Temperature(bool isNullable, bool checkType) { return (OvenB_Command_Temperature)ReadCommand(); }
        private OvenB_Command_LinearTemp Read37_OvenB_Command_LinearTemp(bool isNullable, bool checkType) { return (OvenB_Command_LinearTemp)ReadCommand(); }
        private OvenB_Command_Off Read38_OvenB_Command_Off(bool isNullable, bool checkType) { return (OvenB_Command_Off)ReadCommand(); }
        private OvenC_Command_Temperature Read41_OvenC_Command_Temperature(bool isNullable, bool checkType) { return (OvenC_Command_Temperature)ReadCommand(); }
        private OvenC_Command_LinearTemp Read42_OvenC_Command_LinearTemp(bool isNullable, bool checkType) { return (OvenC_Command_LinearTemp)ReadCommand(); }
        private OvenC_Command_Off Read43_OvenC_Command_Off(bool isNullable, bool checkType) { return (OvenC_Command_Off)ReadCommand(); }
        private OvenD_Command_Temperature Read46_OvenD_Command_Temperature(bool isNullable, bool checkType) { return (OvenD_Command_Temperature)ReadCommand(); }
        private OvenD_Command_LinearTemp Read47_OvenD_Command_LinearTemp(bool isNullable, bool checkType) { return (OvenD_Command_LinearTemp)ReadCommand(); }
        private OvenD_Command_Off Read48_OvenD_Command_Off(bool isNullable, bool checkType) { return (OvenD_Command_Off)ReadCommand(); }
        /// <summary>
        /// The FLD wrappers come in pairs: a plain class and its DetA counterpart. Which serializer
        /// is used depends only on the element name at Reader, not on which wrapper made the call.
        /// </summary>
        private FLD_Command_Response Read82_FLD_Command_Response(bool isNullable, bool checkType) { return (FLD_Command_Response)ReadCommand(); }
        private FLD_DetA_Command_Response Read83_FLD_DetA_Command_Response(bool isNullable, bool checkType) { return (FLD_DetA_Command_Response)ReadCommand(); }
        private FLD_Command_UseTemperatureControl Read84_Item(bool isNullable, bool checkType) { return (FLD_Command_UseTemperatureControl)ReadCommand(); }
        private FLD_DetA_Command_UseTemperatureControl Read85_Item(bool isNullable, bool checkType) { return (FLD_DetA_Command_UseTemperatureControl)ReadCommand(); }
        private FLD_Command_Gain Read86_FLD_Command_Gain(bool isNullable, bool checkType) { return (FLD_Command_Gain)ReadCommand(); }
        private FLD_DetA_Command_Gain Read87_FLD_DetA_Command_Gain(bool isNullable, bool checkType) { return (FLD_DetA_Command_Gain)ReadCommand(); }
        private FLD_Command_Sensitivity Read88_FLD_Command_Sensitivity(bool isNullable, bool checkType) { return (FLD_Command_Sensitivity)ReadCommand(); }
        private FLD_DetA_Command_Sensitivity Read89_FLD_DetA_Command_Sensitivity(bool isNullable, bool checkType) { return (FLD_DetA_Command_Sensitivity)ReadCommand(); }
        private FLD_Command_AnalogOutput1Range Read90_FLD_Command_AnalogOutput1Range(bool isNullable, bool checkType) { return (FLD_Command_AnalogOutput1Range)ReadCommand(); }
        private FLD_DetA_Command_AnalogOutput1Range Read91_Item(bool isNullable, bool checkType) { return (FLD_DetA_Command_AnalogOutput1Range)ReadCommand(); }
        private FLD_Command_AnalogOutput2Range Read92_FLD_Command_AnalogOutput2Range(bool isNullable, bool checkType) { return (FLD_Command_AnalogOutput2Range)ReadCommand(); }
        private FLD_DetA_Command_AnalogOutput2Range Read93_Item(bool isNullable, bool checkType) { return (FLD_DetA_Command_AnalogOutput2Range)ReadCommand(); }
        private FLD_Command_RF_Plot Read94_FLD_Command_RF_Plot(bool isNullable, bool checkType) { return (FLD_Command_RF_Plot)ReadCommand(); }
        private FLD_DetA_Command_RF_Plot Read95_FLD_DetA_Command_RF_Plot(bool isNullable, bool checkType) { return (FLD_DetA_Command_RF_Plot)ReadCommand(); }
        private FLD_Command_Zero Read96_FLD_Command_Zero(bool isNullable, bool checkType) { return (FLD_Command_Zero)ReadCommand(); }
        private FLD_DetA_Command_Zero Read97_FLD_DetA_Command_Zero(bool isNullable, bool checkType) { return (FLD_DetA_Command_Zero)ReadCommand(); }
        private FLD_Command_Mark Read98_FLD_Command_Mark(bool isNullable, bool checkType) { return (FLD_Command_Mark)ReadCommand(); }
        private FLD_DetA_Command_Mark Read99_FLD_DetA_Command_Mark(bool isNullable, bool checkType) { return (FLD_DetA_Command_Mark)ReadCommand(); }
        /// <summary>
        /// The DetB wrappers share cache entries with any other wrapper that reads an element of
        /// the same name, because the key ignores the class the caller expects.
        /// </summary>
        private FLD_DetB_Command_Response Read109_FLD_DetB_Command_Response(bool isNullable, bool checkType) { return (FLD_DetB_Command_Response)ReadCommand(); }
        private FLD_DetB_Command_UseTemperatureControl Read110_Item(bool isNullable, bool checkType) { return (FLD_DetB_Command_UseTemperatureControl)ReadCommand(); }
        private FLD_DetB_Command_Gain Read111_FLD_DetB_Command_Gain(bool isNullable, bool checkType) { return (FLD_DetB_Command_Gain)ReadCommand(); }
        private FLD_DetB_Command_Sensitivity Read112_FLD_DetB_Command_Sensitivity(bool isNullable, bool checkType) { return (FLD_DetB_Command_Sensitivity)ReadCommand(); }
        private FLD_DetB_Command_AnalogOutput1Range Read113_Item(bool isNullable, bool checkType) { return (FLD_DetB_Command_AnalogOutput1Range)ReadCommand(); }
        private FLD_DetB_Command_AnalogOutput2Range Read114_Item(bool isNullable, bool checkType) { return (FLD_DetB_Command_AnalogOutput2Range)ReadCommand(); }
        private FLD_DetB_Command_RF_Plot Read115_FLD_DetB_Command_RF_Plot(bool isNullable, bool checkType) { return (FLD_DetB_Command_RF_Plot)ReadCommand(); }
        private FLD_DetB_Command_Zero Read116_FLD_DetB_Command_Zero(bool isNullable, bool checkType) { return (FLD_DetB_Command_Zero)ReadCommand(); }
        private FLD_DetB_Command_Mark Read117_FLD_DetB_Command_Mark(bool isNullable, bool checkType) { return (FLD_DetB_Command_Mark)ReadCommand(); }
        /// <summary>
        /// Reads a whole FLD_Command element in one Deserialize call, so it leaves the Reader in
        /// the same state as the narrower FLD wrappers above.
        /// </summary>
        private FLD_Command Read118_FLD_Command(bool isNullable, bool checkType) { return (FLD_Command)ReadCommand(); }
        /// <summary>
        /// The UVD wrappers differ only in their cast. A DetA element and a DetB element with the
        /// same name would share one serializer and be told apart only by xsi:type.
        /// </summary>
        private UVD_Command_Wavelength1 Read119_UVD_Command_Wavelength1(bool isNullable, bool checkType) { return (UVD_Command_Wavelength1)ReadCommand(); }
        private UVD_DetA_Command_Wavelength1 Read120_UVD_DetA_Command_Wavelength1(bool isNullable, bool checkType) { return (UVD_DetA_Command_Wavelength1)ReadCommand(); }
        private UVD_DetA_Command_Wavelength2 Read122_UVD_DetA_Command_Wavelength2(bool isNullable, bool checkType) { return (UVD_DetA_Command_Wavelength2)ReadCommand(); }
        private UVD_DetB_Command_Wavelength1 Read141_UVD_DetB_Command_Wavelength1(bool isNullable, bool checkType) { return (UVD_DetB_Command_Wavelength1)ReadCommand(); }
        /// <summary>
        /// The Integrated_UVD wrappers, like the Integrated_Pump ones above, rely on the same
        /// static cache, so their first read in a process pays the cost of building the serializer.
        /// </summary>
        private Integrated_UVD_Command_Lamp Read155_Integrated_UVD_Command_Lamp(bool isNullable, bool checkType) { return (Integrated_UVD_Command_Lamp)ReadCommand(); }
        private Integrated_UVD_Command_Response Read156_Item(bool isNullable, bool checkType) { return (Integrated_UVD_Command_Response)ReadCommand(); }
        private Integrated_UVD_Command_PolarityType Read157_Item(bool isNullable, bool checkType) { return (Integrated_UVD_Command_PolarityType)ReadCommand(); }
        private Integrated_UVD_Command_Waste Read158_Integrated_UVD_Command_Waste(bool isNullable, bool checkType) { return (Integrated_UVD_Command_Waste)ReadCommand(); }
        private Integrated_UVD_Command_Zero Read159_Integrated_UVD_Command_Zero(bool isNullable, bool checkType) { return (Integrated_UVD_Command_Zero)ReadCommand(); }
        private Integrated_UVD_Command Read160_Integrated_UVD_Command(bool isNullable, bool checkType) { return (Integrated_UVD_Command)ReadCommand(); }
        /// <summary>
        /// The RID wrappers again pair a plain class with its DetA counterpart. A cast mismatch
        /// here surfaces as an InvalidCastException at the caller.
        /// </summary>
        private RID_Command_Response Read161_RID_Command_Response(bool isNullable, bool checkType) { return (RID_Command_Response)ReadCommand(); }
        private RID_DetA_Command_Response Read162_RID_DetA_Command_Response(bool isNullable, bool checkType) { return (RID_DetA_Command_Response)ReadCommand(); }
        private RID_Command_PolarityType Read163_RID_Command_PolarityType(bool isNullable, bool checkType) { return (RID_Command_PolarityType)ReadCommand(); }
        private RID_DetA_Command_PolarityType Read164_RID_DetA_Command_PolarityType(bool isNullable, bool checkType) { return (RID_DetA_Command_PolarityType)ReadCommand(); }
        private RID_Command_ThresholdLevel Read165_RID_Command_ThresholdLevel(bool isNullable, bool checkType) { return (RID_Command_ThresholdLevel)ReadCommand(); }
        private RID_DetA_Command_ThresholdLevel Read166_Item(bool isNullable, bool checkType) { return (RID_DetA_Command_ThresholdLevel)ReadCommand(); }
        private RID_DetA_Command_CellTemperature Read168_Item(bool isNullable, bool checkType) { return (RID_DetA_Command_CellTemperature)ReadCommand(); }
        /// <summary>
        /// The RID DetB wrappers follow the same rule. The element's xsi:type must name exactly the
        /// class in the cast, or a class derived from it.
        /// </summary>
        private RID_DetB_Command_Response Read181_RID_DetB_Command_Response(bool isNullable, bool checkType) { return (RID_DetB_Command_Response)ReadCommand(); }
        private RID_DetB_Command_PolarityType Read182_RID_DetB_Command_PolarityType(bool isNullable, bool checkType) { return (RID_DetB_Command_PolarityType)ReadCommand(); }
        private RID_DetB_Command_ThresholdLevel Read183_Item(bool isNullable, bool checkType) { return (RID_DetB_Command_ThresholdLevel)ReadCommand(); }
        /// <summary>
        /// Like the rest, returns whatever ReadCommand yields after the cast. An
        /// InvalidOperationException from Deserialize, such as one raised for malformed XML, passes
        /// straight up to the caller because no wrapper here catches it.
        /// </summary>
        private RID_DetB_Command_CellTemperature Read184_Item(bool isNullable, bool checkType) { return (RID_DetB_Command_CellTemperature)ReadCommand(); }
    }
}
