/*
 * Turns a PDAMethod XML document into a MethodData object by walking an XmlReader by hand.
 * Read10_PDAMethod checks the root element and hands off to Read9_MethodData. Read9_MethodData
 * fills the scalar members and turns enum text into values through the Read1, Read2 and Read8
 * switches. It builds the two setting lists by calling Read6 or Read7 once per item element. Names
 * are compared by reference against strings that InitIDs interned in the reader's NameTable, so
 * InitIDs must run before any Read method. Unknown nodes and repeated scalar elements go to the
 * base class's UnknownNode, while malformed numbers, booleans or enum text throw.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.MethodData
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;

    /// <summary>
    /// The reader relies on members inherited from XmlSerializationReader: Reader, ReadNull,
    /// GetXsiType, UnknownNode, ReadEndElement and CheckReaderCount. Each Read method leaves the
    /// reader just past the element it consumed, so a caller can move straight on to the next
    /// sibling.
    /// </summary>
    public class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Each idNN field holds the NameTable instance of one element, attribute or type name. The
        /// (object)== tests below compare references, not text. That works only because the
        /// XmlReader returns LocalName and NamespaceURI from the same table, and it stays cheap on
        /// every node.
        /// </summary>
        string id35_Wavelength;
        string id4_Version;
        string id30_Polarity;
        string id8_UseAcquisitionStopTime;
        string id13_SamplingRate;
        string id26_AnalogUseReference;
        string id38_Bandwidth;
        string id18_FromWavelength3D;
        string id28_SlitWidth;
        string id11_MethodWavelengthSetting2D;
        string id6_Model;
        string id3_MethodData;
        string id25_MethodWavelengthSettingAnalog;
        string id23_OutputReferenceChannel;
        string id19_ToWavelength3D;
        string id5_Type;
        string id7_ConfigurationXml;
        string id39_OutputRange;
        string id24_AnalogSettingList;
        string id1_PDAMethod;
        string id20_Step;
        string id40_Acquire;
        string id12_SamplingRateSelectMode;
        string id16_TimeConstant;
        string id17_Acquire3D;
        string id14_TimeConstant_NoFilter;
        /// <summary>
        /// Namespace compared against Reader.NamespaceURI and xsiType.Namespace in every match
        /// below; it is interned in InitIDs like the other ids.
        /// </summary>
        string id2_Item;
        string id37_ToWavelength;
        string id31_UseTemperatureControl;
        string id32_CellTemperature;
        string id29_UseUVCutFilter;
        string id27_Lamp;
        string id9_AcquisitionStopTime;
        string id10_WavelengthSetting2DList;
        string id33_ChromatogramType;
        string id34_ChannelNumber;
        string id15_TimeConstantMode;
        string id36_FromWavelength;
        string id22_ReferenceBandwidth;
        string id21_ReferenceWavelength;
        string id41_UseReference;

        /// <summary>
        /// Entry point used by MethodDataSerializer.Deserialize. It returns the MethodData parsed
        /// from the root element. It returns null when the reader is not on an element after
        /// skipping leading content.
        /// </summary>
        public object Read10_PDAMethod()
        {
            object o = null;
            // MoveToContent skips the XML declaration, comments, processing instructions and
            // whitespace, so the NodeType test sees the root element itself.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // Only a root named PDAMethod is read. Any other root element throws, including
                // <MethodData>, even though that is the xsi:type name Read9 expects.
                if (((object)Reader.LocalName == (object)id1_PDAMethod) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    o = Read9_MethodData(true, true);
                else
                    throw CreateUnknownNodeException();
            }
            else
                UnknownNode(null, @":PDAMethod");
            // The object is boxed so the base XmlSerializer.Deserialize can return it unchanged.
            return (object)o;
        }

        /// <summary>
        /// isNullable lets xsi:nil="true" yield null. checkType makes an xsi:type attribute, when
        /// present, name MethodData in id2_Item's namespace or the call throws. After that it reads
        /// the Version attribute, then child elements in any order until the closing tag.
        /// </summary>
        Calvetix.BELRARO.CBM20A.PDA.MethodData Read9_MethodData(bool isNullable, bool checkType)
        {
            // GetXsiType returns null when the element has no xsi:type attribute. In that case the
            // type test below is skipped and the element is read as MethodData.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null))
            {
                // A mismatched type such as xsi:type="Other" throws through
                // CreateUnknownTypeException instead of being read as MethodData.
                if ((object)xsiType.Name != (object)id3_MethodData || (object)xsiType.Namespace != (object)id2_Item)
                    throw CreateUnknownTypeException(xsiType);
            }
            // The type check runs before this return, so a nil element whose xsi:type names
            // another type still throws.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.PDA.MethodData o = new Calvetix.BELRARO.CBM20A.PDA.MethodData();
            // Both lists are made non-null before any content is read. An element with no list
            // children therefore yields empty lists, not null. A list the constructor already
            // created is kept as is.
            if (((System.Collections.Generic.List<MethodWavelengthSetting2D>)(o.WavelengthSetting2DList)) == null)
            {
                o.WavelengthSetting2DList = new System.Collections.Generic.List<MethodWavelengthSetting2D>();
            }
            if (((System.Collections.Generic.List<MethodWavelengthSettingAnalog>)(o.AnalogSettingList)) == null)
            {
                o.AnalogSettingList = new System.Collections.Generic.List<MethodWavelengthSettingAnalog>();
            }
            // There is one flag per member, in declaration order: 0 Version, 1 Type, 2 Model, up
            // to 26 CellTemperature. Indexes 6 and 19 belong to the two lists and are never set.
            // Their elements may therefore appear more than once, while each scalar is accepted
            // only on its first occurrence.
            bool[] paramsRead = new bool[27];
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // XmlConvert.ToInt32 parses by XML Schema rules, independent of culture. Text
                    // such as "3.0" throws FormatException, and a value beyond Int32 throws
                    // OverflowException.
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (IsXmlnsAttribute(Reader.Name))
                {
                }
                else
                {
                    // Any other attribute is passed to the base class as unknown and does not stop
                    // the read.
                    UnknownNode((object)o, @":Version");
                }
            }
            // The reader goes back from the attributes to the element node so IsEmptyElement and
            // ReadStartElement apply to the element.
            Reader.MoveToElement();
            // A self-closing root such as <PDAMethod Version="3"/> returns at once. The result has
            // only Version set, and the two lists are empty.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            // Consumes the start tag so the loop below sees the first child node.
            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations0 = 0;
            // whileIterations0 and readerCount0 give CheckReaderCount a baseline, so it can tell
            // whether the loop is still advancing the reader.
            int readerCount0 = ReaderCount;
            // The loop stops at this element's end tag or at end of input, so a truncated document
            // leaves the loop instead of spinning.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Every branch tests its flag first. A second <Type> fails the flag test and
                    // falls through to the final UnknownNode branch, so the first value read wins.
                    if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ReadElementString returns the text content and moves past the end tag.
                        // It throws if the element contains child elements.
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_Model) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The enum text goes through Read2_EnumPDAType, which throws on anything
                        // outside its exact names.
                        o.@Model = Read2_EnumPDAType(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_ConfigurationXml) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ConfigurationXml is stored as raw text and not parsed. Any markup it
                        // carries must arrive escaped or as CDATA, because a nested element makes
                        // ReadElementString throw.
                        o.@ConfigurationXml = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_UseAcquisitionStopTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // XmlConvert.ToBoolean accepts only "true", "false", "1" and "0", with
                        // surrounding whitespace allowed. "True" or "yes" throws FormatException.
                        o.@UseAcquisitionStopTime = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_AcquisitionStopTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@AcquisitionStopTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id10_WavelengthSetting2DList) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {

                        // When the list element has xsi:nil="true", ReadNull consumes it and
                        // returns true. The list then keeps whatever it already held.
                        if (!ReadNull())
                        {
                            if (((System.Collections.Generic.List<MethodWavelengthSetting2D>)(o.WavelengthSetting2DList)) == null)
                            {
                                o.WavelengthSetting2DList = new System.Collections.Generic.List<MethodWavelengthSetting2D>();
                            }
                            System.Collections.Generic.List<MethodWavelengthSetting2D> wavelengthSettings = o.WavelengthSetting2DList;
                            // An empty <WavelengthSetting2DList/> is skipped and adds no items.
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();

                                int whileIterations1 = 0;
                                // Each nested loop keeps its own counters, so progress checks in
                                // the inner loop do not disturb those of the outer one.
                                int readerCount1 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        // Only MethodWavelengthSetting2D children become items.
                                        // Read6 is called with isNullable true, so a child marked
                                        // xsi:nil="true" adds a null entry to the list.
                                        if (((object)Reader.LocalName == (object)id11_MethodWavelengthSetting2D) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            if (((System.Collections.Generic.List<MethodWavelengthSetting2D>)wavelengthSettings) == null) Reader.Skip();
                                            else wavelengthSettings.Add(Read6_MethodWavelengthSetting2D(true, true));
                                        }
                                        else
                                        {
                                            // Children with any other name are reported through
                                            // UnknownNode. The string only names what was expected
                                            // and is used in that report.
                                            UnknownNode(null, @":MethodWavelengthSetting2D");
                                        }
                                    }
                                    else
                                    {
                                        // Nodes that are not elements, such as stray text inside
                                        // the list, are reported the same way.
                                        UnknownNode(null, @":MethodWavelengthSetting2D");
                                    }
                                    // Skips whitespace and comments between items so the loop test
                                    // sees the next element or the end tag.
                                    Reader.MoveToContent();
                                    // The base class counts iterations and throws if the reader
                                    // stops moving forward, instead of looping forever on a node
                                    // nothing consumes.
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consumes </WavelengthSetting2DList> so the outer loop continues
                                // with the next member.
                                ReadEndElement();
                            }
                        }
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id12_SamplingRateSelectMode) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Like the other integer members, this is parsed with XmlConvert.ToInt32.
                        // The code applies no range check, so any Int32 value is stored.
                        o.@SamplingRateSelectMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id13_SamplingRate) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@SamplingRate = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id14_TimeConstant_NoFilter) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@TimeConstant_NoFilter = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id15_TimeConstantMode) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@TimeConstantMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id16_TimeConstant) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@TimeConstant = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id17_Acquire3D) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Acquire3D = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id18_FromWavelength3D) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@FromWavelength3D = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id19_ToWavelength3D) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ToWavelength3D = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id20_Step) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Step = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id21_ReferenceWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ReferenceWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id22_ReferenceBandwidth) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ReferenceBandwidth = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id23_OutputReferenceChannel) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@OutputReferenceChannel = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id24_AnalogSettingList) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {

                        // A nil AnalogSettingList leaves the existing list untouched, as ReadNull
                        // consumes the element.
                        if (!ReadNull())
                        {
                            if (((System.Collections.Generic.List<MethodWavelengthSettingAnalog>)(o.AnalogSettingList)) == null)
                            {
                                o.AnalogSettingList = new System.Collections.Generic.List<MethodWavelengthSettingAnalog>();
                            }
                            System.Collections.Generic.List<MethodWavelengthSettingAnalog> analogSettings = o.AnalogSettingList;
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();

                                int whileIterations2 = 0;
                                int readerCount2 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        // Items must be named MethodWavelengthSettingAnalog. A
                                        // MethodWavelengthSetting2D element here is reported as
                                        // unknown, not parsed.
                                        if (((object)Reader.LocalName == (object)id25_MethodWavelengthSettingAnalog) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            if (((System.Collections.Generic.List<MethodWavelengthSettingAnalog>)analogSettings) == null) Reader.Skip();
                                            else
                                                analogSettings.Add(Read7_MethodWavelengthSettingAnalog(true, true));
                                        }
                                        else
                                        {
                                            UnknownNode(null, @":MethodWavelengthSettingAnalog");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, @":MethodWavelengthSettingAnalog");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                // Consumes </AnalogSettingList> before the outer loop resumes.
                                ReadEndElement();
                            }
                        }
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id26_AnalogUseReference) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@AnalogUseReference = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id27_Lamp) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Lamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id28_SlitWidth) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@SlitWidth = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)Reader.LocalName == (object)id29_UseUVCutFilter) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@UseUVCutFilter = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id30_Polarity) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Polarity text goes through Read8_EnumPolarity, so only its two exact
                        // names are accepted.
                        o.@Polarity = Read8_EnumPolarity(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)Reader.LocalName == (object)id31_UseTemperatureControl) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)Reader.LocalName == (object)id32_CellTemperature) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // CellTemperature is the last member in flag order, index 26, which is why
                        // the array has 27 entries.
                        o.@CellTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else
                    {
                        // Unmatched elements and repeated scalars end here. The long string lists
                        // the names this element accepts and is passed only as the expected-names
                        // text for UnknownNode.
                        UnknownNode((object)o, @":Type, :Model, :ConfigurationXml, :UseAcquisitionStopTime, :AcquisitionStopTime, :WavelengthSetting2DList, :SamplingRateSelectMode, :SamplingRate, :TimeConstant_NoFilter, :TimeConstantMode, :TimeConstant, :Acquire3D, :FromWavelength3D, :ToWavelength3D, :Step, :ReferenceWavelength, :ReferenceBandwidth, :OutputReferenceChannel, :AnalogSettingList, :AnalogUseReference, :Lamp, :SlitWidth, :UseUVCutFilter, :Polarity, :UseTemperatureControl, :CellTemperature");
                    }
                }
                else
                {
                    // Non-element content directly under PDAMethod, such as text, is reported with
                    // the same expected-names text.
                    UnknownNode((object)o, @":Type, :Model, :ConfigurationXml, :UseAcquisitionStopTime, :AcquisitionStopTime, :WavelengthSetting2DList, :SamplingRateSelectMode, :SamplingRate, :TimeConstant_NoFilter, :TimeConstantMode, :TimeConstant, :Acquire3D, :FromWavelength3D, :ToWavelength3D, :Step, :ReferenceWavelength, :ReferenceBandwidth, :OutputReferenceChannel, :AnalogSettingList, :AnalogUseReference, :Lamp, :SlitWidth, :UseUVCutFilter, :Polarity, :UseTemperatureControl, :CellTemperature");
                }
                Reader.MoveToContent();
                // The base class checks here that this iteration consumed at least one node.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </PDAMethod>. The returned object holds defaults for every member that did
            // not appear.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// The match is exact and case-sensitive. "Positive" maps, while "positive" or a number
        /// such as "1" throws through CreateUnknownConstantException.
        /// </summary>
        Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumPolarity Read8_EnumPolarity(string s)
        {
            switch (s)
            {
                case @"Reversed": return Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumPolarity.Reversed;
                case @"Positive": return Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumPolarity.Positive;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumPolarity));
            }
        }

        /// <summary>
        /// This reads one analog setting item in the same way as Read9: the xsi:type check, then
        /// nil, then attributes, then children in any order. It accepts no attributes of its own,
        /// and all seven flags guard scalars, so each child counts once.
        /// </summary>
        MethodWavelengthSettingAnalog Read7_MethodWavelengthSettingAnalog(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null))
            {
                // The xsi:type, when present, must name MethodWavelengthSettingAnalog in
                // id2_Item's namespace.
                if ((object)xsiType.Name != (object)id25_MethodWavelengthSettingAnalog || (object)xsiType.Namespace != (object)id2_Item)
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            MethodWavelengthSettingAnalog o = new MethodWavelengthSettingAnalog();
            bool[] paramsRead = new bool[7];
            while (Reader.MoveToNextAttribute())
            {
                // Apart from namespace declarations, every attribute on an item is reported as
                // unknown, because this type reads no attributes.
                if (IsXmlnsAttribute(Reader.Name))
                {
                }
                else
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing item still produces an object with default values, not null.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations3 = 0;
            int readerCount3 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // ChromatogramType is parsed by the same Read3 switch that the 2D items use.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id33_ChromatogramType) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ChromatogramType = Read3_EnumChromatogramType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id34_ChannelNumber) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ChannelNumber = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id35_Wavelength) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id36_FromWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@FromWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id37_ToWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ToWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id38_Bandwidth) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Bandwidth = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id39_OutputRange) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // OutputRange exists only on analog items. The 2D reader has Acquire and
                        // UseReference instead.
                        o.@OutputRange = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else
                    {
                        // A repeated child, such as a second <Wavelength>, fails its flag test and
                        // lands here with the unknown names.
                        UnknownNode((object)o, @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :OutputRange");
                    }
                }
                else
                {
                    UnknownNode((object)o, @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :OutputRange");
                }
                Reader.MoveToContent();
                // This guards the item loop the same way as the outer loop in Read9.
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// This maps exact names to EnumChromatogramType. Case matters: "maxplot" throws, "MaxPlot"
        /// maps.
        /// </summary>
        Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType Read3_EnumChromatogramType(string s)
        {
            switch (s)
            {
                case @"Absorbance": return Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.Absorbance;
                case @"MaxPlot": return Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.MaxPlot;
                case @"Average": return Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.Average;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType));
            }
        }

        /// <summary>
        /// This reads one 2D setting item with the same steps as Read7. It shares the six name ids
        /// 33 to 38 with the analog reader, because both item types use those element names. It
        /// adds Acquire and UseReference, which gives eight flags.
        /// </summary>
        MethodWavelengthSetting2D Read6_MethodWavelengthSetting2D(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null))
            {
                // The xsi:type, when present, must name MethodWavelengthSetting2D in id2_Item's
                // namespace, or the item throws.
                if ((object)xsiType.Name != (object)id11_MethodWavelengthSetting2D || (object)xsiType.Namespace != (object)id2_Item)
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            MethodWavelengthSetting2D o = new MethodWavelengthSetting2D();
            // Flags 0 to 7 follow the branch order below, from ChromatogramType to UseReference.
            bool[] paramsRead = new bool[8];
            while (Reader.MoveToNextAttribute())
            {
                if (IsXmlnsAttribute(Reader.Name))
                {
                }
                else
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations4 = 0;
            int readerCount4 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id33_ChromatogramType) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ChromatogramType = Read3_EnumChromatogramType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id34_ChannelNumber) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ChannelNumber = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id35_Wavelength) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id36_FromWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@FromWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id37_ToWavelength) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ToWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id38_Bandwidth) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Bandwidth = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id40_Acquire) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Acquire is parsed by XmlConvert.ToBoolean, so only true, false, 1 or 0
                        // are accepted.
                        o.@Acquire = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id41_UseReference) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@UseReference = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else
                    {
                        // Unmatched or repeated children of a 2D item are reported here with the
                        // eight names this item accepts.
                        UnknownNode((object)o, @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :Acquire, :UseReference");
                    }
                }
                else
                {
                    UnknownNode((object)o, @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :Acquire, :UseReference");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// "Unknown" is an ordinary accepted value that maps to EnumPDAType.Unknown. Text outside
        /// the three listed names throws instead of falling back to it.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType Read2_EnumPDAType(string s)
        {
            switch (s)
            {
                case @"Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.Unknown;
                case @"SPDM30A": return Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.SPDM30A;
                case @"SPDM20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.SPDM20A;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType));
            }
        }

        /// <summary>
        /// This maps the fourteen listed component names, matched exactly. Any other text,
        /// including a lowercase "pda", throws through CreateUnknownConstantException.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s)
        {
            switch (s)
            {
                case @"SYSCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case @"ISO": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case @"BGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case @"TGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case @"LPGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case @"UV": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case @"RF": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case @"AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case @"SUBCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case @"PDA": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }

        /// <summary>
        /// No read callbacks are registered, so no other type reader takes part in deserialization.
        /// </summary>
        protected override void InitCallbacks()
        {
        }

        /// <summary>
        /// The base class calls this when the reader is initialised, before any Read method.
        /// NameTable.Add returns the instance the table already holds for equal text. That makes
        /// the reference comparisons above match names read from the document. The order of the
        /// calls does not matter.
        /// </summary>
        protected override void InitIDs()
        {
            id35_Wavelength = Reader.NameTable.Add(@"Wavelength");
            id4_Version = Reader.NameTable.Add(@"Version");
            id30_Polarity = Reader.NameTable.Add(@"Polarity");
            id8_UseAcquisitionStopTime = Reader.NameTable.Add(@"UseAcquisitionStopTime");
            id13_SamplingRate = Reader.NameTable.Add(@"SamplingRate");
            id26_AnalogUseReference = Reader.NameTable.Add(@"AnalogUseReference");
            id38_Bandwidth = Reader.NameTable.Add(@"Bandwidth");
            id18_FromWavelength3D = Reader.NameTable.Add(@"FromWavelength3D");
            id28_SlitWidth = Reader.NameTable.Add(@"SlitWidth");
            id11_MethodWavelengthSetting2D = Reader.NameTable.Add(@"MethodWavelengthSetting2D");
            id6_Model = Reader.NameTable.Add(@"Model");
            id3_MethodData = Reader.NameTable.Add(@"MethodData");
            id25_MethodWavelengthSettingAnalog = Reader.NameTable.Add(@"MethodWavelengthSettingAnalog");
            id23_OutputReferenceChannel = Reader.NameTable.Add(@"OutputReferenceChannel");
            id19_ToWavelength3D = Reader.NameTable.Add(@"ToWavelength3D");
            id5_Type = Reader.NameTable.Add(@"Type");
            id7_ConfigurationXml = Reader.NameTable.Add(@"ConfigurationXml");
            id39_OutputRange = Reader.NameTable.Add(@"OutputRange");
            id24_AnalogSettingList = Reader.NameTable.Add(@"AnalogSettingList");
            id1_PDAMethod = Reader.NameTable.Add(@"PDAMethod");
            id20_Step = Reader.NameTable.Add(@"Step");
            id40_Acquire = Reader.NameTable.Add(@"Acquire");
            id12_SamplingRateSelectMode = Reader.NameTable.Add(@"SamplingRateSelectMode");
            id16_TimeConstant = Reader.NameTable.Add(@"TimeConstant");
            id17_Acquire3D = Reader.NameTable.Add(@"Acquire3D");
            id14_TimeConstant_NoFilter = Reader.NameTable.Add(@"TimeConstant_NoFilter");
            // The string interned here is the one every name comparison above expects in
            // Reader.NamespaceURI.
            id2_Item = Reader.NameTable.Add(@"");
            id37_ToWavelength = Reader.NameTable.Add(@"ToWavelength");
            id31_UseTemperatureControl = Reader.NameTable.Add(@"UseTemperatureControl");
            id32_CellTemperature = Reader.NameTable.Add(@"CellTemperature");
            id29_UseUVCutFilter = Reader.NameTable.Add(@"UseUVCutFilter");
            id27_Lamp = Reader.NameTable.Add(@"Lamp");
            id9_AcquisitionStopTime = Reader.NameTable.Add(@"AcquisitionStopTime");
            id10_WavelengthSetting2DList = Reader.NameTable.Add(@"WavelengthSetting2DList");
            id33_ChromatogramType = Reader.NameTable.Add(@"ChromatogramType");
            id34_ChannelNumber = Reader.NameTable.Add(@"ChannelNumber");
            id15_TimeConstantMode = Reader.NameTable.Add(@"TimeConstantMode");
            id36_FromWavelength = Reader.NameTable.Add(@"FromWavelength");
            id22_ReferenceBandwidth = Reader.NameTable.Add(@"ReferenceBandwidth");
            id21_ReferenceWavelength = Reader.NameTable.Add(@"ReferenceWavelength");
            id41_UseReference = Reader.NameTable.Add(@"UseReference");
        }

    }
}
