/*
 * Adds members to the partial XML writer and reader classes for UV method data. Enum values are
 * written as their member names, and undefined values are refused. Time program commands go
 * through separate XmlSerializer instances keyed by namespace and element name, so each command's
 * concrete class travels as xsi:type. The reader's entry point checks that the root is UVMethod,
 * then hands the whole element to an XmlSerializer for MethodData that is created on first use.
 */
namespace Calvetix.BELRARO.CBM20A.UVD.Serializers.MethodData {
    using System.Xml.Serialization;
    using Calvetix.BELRARO.CBM20A.CommonData;

    public partial class XmlSerializationWriterMethodData {

        protected override void InitCallbacks() {
        }

        private string Write1_EnumComponentID(EnumComponentID v) {
            return WriteEnum(v);
        }

        private string Write2_EnumUvdType(EnumUvdType v) {
            return WriteEnum(v);
        }

        private string Write3_EnumPolarity(global::Calvetix.BELRARO.CBM20A.UVD.MethodData.EnumPolarity v) {
            return WriteEnum(v);
        }

        private string Write4_EnumRecycleMode(global::Calvetix.BELRARO.CBM20A.UVD.MethodData.EnumRecycleMode v) {
            return WriteEnum(v);
        }

        /// <summary>Enum member name; a value outside the enum is refused like the generated writers do.</summary>
        private string WriteEnum<T>(T v) where T : struct {
            // IsDefined accepts only declared member values; for example, an undeclared value 7
            // throws with the text 7 and the enum's full name, and Convert.ToInt64 lets any
            // underlying integer type be formatted the same way.
            if (!System.Enum.IsDefined(typeof(T), v)) {
                throw CreateInvalidEnumValueException(System.Convert.ToInt64(v).ToString(System.Globalization.CultureInfo.InvariantCulture), typeof(T).FullName);
            }
            // ToString gives the member name, for example Reversed for EnumPolarity.Reversed,
            // which is the text returned to the caller.
            return v.ToString();
        }

        /// <summary>A time program command: the element n with the command's class as xsi:type.</summary>
        private void Write154_CommandBase(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // A null command produces an element marked xsi:nil only when the element is nullable;
            // otherwise nothing is written.
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Declares the xsi prefix with the standard instance namespace, so the command element
            // can carry its xsi:type attribute under that prefix.
            XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
            xmlns.Add("xsi", System.Xml.Schema.XmlSchema.InstanceNamespace);
            // The command serializer writes into the same Writer as the rest of the document, so
            // the command element appears in place among its siblings.
            XmlSerializationReaderMethodData.CommandSerializer(n, ns).Serialize(Writer, o, xmlns);
        }
    }

    public partial class XmlSerializationReaderMethodData {

        /// <summary>
        /// Built on the first call of Read157_UVMethod and reused after that.
        /// </summary>
        private static XmlSerializer methodSerializer;

        /// <summary>
        /// A serializer fixes the element name it reads and writes through its root attribute, so
        /// one is cached for each key made of ns, a colon and n.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, XmlSerializer> commandSerializers = new System.Collections.Generic.Dictionary<string, XmlSerializer>();

        /// <summary>Serializer of a command element named n: the concrete class comes from xsi:type.</summary>
        internal static XmlSerializer CommandSerializer(string n, string ns) {
            // The lock turns the check and the add into one step, so concurrent callers neither
            // build a second serializer for a key nor make Add throw on a duplicate key.
            lock (commandSerializers) {
                XmlSerializer s;
                if (!commandSerializers.TryGetValue(ns + ":" + n, out s)) {
                    // Typed as CommandBase under the given root name, so when reading, the
                    // xsi:type attribute selects the derived command class.
                    s = new XmlSerializer(typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase), new XmlRootAttribute(n) { Namespace = ns });
                    commandSerializers.Add(ns + ":" + n, s);
                }
                return s;
            }
        }

