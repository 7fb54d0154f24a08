/*
 * Turns an ADMethod XML element into a MethodData object, including its list of time-program
 * entries. Read155_ADMethod is the entry point: it finds the root element and passes it to
 * Read154_MethodData. That method reads the Version attribute and the scalar child elements, in
 * any order, and fills the TimeProgram list by calling Read153_TimeProgramData once per item.
 * Read153_TimeProgramData reads Time, Comment and a Command, and leaves the Command to
 * Read152_CommandBase. Every method works on the shared Reader, matching names by reference
 * against the id string fields.
 */
namespace Calvetix.BELRARO.CBM20A.Analog.Serializers.MethodData {
    using System.CodeDom.Compiler;
    using System.Xml;
    using Calvetix.BELRARO.CBM20A.Analog;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Element and attribute names are matched by casting to object and comparing references,
        /// not by comparing text. So these fields must hold the same string instances that Reader
        /// hands back for LocalName and NamespaceURI. A string with equal text but a different
        /// instance would never match, and the node would go to UnknownNode instead.
        /// </summary>
        private string id154_Item;
        private string id164_Item;
        private string id111_Item;
        private string id143_Item;
        private string id149_Item;
        private string id16_Command;
        private string id173_RecorderRange;
        private string id74_Oven_Command_Off;
        private string id35_UVD_Command_Lamp;
        private string id100_Subcon_Command_ValveA_Position;
        private string id107_Item;
        private string id153_Item;
        private string id43_Item;
        private string id163_FLD_DetA_Command_Sensitivity;
        private string id108_Item;
        private string id99_Item;
        private string id12_SamplingRate;
        private string id156_FLD_DetA_Command_Mark;
        private string id38_UVD_Command_Response;
        private string id67_OvenD_Command_LinearTemp;
        private string id122_FLD_Command_Gain;
        private string id175_SolenoidValve;
        private string id19_UVD_Command;
        private string id116_FLD_Command_AnalogOutput2Range;
        private string id46_UVD_DetB_Command_PolarityType;
        private string id66_OvenB_Command_LinearTemp;
        private string id31_UVD_DetA_Command_Waste;
        private string id18_CommandBase;
        private string id24_Item;
        private string id178_Rvr;
        private string id127_Item;
        private string id130_FLD_DetA_Command_Response;
        private string id150_Item;
        private string id124_FLD_DetA_Command_Gain;
        private string id128_FLD_Command_Response;
        private string id168_Sensitivity;
        private string id90_Pump_Command_SolenoidValve;
        private string id120_Item;
        private string id39_UVD_DetB_Command_Response;
        private string id55_Syscon_Command_Purge;
        private string id80_OvenC_Command_Temperature;
        private string id45_UVD_DetA_Command_PolarityType;
        private string id101_Item;
        private string id103_Subcon_Command_ValveB_Position;
        private string id20_UVD_Command_Zero;
        private string id139_Item;
        private string id15_Time;
        private string id88_OvenB_Command_ValveL_Position;
        private string id27_UVD_DetB_Command_Wavelength2;
        private string id171_Temperature;
        private string id71_OvenC_Command_ValveR_Position;
        private string id135_Item;
        private string id58_Syscon_Command_Event;
        private string id5_Type;
        private string id65_OvenA_Command_LinearTemp;
        private string id151_Item;
        private string id159_FLD_DetB_Command_Zero;
        private string id142_Item;
        private string id157_FLD_DetB_Command_Mark;
        private string id8_DataAcquisition;
        private string id70_OvenD_Command_ValveR_Position;
        private string id69_Oven_Command_ValveR_Position;
        private string id145_Item;
        private string id60_Autosampler_Command_Inject;
        private string id118_Item;
        private string id182_Purge;
        private string id141_Item;
        private string id3_MethodData;
        private string id37_UVD_DetA_Command_Lamp;
        private string id136_Item;
        private string id114_FLD_DetB_Command_RF_Plot;
        private string id9_UseAcquisitionStopTime;
        private string id158_FLD_Command_Zero;
        private string id6_Model;
        private string id123_FLD_DetB_Command_Gain;
        private string id170_Response;
        private string id44_UVD_Command_PolarityType;
        private string id52_UVD_DetA_Command_SPD_Plot;
        private string id56_Syscon_Command_Start;
        private string id184_Lamp;
        private string id183_Polarity;
        private string id63_Oven_Command;
        private string id96_Item;
        private string id4_Version;
        private string id72_OvenA_Command_ValveR_Position;
        private string id77_OvenC_Command_Off;
        private string id57_Syscon_Command_Power;
        private string id89_Pump_Command;
        private string id165_Item;
        private string id132_FLD_DetB_Command_Lamp;
        private string id86_OvenD_Command_ValveL_Position;
        private string id117_Item;
        private string id179_LinearTemperature;
        private string id21_UVD_DetA_Command_Zero;
        private string id129_FLD_DetB_Command_Response;
        private string id29_UVD_Command_Waste;
        private string id30_UVD_DetB_Command_Waste;
        private string id160_FLD_DetA_Command_Zero;
        private string id34_UVD_DetB_Command_Mark;
        private string id119_FLD_Command_AnalogOutput1Range;
        private string id59_Autosampler_Command;
        private string id126_Item;
        private string id48_UVD_DetA_Command_Wavelength1;
        private string id95_Subcon_Command;
        private string id13_TimeProgram;
        private string id155_FLD_Command_Mark;
        private string id181_Power;
        private string id82_OvenA_Command_Temperature;
        private string id10_AcquisitionStopTime;
        private string id49_UVD_DetB_Command_Wavelength1;
        private string id125_Item;
        private string id121_Item;
        private string id131_FLD_Command_Lamp;
        private string id85_OvenA_Command_ValveL_Position;
        private string id177_Rvl;
        private string id166_Item;
        private string id105_Item;
        private string id81_OvenD_Command_Temperature;
        private string id2_Item;
        private string id32_UVD_Command_Mark;
        private string id134_Item;
        private string id25_Item;
        private string id152_Item;
        private string id146_Item;
        private string id140_Item;
        private string id162_FLD_DetB_Command_Sensitivity;
        private string id112_FLD_Command;
        private string id161_FLD_Command_Sensitivity;
        private string id7_ConfigurationXml;
        private string id147_Item;
        private string id78_OvenB_Command_Off;
        private string id176_DegassingUnitState;
        private string id115_FLD_DetA_Command_RF_Plot;
        private string id98_Item;
        private string id17_Comment;
        private string id138_Item;
        private string id61_Autosampler_Command_Spurge;
        private string id102_Item;
        private string id84_Oven_Command_ValveL_Position;
        private string id42_Item;
        private string id94_Pump_Command_SolenoidValveD;
        private string id91_Pump_Command_SolenoidValveA;
        private string id92_Pump_Command_SolenoidValveC;
        private string id93_Pump_Command_SolenoidValveB;
        private string id133_FLD_DetA_Command_Lamp;
        private string id54_Syscon_Command_Stop;
        private string id104_Item;
        private string id174_Valve;
        private string id167_Wavelength;
        private string id50_UVD_Command_SPD_Plot;
        private string id23_UVD_Command_CellTemperature;
        private string id180_Event;
        private string id97_Item;
        private string id76_OvenD_Command_Off;
        private string id106_Subcon_Command_ValveD_Position;
        private string id148_Item;
        private string id87_OvenC_Command_ValveL_Position;
        private string id36_UVD_DetB_Command_Lamp;
        private string id109_Subcon_Command_ValveC_Position;
        private string id172_Gain;
        private string id14_TimeProgramData;
        private string id64_Oven_Command_LinearTemp;
        private string id79_Oven_Command_Temperature;
        private string id11_SamplingRateSelectMode;
        private string id137_Item;
        private string id68_OvenC_Command_LinearTemp;
        private string id1_ADMethod;
        private string id144_Item;
        private string id75_OvenA_Command_Off;
        private string id26_UVD_Command_Wavelength2;
        private string id47_UVD_Command_Wavelength1;
        private string id28_UVD_DetA_Command_Wavelength2;
        private string id73_OvenB_Command_ValveR_Position;
        private string id110_Item;
        private string id51_UVD_DetB_Command_SPD_Plot;
        private string id41_Item;
        private string id33_UVD_DetA_Command_Mark;
        private string id169_XeLamp;
        private string id40_UVD_DetA_Command_Response;
        private string id83_OvenB_Command_Temperature;
        private string id185_Waste;
        private string id53_Syscon_Command;
        private string id22_UVD_DetB_Command_Zero;
        private string id113_FLD_Command_RF_Plot;
        private string id62_Autosampler_Command_Rinse;

