/*
 * Reads and writes a method document by handing the work to nested XmlSerializer instances instead
 * of walking elements one by one. Read155_RFMethod checks the root element against the name table
 * fields and then lets a MethodData serializer read the whole subtree. Time program commands go
 * both ways through CommandSerializer, which keeps one CommandBase serializer per element name and
 * namespace. Because the writer uses that same serializer, a command is read back under the same
 * element name it was written with, while xsi:type picks the concrete command class. Both caches
 * are static and shared by every reader and writer instance.
 */
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.FLD.Serializers.MethodData {

    /// <summary>
    /// Members of the MethodData reader that its other half calls: the name table fields set by
    /// InitIDs and the document entry point. The RFMethod root is read into MethodData as its
    /// XML attributes define it (time program commands by their xsi:type).
    /// </summary>
    public partial class XmlSerializationReaderMethodData {

        /// <summary>
        /// Shared by all reader instances and built on the first accepted root; later documents
        /// reuse it.
        /// </summary>
        private static XmlSerializer methodSerializer;

        /// <summary>
        /// The checks below compare by reference, so these strings must be the instances held in
        /// the reader's name table; a name read from the document then matches only when it is that
        /// same atomized string.
        /// </summary>
        private string id1_RFMethod, id2_Item, id3_MethodData, id4_Version, id5_Type, id6_Model, id7_ConfigurationXml, id8_DataAcquisition, id9_UseAcquisitionStopTime, id10_AcquisitionStopTime, id11_Lamp, id12_WavelengthMode, id13_EmissionWavelength1_ZeroOrder, id14_ExcitationWavelength1, id15_EmissionWavelength1, id16_ExcitationWavelength2, id17_EmissionWavelength2, id18_ExcitationWavelength3, id19_EmissionWavelength3, id20_ExcitationWavelength4, id21_EmissionWavelength4, id22_SamplingRateSelectMode, id23_SamplingRate, id24_Response, id25_Gain, id26_Sensitivity, id27_UseTemperatureControl, id28_CellTemperature, id29_AutoZero, id30_AnalogOutput1Mode, id31_AnalogOutput1Range, id32_AnalogOutput2Mode, id33_AnalogOutput2Range, id34_TimeProgram, id35_TimeProgramData, id36_Time, id37_Command, id38_Comment, id39_CommandBase, id40_UVD_Command, id41_UVD_Command_Zero, id42_UVD_DetA_Command_Zero, id43_UVD_DetB_Command_Zero, id44_UVD_Command_CellTemperature, id45_Item, id46_Item, id47_UVD_Command_Wavelength2, id48_UVD_DetB_Command_Wavelength2, id49_UVD_DetA_Command_Wavelength2, id50_UVD_Command_Waste, id51_UVD_DetB_Command_Waste, id52_UVD_DetA_Command_Waste, id53_UVD_Command_Mark, id54_UVD_DetA_Command_Mark, id55_UVD_DetB_Command_Mark, id56_UVD_Command_Lamp, id57_UVD_DetB_Command_Lamp, id58_UVD_DetA_Command_Lamp, id59_UVD_Command_Response, id60_UVD_DetB_Command_Response, id61_UVD_DetA_Command_Response, id62_Item, id63_Item, id64_Item, id65_UVD_Command_PolarityType, id66_UVD_DetA_Command_PolarityType, id67_UVD_DetB_Command_PolarityType, id68_UVD_Command_Wavelength1, id69_UVD_DetA_Command_Wavelength1, id70_UVD_DetB_Command_Wavelength1, id71_UVD_Command_SPD_Plot, id72_UVD_DetB_Command_SPD_Plot, id73_UVD_DetA_Command_SPD_Plot, id74_Syscon_Command, id75_Syscon_Command_Stop, id76_Syscon_Command_Purge, id77_Syscon_Command_Start, id78_Syscon_Command_Power, id79_Syscon_Command_Event, id80_Autosampler_Command, id81_Autosampler_Command_Inject, id82_Autosampler_Command_Spurge, id83_Autosampler_Command_Rinse, id84_Oven_Command, id85_Oven_Command_LinearTemp, id86_OvenA_Command_LinearTemp, id87_OvenB_Command_LinearTemp, id88_OvenD_Command_LinearTemp, id89_OvenC_Command_LinearTemp, id90_Oven_Command_ValveR_Position, id91_OvenD_Command_ValveR_Position, id92_OvenC_Command_ValveR_Position, id93_OvenA_Command_ValveR_Position, id94_OvenB_Command_ValveR_Position, id95_Oven_Command_Off, id96_OvenA_Command_Off, id97_OvenD_Command_Off, id98_OvenC_Command_Off, id99_OvenB_Command_Off, id100_Oven_Command_Temperature, id101_OvenC_Command_Temperature, id102_OvenD_Command_Temperature, id103_OvenA_Command_Temperature, id104_OvenB_Command_Temperature, id105_Oven_Command_ValveL_Position, id106_OvenA_Command_ValveL_Position, id107_OvenD_Command_ValveL_Position, id108_OvenC_Command_ValveL_Position, id109_OvenB_Command_ValveL_Position, id110_Pump_Command, id111_Pump_Command_SolenoidValve, id112_Pump_Command_SolenoidValveA, id113_Pump_Command_SolenoidValveC, id114_Pump_Command_SolenoidValveB, id115_Pump_Command_SolenoidValveD, id116_Subcon_Command, id117_Item, id118_Item, id119_Item, id120_Item, id121_Subcon_Command_ValveA_Position, id122_Item, id123_Item, id124_Subcon_Command_ValveB_Position, id125_Item, id126_Item, id127_Subcon_Command_ValveD_Position, id128_Item, id129_Item, id130_Subcon_Command_ValveC_Position, id131_Item, id132_Item, id133_FLD_Command, id134_FLD_Command_RF_Plot, id135_FLD_DetB_Command_RF_Plot, id136_FLD_DetA_Command_RF_Plot, id137_FLD_Command_AnalogOutput2Range, id138_Item, id139_Item, id140_FLD_Command_AnalogOutput1Range, id141_Item, id142_Item, id143_FLD_Command_Gain, id144_FLD_DetB_Command_Gain, id145_FLD_DetA_Command_Gain, id146_Item, id147_Item, id148_Item, id149_FLD_Command_Response, id150_FLD_DetB_Command_Response, id151_FLD_DetA_Command_Response, id152_FLD_Command_Lamp, id153_FLD_DetB_Command_Lamp, id154_FLD_DetA_Command_Lamp, id155_Item, id156_Item, id157_Item, id158_Item, id159_Item, id160_Item, id161_Item, id162_Item, id163_Item, id164_Item, id165_Item, id166_Item, id167_Item, id168_Item, id169_Item, id170_Item, id171_Item, id172_Item, id173_Item, id174_Item, id175_Item, id176_FLD_Command_Mark, id177_FLD_DetA_Command_Mark, id178_FLD_DetB_Command_Mark, id179_FLD_Command_Zero, id180_FLD_DetB_Command_Zero, id181_FLD_DetA_Command_Zero, id182_FLD_Command_Sensitivity, id183_FLD_DetB_Command_Sensitivity, id184_FLD_DetA_Command_Sensitivity, id185_Item, id186_Item, id187_Item, id188_Wavelength, id189_XeLamp, id190_Temperature, id191_RecorderRange, id192_Valve, id193_SolenoidValve, id194_DegassingUnitState, id195_Rvl, id196_Rvr, id197_LinearTemperature, id198_Event, id199_Power, id200_Purge, id201_Polarity, id202_Waste;

        /// <summary>
        /// No callbacks are registered; the reads here go through nested serializers and do not use
        /// them.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>Entry point for a whole method document. Only RFMethod in no namespace is accepted as the root.</summary>
        public object Read155_RFMethod() {
            object o = null;
            // Skips whitespace, comments and the XML declaration so the check below sees the first
            // content node.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Both the local name and the namespace must match; an RFMethod element in any
                // other namespace takes the throw branch.
                if (((object)Reader.LocalName == (object)id1_RFMethod) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    if (methodSerializer == null) {
                        methodSerializer = new XmlSerializer(typeof(global::Calvetix.BELRARO.CBM20A.FLD.MethodData));
                    }
                    // The nested serializer consumes the root element and its whole subtree, and
                    // its result is returned as is.
                    o = methodSerializer.Deserialize(Reader);
                }
                else {
                    // Any other root element is an error rather than something skipped.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Non-element content, such as the end of an empty document, goes to UnknownNode,
                // and the method returns null.
                UnknownNode(null, @":RFMethod");
            }
            return o;
        }

        /// <summary>
        /// The key is the namespace, a colon and the element name, so one name in two namespaces
        /// gets two serializers. The lock on the dictionary itself guards it, since every instance
        /// shares it.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, XmlSerializer> commandSerializers = new System.Collections.Generic.Dictionary<string, XmlSerializer>();

        /// <summary>Serializer of a command element named n: the concrete class comes from xsi:type.</summary>
        internal static XmlSerializer CommandSerializer(string n, string ns) {
            lock (commandSerializers) {
                XmlSerializer s;
                // For n = Command and an empty ns the key is ":Command"; a second call with those
                // values returns the stored serializer.
                if (!commandSerializers.TryGetValue(ns + ":" + n, out s)) {
                    // The root override makes the serializer read and write an element named n in
                    // ns instead of the CommandBase default name. A serializer built with a root
                    // override is costly to create, so each one is built once and kept.
                    s = new XmlSerializer(typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase), new XmlRootAttribute(n) { Namespace = ns });
                    commandSerializers.Add(ns + ":" + n, s);
                }
                return s;
            }
        }
    }

    /// <summary>
    /// Members of the MethodData writer that its other half calls: the enum writers and the
    /// command writer. A command is written as its concrete class under xsi:type, as the
    /// TimeProgramData.CommandBase XmlInclude list defines it.
    /// </summary>
    public partial class XmlSerializationWriterMethodData {

        /// <summary>
        /// Both enum writers turn the value into its member name through WriteEnum.
        /// </summary>
        private string Write1_EnumComponentID(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            return WriteEnum(v);
        }

        private string Write2_EnumFldType(Calvetix.BELRARO.CBM20A.CommonData.EnumFldType v) {
            return WriteEnum(v);
        }

        /// <summary>Name of a defined enum member; any other value throws.</summary>
        private string WriteEnum<T>(T v) where T : struct {
            // Only a value equal to one named member passes; a combination of members or a number
            // with no name throws.
            if (!System.Enum.IsDefined(typeof(T), v)) {
                // The offending value is reported as its invariant-culture integer text, e.g. 7
                // becomes "7".
                throw CreateInvalidEnumValueException(System.Convert.ToInt64(v).ToString(System.Globalization.CultureInfo.InvariantCulture), typeof(T).FullName);
            }
            return v.ToString();
        }

        private void Write152_CommandBase(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // A null command writes an xsi:nil element only when nullable; otherwise nothing is
            // written.
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
            // Declares the xsi prefix, so the xsi:type attribute naming the concrete command class
            // is written with it.
            xmlns.Add("xsi", System.Xml.Schema.XmlSchema.InstanceNamespace);
            // Uses the same cached serializer as the reader.
            XmlSerializationReaderMethodData.CommandSerializer(n, ns).Serialize(Writer, o, xmlns);
        }
    }
}
