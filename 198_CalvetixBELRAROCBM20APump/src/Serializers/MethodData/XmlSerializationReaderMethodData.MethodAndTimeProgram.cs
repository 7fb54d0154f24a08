/*
 * Turns one serialized method-data XML element into a MethodData object, together with its lists
 * of flow-program and time-program entries, by walking a forward-only XML reader.
 * Read155_MethodData reads the outer element: it checks xsi:type and xsi:nil, reads the Version
 * attribute, then matches each child element to one property. For FlowProgram and TimeProgram
 * children it loops over the inner entries and passes each one to Read4_FlowProgramData or
 * Read154_TimeProgramData, and Read154_TimeProgramData passes its Command child to
 * Read153_CommandBase. Every method shares the inherited Reader cursor. Each expects the cursor on
 * its start element and leaves it after the matching end element, so the next sibling can be read
 * straight away. Names are compared by object reference against the idN fields and the single
 * namespace id2_Item, so a match only happens when those fields hold the same atomized string
 * instances that the reader returns.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System.Xml.Serialization;

    /// <summary>
    /// Этот класс требуется средствам десериализации XML для прямого чтения объектов сериализованного XML-документа в формате кода, используемом этим пакетом.
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Builds a MethodData from the element under the cursor and returns null only when
        /// isNullable is true and the element carries xsi:nil="true". checkType makes it inspect
        /// xsi:type. Each scalar child is read at most once, while FlowProgram and TimeProgram
        /// children add entries to their lists.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Pump.MethodData Read155_MethodData(bool isNullable, bool checkType) {
            // The xsi:type attribute is only looked up when the caller asks for type checking, so
            // with checkType false any xsi:type value is ignored rather than validated.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull runs before the type check, so an element with both xsi:nil and a wrong
            // xsi:type still throws at the check below instead of quietly returning null.
            if (isNullable) isNull = ReadNull();
            // Only the exact type name MethodData in the id2_Item namespace is accepted. Any other
            // xsi:type, including a name that differs only in namespace, ends the read with the
            // unknown-type exception.
            if (checkType && !(xsiType == null)) {
                if (((object)xsiType.Name != (object)id3_MethodData) || ((object)xsiType.Namespace != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }
            // A nil element yields null before any object is created, and the attribute and child
            // loops are never entered.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.Pump.MethodData o = new Calvetix.BELRARO.CBM20A.Pump.MethodData();
            // Creating the lists up front means a document with no FlowProgram or TimeProgram
            // element still yields non-null lists, unless the constructor already supplied them.
            // The later list branches repeat this null check because a setter could have replaced
            // them in between.
            if (o.FlowProgram == null) o.FlowProgram = new System.Collections.Generic.List<FlowProgramData>();
            System.Collections.Generic.List<FlowProgramData> a_34 = (System.Collections.Generic.List<FlowProgramData>)o.FlowProgram;
            if (o.TimeProgram == null) o.TimeProgram = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>();
            System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a_69 = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)o.TimeProgram;
            // One flag per readable member, with indexes 0 to 63. Index 0 guards the Version
            // attribute and 1 to 63 guard child elements in declaration order. Slots 6 and 16
            // belong to the two list elements and are never set, so those elements may repeat.
            bool[] paramsRead = new bool[64];
            // Walks every attribute of the start tag. Only Version in the id2_Item namespace is
            // understood, and its flag makes a second matching attribute fall through to the
            // unknown-node path.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToInt32 uses invariant XML number rules: Version="3" gives 3,
                    // while "3.0" or an empty value throws a FormatException that ends the read.
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode((object)o, ":Version");
            }
            // Moves the cursor from the last attribute back to the element node, because
            // IsEmptyElement and ReadStartElement have to see the element itself.
            Reader.MoveToElement();
            // A self-closing <MethodData Version="2"/> returns here with Version set, every other
            // member left at its constructor value and the lists as created above. Skip moves past
            // the tag so the caller continues with the next sibling.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag, so the loop below begins with the first child node.
            Reader.ReadStartElement();
            // MoveToContent skips whitespace, comments and processing instructions, so the loop
            // tests only elements, text and end tags.
            Reader.MoveToContent();
            int whileIterations0 = 0;
            // The iteration counter and a snapshot of ReaderCount go to CheckReaderCount on every
            // pass. This lets the base class check that each pass has moved the reader, instead of
            // looping on the same node.
            int readerCount0 = ReaderCount;
            // Stops at the closing </MethodData> tag, or at None when the input ends early. In the
            // early-end case the ReadEndElement after the loop reports the broken document.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Each branch needs three things at once: the member's flag still clear, a
                    // matching local name and the id2_Item namespace. A duplicate such as
                    // <StopTime>5</StopTime><StopTime>7</StopTime> keeps 5 and sends the second
                    // element to the unknown-node branch at the end.
                    if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The element text is handed to Read1_EnumComponentID, which maps it to
                        // the enum value. ReadElementString expects a simple text-only element and
                        // throws if the element has child elements.
                        o.Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_PressureUnit) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PressureUnit = Read2_EnumPressureUnitType(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_ConfigurationXml) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ConfigurationXml is stored as the element's plain text. Any markup
                        // inside would have to be escaped, because ReadElementString does not
                        // accept nested elements.
                        o.ConfigurationXml = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_UseAdvancedGradientSetting) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts only "true", "false", "1" and "0" after
                        // trimming, so <UseAdvancedGradientSetting>1</UseAdvancedGradientSetting>
                        // gives true and "True" or "yes" throws.
                        o.UseAdvancedGradientSetting = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_StopTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.StopTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id10_FlowProgram) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // A FlowProgram element marked xsi:nil="true" is consumed by ReadNull and
                        // leaves the list as it was. It does not set the property to null.
                        if (!ReadNull()) {
                            if (o.FlowProgram == null) o.FlowProgram = new System.Collections.Generic.List<FlowProgramData>();
                            System.Collections.Generic.List<FlowProgramData> a_34_0 = (System.Collections.Generic.List<FlowProgramData>)o.FlowProgram;
                            // An empty <FlowProgram/> is skipped and adds nothing to the list.
                            if (Reader.IsEmptyElement) Reader.Skip();
                            else {
                                // Enters the FlowProgram container. The loop below reads its
                                // entries with its own iteration counter and reader snapshot,
                                // separate from the outer loop.
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object)Reader.LocalName == (object)id11_FlowProgramData) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                            // Each FlowProgramData element is read as nullable and
                                            // type-checked, and the result is appended in document
                                            // order. The null test on the list only matters if the
                                            // property's getter hands back null.
                                            if (((System.Collections.Generic.List<FlowProgramData>)a_34_0) == null) Reader.Skip(); else ((System.Collections.Generic.List<FlowProgramData>)a_34_0).Add(Read4_FlowProgramData(true, true));
                                        }
                                        else {
                                            // Any other element inside FlowProgram is passed to
                                            // UnknownNode with no target object. The expected-name
                                            // string is used only to describe the unexpected node.
                                            UnknownNode(null, ":FlowProgramData");
                                        }
                                    }
                                    else {
                                        // Text or other non-element content inside the container
                                        // also goes to UnknownNode, so stray text between entries
                                        // is reported and passed over rather than stored.
                                        UnknownNode(null, ":FlowProgramData");
                                    }
                                    // Moves back to content after each entry, so whitespace
                                    // between entries never reaches the node-type tests.
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consumes </FlowProgram>, leaving the outer loop on the next
                                // sibling of the container.
                                ReadEndElement();
                            }
                        }
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id12_Flow) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Flow and the three percentage elements after it are parsed the same way
                        // as StopTime: an invariant-culture double, one occurrence each.
                        o.Flow = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id13_PercentB) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id14_PercentC) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id15_PercentD) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id16_CurveB) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // CurveB, CurveC and CurveD are integers, so a value such as "2.5" throws
                        // instead of being rounded.
                        o.CurveB = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id17_CurveC) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CurveC = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id18_CurveD) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CurveD = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id19_MinimumPressureLimit) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The two pressure limits are read on their own. Nothing here compares the
                        // minimum with the maximum or with PressureUnit.
                        o.MinimumPressureLimit = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id20_MaximumPressureLimit) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.MaximumPressureLimit = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id21_TimeProgram) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // TimeProgram follows the same rules as FlowProgram: no repeat guard, nil
                        // leaves the list unchanged, and repeated containers add to one list.
                        if (!ReadNull()) {
                            if (o.TimeProgram == null) o.TimeProgram = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>();
                            System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a_69_0 = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)o.TimeProgram;
                            // An empty <TimeProgram/> is skipped and adds nothing to the list.
                            if (Reader.IsEmptyElement) Reader.Skip();
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations2 = 0;
                                int readerCount2 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object)Reader.LocalName == (object)id22_TimeProgramData) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                            // Each entry goes through Read154_TimeProgramData with
                                            // isNullable true, so <TimeProgramData
                                            // xsi:nil="true"/> adds a null element to the list
                                            // instead of being dropped.
                                            if (((System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)a_69_0) == null) Reader.Skip(); else ((System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)a_69_0).Add(Read154_TimeProgramData(true, true));
                                        }
                                        else {
                                            // Elements other than TimeProgramData inside the
                                            // container are reported through UnknownNode and not
                                            // stored.
                                            UnknownNode(null, ":TimeProgramData");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":TimeProgramData");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                // Closes </TimeProgram> so the outer loop continues with the next
                                // MethodData child.
                                ReadEndElement();
                            }
                        }
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id23_PumpA_MixingPercentB) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The nine mixing-percentage elements, three pumps by letters B, C and D,
                        // are all invariant-culture doubles, each with its own flag from 17 to 25.
                        o.PumpA_MixingPercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id24_PumpA_MixingPercentC) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpA_MixingPercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id25_PumpA_MixingPercentD) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpA_MixingPercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id26_PumpB_MixingPercentB) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_MixingPercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id27_PumpB_MixingPercentC) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_MixingPercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id28_PumpB_MixingPercentD) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_MixingPercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)Reader.LocalName == (object)id29_PumpC_MixingPercentB) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_MixingPercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id30_PumpC_MixingPercentC) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_MixingPercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)Reader.LocalName == (object)id31_PumpC_MixingPercentD) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_MixingPercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)Reader.LocalName == (object)id32_SolenoidValveA) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The three solenoid valve settings are stored as raw strings. An empty
                        // element gives an empty string, and no conversion or check happens here.
                        o.SolenoidValveA = Reader.ReadElementString();
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object)Reader.LocalName == (object)id33_SolenoidValveB) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolenoidValveB = Reader.ReadElementString();
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object)Reader.LocalName == (object)id34_SolenoidValveC) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolenoidValveC = Reader.ReadElementString();
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object)Reader.LocalName == (object)id35_UseCompressibilitySetting) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Same boolean rules as UseAdvancedGradientSetting: only true, false, 1 or
                        // 0.
                        o.UseCompressibilitySetting = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object)Reader.LocalName == (object)id36_PumpA_CompressA_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The compressibility members take flags 30 to 53 and come in pairs for
                        // each pump and letter: the _Value member is a double and the _Mode member
                        // is an integer.
                        o.PumpA_CompressA_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object)Reader.LocalName == (object)id37_PumpA_CompressA_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpA_CompressA_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object)Reader.LocalName == (object)id38_PumpA_CompressB_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpA_CompressB_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (!paramsRead[33] && ((object)Reader.LocalName == (object)id39_PumpA_CompressB_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpA_CompressB_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (!paramsRead[34] && ((object)Reader.LocalName == (object)id40_PumpA_CompressC_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpA_CompressC_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else if (!paramsRead[35] && ((object)Reader.LocalName == (object)id41_PumpA_CompressC_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpA_CompressC_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[35] = true;
                    }
                    else if (!paramsRead[36] && ((object)Reader.LocalName == (object)id42_PumpA_CompressD_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpA_CompressD_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[36] = true;
                    }
                    else if (!paramsRead[37] && ((object)Reader.LocalName == (object)id43_PumpA_CompressD_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpA_CompressD_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[37] = true;
                    }
                    else if (!paramsRead[38] && ((object)Reader.LocalName == (object)id44_PumpB_CompressA_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_CompressA_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[38] = true;
                    }
                    else if (!paramsRead[39] && ((object)Reader.LocalName == (object)id45_PumpB_CompressA_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_CompressA_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[39] = true;
                    }
                    else if (!paramsRead[40] && ((object)Reader.LocalName == (object)id46_PumpB_CompressB_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_CompressB_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[40] = true;
                    }
                    else if (!paramsRead[41] && ((object)Reader.LocalName == (object)id47_PumpB_CompressB_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_CompressB_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[41] = true;
                    }
                    else if (!paramsRead[42] && ((object)Reader.LocalName == (object)id48_PumpB_CompressC_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_CompressC_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[42] = true;
                    }
                    else if (!paramsRead[43] && ((object)Reader.LocalName == (object)id49_PumpB_CompressC_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_CompressC_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[43] = true;
                    }
                    else if (!paramsRead[44] && ((object)Reader.LocalName == (object)id50_PumpB_CompressD_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_CompressD_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[44] = true;
                    }
                    else if (!paramsRead[45] && ((object)Reader.LocalName == (object)id51_PumpB_CompressD_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpB_CompressD_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[45] = true;
                    }
                    else if (!paramsRead[46] && ((object)Reader.LocalName == (object)id52_PumpC_CompressA_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_CompressA_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[46] = true;
                    }
                    else if (!paramsRead[47] && ((object)Reader.LocalName == (object)id53_PumpC_CompressA_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_CompressA_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[47] = true;
                    }
                    else if (!paramsRead[48] && ((object)Reader.LocalName == (object)id54_PumpC_CompressB_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_CompressB_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[48] = true;
                    }
                    else if (!paramsRead[49] && ((object)Reader.LocalName == (object)id55_PumpC_CompressB_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_CompressB_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[49] = true;
                    }
                    else if (!paramsRead[50] && ((object)Reader.LocalName == (object)id56_PumpC_CompressC_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_CompressC_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[50] = true;
                    }
                    else if (!paramsRead[51] && ((object)Reader.LocalName == (object)id57_PumpC_CompressC_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_CompressC_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[51] = true;
                    }
                    else if (!paramsRead[52] && ((object)Reader.LocalName == (object)id58_PumpC_CompressD_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_CompressD_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[52] = true;
                    }
                    else if (!paramsRead[53] && ((object)Reader.LocalName == (object)id59_PumpC_CompressD_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PumpC_CompressD_Mode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[53] = true;
                    }
                    else if (!paramsRead[54] && ((object)Reader.LocalName == (object)id60_PurgeLine1st) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The four purge-line and four purge-time members are plain integers with
                        // flags 54 to 61. Fractional text throws.
                        o.PurgeLine1st = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[54] = true;
                    }
                    else if (!paramsRead[55] && ((object)Reader.LocalName == (object)id61_PurgeLine2nd) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeLine2nd = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[55] = true;
                    }
                    else if (!paramsRead[56] && ((object)Reader.LocalName == (object)id62_PurgeLine3rd) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeLine3rd = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[56] = true;
                    }
                    else if (!paramsRead[57] && ((object)Reader.LocalName == (object)id63_PurgeLine4th) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeLine4th = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[57] = true;
                    }
                    else if (!paramsRead[58] && ((object)Reader.LocalName == (object)id64_PurgeTime1st) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeTime1st = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[58] = true;
                    }
                    else if (!paramsRead[59] && ((object)Reader.LocalName == (object)id65_PurgeTime2nd) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeTime2nd = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[59] = true;
                    }
                    else if (!paramsRead[60] && ((object)Reader.LocalName == (object)id66_PurgeTime3rd) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeTime3rd = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[60] = true;
                    }
                    else if (!paramsRead[61] && ((object)Reader.LocalName == (object)id67_PurgeTime4th) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeTime4th = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[61] = true;
                    }
                    else if (!paramsRead[62] && ((object)Reader.LocalName == (object)id68_InitConcReplacement) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // InitConcReplacement is the last boolean, parsed with the same rules as
                        // the other boolean members.
                        o.InitConcReplacement = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[62] = true;
                    }
                    else if (!paramsRead[63] && ((object)Reader.LocalName == (object)id69_InitConcReplacementTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // InitConcReplacementTime uses the last slot, 63, which the 64-element
                        // array holds exactly.
                        o.InitConcReplacementTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[63] = true;
                    }
                    else {
                        // Reached for an unmatched name, a foreign namespace or a repeated scalar
                        // element. The comma-separated list names every expected child and is used
                        // only in the unknown-node report.
                        UnknownNode((object)o, ":Type, :PressureUnit, :ConfigurationXml, :UseAdvancedGradientSetting, :StopTime, :FlowProgram, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD, :MinimumPressureLimit, :MaximumPressureLimit, :TimeProgram, :PumpA_MixingPercentB, :PumpA_MixingPercentC, :PumpA_MixingPercentD, :PumpB_MixingPercentB, :PumpB_MixingPercentC, :PumpB_MixingPercentD, :PumpC_MixingPercentB, :PumpC_MixingPercentC, :PumpC_MixingPercentD, :SolenoidValveA, :SolenoidValveB, :SolenoidValveC, :UseCompressibilitySetting, :PumpA_CompressA_Value, :PumpA_CompressA_Mode, :PumpA_CompressB_Value, :PumpA_CompressB_Mode, :PumpA_CompressC_Value, :PumpA_CompressC_Mode, :PumpA_CompressD_Value, :PumpA_CompressD_Mode, :PumpB_CompressA_Value, :PumpB_CompressA_Mode, :PumpB_CompressB_Value, :PumpB_CompressB_Mode, :PumpB_CompressC_Value, :PumpB_CompressC_Mode, :PumpB_CompressD_Value, :PumpB_CompressD_Mode, :PumpC_CompressA_Value, :PumpC_CompressA_Mode, :PumpC_CompressB_Value, :PumpC_CompressB_Mode, :PumpC_CompressC_Value, :PumpC_CompressC_Mode, :PumpC_CompressD_Value, :PumpC_CompressD_Mode, :PurgeLine1st, :PurgeLine2nd, :PurgeLine3rd, :PurgeLine4th, :PurgeTime1st, :PurgeTime2nd, :PurgeTime3rd, :PurgeTime4th, :InitConcReplacement, :InitConcReplacementTime");
                    }
                }
                else {
                    // Non-element children of MethodData, such as stray text, are reported the
                    // same way and not stored.
                    UnknownNode((object)o, ":Type, :PressureUnit, :ConfigurationXml, :UseAdvancedGradientSetting, :StopTime, :FlowProgram, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD, :MinimumPressureLimit, :MaximumPressureLimit, :TimeProgram, :PumpA_MixingPercentB, :PumpA_MixingPercentC, :PumpA_MixingPercentD, :PumpB_MixingPercentB, :PumpB_MixingPercentC, :PumpB_MixingPercentD, :PumpC_MixingPercentB, :PumpC_MixingPercentC, :PumpC_MixingPercentD, :SolenoidValveA, :SolenoidValveB, :SolenoidValveC, :UseCompressibilitySetting, :PumpA_CompressA_Value, :PumpA_CompressA_Mode, :PumpA_CompressB_Value, :PumpA_CompressB_Mode, :PumpA_CompressC_Value, :PumpA_CompressC_Mode, :PumpA_CompressD_Value, :PumpA_CompressD_Mode, :PumpB_CompressA_Value, :PumpB_CompressA_Mode, :PumpB_CompressB_Value, :PumpB_CompressB_Mode, :PumpB_CompressC_Value, :PumpB_CompressC_Mode, :PumpB_CompressD_Value, :PumpB_CompressD_Mode, :PumpC_CompressA_Value, :PumpC_CompressA_Mode, :PumpC_CompressB_Value, :PumpC_CompressB_Mode, :PumpC_CompressC_Value, :PumpC_CompressC_Mode, :PumpC_CompressD_Value, :PumpC_CompressD_Mode, :PurgeLine1st, :PurgeLine2nd, :PurgeLine3rd, :PurgeLine4th, :PurgeTime1st, :PurgeTime2nd, :PurgeTime3rd, :PurgeTime4th, :InitConcReplacement, :InitConcReplacementTime");
                }
                // Moves to the next content node before the loop test, so whitespace after a child
                // does not count as an extra node.
                Reader.MoveToContent();
                // Without this progress check a branch that failed to move the reader would repeat
                // on the same node indefinitely.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </MethodData>, so the caller's cursor is on whatever follows this element.
            ReadEndElement();
            // Members whose elements never appeared keep their constructor values, so a partial
            // document still yields a usable object rather than an error.
            return o;
        }

        /// <summary>
        /// Reads one time-program entry. It follows the same steps as Read155_MethodData, with no
        /// recognised attributes and three child elements: Time, Command and Comment.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData Read154_TimeProgramData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // With isNullable true, as passed from the TimeProgram loop, an entry marked
            // xsi:nil="true" is detected here and returned as null below.
            if (isNullable) isNull = ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)xsiType.Name != (object)id22_TimeProgramData) || ((object)xsiType.Namespace != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }
            // The type check above still ran for a nil entry, so a nil entry with a foreign
            // xsi:type throws instead of returning null.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData();
            // Three flags for Time, Command and Comment. A second occurrence of any of them goes
            // to the unknown-node branch.
            bool[] paramsRead = new bool[3];
            // No attribute is expected on an entry. Every attribute except namespace declarations
            // goes to UnknownNode, which gets the object but no expected-name list.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o);
            }
            // Returns from the attributes to the element so the empty-element test sees the entry
            // itself.
            Reader.MoveToElement();
            // <TimeProgramData/> returns an entry with only constructor values. Skip moves past it
            // so the list loop can continue.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Stops at </TimeProgramData>, or at None if the input ends, after which
            // ReadEndElement reports the truncated document.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Time is an invariant-culture double, so "1.5" gives 1.5 and a locale comma
                    // form throws.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id70_Time) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Time = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id71_Command) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Command is handed to Read153_CommandBase with the same flag order as
                        // this method: not nullable and type-checked. That call consumes the whole
                        // Command element, including any nested content.
                        o.Command = Read153_CommandBase(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id72_Comment) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Comment is kept as plain text from a simple element.
                        o.Comment = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else {
                        // Unrecognised or repeated child elements are reported against this entry
                        // with the three expected names.
                        UnknownNode((object)o, ":Time, :Command, :Comment");
                    }
                }
                else {
                    // Text or other non-element content directly inside an entry is reported
                    // through UnknownNode and not stored.
                    UnknownNode((object)o, ":Time, :Command, :Comment");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </TimeProgramData>, leaving the container loop in Read155_MethodData on the
            // next entry or on </TimeProgram>.
            ReadEndElement();
            return o;
        }
    }
}