        private string id1_UVMethod, id2_Item, id3_MethodData, id4_Version, id5_Type, id6_Model;
        private string id7_ConfigurationXml, id8_DataAcquisition, id9_UseAcquisitionStopTime, id10_AcquisitionStopTime, id11_Lamp, id12_WavelengthMode;
        private string id13_Wavelength1, id14_Wavelength2, id15_SamplingRateSelectMode, id16_SamplingRate, id17_Response, id18_Polarity;
        private string id19_UseTemperatureControl, id20_CellTemperature, id21_AutoZero, id22_IntensityUnit, id23_AuxRange, id24_RecycleMode;
        private string id25_RecycleThresholdLevel, id26_RecycleValveDelayTime, id27_RecorderMode, id28_RecorderRatioRange, id29_RecorderRatioThreshold, id30_Item;
        private string id31_RecorderOutputRange, id32_TimeProgram, id33_TimeProgramData, id34_Time, id35_Command, id36_Comment;
        private string id37_CommandBase, id38_UVD_Command, id39_UVD_Command_Zero, id40_UVD_DetA_Command_Zero, id41_UVD_DetB_Command_Zero, id42_UVD_Command_CellTemperature;
        private string id43_Item, id44_Item, id45_UVD_Command_Wavelength2, id46_UVD_DetB_Command_Wavelength2, id47_UVD_DetA_Command_Wavelength2, id48_UVD_Command_Waste;
        private string id49_UVD_DetB_Command_Waste, id50_UVD_DetA_Command_Waste, id51_UVD_Command_Mark, id52_UVD_DetA_Command_Mark, id53_UVD_DetB_Command_Mark, id54_UVD_Command_Lamp;
        private string id55_UVD_DetB_Command_Lamp, id56_UVD_DetA_Command_Lamp, id57_UVD_Command_Response, id58_UVD_DetB_Command_Response, id59_UVD_DetA_Command_Response, id60_Item;
        private string id61_Item, id62_Item, id63_UVD_Command_PolarityType, id64_UVD_DetA_Command_PolarityType, id65_UVD_DetB_Command_PolarityType, id66_UVD_Command_Wavelength1;
        private string id67_UVD_DetA_Command_Wavelength1, id68_UVD_DetB_Command_Wavelength1, id69_UVD_Command_SPD_Plot, id70_UVD_DetB_Command_SPD_Plot, id71_UVD_DetA_Command_SPD_Plot, id72_Syscon_Command;
        private string id73_Syscon_Command_Stop, id74_Syscon_Command_Purge, id75_Syscon_Command_Start, id76_Syscon_Command_Power, id77_Syscon_Command_Event, id78_Autosampler_Command;
        private string id79_Autosampler_Command_Inject, id80_Autosampler_Command_Spurge, id81_Autosampler_Command_Rinse, id82_Oven_Command, id83_Oven_Command_LinearTemp, id84_OvenA_Command_LinearTemp;
        private string id85_OvenB_Command_LinearTemp, id86_OvenD_Command_LinearTemp, id87_OvenC_Command_LinearTemp, id88_Oven_Command_ValveR_Position, id89_OvenD_Command_ValveR_Position, id90_OvenC_Command_ValveR_Position;
        private string id91_OvenA_Command_ValveR_Position, id92_OvenB_Command_ValveR_Position, id93_Oven_Command_Off, id94_OvenA_Command_Off, id95_OvenD_Command_Off, id96_OvenC_Command_Off;
        private string id97_OvenB_Command_Off, id98_Oven_Command_Temperature, id99_OvenC_Command_Temperature, id100_OvenD_Command_Temperature, id101_OvenA_Command_Temperature, id102_OvenB_Command_Temperature;
        private string id103_Oven_Command_ValveL_Position, id104_OvenA_Command_ValveL_Position, id105_OvenD_Command_ValveL_Position, id106_OvenC_Command_ValveL_Position, id107_OvenB_Command_ValveL_Position, id108_Pump_Command;
        private string id109_Pump_Command_SolenoidValve, id110_Pump_Command_SolenoidValveA, id111_Pump_Command_SolenoidValveC, id112_Pump_Command_SolenoidValveB, id113_Pump_Command_SolenoidValveD, id114_Subcon_Command;
        private string id115_Item, id116_Item, id117_Item, id118_Item, id119_Subcon_Command_ValveA_Position, id120_Item;
        private string id121_Item, id122_Subcon_Command_ValveB_Position, id123_Item, id124_Item, id125_Subcon_Command_ValveD_Position, id126_Item;
        private string id127_Item, id128_Subcon_Command_ValveC_Position, id129_Item, id130_Item, id131_FLD_Command, id132_FLD_Command_RF_Plot;
        private string id133_FLD_DetB_Command_RF_Plot, id134_FLD_DetA_Command_RF_Plot, id135_FLD_Command_AnalogOutput2Range, id136_Item, id137_Item, id138_FLD_Command_AnalogOutput1Range;
        private string id139_Item, id140_Item, id141_FLD_Command_Gain, id142_FLD_DetB_Command_Gain, id143_FLD_DetA_Command_Gain, id144_Item;
        private string id145_Item, id146_Item, id147_FLD_Command_Response, id148_FLD_DetB_Command_Response, id149_FLD_DetA_Command_Response, id150_FLD_Command_Lamp;
        private string id151_FLD_DetB_Command_Lamp, id152_FLD_DetA_Command_Lamp, id153_Item, id154_Item, id155_Item, id156_Item;
        private string id157_Item, id158_Item, id159_Item, id160_Item, id161_Item, id162_Item;
        private string id163_Item, id164_Item, id165_Item, id166_Item, id167_Item, id168_Item;
        private string id169_Item, id170_Item, id171_Item, id172_Item, id173_Item, id174_FLD_Command_Mark;
        private string id175_FLD_DetA_Command_Mark, id176_FLD_DetB_Command_Mark, id177_FLD_Command_Zero, id178_FLD_DetB_Command_Zero, id179_FLD_DetA_Command_Zero, id180_FLD_Command_Sensitivity;
        private string id181_FLD_DetB_Command_Sensitivity, id182_FLD_DetA_Command_Sensitivity, id183_Item, id184_Item, id185_Item, id186_Wavelength;
        private string id187_Sensitivity, id188_XeLamp, id189_Temperature, id190_Gain, id191_RecorderRange, id192_Valve;
        private string id193_SolenoidValve, id194_DegassingUnitState, id195_Rvl, id196_Rvr, id197_LinearTemperature, id198_Event;
        private string id199_Power, id200_Purge, id201_Waste;

        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Entry point for a whole method document: only UVMethod in no namespace is accepted as the root;
        /// the members (and the commands by xsi:type) are read by the data class's XML attributes.
        /// </summary>
        public object Read157_UVMethod() {
            object o = null;
            // MoveToContent skips the declaration, whitespace and comments to reach the first
            // element.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Names are compared by reference, like XmlReader name-table strings, so
                // id1_UVMethod and id2_Item must hold the atomized strings from the reader's name
                // table.
                if (((object)Reader.LocalName == (object)id1_UVMethod) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    if (methodSerializer == null) {
                        methodSerializer = new XmlSerializer(typeof(global::Calvetix.BELRARO.CBM20A.UVD.MethodData));
                    }
                    // Deserialize consumes the whole UVMethod element from the current position,
                    // including its commands.
                    o = methodSerializer.Deserialize(Reader);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // When no element is found, UnknownNode reports it with the expected name, o stays
                // null, and null is returned.
                UnknownNode(null, @":UVMethod");
            }
            return o;
        }
    }
}