        /// <summary>
        /// Returns the MethodData as object, or null when the reader is not positioned on an
        /// element.
        /// </summary>
        public object Read155_ADMethod() {
            object o = null;
            // MoveToContent skips the declaration, whitespace, comments and processing
            // instructions, so the element check below sees the real root.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // An element with the wrong name or namespace throws at once. Reaching a
                // non-element, such as the end of the input, goes to UnknownNode and returns null.
                if (((object)Reader.LocalName == (object)id1_ADMethod) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    o = Read154_MethodData(true, true);

                else
                    throw CreateUnknownNodeException();
            }
            else
                UnknownNode((object)null, ":ADMethod");
            return (object)o;
        }

        /// <summary>
        /// Reads one MethodData element with the reader on its start tag, and leaves the reader
        /// just after its end tag. Each scalar child is taken at most once. TimeProgram may appear
        /// more than once and all its items go into one list. For example, two TimeProgram elements
        /// holding 2 and 3 items give a list of 5.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Analog.MethodData Read154_MethodData(bool isNullable, bool checkType) {
            // When checkType is true, any xsi:type attribute is captured before ReadNull can move
            // past the element.
            System.Xml.XmlQualifiedName XsiType99 = checkType ? GetXsiType() : null;
            bool isNull100 = false;
            // ReadNull looks for xsi:nil="true" and consumes the element when it finds it, so the
            // type check below still runs before null is returned.
            if (isNullable) isNull100 = ReadNull();
            if (checkType) {
                // Only a missing xsi:type, or exactly MethodData in the expected namespace, is
                // accepted. Any other type name throws rather than being read as a derived class.
                if (XsiType99 == null || ((object)((XmlQualifiedName)XsiType99).Name == (object)id3_MethodData && (object)((XmlQualifiedName)XsiType99).Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException(XsiType99);
            }
            if (isNull100) return null;
            Calvetix.BELRARO.CBM20A.Analog.MethodData o;
            o = new Calvetix.BELRARO.CBM20A.Analog.MethodData();
            // The list is created up front so an ADMethod with no TimeProgram element still yields
            // an empty list rather than null.
            if (o.@TimeProgram == null) o.@TimeProgram = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>();
            // One flag per member. Index 0 is the Version attribute and 1 to 8 are the scalar
            // elements, in the order tested below. Index 9 is never set, which is why repeated
            // TimeProgram elements are allowed.
            bool[] paramsRead101 = new bool[10];
            while (Reader.MoveToNextAttribute()) {
                // Version uses XmlConvert.ToInt32. Text that is not an integer throws
                // FormatException, and a value outside the Int32 range throws OverflowException.
                if (!paramsRead101[0] && ((object)Reader.LocalName == (object)id4_Version && (object)Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead101[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    // Namespace declarations are skipped silently. Any other attribute, including
                    // a second Version, is reported through UnknownNode and otherwise ignored.
                    UnknownNode((object)o, ":Version");
                }
            }
            // The reader has to return from the attribute list to the element before
            // IsEmptyElement and ReadStartElement will work.
            Reader.MoveToElement();
            // A self-closing ADMethod has no children, so Version is the only value that can be
            // set and everything else keeps its constructor default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // ReadStartElement consumes the start tag. MoveToContent then skips whitespace so the
            // loop starts on the first child node.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations103 = 0;
            // The iteration counter and starting ReaderCount feed CheckReaderCount, which guards
            // against a loop pass that fails to advance the reader.
            int readerCount104 = ReaderCount;
            // Children are handled until the parent's end tag. None stops the loop on truncated
            // input rather than spinning.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Every branch reads its element to the end, which moves the reader forward. A
                    // repeated element with the same name fails its flag test, falls through, and
                    // ends in UnknownNode.
                    if (!paramsRead101[1] && ((object)Reader.LocalName == (object)id5_Type && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead101[1] = true;
                    }
                    else if (!paramsRead101[2] && ((object)Reader.LocalName == (object)id6_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Model = Read2_EnumAnalogType(Reader.ReadElementString());
                        paramsRead101[2] = true;
                    }
                    else if (!paramsRead101[3] && ((object)Reader.LocalName == (object)id7_ConfigurationXml && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ConfigurationXml is taken as plain element text. Markup inside it is not
                        // parsed into objects, and child elements would make ReadElementString
                        // throw.
                        o.@ConfigurationXml = Reader.ReadElementString();
                        paramsRead101[3] = true;
                    }
                    else if (!paramsRead101[4] && ((object)Reader.LocalName == (object)id8_DataAcquisition && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts only true, false, 1 or 0, after trimming
                        // whitespace. So "True" or "yes" throws FormatException.
                        o.@DataAcquisition = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead101[4] = true;
                    }
                    else if (!paramsRead101[5] && ((object)Reader.LocalName == (object)id9_UseAcquisitionStopTime && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UseAcquisitionStopTime = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead101[5] = true;
                    }
                    else if (!paramsRead101[6] && ((object)Reader.LocalName == (object)id10_AcquisitionStopTime && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Doubles use XML number syntax with a culture-independent period. For
                        // example "12.5" gives 12.5, INF gives infinity, and "12,5" throws
                        // FormatException.
                        o.@AcquisitionStopTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead101[6] = true;
                    }
                    else if (!paramsRead101[7] && ((object)Reader.LocalName == (object)id11_SamplingRateSelectMode && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SamplingRateSelectMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead101[7] = true;
                    }
                    else if (!paramsRead101[8] && ((object)Reader.LocalName == (object)id12_SamplingRate && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SamplingRate = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead101[8] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id13_TimeProgram) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // A TimeProgram marked xsi:nil is consumed by ReadNull and leaves the
                        // existing list unchanged.
                        if (!ReadNull()) {
                            if (o.@TimeProgram == null) o.@TimeProgram = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>();
                            System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a_153_0 = o.@TimeProgram;
                            // An empty TimeProgram element is skipped and adds nothing.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations156 = 0;
                                int readerCount157 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        // Each matching child becomes one list entry, in document
                                        // order. Read153 is called as nullable, so an item marked
                                        // xsi:nil adds a null entry.
                                        if (((object)Reader.LocalName == (object)id14_TimeProgramData) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                            if (a_153_0 == (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)null) Reader.Skip();
                                            else a_153_0.Add(Read153_TimeProgramData(true, true));
                                        }
                                        else {
                                            // Any other child element inside TimeProgram is
                                            // reported and skipped without adding an entry.
                                            UnknownNode((object)null, ":TimeProgramData");
                                        }
                                    }
                                    else {
                                        UnknownNode((object)null, ":TimeProgramData");
                                    }
                                    Reader.MoveToContent();
                                    // Same progress guard as the outer loop, with its own
                                    // counters, because the inner loop tracks its own iterations.
                                    CheckReaderCount(ref whileIterations156, ref readerCount157);
                                }
                                // Consumes the TimeProgram end tag so the outer loop resumes on
                                // the next sibling of TimeProgram.
                                ReadEndElement();
                            }
                        }
                    }
                    else {
                        // The expected-names string only goes into the unknown-element report. The
                        // element itself is skipped and reading continues.
                        UnknownNode((object)o, ":Type, :Model, :ConfigurationXml, :DataAcquisition, :UseAcquisitionStopTime, :AcquisitionStopTime, :SamplingRateSelectMode, :SamplingRate, :TimeProgram");
                    }
                }
                else {
                    // Text, CDATA or other non-element content directly under ADMethod is reported
                    // and skipped the same way.
                    UnknownNode((object)o, ":Type, :Model, :ConfigurationXml, :DataAcquisition, :UseAcquisitionStopTime, :AcquisitionStopTime, :SamplingRateSelectMode, :SamplingRate, :TimeProgram");
                }
                Reader.MoveToContent();
                // Every pass must move the reader forward. If neither the iteration count nor
                // ReaderCount shows progress, CheckReaderCount throws instead of looping forever.
                CheckReaderCount(ref whileIterations103, ref readerCount104);
            }
            // Consumes the ADMethod end tag, leaving the reader after the whole element for the
            // caller.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one TimeProgramData item and follows the same null, type and read-once rules as
        /// Read154_MethodData. It accepts no attributes of its own.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData Read153_TimeProgramData(bool isNullable, bool checkType) {
            // Only a missing xsi:type or TimeProgramData in the expected namespace passes.
            // Anything else throws CreateUnknownTypeException.
            System.Xml.XmlQualifiedName XsiType125 = checkType ? GetXsiType() : null;
            bool isNull126 = false;
            if (isNullable) isNull126 = ReadNull();
            if (checkType) {
                if (XsiType125 == null || ((object)((XmlQualifiedName)XsiType125).Name == (object)id14_TimeProgramData && (object)((XmlQualifiedName)XsiType125).Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException(XsiType125);
            }
            if (isNull126) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData o;
            o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData();
            // Flags 0 to 2 track Time, Command and Comment. A second copy of any of them is
            // reported as unknown rather than overwriting the first.
            bool[] paramsRead127 = new bool[3];
            // This type has no mapped attributes, so every attribute other than a namespace
            // declaration goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing item returns an object with Time, Command and Comment left at their
            // constructor defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations128 = 0;
            int readerCount129 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead127[0] && ((object)Reader.LocalName == (object)id15_Time && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Time = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead127[0] = true;
                    }
                    else if (!paramsRead127[1] && ((object)Reader.LocalName == (object)id16_Command && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Command is read with isNullable false, so an xsi:nil marker is not
                        // turned into null here. checkType true means the command's xsi:type is
                        // still examined by Read152_CommandBase.
                        o.@Command = Read152_CommandBase(false, true);
                        paramsRead127[1] = true;
                    }
                    else if (!paramsRead127[2] && ((object)Reader.LocalName == (object)id17_Comment && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the element's text. An empty Comment element
                        // gives an empty string rather than null.
                        o.@Comment = Reader.ReadElementString();
                        paramsRead127[2] = true;
                    }
                    else {
                        // Unrecognised or repeated child elements are reported and skipped, and
                        // the remaining children are still read.
                        UnknownNode((object)o, ":Time, :Command, :Comment");
                    }
                }
                else {
                    UnknownNode((object)o, ":Time, :Command, :Comment");
                }
                Reader.MoveToContent();
                // The progress guard has its own counters, so this item's loop is checked
                // separately from the list loop in Read154_MethodData.
                CheckReaderCount(ref whileIterations128, ref readerCount129);
            }
            // Consumes the TimeProgramData end tag, so the list loop in Read154_MethodData
            // continues at the next sibling.
            ReadEndElement();
            return o;
        }
    }
}
