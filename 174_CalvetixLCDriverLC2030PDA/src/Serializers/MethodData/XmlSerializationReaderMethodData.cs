/*
 * Turns an XML document whose root is a CombinedPDAMethod element into a MethodData object: its
 * Version attribute, a set of scalar and enum child elements, and two repeatable lists of
 * wavelength settings. InitIDs first adds every element, attribute and type name to the reader's
 * name table and keeps the returned strings, and the read methods then match nodes by comparing
 * object references against those strings. Read13_CombinedPDAMethod is the entry point and hands
 * the root to Read12_MethodData, which calls Read6 or Read8 for each list item and the
 * string-to-enum switches for enum-valued fields. All methods share the base class's Reader
 * cursor, and each one leaves it just past the element it consumed so the caller's loop can
 * continue with the next sibling.
 */
using System;
using System.Xml.Serialization;
namespace Calvetix.LCDriver.LC2030.PDA.Serializers.MethodData {
    /// <summary>
    /// Derives from XmlSerializationReader to use its helpers for xsi:nil, xsi:type, unknown-node
    /// reporting and loop checks. Its only own state is the set of name strings declared below.
    /// </summary>
    public class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each idN_ field holds the name-table instance of one element, attribute or type name,
        /// filled by InitIDs. The fields stay null until then, and every match below compares by
        /// object reference, so a read attempted before InitIDs matches nothing. For example, the
        /// root check in Read13 would then throw.
        /// </summary>
        private string id1_CombinedPDAMethod;
        private string id31_Polarity;
        private string id8_UseAcquisitionStopTime;
        private string id21_ToWavelength3D;
        private string id15_TimeConstantType;
        private string id20_FromWavelength3D;
        private string id30_SlitWidth;
        private string id11_MethodWavelengthSetting2D;
        private string id6_Model;
        private string id3_MethodData;
        private string id27_MethodWavelengthSettingAnalog;
        private string id25_OutputReferenceChannel;
        private string id36_ToWavelength;
        private string id5_Type;
        private string id28_AnalogUseReference;
        private string id7_ConfigurationXml;
        private string id38_OutputRange;
        private string id26_AnalogSettingList;
        private string id22_Step;
        private string id39_Acquire;
        private string id12_SamplingRateSelectMode;
        private string id16_TimeConstant;
        private string id19_Acquire3D;
        private string id14_TimeConstant_NoFilter;
        /// <summary>
        /// id2_Item is the namespace string that every NamespaceURI and every xsi:type namespace in
        /// this reader is compared with, so an element in any other namespace is treated as
        /// unknown.
        /// </summary>
        private string id2_Item;
        private string id17_UseTemperatureControl;
        private string id4_Version;
        private string id18_CellTemperature;
        private string id34_Wavelength;
        private string id29_Lamp;
        private string id9_AcquisitionStopTime;
        private string id37_Bandwidth;
        private string id10_WavelengthSetting2DList;
        private string id13_SamplingPeriod;
        private string id32_ChromatogramType;
        private string id33_ChannelNumber;
        private string id35_FromWavelength;
        private string id24_ReferenceBandwidth;
        private string id23_ReferenceWavelength;
        private string id40_UseReference;
        /// <summary>
        /// Entry point. It skips leading declarations, comments and whitespace, then requires the
        /// root to be a CombinedPDAMethod element in the id2_Item namespace. A root with another
        /// name throws. A reader already at end of input, or resting on a non-element node, is
        /// reported through UnknownNode and the method returns null.
        /// </summary>
        public object Read13_CombinedPDAMethod() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Comparing references is enough here because XmlReader returns LocalName and
                // NamespaceURI from the same name table that InitIDs filled, so equal names are
                // the same string instance.
                if (((object)Reader.LocalName == (object)id1_CombinedPDAMethod) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    // The root element's name differs from the type name MethodData. Both flags
                    // are true, so a root carrying xsi:nil="true" yields null, and an xsi:type
                    // naming anything other than MethodData throws.
                    o = Read12_MethodData(true, true);
                }
                 else {
                    throw CreateUnknownNodeException();
                }
            }
             else {
                // Reached for non-element content, such as an empty stream, so o stays null and
                // null is returned.
                UnknownNode(null, @":CombinedPDAMethod");
            }
            return (object)o;
        }
        /// <summary>
        /// Builds one MethodData from the element at the cursor. The steps run in this order: type
        /// and nil checks, then attributes, then child elements, then the end tag. The cursor must
        /// be on the start tag when this is called, and it finishes after the matching end tag.
        /// </summary>
        Calvetix.LCDriver.LC2030.PDA.MethodData Read12_MethodData(bool isNullable, bool checkType) {
            // The xsi:type attribute is read first because ReadNull consumes the whole element
            // when it is nil, which would leave nothing to inspect.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // A missing xsi:type passes, and so does one naming MethodData in id2_Item. The
                // empty then-block only routes every other type name to the throw.
                if (((object)xsiType == null) || ((((object)xsiType.Name == (object)id3_MethodData) && ((object)xsiType.Namespace == (object)id2_Item)))) {
                }
                 else  throw CreateUnknownTypeException(xsiType);
            }
            // The type check runs even for a nil element. So an element with xsi:nil="true" and a
            // foreign xsi:type throws rather than returning null.
            if (isNull) return null;
            Calvetix.LCDriver.LC2030.PDA.MethodData o;
            o = new Calvetix.LCDriver.LC2030.PDA.MethodData();
            // Both lists are created before any parsing starts. A method with no list elements, or
            // an empty root, therefore still returns non-null empty lists.
            if ((object)(o.WavelengthSetting2DList) == null) o.WavelengthSetting2DList = new System.Collections.Generic.List<Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D>();
            System.Collections.Generic.List<Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D> a_15_0 = o.WavelengthSetting2DList;
            if ((object)(o.AnalogSettingList) == null) o.AnalogSettingList = new System.Collections.Generic.List<Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog>();
            System.Collections.Generic.List<Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog> a_25_0 = o.AnalogSettingList;
            // paramsRead has 26 flags. Slot 0 is for the Version attribute, and slots 1 to 25 are
            // for the child elements in the order the branches test them. A scalar is accepted
            // only the first time: a second Step element fails its !paramsRead[17] test and falls
            // through to UnknownNode. Slots 6 and 21 belong to the two lists and are never set, so
            // repeated list elements keep appending to the same list.
            bool[] paramsRead = new bool[26];
            // Version is the only attribute recognised. xmlns declarations are passed over without
            // a report, and any other attribute goes to UnknownNode with the expected name.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToInt32 throws on text that is not an integer in range, such as
                    // Version="3.0", and that aborts the whole read.
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                 else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode((object)o, @":Version");
            }
            // Moves the cursor back from the last attribute to the element, so that IsEmptyElement
            // and ReadStartElement see the element itself.
            Reader.MoveToElement();
            // A self-closing root such as <CombinedPDAMethod Version="2"/> has no children and no
            // end tag. Skip steps past it, and the object keeps its defaults plus the two empty
            // lists.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            // whileIterations1 and readerCount1 are passed to CheckReaderCount at the bottom of
            // the loop, which lets the base class detect a pass that did not move the reader.
            int readerCount1 = ReaderCount;
            // Loops over the children until the parent's end tag or end of input. Children are
            // accepted in any order because every branch is tested on each pass.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the element's text and moves past its end tag.
                        // The enum switches need exact, case-sensitive text, so Type "uv" throws
                        // while "UV" is accepted.
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                     else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_Model) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Model text is mapped by Read2_EnumIntegratedLCModel. An unlisted name
                        // throws instead of defaulting.
                        o.@Model = Read2_EnumIntegratedLCModel(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                     else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_ConfigurationXml) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ConfigurationXml is stored as raw text. ReadElementString throws if the
                        // element has child elements, so any XML held here must arrive escaped or
                        // in CDATA.
                        o.@ConfigurationXml = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                     else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_UseAcquisitionStopTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0, trimming surrounding
                        // whitespace. Anything else, including "True", throws.
                        o.@UseAcquisitionStopTime = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                     else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_AcquisitionStopTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@AcquisitionStopTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                     else if (((object)Reader.LocalName == (object)id10_WavelengthSetting2DList) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            // A list element with xsi:nil="true" is consumed by ReadNull and
                            // leaves the list as it was. Otherwise items are appended, so two
                            // WavelengthSetting2DList elements merge into one list.
                            if (!ReadNull()) {
                                if ((object)(o.@WavelengthSetting2DList) == null) o.@WavelengthSetting2DList = new System.Collections.Generic.List<Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D>();
                                System.Collections.Generic.List<Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D> a_15_0_0 = o.@WavelengthSetting2DList;
                                // An empty <WavelengthSetting2DList/> is skipped and adds nothing.
                                if (Reader.IsEmptyElement) Reader.Skip();
                                 else {
                                    // Steps inside the list element so the inner loop starts at
                                    // its first child.
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations2 = 0;
                                    int readerCount2 = ReaderCount;
                                    while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                        if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                            // Only MethodWavelengthSetting2D children become
                                            // items. Each is read with nil and type checks, so a
                                            // nil item adds a null entry to the list.
                                            if (((object)Reader.LocalName == (object)id11_MethodWavelengthSetting2D) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                                if (a_15_0_0 == null) Reader.Skip();
                                                 else a_15_0_0.Add(Read6_MethodWavelengthSetting2D(true, true));
                                            }
                                             else {
                                                // Children with other names and non-element nodes
                                                // such as stray text are reported and not added.
                                                UnknownNode(null, @":MethodWavelengthSetting2D");
                                            }
                                        }
                                         else {
                                            UnknownNode(null, @":MethodWavelengthSetting2D");
                                        }
                                        Reader.MoveToContent();
                                        // Same progress check as the outer loop, with counters
                                        // kept separate for this list.
                                        CheckReaderCount(ref whileIterations2, ref readerCount2);
                                    }
                                    // Consumes the list's end tag, so the outer loop resumes at
                                    // the next sibling of the list.
                                    ReadEndElement();
                                }
                            }
                        }
                    }
                     else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id12_SamplingRateSelectMode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // SamplingRateSelectMode, SamplingPeriod and TimeConstant are plain
                        // integers, with the same ToInt32 failure rule as Version.
                        o.@SamplingRateSelectMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                     else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id13_SamplingPeriod) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SamplingPeriod = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                     else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id14_TimeConstant_NoFilter) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@TimeConstant_NoFilter = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                     else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id15_TimeConstantType) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // TimeConstantType text is mapped by Read7_EnumTimeConstantType, which
                        // accepts four exact names.
                        o.@TimeConstantType = Read7_EnumTimeConstantType(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                     else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id16_TimeConstant) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@TimeConstant = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                     else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id17_UseTemperatureControl) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                     else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id18_CellTemperature) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@CellTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                     else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id19_Acquire3D) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Acquire3D and the two wavelength bounds are read independently: no rule
                        // here ties FromWavelength3D to ToWavelength3D or to Acquire3D.
                        o.@Acquire3D = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                     else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id20_FromWavelength3D) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@FromWavelength3D = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                     else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id21_ToWavelength3D) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ToWavelength3D = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                     else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id22_Step) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Step is parsed as an integer, so "0.5" throws here even though the
                        // neighbouring wavelength fields accept decimals.
                        o.@Step = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                     else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id23_ReferenceWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ReferenceWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                     else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id24_ReferenceBandwidth) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ReferenceBandwidth = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                     else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id25_OutputReferenceChannel) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OutputReferenceChannel = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                     else if (((object)Reader.LocalName == (object)id26_AnalogSettingList) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            // Same handling as the 2D list: a nil list element changes nothing, an
                            // empty one is skipped, and repeated list elements append to the one
                            // list.
                            if (!ReadNull()) {
                                if ((object)(o.@AnalogSettingList) == null) o.@AnalogSettingList = new System.Collections.Generic.List<Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog>();
                                System.Collections.Generic.List<Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog> a_25_0_0 = o.@AnalogSettingList;
                                if (Reader.IsEmptyElement) Reader.Skip();
                                 else {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations3 = 0;
                                    int readerCount3 = ReaderCount;
                                    while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                        if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                            // Each MethodWavelengthSettingAnalog child becomes one
                                            // item via Read8 with nil and type checks. A nil child
                                            // adds a null entry.
                                            if (((object)Reader.LocalName == (object)id27_MethodWavelengthSettingAnalog) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                                if (a_25_0_0 == null) Reader.Skip();
                                                 else a_25_0_0.Add(Read8_MethodWavelengthSettingAnalog(true, true));
                                            }
                                             else {
                                                // Elements with other names inside the analog list
                                                // are reported and dropped.
                                                UnknownNode(null, @":MethodWavelengthSettingAnalog");
                                            }
                                        }
                                         else {
                                            UnknownNode(null, @":MethodWavelengthSettingAnalog");
                                        }
                                        Reader.MoveToContent();
                                        CheckReaderCount(ref whileIterations3, ref readerCount3);
                                    }
                                    // Consumes the analog list's end tag before the next sibling
                                    // is tested.
                                    ReadEndElement();
                                }
                            }
                        }
                    }
                     else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id28_AnalogUseReference) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@AnalogUseReference = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                     else if (!paramsRead[23] && ((object)Reader.LocalName == (object)id29_Lamp) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Lamp, SlitWidth and Polarity each go through their own exact-match
                        // switch, so an unlisted value throws.
                        o.@Lamp = Read9_EnumLampType(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                     else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id30_SlitWidth) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SlitWidth = Read10_EnumSlitWidthType(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                     else if (!paramsRead[25] && ((object)Reader.LocalName == (object)id31_Polarity) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Polarity = Read11_EnumPolarity(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                     else {
                        // Any child that is unknown, in another namespace, or a repeat of an
                        // already-read scalar lands here. The string names every accepted child
                        // for the base class's reporting.
                        UnknownNode((object)o, @":Type, :Model, :ConfigurationXml, :UseAcquisitionStopTime, :AcquisitionStopTime, :WavelengthSetting2DList, :SamplingRateSelectMode, :SamplingPeriod, :TimeConstant_NoFilter, :TimeConstantType, :TimeConstant, :UseTemperatureControl, :CellTemperature, :Acquire3D, :FromWavelength3D, :ToWavelength3D, :Step, :ReferenceWavelength, :ReferenceBandwidth, :OutputReferenceChannel, :AnalogSettingList, :AnalogUseReference, :Lamp, :SlitWidth, :Polarity");
                    }
                }
                 else {
                    // Text or other non-element content directly inside the method element is
                    // reported the same way.
                    UnknownNode((object)o, @":Type, :Model, :ConfigurationXml, :UseAcquisitionStopTime, :AcquisitionStopTime, :WavelengthSetting2DList, :SamplingRateSelectMode, :SamplingPeriod, :TimeConstant_NoFilter, :TimeConstantType, :TimeConstant, :UseTemperatureControl, :CellTemperature, :Acquire3D, :FromWavelength3D, :ToWavelength3D, :Step, :ReferenceWavelength, :ReferenceBandwidth, :OutputReferenceChannel, :AnalogSettingList, :AnalogUseReference, :Lamp, :SlitWidth, :Polarity");
                }
                // MoveToContent skips whitespace and comments, so the while test sees either the
                // next element or the end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the root's end tag, leaving the cursor after the whole method element.
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Maps the exact strings Reversed and Positive. Any other text, including a different case
        /// or surrounding spaces, throws through CreateUnknownConstantException naming the enum
        /// type.
        /// </summary>
        Calvetix.LCDriver.LC2030.PDA.MethodData.EnumPolarity Read11_EnumPolarity(string s) {
            switch (s) {
                case @"Reversed": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumPolarity.Reversed;
                case @"Positive": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumPolarity.Positive;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.PDA.MethodData.EnumPolarity));
            }
        }
        /// <summary>
        /// Accepts only Narrow and Wide, with the same exact-match rule and exception as the other
        /// enum switches.
        /// </summary>
        Calvetix.LCDriver.LC2030.PDA.MethodData.EnumSlitWidthType Read10_EnumSlitWidthType(string s) {
            switch (s) {
                case @"Narrow": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumSlitWidthType.Narrow;
                case @"Wide": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumSlitWidthType.Wide;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.PDA.MethodData.EnumSlitWidthType));
            }
        }
        /// <summary>
        /// Four lamp values are accepted. "D2_W" must match including the underscore, so "D2W" or
        /// "d2_w" throws.
        /// </summary>
        Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType Read9_EnumLampType(string s) {
            switch (s) {
                case @"Off": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType.Off;
                case @"D2": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType.D2;
                case @"W": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType.W;
                case @"D2_W": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType.D2_W;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType));
            }
        }
        /// <summary>
        /// Reads one analog setting item. It has the same shape as Read12, but no attribute is
        /// recognised, so every non-xmlns attribute goes to UnknownNode. Its seven children fill
        /// paramsRead[0] to [6], and each may appear once.
        /// </summary>
        Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog Read8_MethodWavelengthSettingAnalog(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // xsi:type, if present, must name MethodWavelengthSettingAnalog in id2_Item.
                // Otherwise the item read throws.
                if (((object)xsiType == null) || ((((object)xsiType.Name == (object)id27_MethodWavelengthSettingAnalog) && ((object)xsiType.Namespace == (object)id2_Item)))) {
                }
                 else  throw CreateUnknownTypeException(xsiType);
            }
            // For a nil item the reader has already passed the element, so null is returned
            // straight away and the list receives a null entry.
            if (isNull) return null;
            Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog o;
            o = new Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog();
            bool[] paramsRead = new bool[7];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) UnknownNode((object)o);
            }
            Reader.MoveToElement();
            // An empty item element yields an object with default values for all seven fields.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations4 = 0;
            int readerCount4 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id32_ChromatogramType) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ChromatogramType shares Read3_EnumChromatogramType with the 2D setting
                        // reader, so both accept the same three names.
                        o.@ChromatogramType = Read3_EnumChromatogramType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                     else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id33_ChannelNumber) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ChannelNumber = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                     else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id34_Wavelength) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                     else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id35_FromWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@FromWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                     else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id36_ToWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ToWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                     else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id37_Bandwidth) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Bandwidth = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                     else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id38_OutputRange) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // OutputRange is this item's seventh field, where the 2D setting has
                        // Acquire and UseReference instead.
                        o.@OutputRange = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                     else {
                        // An unexpected or repeated child of an analog item is reported with the
                        // seven accepted names.
                        UnknownNode((object)o, @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :OutputRange");
                    }
                }
                 else {
                    UnknownNode((object)o, @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :OutputRange");
                }
                Reader.MoveToContent();
                // Progress check for the item loop, with its own counters.
                CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            // Consumes the item's end tag, so the list loop in Read12 continues with the next
            // item.
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Shared by Read6 and Read8. Only Absorbance, MaxPlot and Average are accepted, matched
        /// exactly.
        /// </summary>
        Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType Read3_EnumChromatogramType(string s) {
            switch (s) {
                case @"Absorbance": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType.Absorbance;
                case @"MaxPlot": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType.MaxPlot;
                case @"Average": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType.Average;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType));
            }
        }
        /// <summary>
        /// Accepts Fast, Standard, Slow and Other, with exact, case-sensitive matching.
        /// </summary>
        Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType Read7_EnumTimeConstantType(string s) {
            switch (s) {
                case @"Fast": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType.Fast;
                case @"Standard": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType.Standard;
                case @"Slow": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType.Slow;
                case @"Other": return Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType.Other;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType));
            }
        }
        /// <summary>
        /// Reads one 2D wavelength setting. It shares the first six child names and their
        /// conversions with Read8, then adds the booleans Acquire and UseReference, giving eight
        /// paramsRead slots.
        /// </summary>
        Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D Read6_MethodWavelengthSetting2D(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // The accepted xsi:type is MethodWavelengthSetting2D, the same name used for the
                // list's child element.
                if (((object)xsiType == null) || ((((object)xsiType.Name == (object)id11_MethodWavelengthSetting2D) && ((object)xsiType.Namespace == (object)id2_Item)))) {
                }
                 else  throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D o;
            o = new Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D();
            bool[] paramsRead = new bool[8];
            while (Reader.MoveToNextAttribute()) {
                // No attribute is defined for this item, so every attribute other than an xmlns
                // declaration is reported.
                if (!IsXmlnsAttribute(Reader.Name)) UnknownNode((object)o);
            }
            Reader.MoveToElement();
            // A self-closing 2D item keeps all defaults, including false for Acquire and
            // UseReference.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations5 = 0;
            int readerCount5 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // As in the other readers, each branch is guarded by its own flag, so a
                    // duplicate such as a second Wavelength is reported, not overwritten.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id32_ChromatogramType) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ChromatogramType = Read3_EnumChromatogramType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                     else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id33_ChannelNumber) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ChannelNumber = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                     else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id34_Wavelength) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                     else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id35_FromWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@FromWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                     else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id36_ToWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ToWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                     else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id37_Bandwidth) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Bandwidth = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                     else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id39_Acquire) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Acquire and UseReference accept only true, false, 1 or 0.
                        o.@Acquire = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                     else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id40_UseReference) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UseReference = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                     else {
                        // Unexpected or repeated children of a 2D item are reported with its eight
                        // accepted names.
                        UnknownNode((object)o, @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :Acquire, :UseReference");
                    }
                }
                 else {
                    UnknownNode((object)o, @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :Acquire, :UseReference");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            // Consumes the item's end tag and returns the filled object to the list loop.
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Maps each model name that the Model element may carry to its enum member. The match is
        /// exact, so an unlisted name throws, and the Unknown member results only from the literal
        /// text Unknown.
        /// </summary>
        Calvetix.LCDriver.CommonData.EnumIntegratedLCModel Read2_EnumIntegratedLCModel(string s) {
            switch (s) {
                case @"Unknown": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown;
                case @"LC2030": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030;
                case @"LC2030C": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C;
                case @"LC2030C3D": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D;
                case @"LC2040C": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C;
                case @"LC2040C3D": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D;
                case @"LC2030CS": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS;
                case @"LC2030CLT": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT;
                case @"LC2040CLT": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT;
                case @"LC2040CMT": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT;
                case @"LC2040C3DMT": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT;
                case @"LC2030Plus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus;
                case @"LC2030CPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus;
                case @"LC2030C3DPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus;
                case @"LC2040CPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus;
                case @"LC2040C3DPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus;
                case @"LC2030CLTPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus;
                case @"LC2040CLTPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus;
                case @"LC2040CMTPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus;
                case @"LC2040C3DMTPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumIntegratedLCModel));
            }
        }
        /// <summary>
        /// Maps the Type element's text to a component enum member. Names are case-sensitive, so
        /// "Pump" throws while "PUMP" is accepted.
        /// </summary>
        Calvetix.LCDriver.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case @"Unknown": return Calvetix.LCDriver.CommonData.EnumComponentID.Unknown;
                case @"SYSCON": return Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON;
                case @"ISO": return Calvetix.LCDriver.CommonData.EnumComponentID.ISO;
                case @"BGE": return Calvetix.LCDriver.CommonData.EnumComponentID.BGE;
                case @"TGE": return Calvetix.LCDriver.CommonData.EnumComponentID.TGE;
                case @"LPGE": return Calvetix.LCDriver.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP": return Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER": return Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN": return Calvetix.LCDriver.CommonData.EnumComponentID.OVEN;
                case @"UV": return Calvetix.LCDriver.CommonData.EnumComponentID.UV;
                case @"RF": return Calvetix.LCDriver.CommonData.EnumComponentID.RF;
                case @"RID": return Calvetix.LCDriver.CommonData.EnumComponentID.RID;
                case @"AD": return Calvetix.LCDriver.CommonData.EnumComponentID.AD;
                case @"SUBCON": return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB": return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB;
                case @"PDA": return Calvetix.LCDriver.CommonData.EnumComponentID.PDA;
                case @"IntegratedLC": return Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC;
                case @"PUMP": return Calvetix.LCDriver.CommonData.EnumComponentID.PUMP;
                case @"FRC": return Calvetix.LCDriver.CommonData.EnumComponentID.FRC;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumComponentID));
            }
        }
        /// <summary>
        /// Registers no read callbacks. Every type here is read by the methods of this class.
        /// </summary>
        protected override void InitCallbacks() {
        }
        /// <summary>
        /// Adds each name to the reader's NameTable and keeps the returned instance. Add returns
        /// the existing instance for a name already present, and that is what makes the reference
        /// comparisons above work. The base class calls this once it is bound to a reader, before
        /// any Read method runs.
        /// </summary>
        protected override void InitIDs() {
            id1_CombinedPDAMethod = Reader.NameTable.Add(@"CombinedPDAMethod");
            id31_Polarity = Reader.NameTable.Add(@"Polarity");
            id8_UseAcquisitionStopTime = Reader.NameTable.Add(@"UseAcquisitionStopTime");
            id21_ToWavelength3D = Reader.NameTable.Add(@"ToWavelength3D");
            id15_TimeConstantType = Reader.NameTable.Add(@"TimeConstantType");
            id20_FromWavelength3D = Reader.NameTable.Add(@"FromWavelength3D");
            id30_SlitWidth = Reader.NameTable.Add(@"SlitWidth");
            id11_MethodWavelengthSetting2D = Reader.NameTable.Add(@"MethodWavelengthSetting2D");
            id6_Model = Reader.NameTable.Add(@"Model");
            id3_MethodData = Reader.NameTable.Add(@"MethodData");
            id27_MethodWavelengthSettingAnalog = Reader.NameTable.Add(@"MethodWavelengthSettingAnalog");
            id25_OutputReferenceChannel = Reader.NameTable.Add(@"OutputReferenceChannel");
            id36_ToWavelength = Reader.NameTable.Add(@"ToWavelength");
            id5_Type = Reader.NameTable.Add(@"Type");
            id28_AnalogUseReference = Reader.NameTable.Add(@"AnalogUseReference");
            id7_ConfigurationXml = Reader.NameTable.Add(@"ConfigurationXml");
            id38_OutputRange = Reader.NameTable.Add(@"OutputRange");
            id26_AnalogSettingList = Reader.NameTable.Add(@"AnalogSettingList");
            id22_Step = Reader.NameTable.Add(@"Step");
            id39_Acquire = Reader.NameTable.Add(@"Acquire");
            id12_SamplingRateSelectMode = Reader.NameTable.Add(@"SamplingRateSelectMode");
            id16_TimeConstant = Reader.NameTable.Add(@"TimeConstant");
            id19_Acquire3D = Reader.NameTable.Add(@"Acquire3D");
            id14_TimeConstant_NoFilter = Reader.NameTable.Add(@"TimeConstant_NoFilter");
            // The namespace string compared by every element and type match in this reader.
            id2_Item = Reader.NameTable.Add(@"");
            id17_UseTemperatureControl = Reader.NameTable.Add(@"UseTemperatureControl");
            id4_Version = Reader.NameTable.Add(@"Version");
            id18_CellTemperature = Reader.NameTable.Add(@"CellTemperature");
            id34_Wavelength = Reader.NameTable.Add(@"Wavelength");
            id29_Lamp = Reader.NameTable.Add(@"Lamp");
            id9_AcquisitionStopTime = Reader.NameTable.Add(@"AcquisitionStopTime");
            id37_Bandwidth = Reader.NameTable.Add(@"Bandwidth");
            id10_WavelengthSetting2DList = Reader.NameTable.Add(@"WavelengthSetting2DList");
            id13_SamplingPeriod = Reader.NameTable.Add(@"SamplingPeriod");
            id32_ChromatogramType = Reader.NameTable.Add(@"ChromatogramType");
            id33_ChannelNumber = Reader.NameTable.Add(@"ChannelNumber");
            id35_FromWavelength = Reader.NameTable.Add(@"FromWavelength");
            id24_ReferenceBandwidth = Reader.NameTable.Add(@"ReferenceBandwidth");
            id23_ReferenceWavelength = Reader.NameTable.Add(@"ReferenceWavelength");
            id40_UseReference = Reader.NameTable.Add(@"UseReference");
        }
        /// <summary>
        /// Does nothing itself. The instance can read only after the base class has been bound to
        /// an XmlReader, which is when InitIDs fills the name fields.
        /// </summary>
        public XmlSerializationReaderMethodData() {
        }
    }
}
