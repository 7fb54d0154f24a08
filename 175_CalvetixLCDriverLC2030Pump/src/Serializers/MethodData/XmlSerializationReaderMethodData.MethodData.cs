/*
 * Builds a pump MethodData object from XML by walking an XmlReader positioned on a MethodData
 * element, using the parsing helpers of the XmlSerializationReader base class. Read218_MethodData
 * checks the optional xsi:type and xsi:nil, reads the Version attribute, then loops over child
 * elements in any order. Each known scalar child is parsed once, fills one property, and is marked
 * in a flag array. FlowProgram and TimeProgram children fill lists of entries, and enum text is
 * mapped through small Read*_Enum* switch methods. Names are matched by reference against id*
 * strings that are shared across the partial class, and anything unrecognised is passed to
 * UnknownNode.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData
{

    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Reads one MethodData element and returns the populated object, or null when isNullable
        /// is true and the element carries xsi:nil. The reader must be on the element's start tag.
        /// On return, the reader has moved past the matching end tag, or past the whole element if
        /// it was empty. With checkType true, an xsi:type naming any other type throws before
        /// anything is built. Malformed numbers, booleans or enum text make the conversion calls
        /// throw, so no partly filled object is returned.
        /// </summary>
        private Calvetix.LCDriver.LC2030.Pump.MethodData Read218_MethodData(bool isNullable, bool checkType)
        {
            // Read the xsi:type before ReadNull moves the reader. When checkType is false, the
            // type is left null so the check below is skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull also consumes a nil element. The return on null waits until the type check
            // has run, so a nil element with a wrong xsi:type still throws.
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // The names are compared as object references, not by string content. This works
                // only because the id strings are the same atomized instances that the reader's
                // name table hands out. A missing xsi:type is accepted as MethodData.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_MethodData && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item))
                { }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            // A nil element yields null without allocating anything. For non-nullable calls,
            // isNull stays false and this never returns.
            if (isNull) return null;
            Calvetix.LCDriver.LC2030.Pump.MethodData o;
            o = new Calvetix.LCDriver.LC2030.Pump.MethodData();
            // Both list properties are guaranteed non-null before any child is read. An empty
            // element or a document without FlowProgram/TimeProgram therefore still returns empty
            // lists, not null.
            if ((object)(o.FlowProgram) == null) o.FlowProgram = new System.Collections.Generic.List<Calvetix.LCDriver.CommonData.FlowProgramData>();
            if ((object)(o.TimeProgram) == null) o.TimeProgram = new System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>();
            // One flag per slot, recording which members were already read. Slot 0 is the Version
            // attribute and slots 1 to 70 are the child elements in the order tested below. Slots
            // 8 and 23 belong to FlowProgram and TimeProgram, which never test or set a flag, so
            // those two elements may repeat.
            bool[] paramsRead = new bool[71];
            // Visits each attribute of the MethodData element. Only Version in the id2_Item
            // namespace is read. Namespace declarations are ignored, and every other attribute is
            // passed to UnknownNode.
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // XmlConvert.ToInt32 uses XML Schema integer rules. For example, Version="3"
                    // gives 3, while "3.0", empty text or a value above 2147483647 throws. A
                    // second Version attribute fails the paramsRead[0] test and is treated as
                    // unknown.
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o, ":Version");
            }
            // Return from the attributes to the element node; IsEmptyElement and ReadStartElement
            // give the intended result only on the element itself.
            Reader.MoveToElement();
            // A self-closing <MethodData/> has no children. Skip consumes it, and the object
            // returns with empty lists, any Version read above, and whatever defaults MethodData's
            // constructor leaves in every other property.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            // Consume the start tag, then skip whitespace, comments and processing instructions so
            // the loop starts on the first real child or on the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The iteration counter and the saved ReaderCount are passed to CheckReaderCount each
            // pass. A pass that does not advance the reader is then detected instead of looping
            // forever.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Ends on MethodData's own end tag or at end of input (None). Child elements may come
            // in any order because every pass tests the whole chain below.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                // Only element nodes are matched by name. Stray text or CDATA directly inside
                // MethodData falls to the final else and goes to UnknownNode.
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Each scalar branch needs a matching local name and namespace, and also that
                    // the flag is still false. A repeated <Type> therefore skips this branch and
                    // ends up in UnknownNode instead of overwriting the first value.
                    if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ReadElementString reads the text-only content and moves past the end
                        // tag. The text is then mapped to an enum value by a helper, which decides
                        // how unknown names are handled.
                        o.Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_Model) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Model = Read2_EnumIntegratedLCModel(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_PressureUnit) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PressureUnit = Read3_EnumPressureUnit(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_OperationMode) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.OperationMode = Read4_EnumPumpMode(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_ConfigurationXml) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ConfigurationXml is kept as plain text. ReadElementString accepts only
                        // text content, so markup nested directly as child elements here makes the
                        // reader throw rather than being captured. Escaped XML text is stored
                        // unescaped.
                        o.ConfigurationXml = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id10_UseAdvancedGradientSetting) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // XmlConvert.ToBoolean accepts only "true", "false", "1" and "0", with
                        // surrounding whitespace trimmed. "True" or "yes" throws FormatException.
                        o.UseAdvancedGradientSetting = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_StopTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.StopTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if ((object)Reader.LocalName == (object)id12_FlowProgram && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        // FlowProgram has no paramsRead flag, so every FlowProgram element is read
                        // and its entries appended to the same list. Two FlowProgram blocks with 2
                        // and 3 entries give 5 entries. xsi:nil on it is consumed by ReadNull and
                        // leaves the existing list untouched.
                        if (!ReadNull())
                        {
                            // Recreates the list only if something cleared it. After the setup
                            // near the top, the property is normally already non-null.
                            if (o.FlowProgram == null)
                            {
                                o.FlowProgram = new System.Collections.Generic.List<Calvetix.LCDriver.CommonData.FlowProgramData>();
                            }
                            // Entries are added through this local reference, so they land in the
                            // object's own list rather than in a copy.
                            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.FlowProgramData> a_31_0 = o.FlowProgram;
                            // <FlowProgram/> adds nothing. Skip moves past it so the outer loop
                            // continues with the next sibling.
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                // Opens the FlowProgram container and runs a nested loop with its
                                // own iteration guard, ending on the container's end tag.
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                // Inside the container, the only accepted child is FlowProgramData
                                // in the id2_Item namespace. Each one is parsed by
                                // Read6_FlowProgramData with nullable and type checking enabled,
                                // then appended in document order.
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if ((object)Reader.LocalName == (object)id13_FlowProgramData && (object)Reader.NamespaceURI == (object)id2_Item)
                                        {
                                            // a_31_0 was just taken from a non-null property, so
                                            // the Skip branch is not reached on this path.
                                            if (a_31_0 == null)
                                                Reader.Skip();
                                            else
                                                a_31_0.Add(Read6_FlowProgramData(true, true));
                                        }
                                        else
                                        {
                                            // Unknown elements inside the container are reported
                                            // with a null owner object, unlike unknown MethodData
                                            // children, which pass o.
                                            UnknownNode(null, ":FlowProgramData");
                                        }
                                    }
                                    else
                                    {
                                        // Non-element content inside the container, such as text,
                                        // also goes to UnknownNode.
                                        UnknownNode(null, ":FlowProgramData");
                                    }
                                    // Skip to the next meaningful node before the guard compares
                                    // reader positions, so ignorable whitespace between entries
                                    // does not count as a stalled pass.
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consume the FlowProgram end tag so the outer loop resumes on
                                // MethodData's next child.
                                ReadEndElement();
                            }
                        }
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id14_Flow) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Flow, PercentB, PercentC and PercentD use the same double conversion as
                        // StopTime, so each one rejects empty text and culture-specific decimal
                        // separators.
                        o.Flow = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id15_PercentB) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id16_PercentC) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id17_PercentD) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id18_CurveB) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // CurveB, CurveC and CurveD are integer-valued. "5" is accepted, but "5.0"
                        // throws, because ToInt32 does not accept a fractional part even when it
                        // is zero.
                        o.CurveB = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id19_CurveC) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CurveC = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id20_CurveD) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CurveD = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id21_MinimumPressureLimit) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Each pressure limit is read separately. Nothing here compares minimum
                        // and maximum, so a minimum above the maximum is returned as written.
                        o.MinimumPressureLimit = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id22_MaximumPressureLimit) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.MaximumPressureLimit = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id23_Channel) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Channel is stored as the raw integer from the XML, with no range check
                        // in this method.
                        o.Channel = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id24_GradientAdjustmentMode) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Gradient adjustment mode and unit go through their own enum helpers. The
                        // volume and time values below are both read independently of which mode
                        // is chosen.
                        o.GradientAdjustmentMode = Read7_EnumGradientAdjustmentMode(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id25_GradientAdjustmentUnit) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.GradientAdjustmentUnit = Read8_EnumGradientAdjustmentUnit(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id26_GradientAdjustmentValue_Volume) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.GradientAdjustmentValue_Volume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id27_GradientAdjustmentValue_Time) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.GradientAdjustmentValue_Time = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if ((object)Reader.LocalName == (object)id28_TimeProgram && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        // TimeProgram follows the same rules as FlowProgram. It has no flag,
                        // repeated blocks append to one list, xsi:nil leaves the list as it is,
                        // and only TimeProgramData children are kept.
                        if (!ReadNull())
                        {
                            if (o.TimeProgram == null)
                            {
                                o.TimeProgram = new System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>();
                            }
                            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> a_30_0 = o.TimeProgram;
                            // An empty <TimeProgram/> adds nothing and leaves the existing list,
                            // possibly still empty.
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
                                        // Each TimeProgramData entry is parsed by
                                        // Read212_TimeProgramData with nullable and type checking
                                        // enabled, then appended in document order.
                                        if ((object)Reader.LocalName == (object)id29_TimeProgramData && (object)Reader.NamespaceURI == (object)id2_Item)
                                        {
                                            if (a_30_0 == null)
                                                Reader.Skip();
                                            else
                                                a_30_0.Add(Read212_TimeProgramData(true, true));
                                        }
                                        else
                                        {
                                            // Foreign elements inside TimeProgram are reported
                                            // with a null owner, matching the FlowProgram branch.
                                            UnknownNode(null, ":TimeProgramData");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, ":TimeProgramData");
                                    }
                                    Reader.MoveToContent();
                                    // Separate counters from the outer loop, so the inner guard
                                    // tracks progress only within the TimeProgram container.
                                    CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                // Consume the TimeProgram end tag before the outer loop continues.
                                ReadEndElement();
                            }
                        }
                    }
                    else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id30_SolenoidValveModel) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // SolenoidValveModel is free text. An empty element gives an empty string,
                        // not null, and no enum check is applied.
                        o.SolenoidValveModel = Reader.ReadElementString();
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)Reader.LocalName == (object)id31_MobilePhasePort) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.MobilePhasePort = Read213_EnumMobilePhasePort(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)Reader.LocalName == (object)id32_PortA_ValvePosition) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The four port valve positions, A to D, share the single
                        // Read214_EnumValvePosition helper, so they accept the same set of names.
                        // Each port has its own flag, slots 26 to 29.
                        o.PortA_ValvePosition = Read214_EnumValvePosition(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object)Reader.LocalName == (object)id33_PortB_ValvePosition) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PortB_ValvePosition = Read214_EnumValvePosition(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object)Reader.LocalName == (object)id34_PortC_ValvePosition) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PortC_ValvePosition = Read214_EnumValvePosition(Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object)Reader.LocalName == (object)id35_PortD_ValvePosition) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PortD_ValvePosition = Read214_EnumValvePosition(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object)Reader.LocalName == (object)id36_UseCompressibilitySetting) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The compressibility switch and the sixteen value/type pairs below are
                        // read independently of one another. Values arrive even when
                        // UseCompressibilitySetting is false.
                        o.UseCompressibilitySetting = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object)Reader.LocalName == (object)id37_CompressA1_Value) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Each CompressXn_Value uses the double conversion rules. Each
                        // CompressXn_Type goes through the shared
                        // Read215_EnumCompressibilityComposition helper.
                        o.CompressA1_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object)Reader.LocalName == (object)id38_CompressA1_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressA1_Type = Read215_EnumCompressibilityComposition(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (!paramsRead[33] && ((object)Reader.LocalName == (object)id39_CompressA2_Value) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressA2_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (!paramsRead[34] && ((object)Reader.LocalName == (object)id40_CompressA2_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressA2_Type = Read215_EnumCompressibilityComposition(Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else if (!paramsRead[35] && ((object)Reader.LocalName == (object)id41_CompressB1_Value) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressB1_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[35] = true;
                    }
                    else if (!paramsRead[36] && ((object)Reader.LocalName == (object)id42_CompressB1_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressB1_Type = Read215_EnumCompressibilityComposition(Reader.ReadElementString());
                        paramsRead[36] = true;
                    }
                    else if (!paramsRead[37] && ((object)Reader.LocalName == (object)id43_CompressB2_Value) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressB2_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[37] = true;
                    }
                    else if (!paramsRead[38] && ((object)Reader.LocalName == (object)id44_CompressB2_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressB2_Type = Read215_EnumCompressibilityComposition(Reader.ReadElementString());
                        paramsRead[38] = true;
                    }
                    else if (!paramsRead[39] && ((object)Reader.LocalName == (object)id45_CompressC1_Value) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressC1_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[39] = true;
                    }
                    else if (!paramsRead[40] && ((object)Reader.LocalName == (object)id46_CompressC1_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressC1_Type = Read215_EnumCompressibilityComposition(Reader.ReadElementString());
                        paramsRead[40] = true;
                    }
                    else if (!paramsRead[41] && ((object)Reader.LocalName == (object)id47_CompressC2_Value) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressC2_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[41] = true;
                    }
                    else if (!paramsRead[42] && ((object)Reader.LocalName == (object)id48_CompressC2_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressC2_Type = Read215_EnumCompressibilityComposition(Reader.ReadElementString());
                        paramsRead[42] = true;
                    }
                    else if (!paramsRead[43] && ((object)Reader.LocalName == (object)id49_CompressD1_Value) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressD1_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[43] = true;
                    }
                    else if (!paramsRead[44] && ((object)Reader.LocalName == (object)id50_CompressD1_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressD1_Type = Read215_EnumCompressibilityComposition(Reader.ReadElementString());
                        paramsRead[44] = true;
                    }
                    else if (!paramsRead[45] && ((object)Reader.LocalName == (object)id51_CompressD2_Value) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressD2_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[45] = true;
                    }
                    else if (!paramsRead[46] && ((object)Reader.LocalName == (object)id52_CompressD2_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CompressD2_Type = Read215_EnumCompressibilityComposition(Reader.ReadElementString());
                        paramsRead[46] = true;
                    }
                    else if (!paramsRead[47] && ((object)Reader.LocalName == (object)id53_MobilePhaseA1Name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The eight mobile phase names, A1 to D2, are plain strings stored exactly
                        // as ReadElementString returns them, with no trimming or length check.
                        o.MobilePhaseA1Name = Reader.ReadElementString();
                        paramsRead[47] = true;
                    }
                    else if (!paramsRead[48] && ((object)Reader.LocalName == (object)id54_MobilePhaseA2Name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.MobilePhaseA2Name = Reader.ReadElementString();
                        paramsRead[48] = true;
                    }
                    else if (!paramsRead[49] && ((object)Reader.LocalName == (object)id55_MobilePhaseB1Name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.MobilePhaseB1Name = Reader.ReadElementString();
                        paramsRead[49] = true;
                    }
                    else if (!paramsRead[50] && ((object)Reader.LocalName == (object)id56_MobilePhaseB2Name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.MobilePhaseB2Name = Reader.ReadElementString();
                        paramsRead[50] = true;
                    }
                    else if (!paramsRead[51] && ((object)Reader.LocalName == (object)id57_MobilePhaseC1Name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.MobilePhaseC1Name = Reader.ReadElementString();
                        paramsRead[51] = true;
                    }
                    else if (!paramsRead[52] && ((object)Reader.LocalName == (object)id58_MobilePhaseC2Name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.MobilePhaseC2Name = Reader.ReadElementString();
                        paramsRead[52] = true;
                    }
                    else if (!paramsRead[53] && ((object)Reader.LocalName == (object)id59_MobilePhaseD1Name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.MobilePhaseD1Name = Reader.ReadElementString();
                        paramsRead[53] = true;
                    }
                    else if (!paramsRead[54] && ((object)Reader.LocalName == (object)id60_MobilePhaseD2Name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.MobilePhaseD2Name = Reader.ReadElementString();
                        paramsRead[54] = true;
                    }
                    else if (!paramsRead[55] && ((object)Reader.LocalName == (object)id61_LPGEMode) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Maps LPGEMode text through Read216_EnumLPGEMode below, which throws on
                        // any name outside its case list.
                        o.LPGEMode = Read216_EnumLPGEMode(Reader.ReadElementString());
                        paramsRead[55] = true;
                    }
                    else if (!paramsRead[56] && ((object)Reader.LocalName == (object)id62_UseDegassingUnit) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Uses the same strict boolean rules as the other flags: "true", "false",
                        // "1" or "0".
                        o.UseDegassingUnit = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[56] = true;
                    }
                    else if (!paramsRead[57] && ((object)Reader.LocalName == (object)id63_PurgeLine1st) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The four PurgeLine selectors share Read217_EnumPurgeLine. Each is paired
                        // with an integer PurgeLineNthValue read right after it in the chain, but
                        // order in the XML does not matter.
                        o.PurgeLine1st = Read217_EnumPurgeLine(Reader.ReadElementString());
                        paramsRead[57] = true;
                    }
                    else if (!paramsRead[58] && ((object)Reader.LocalName == (object)id64_PurgeLine1stValue) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeLine1stValue = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[58] = true;
                    }
                    else if (!paramsRead[59] && ((object)Reader.LocalName == (object)id65_PurgeLine2nd) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeLine2nd = Read217_EnumPurgeLine(Reader.ReadElementString());
                        paramsRead[59] = true;
                    }
                    else if (!paramsRead[60] && ((object)Reader.LocalName == (object)id66_PurgeLine2ndValue) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeLine2ndValue = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[60] = true;
                    }
                    else if (!paramsRead[61] && ((object)Reader.LocalName == (object)id67_PurgeLine3rd) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeLine3rd = Read217_EnumPurgeLine(Reader.ReadElementString());
                        paramsRead[61] = true;
                    }
                    else if (!paramsRead[62] && ((object)Reader.LocalName == (object)id68_PurgeLine3rdValue) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeLine3rdValue = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[62] = true;
                    }
                    else if (!paramsRead[63] && ((object)Reader.LocalName == (object)id69_PurgeLine4th) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeLine4th = Read217_EnumPurgeLine(Reader.ReadElementString());
                        paramsRead[63] = true;
                    }
                    else if (!paramsRead[64] && ((object)Reader.LocalName == (object)id70_PurgeLine4thValue) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeLine4thValue = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[64] = true;
                    }
                    else if (!paramsRead[65] && ((object)Reader.LocalName == (object)id71_PurgeTime1st) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The four purge times are plain integers with ToInt32's limits. Decimals,
                        // empty text or values beyond the Int32 range throw.
                        o.PurgeTime1st = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[65] = true;
                    }
                    else if (!paramsRead[66] && ((object)Reader.LocalName == (object)id72_PurgeTime2nd) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeTime2nd = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[66] = true;
                    }
                    else if (!paramsRead[67] && ((object)Reader.LocalName == (object)id73_PurgeTime3rd) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeTime3rd = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[67] = true;
                    }
                    else if (!paramsRead[68] && ((object)Reader.LocalName == (object)id74_PurgeTime4th) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.PurgeTime4th = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[68] = true;
                    }
                    else if (!paramsRead[69] && ((object)Reader.LocalName == (object)id75_InitConcReplacement) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // InitConcReplacement and its time are read separately, so the time is
                        // kept even when the flag is false.
                        o.InitConcReplacement = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[69] = true;
                    }
                    else if (!paramsRead[70] && ((object)Reader.LocalName == (object)id76_InitConcReplacementTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.InitConcReplacementTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[70] = true;
                    }
                    else
                    {
                        // Reached for an element with an unknown name or namespace, and also for a
                        // second copy of any flagged scalar. The list names every expected child
                        // for diagnostics.
                        UnknownNode((object)o, ":Type, :Model, :PressureUnit, :OperationMode, :ConfigurationXml, :UseAdvancedGradientSetting, :StopTime, :FlowProgram, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD, :MinimumPressureLimit, :MaximumPressureLimit, :Channel, :GradientAdjustmentMode, :GradientAdjustmentUnit, :GradientAdjustmentValue_Volume, :GradientAdjustmentValue_Time, :TimeProgram, :SolenoidValveModel, :MobilePhasePort, :PortA_ValvePosition, :PortB_ValvePosition, :PortC_ValvePosition, :PortD_ValvePosition, :UseCompressibilitySetting, :CompressA1_Value, :CompressA1_Type, :CompressA2_Value, :CompressA2_Type, :CompressB1_Value, :CompressB1_Type, :CompressB2_Value, :CompressB2_Type, :CompressC1_Value, :CompressC1_Type, :CompressC2_Value, :CompressC2_Type, :CompressD1_Value, :CompressD1_Type, :CompressD2_Value, :CompressD2_Type, :MobilePhaseA1Name, :MobilePhaseA2Name, :MobilePhaseB1Name, :MobilePhaseB2Name, :MobilePhaseC1Name, :MobilePhaseC2Name, :MobilePhaseD1Name, :MobilePhaseD2Name, :LPGEMode, :UseDegassingUnit, :PurgeLine1st, :PurgeLine1stValue, :PurgeLine2nd, :PurgeLine2ndValue, :PurgeLine3rd, :PurgeLine3rdValue, :PurgeLine4th, :PurgeLine4thValue, :PurgeTime1st, :PurgeTime2nd, :PurgeTime3rd, :PurgeTime4th, :InitConcReplacement, :InitConcReplacementTime");
                    }
                }
                else
                {
                    // Non-element content directly under MethodData, such as text, is also
                    // reported with the same list of expected children.
                    UnknownNode((object)o, ":Type, :Model, :PressureUnit, :OperationMode, :ConfigurationXml, :UseAdvancedGradientSetting, :StopTime, :FlowProgram, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD, :MinimumPressureLimit, :MaximumPressureLimit, :Channel, :GradientAdjustmentMode, :GradientAdjustmentUnit, :GradientAdjustmentValue_Volume, :GradientAdjustmentValue_Time, :TimeProgram, :SolenoidValveModel, :MobilePhasePort, :PortA_ValvePosition, :PortB_ValvePosition, :PortC_ValvePosition, :PortD_ValvePosition, :UseCompressibilitySetting, :CompressA1_Value, :CompressA1_Type, :CompressA2_Value, :CompressA2_Type, :CompressB1_Value, :CompressB1_Type, :CompressB2_Value, :CompressB2_Type, :CompressC1_Value, :CompressC1_Type, :CompressC2_Value, :CompressC2_Type, :CompressD1_Value, :CompressD1_Type, :CompressD2_Value, :CompressD2_Type, :MobilePhaseA1Name, :MobilePhaseA2Name, :MobilePhaseB1Name, :MobilePhaseB2Name, :MobilePhaseC1Name, :MobilePhaseC2Name, :MobilePhaseD1Name, :MobilePhaseD2Name, :LPGEMode, :UseDegassingUnit, :PurgeLine1st, :PurgeLine1stValue, :PurgeLine2nd, :PurgeLine2ndValue, :PurgeLine3rd, :PurgeLine3rdValue, :PurgeLine4th, :PurgeLine4thValue, :PurgeTime1st, :PurgeTime2nd, :PurgeTime3rd, :PurgeTime4th, :InitConcReplacement, :InitConcReplacementTime");
                }
                Reader.MoveToContent();
                // Fails if this pass did not move the reader, which protects the outer loop from
                // spinning on a node that no branch consumed.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consume MethodData's end tag, so the caller's reader sits on whatever follows the
            // element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps the exact text of a purge line element to its enum value. Matching is ordinal and
        /// case-sensitive, so "mobilephase_a1" or surrounding spaces do not match. None is listed
        /// alongside the eight line names, A1 to D2.
        /// </summary>
        private Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine Read217_EnumPurgeLine(string s)
        {
            switch (s)
            {
                case @"None":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.None;
                case @"MobilePhase_A1":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_A1;
                case @"MobilePhase_B1":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_B1;
                case @"MobilePhase_C1":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_C1;
                case @"MobilePhase_D1":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_D1;
                case @"MobilePhase_A2":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_A2;
                case @"MobilePhase_B2":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_B2;
                case @"MobilePhase_C2":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_C2;
                case @"MobilePhase_D2":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_D2;
            }
            // Any text not listed, including an empty string from <PurgeLine1st/>, throws. The
            // exception names the rejected text and the target enum type.
            throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine));
        }

        /// <summary>
        /// Maps LPGEMode text to its enum value. Only "Auto" and the cycle names 1, 2, 4, 8 and 10
        /// are accepted, with exact case.
        /// </summary>
        private Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode Read216_EnumLPGEMode(string s)
        {
            switch (s)
            {
                case @"Auto":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.Auto;
                // The enum member names match the XML text exactly, for example "cycle_8" gives
                // EnumLPGEMode.cycle_8. Numeric text such as "8" is not accepted.
                case @"cycle_1":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_1;
                case @"cycle_2":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_2;
                case @"cycle_4":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_4;
                case @"cycle_8":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_8;
                case @"cycle_10":
                    return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_10;
            }
            // Unlisted text, such as "cycle_3" or "auto", ends the whole MethodData read with this
            // exception instead of falling back to a default mode.
            throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode));
        }
    }
}
