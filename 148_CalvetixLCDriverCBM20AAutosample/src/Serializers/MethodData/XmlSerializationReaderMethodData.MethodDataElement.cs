/*
 * Turns one XML element into an Autosampler MethodData object by walking it with the reader held
 * by the XmlSerializationReader base class. Read214_MethodData first checks xsi:type and xsi:nil,
 * then reads the Version attribute. It then loops over the child elements, matching each by local
 * name and namespace against id fields and parsing its text with XmlConvert or a sibling Read
 * method. A bool array records which members have already been filled, so each guarded member is
 * taken once, while TimeProgram gathers every TimeProgramData child into one list through
 * Read213_TimeProgramData. The reader starts on the MethodData start tag and ends past its
 * matching end tag, or past the element itself when it is self-closing.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.MethodData
{
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Reads the element the reader is on and returns a new MethodData, or null when isNullable
        /// is true and ReadNull reports a nil element. checkType turns on the xsi:type test. A new
        /// object is built on every call, so members whose elements are absent keep whatever the
        /// MethodData constructor gives them, except TimeProgram, which is set to a list if it
        /// starts out null.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.Autosampler.MethodData Read214_MethodData(bool isNullable, bool checkType) {
            // With checkType false, xsiType stays null and the type test below is skipped, so any
            // xsi:type on the element is not checked here.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull is consulted only when the caller allows null; otherwise a nil marker does
            // not short-circuit and the element is read as a normal object.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                // Names are compared as object references, not by string content, so a match
                // relies on the reader handing back the same string instances that the id fields
                // hold; an equal but distinct string fails the test. Both the local name and the
                // namespace must match, so any other xsi:type raises an exception instead of being
                // read as MethodData.
                if ((((object)(xsiType.Name) != (object)(this.id3_MethodData)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // The type test runs before this return, so a nil element with an unexpected xsi:type
            // still throws instead of yielding null.
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CBM20A.Autosampler.MethodData o = new Calvetix.LCDriver.CBM20A.Autosampler.MethodData();
            // Runs before any return below, including the one for an empty element, so a
            // MethodData read from XML with no TimeProgram child still gets a list instead of null
            // when the constructor left it unset.
            if (o.TimeProgram == null)
            {
                o.TimeProgram = new System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>();
            }
            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> timeProgram = ((System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>)(o.TimeProgram));
            // Flags indexed by the member numbers used below: 0 for the Version attribute and the
            // higher numbers for child elements. Once a flag is true its branch is passed over, so
            // a second element of the same name drops through to UnknownNode instead of
            // overwriting the first value. A new member needs an index no other branch uses and an
            // array large enough to hold it.
            bool[] paramsRead = new bool[109];
            // Visits every attribute of the element. This moves the reader onto the attributes, so
            // it has to be moved back before element content can be read.
            while (this.Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)(this.id4_Version) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    // XmlConvert.ToInt32 allows surrounding whitespace and a leading sign, so " 3
                    // " gives 3, while "3.0" or 2147483648 throws and ends the whole read.
                    o.@Version = System.Xml.XmlConvert.ToInt32(this.Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)), @":Version");
                }
            }
            // Returns from the attribute list to the element node, because IsEmptyElement and
            // ReadStartElement below work only with the reader on the element itself.
            this.Reader.MoveToElement();
            // A self-closing element such as <MethodData Version="2"/> has no content and no end
            // tag. Skip moves past it, and the object comes back with only Version set and
            // TimeProgram as a list.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Consumes the start tag; MoveToContent then skips whitespace, comments and processing
            // instructions so the reader rests on the first child or on the end tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // Counters for CheckReaderCount at the bottom of the loop, which compares ReaderCount
            // across passes to notice a pass that did not move the reader.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Ends at this element's end tag or at the end of input (NodeType None). Each pass
            // should consume one child node through ReadElementString, a nested Read call or
            // UnknownNode.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Only elements are matched by name; text, CDATA and other content directly inside
                // MethodData goes to the UnknownNode call in the final else.
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Branches are tried in order, each needing its flag still false and the same
                    // reference match on name and namespace used for xsi:type. Every pass tests
                    // the whole chain, so child elements can appear in any order. The Type text is
                    // handed to Read1_EnumComponentID for conversion.
                    if (!paramsRead[1] && ((object)(this.Reader.LocalName) == (object)(this.id5_Type) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ReadElementString returns the element's text and leaves the reader after
                        // its end tag; an element that holds child elements makes it throw instead
                        // of returning text.
                        o.@Type = this.Read1_EnumComponentID(this.Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)(this.Reader.LocalName) == (object)(this.id6_Model) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Model follows the same pattern with its own converter,
                        // Read2_EnumSamplerType.
                        o.@Model = this.Read2_EnumSamplerType(this.Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)(this.Reader.LocalName) == (object)(this.id7_ConfigurationXml) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ConfigurationXml is kept as raw text. Escaped markup such as
                        // &lt;Cfg/&gt; comes back as the string <Cfg/>, while unescaped child
                        // markup makes ReadElementString throw. An empty <ConfigurationXml/> gives
                        // an empty string, not null.
                        o.@ConfigurationXml = this.Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)(this.Reader.LocalName) == (object)(this.id8_UseAutosampler) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // XmlConvert.ToBoolean accepts only true, false, 1 and 0 after trimming
                        // whitespace, so True or yes throws a FormatException that stops the whole
                        // read.
                        o.@UseAutosampler = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)(this.Reader.LocalName) == (object)(this.id9_NeedleStrokeRelativeMode) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@NeedleStrokeRelativeMode = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)(this.Reader.LocalName) == (object)(this.id10_NeedleStrokeOffsetValue) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The offset is an int with no range check here, so -5 is stored as given
                        // because a leading sign is allowed.
                        o.@NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)(this.Reader.LocalName) == (object)(this.id11_StackA_NeedleStrokeOffsetValue) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The offsets for stacks A to D use the same int parse, with flags 7 to
                        // 10.
                        o.@StackA_NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)(this.Reader.LocalName) == (object)(this.id12_StackB_NeedleStrokeOffsetValue) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@StackB_NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)(this.Reader.LocalName) == (object)(this.id13_StackC_NeedleStrokeOffsetValue) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@StackC_NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)(this.Reader.LocalName) == (object)(this.id14_StackD_NeedleStrokeOffsetValue) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@StackD_NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)(this.Reader.LocalName) == (object)(this.id15_NeedleStrokeTable) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // NeedleStrokeTable is a nested element read by
                        // Read5_NeedleStrokeRackData, which has to leave the reader past that
                        // element for this loop to find the next sibling.
                        o.@NeedleStrokeTable = this.Read5_NeedleStrokeRackData(false, true);
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)(this.Reader.LocalName) == (object)(this.id16_StackA_NeedleStrokeTable) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // All four stack tables are read by Read7_NeedleStrokeStackData, so a
                        // change to that method's format affects stacks A, B, C and D together;
                        // only the target property and the flag differ.
                        o.@StackA_NeedleStrokeTable = this.Read7_NeedleStrokeStackData(false, true);
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)(this.Reader.LocalName) == (object)(this.id17_StackB_NeedleStrokeTable) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@StackB_NeedleStrokeTable = this.Read7_NeedleStrokeStackData(false, true);
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)(this.Reader.LocalName) == (object)(this.id18_StackC_NeedleStrokeTable) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@StackC_NeedleStrokeTable = this.Read7_NeedleStrokeStackData(false, true);
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)(this.Reader.LocalName) == (object)(this.id19_StackD_NeedleStrokeTable) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@StackD_NeedleStrokeTable = this.Read7_NeedleStrokeStackData(false, true);
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)(this.Reader.LocalName) == (object)(this.id20_InjectionVolume) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Doubles are parsed independently of culture: 12.5 works on any machine
                        // locale, 12,5 throws, and INF, -INF and NaN are accepted as special
                        // values.
                        o.@InjectionVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)(this.Reader.LocalName) == (object)(this.id21_SamplingSpeed) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Speeds and volumes get no range check, so 0 or a negative number is
                        // stored as written.
                        o.@SamplingSpeed = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)(this.Reader.LocalName) == (object)(this.id22_SampleDischargeSpeed) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@SampleDischargeSpeed = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)(this.Reader.LocalName) == (object)(this.id23_CoolerTemperature_IsUsed) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The cooler flag and the temperature that follows are stored
                        // independently; the temperature is read even when the flag is false, and
                        // neither depends on the order in which they appear.
                        o.@CoolerTemperature_IsUsed = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)(this.Reader.LocalName) == (object)(this.id24_CoolerTemperature) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@CoolerTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)(this.Reader.LocalName) == (object)(this.id25_RackL_UseTemperatureControl) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The temperature control flags for racks L, M and R use indices 21 to 23.
                        o.@RackL_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)(this.Reader.LocalName) == (object)(this.id26_RackM_UseTemperatureControl) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@RackM_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)(this.Reader.LocalName) == (object)(this.id27_RackR_UseTemperatureControl) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@RackR_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)(this.Reader.LocalName) == (object)(this.id28_RinseType) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // RinseType is stored as a plain int, not through an enum converter, so
                        // any integer text is accepted.
                        o.@RinseType = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)(this.Reader.LocalName) == (object)(this.id29_RinsingSpeed) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@RinsingSpeed = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)(this.Reader.LocalName) == (object)(this.id30_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Matches the element name held in id30_Item; the tag expected in the XML
                        // is whatever that field contains, not anything spelled out here.
                        o.@InternalRinse_RinsingPortSolution = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object)(this.Reader.LocalName) == (object)(this.id31_RinsingPortPurgeVolume) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@RinsingPortPurgeVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object)(this.Reader.LocalName) == (object)(this.id32_MeasuringLinePurgeVolume) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@MeasuringLinePurgeVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object)(this.Reader.LocalName) == (object)(this.id33_ExternalRinse_RinseMode) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@ExternalRinse_RinseMode = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object)(this.Reader.LocalName) == (object)(this.id34_ExternalRinse_DipTime) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@ExternalRinse_DipTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object)(this.Reader.LocalName) == (object)(this.id35_ExternalRinse_RinsePumpMethod) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@ExternalRinse_RinsePumpMethod = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object)(this.Reader.LocalName) == (object)(this.id36_ExternalRinse_RinseTime) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@ExternalRinse_RinseTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (!paramsRead[33] && ((object)(this.Reader.LocalName) == (object)(this.id37_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Matched through id37_Item; the rinsing start time at index 34 is read as
                        // a separate member, whatever this flag holds.
                        o.@InternalRinse_SpecifyRinsingStartTime = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (!paramsRead[34] && ((object)(this.Reader.LocalName) == (object)(this.id38_InternalRinse_RinsingStartTime) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@InternalRinse_RinsingStartTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else if (!paramsRead[35] && ((object)(this.Reader.LocalName) == (object)(this.id39_InternalRinse_RinsingSequence) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The rinsing sequence is taken as text, so its content is neither parsed
                        // nor checked at this point.
                        o.@InternalRinse_RinsingSequence = this.Reader.ReadElementString();
                        paramsRead[35] = true;
                    }
                    else if (!paramsRead[36] && ((object)(this.Reader.LocalName) == (object)(this.id40_InternalRinse_RinseVolume) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@InternalRinse_RinseVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[36] = true;
                    }
                    else if (!paramsRead[37] && ((object)(this.Reader.LocalName) == (object)(this.id41_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@InternalRinse_DoSampleEquilibration = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[37] = true;
                    }
                    else if (!paramsRead[38] && ((object)(this.Reader.LocalName) == (object)(this.id42_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@InternalRinse_EquilibrationStartTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[38] = true;
                    }
                    else if (!paramsRead[39] && ((object)(this.Reader.LocalName) == (object)(this.id43_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@InternalRinse_EquilibrationHoldTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[39] = true;
                    }
                    else if (!paramsRead[40] && ((object)(this.Reader.LocalName) == (object)(this.id44_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The injection port rinsing flags R0, R1 and R2 occupy indices 40 to 42
                        // and are matched through id44_Item to id46_Item.
                        o.@InternalRinse_InjectionPortRinsingR0 = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[40] = true;
                    }
                    else if (!paramsRead[41] && ((object)(this.Reader.LocalName) == (object)(this.id45_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@InternalRinse_InjectionPortRinsingR1 = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[41] = true;
                    }
                    else if (!paramsRead[42] && ((object)(this.Reader.LocalName) == (object)(this.id46_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@InternalRinse_InjectionPortRinsingR2 = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[42] = true;
                    }
                    else if (!paramsRead[43] && ((object)(this.Reader.LocalName) == (object)(this.id47_PurgeTimeRP) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The purge times follow one another in the chain. PurgeTime sits at index
                        // 47, between R1 and R2, so the indices follow the branch order, not the
                        // name suffixes.
                        o.@PurgeTimeRP = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[43] = true;
                    }
                    else if (!paramsRead[44] && ((object)(this.Reader.LocalName) == (object)(this.id48_PurgeTimeML) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@PurgeTimeML = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[44] = true;
                    }
                    else if (!paramsRead[45] && ((object)(this.Reader.LocalName) == (object)(this.id49_PurgeTimeR0) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@PurgeTimeR0 = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[45] = true;
                    }
                    else if (!paramsRead[46] && ((object)(this.Reader.LocalName) == (object)(this.id50_PurgeTimeR1) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@PurgeTimeR1 = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[46] = true;
                    }
                    else if (!paramsRead[47] && ((object)(this.Reader.LocalName) == (object)(this.id51_PurgeTime) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@PurgeTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[47] = true;
                    }
                    else if (!paramsRead[48] && ((object)(this.Reader.LocalName) == (object)(this.id52_PurgeTimeR2) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@PurgeTimeR2 = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[48] = true;
                    }
                    else if (!paramsRead[49] && ((object)(this.Reader.LocalName) == (object)(this.id53_ControlVialNeedleStroke) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ControlVialNeedleStroke is an int, so text such as 10.5 throws.
                        o.@ControlVialNeedleStroke = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[49] = true;
                    }
                    else if (!paramsRead[50] && ((object)(this.Reader.LocalName) == (object)(this.id54_UseAirGapVolume) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The air gap switch and its volume are separate members; AirGapVolume is
                        // read even when UseAirGapVolume is false.
                        o.@UseAirGapVolume = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[50] = true;
                    }
                    else if (!paramsRead[51] && ((object)(this.Reader.LocalName) == (object)(this.id55_AirGapVolume) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@AirGapVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[51] = true;
                    }
                    else if (!paramsRead[52] && ((object)(this.Reader.LocalName) == (object)(this.id56_LoopInjectionType) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // LoopInjectionType is an int, while LoopFillFactor below is a double, so
                        // 1.5 is valid for the factor but would throw here.
                        o.@LoopInjectionType = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[52] = true;
                    }
                    else if (!paramsRead[53] && ((object)(this.Reader.LocalName) == (object)(this.id57_LoopFillFactor) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@LoopFillFactor = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[53] = true;
                    }
                    else if (!paramsRead[54] && ((object)(this.Reader.LocalName) == (object)(this.id58_ExcessVolume) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@ExcessVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[54] = true;
                    }
                    else if (!paramsRead[55] && ((object)(this.Reader.LocalName) == (object)(this.id59_CheckRackInAnalysis) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@CheckRackInAnalysis = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[55] = true;
                    }
                    else if (!paramsRead[56] && ((object)(this.Reader.LocalName) == (object)(this.id60_SamplerRack) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The rack and the four changer stack settings are ints at indices 56 to
                        // 60.
                        o.@SamplerRack = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[56] = true;
                    }
                    else if (!paramsRead[57] && ((object)(this.Reader.LocalName) == (object)(this.id61_ChangerStackA) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@ChangerStackA = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[57] = true;
                    }
                    else if (!paramsRead[58] && ((object)(this.Reader.LocalName) == (object)(this.id62_ChangerStackB) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@ChangerStackB = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[58] = true;
                    }
                    else if (!paramsRead[59] && ((object)(this.Reader.LocalName) == (object)(this.id63_ChangerStackC) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@ChangerStackC = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[59] = true;
                    }
                    else if (!paramsRead[60] && ((object)(this.Reader.LocalName) == (object)(this.id64_ChangerStackD) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@ChangerStackD = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[60] = true;
                    }
                    else if (!paramsRead[61] && ((object)(this.Reader.LocalName) == (object)(this.id65_RackPlateL) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Rack plates L, M and R are ints at indices 61 to 63.
                        o.@RackPlateL = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[61] = true;
                    }
                    else if (!paramsRead[62] && ((object)(this.Reader.LocalName) == (object)(this.id66_RackPlateM) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@RackPlateM = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[62] = true;
                    }
                    else if (!paramsRead[63] && ((object)(this.Reader.LocalName) == (object)(this.id67_RackPlateR) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@RackPlateR = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[63] = true;
                    }
                    else if (!paramsRead[64] && ((object)(this.Reader.LocalName) == (object)(this.id68_PretreatmentOverlapMode) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Converted by Read8_EnumPretreatmentOverlapMode; the overlap time that
                        // follows is a plain double.
                        o.@PretreatmentOverlapMode = this.Read8_EnumPretreatmentOverlapMode(this.Reader.ReadElementString());
                        paramsRead[64] = true;
                    }
                    else if (!paramsRead[65] && ((object)(this.Reader.LocalName) == (object)(this.id69_PretreatmentOverlapTime) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@PretreatmentOverlapTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[65] = true;
                    }
                    else if (!paramsRead[66] && ((object)(this.Reader.LocalName) == (object)(this.id70_Pretreat_Mode) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Pretreat_Mode goes through Read9_EnumPretreatMode.
                        o.@Pretreat_Mode = this.Read9_EnumPretreatMode(this.Reader.ReadElementString());
                        paramsRead[66] = true;
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id71_TimeProgram) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // When ReadNull reports a nil TimeProgram, the list is left as it was, not
                        // set to null.
                        if (!this.ReadNull()) {
                            // Makes sure a list exists before items are added to it.
                            if (((System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>)(o.TimeProgram)) == null)
                            {
                                o.TimeProgram = new System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>();
                            }
                            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> timeProgramList = ((System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>)(o.TimeProgram));
                            // An empty <TimeProgram/> holds no items: Skip passes it and the list
                            // is unchanged.
                            if (this.Reader.IsEmptyElement) {
                                this.Reader.Skip();
                            }
                            else {
                                // Enters the list element and, like the outer loop, walks its
                                // children until its end tag or the end of input.
                                this.Reader.ReadStartElement();
                                this.Reader.MoveToContent();
                                // The inner loop keeps its own counters so that its progress check
                                // stays apart from the outer one.
                                int whileIterations1 = 0;
                                int readerCount1 = this.ReaderCount;
                                while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement 
                                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        // Only children named by id72_TimeProgramData in the
                                        // namespace held by id2_Item become list items.
                                        if (((object)(this.Reader.LocalName) == (object)(this.id72_TimeProgramData) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            if (((System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>)timeProgramList) == null) {
                                                this.Reader.Skip();
                                            }
                                            else {
                                                // Each item is read by Read213_TimeProgramData and
                                                // whatever it returns is appended, so the list order
                                                // matches the document order.
                                                timeProgramList.Add(this.Read213_TimeProgramData(true, true));
                                            }
                                        }
                                        else {
                                            // Other elements inside TimeProgram go to UnknownNode
                                            // with no target object, so they cannot change
                                            // MethodData.
                                            this.UnknownNode(null, @":TimeProgramData");
                                        }
                                    }
                                    else {
                                        // Non-element content inside TimeProgram, such as stray
                                        // text, is handled the same way.
                                        this.UnknownNode(null, @":TimeProgramData");
                                    }
                                    this.Reader.MoveToContent();
                                    // Progress check for the inner loop, using its own saved
                                    // ReaderCount.
                                    this.CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consumes </TimeProgram>, so the outer loop resumes at the next
                                // sibling.
                                this.ReadEndElement();
                            }
                        }
                    }
                    else if (!paramsRead[68] && ((object)(this.Reader.LocalName) == (object)(this.id73_Pretreat_Program_Command) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The program command is kept as text, while the StartPage and EditPage
                        // that follow are ints.
                        o.@Pretreat_Program_Command = this.Reader.ReadElementString();
                        paramsRead[68] = true;
                    }
                    else if (!paramsRead[69] && ((object)(this.Reader.LocalName) == (object)(this.id74_Pretreat_Program_StartPage) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Program_StartPage = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[69] = true;
                    }
                    else if (!paramsRead[70] && ((object)(this.Reader.LocalName) == (object)(this.id75_Pretreat_Program_EditPage) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Program_EditPage = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[70] = true;
                    }
                    else if (!paramsRead[71] && ((object)(this.Reader.LocalName) == (object)(this.id76_Pretreat_Program_Comment) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Comments are plain strings; an empty element yields an empty string.
                        o.@Pretreat_Program_Comment = this.Reader.ReadElementString();
                        paramsRead[71] = true;
                    }
                    else if (!paramsRead[72] && ((object)(this.Reader.LocalName) == (object)(this.id77_Pretreat_Dilution_SourceVial) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The dilution source vial settings (vial, tray, number, offset) are ints
                        // at indices 72 to 75, several of them matched through id fields that
                        // carry only a number and Item.
                        o.@Pretreat_Dilution_SourceVial = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[72] = true;
                    }
                    else if (!paramsRead[73] && ((object)(this.Reader.LocalName) == (object)(this.id78_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_SourceVialTrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[73] = true;
                    }
                    else if (!paramsRead[74] && ((object)(this.Reader.LocalName) == (object)(this.id79_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_SourceVialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[74] = true;
                    }
                    else if (!paramsRead[75] && ((object)(this.Reader.LocalName) == (object)(this.id80_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_SourceVialOffset = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[75] = true;
                    }
                    else if (!paramsRead[76] && ((object)(this.Reader.LocalName) == (object)(this.id81_Pretreat_Dilution_DiluentVial) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_DiluentVial = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[76] = true;
                    }
                    else if (!paramsRead[77] && ((object)(this.Reader.LocalName) == (object)(this.id82_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_DiluentVialTrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[77] = true;
                    }
                    else if (!paramsRead[78] && ((object)(this.Reader.LocalName) == (object)(this.id83_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_DiluentVialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[78] = true;
                    }
                    else if (!paramsRead[79] && ((object)(this.Reader.LocalName) == (object)(this.id84_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // DilutionTotalVolume and DilutionFactor are ints, so a factor such as 2.5
                        // throws instead of being rounded.
                        o.@Pretreat_Dilution_DilutionTotalVolume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[79] = true;
                    }
                    else if (!paramsRead[80] && ((object)(this.Reader.LocalName) == (object)(this.id85_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_DilutionFactor = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[80] = true;
                    }
                    else if (!paramsRead[81] && ((object)(this.Reader.LocalName) == (object)(this.id86_Pretreat_Dilution_MixingCount) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_MixingCount = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[81] = true;
                    }
                    else if (!paramsRead[82] && ((object)(this.Reader.LocalName) == (object)(this.id87_Pretreat_Dilution_MixingVolume) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_MixingVolume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[82] = true;
                    }
                    else if (!paramsRead[83] && ((object)(this.Reader.LocalName) == (object)(this.id88_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_UseMixingUpperAir = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[83] = true;
                    }
                    else if (!paramsRead[84] && ((object)(this.Reader.LocalName) == (object)(this.id89_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // MixingWaitTime is the only double in the dilution group. A value of 0.5
                        // is accepted here, but the mixing count and volume above need whole
                        // numbers.
                        o.@Pretreat_Dilution_MixingWaitTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[84] = true;
                    }
                    else if (!paramsRead[85] && ((object)(this.Reader.LocalName) == (object)(this.id90_Pretreat_Dilution_Comment) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Dilution_Comment = this.Reader.ReadElementString();
                        paramsRead[85] = true;
                    }
                    else if (!paramsRead[86] && ((object)(this.Reader.LocalName) == (object)(this.id91_Pretreat_Reagent_SourceVial) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The reagent source vial settings at indices 86 to 90 are all ints,
                        // including the volume.
                        o.@Pretreat_Reagent_SourceVial = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[86] = true;
                    }
                    else if (!paramsRead[87] && ((object)(this.Reader.LocalName) == (object)(this.id92_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_SourceVialTrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[87] = true;
                    }
                    else if (!paramsRead[88] && ((object)(this.Reader.LocalName) == (object)(this.id93_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_SourceVialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[88] = true;
                    }
                    else if (!paramsRead[89] && ((object)(this.Reader.LocalName) == (object)(this.id94_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_SourceVialOffset = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[89] = true;
                    }
                    else if (!paramsRead[90] && ((object)(this.Reader.LocalName) == (object)(this.id95_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_SourceVialVolume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[90] = true;
                    }
                    else if (!paramsRead[91] && ((object)(this.Reader.LocalName) == (object)(this.id96_Pretreat_Reagent_Reagent1Use) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Each of the three reagents has a use flag followed by tray, vial number
                        // and volume ints: reagent 1 at 91 to 94, reagent 2 at 95 to 98 and
                        // reagent 3 at 99 to 102. The volumes are read even when the matching use
                        // flag is false.
                        o.@Pretreat_Reagent_Reagent1Use = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[91] = true;
                    }
                    else if (!paramsRead[92] && ((object)(this.Reader.LocalName) == (object)(this.id97_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent1TrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[92] = true;
                    }
                    else if (!paramsRead[93] && ((object)(this.Reader.LocalName) == (object)(this.id98_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent1VialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[93] = true;
                    }
                    else if (!paramsRead[94] && ((object)(this.Reader.LocalName) == (object)(this.id99_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent1Volume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[94] = true;
                    }
                    else if (!paramsRead[95] && ((object)(this.Reader.LocalName) == (object)(this.id100_Pretreat_Reagent_Reagent2Use) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent2Use = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[95] = true;
                    }
                    else if (!paramsRead[96] && ((object)(this.Reader.LocalName) == (object)(this.id101_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent2TrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[96] = true;
                    }
                    else if (!paramsRead[97] && ((object)(this.Reader.LocalName) == (object)(this.id102_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent2VialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[97] = true;
                    }
                    else if (!paramsRead[98] && ((object)(this.Reader.LocalName) == (object)(this.id103_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent2Volume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[98] = true;
                    }
                    else if (!paramsRead[99] && ((object)(this.Reader.LocalName) == (object)(this.id104_Pretreat_Reagent_Reagent3Use) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent3Use = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[99] = true;
                    }
                    else if (!paramsRead[100] && ((object)(this.Reader.LocalName) == (object)(this.id105_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent3TrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[100] = true;
                    }
                    else if (!paramsRead[101] && ((object)(this.Reader.LocalName) == (object)(this.id106_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent3VialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[101] = true;
                    }
                    else if (!paramsRead[102] && ((object)(this.Reader.LocalName) == (object)(this.id107_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Reagent3Volume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[102] = true;
                    }
                    else if (!paramsRead[103] && ((object)(this.Reader.LocalName) == (object)(this.id108_Pretreat_Reagent_MixingCount) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_MixingCount = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[103] = true;
                    }
                    else if (!paramsRead[104] && ((object)(this.Reader.LocalName) == (object)(this.id109_Pretreat_Reagent_MixingVolume) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_MixingVolume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[104] = true;
                    }
                    else if (!paramsRead[105] && ((object)(this.Reader.LocalName) == (object)(this.id110_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_UseMixingUpperAir = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[105] = true;
                    }
                    else if (!paramsRead[106] && ((object)(this.Reader.LocalName) == (object)(this.id111_Item) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // As in the dilution group, only the reagent wait time is a double.
                        o.@Pretreat_Reagent_MixingWaitTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[106] = true;
                    }
                    else if (!paramsRead[107] && ((object)(this.Reader.LocalName) == (object)(this.id112_Pretreat_Reagent_Comment) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Pretreat_Reagent_Comment = this.Reader.ReadElementString();
                        paramsRead[107] = true;
                    }
                    else if (!paramsRead[108] && ((object)(this.Reader.LocalName) == (object)(this.id113_ExecuteSamplerPurge) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ExecuteSamplerPurge has the highest index, 108, which the flag array's
                        // length of 109 has to cover.
                        o.@ExecuteSamplerPurge = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[108] = true;
                    }
                    else {
                        // Reached by an element whose name matches no branch or whose branch has
                        // already run, such as a second InjectionVolume. UnknownNode receives the
                        // object and the list of expected names, and the first value read is kept.
                        // A new member's name belongs in this list and in the one below.
                        this.UnknownNode(((object)(o)), @":Type, :Model, :ConfigurationXml, :UseAutosampler, :NeedleStrokeRelativeMode, :NeedleStrokeOffsetValue, :StackA_NeedleStrokeOffsetValue, :StackB_NeedleStrokeOffsetValue, :StackC_NeedleStrokeOffsetValue, :StackD_NeedleStrokeOffsetValue, :NeedleStrokeTable, :StackA_NeedleStrokeTable, :StackB_NeedleStrokeTable, :StackC_NeedleStrokeTable, :StackD_NeedleStrokeTable, :InjectionVolume, :SamplingSpeed, :SampleDischargeSpeed, :CoolerTemperature_IsUsed, :CoolerTemperature, :RackL_UseTemperatureControl, :RackM_UseTemperatureControl, :RackR_UseTemperatureControl, :RinseType, :RinsingSpeed, :InternalRinse_RinsingPortSolution, :RinsingPortPurgeVolume, :MeasuringLinePurgeVolume, :ExternalRinse_RinseMode, :ExternalRinse_DipTime, :ExternalRinse_RinsePumpMethod, :ExternalRinse_RinseTime, :InternalRinse_SpecifyRinsingStartTime, :InternalRinse_RinsingStartTime, :InternalRinse_RinsingSequence, :InternalRinse_RinseVolume, :InternalRinse_DoSampleEquilibration, :InternalRinse_EquilibrationStartTime, :InternalRinse_EquilibrationHoldTime, :InternalRinse_InjectionPortRinsingR0, :InternalRinse_InjectionPortRinsingR1, :InternalRinse_InjectionPortRinsingR2, :PurgeTimeRP, :PurgeTimeML, :PurgeTimeR0, :PurgeTimeR1, :PurgeTime, :PurgeTimeR2, :ControlVialNeedleStroke, :UseAirGapVolume, :AirGapVolume, :LoopInjectionType, :LoopFillFactor, :ExcessVolume, :CheckRackInAnalysis, :SamplerRack, :ChangerStackA, :ChangerStackB, :ChangerStackC, :ChangerStackD, :RackPlateL, :RackPlateM, :RackPlateR, :PretreatmentOverlapMode, :PretreatmentOverlapTime, :Pretreat_Mode, :TimeProgram, :Pretreat_Program_Command, :Pretreat_Program_StartPage, :Pretreat_Program_EditPage, :Pretreat_Program_Comment, :Pretreat_Dilution_SourceVial, :Pretreat_Dilution_SourceVialTrayNumber, :Pretreat_Dilution_SourceVialNumber, :Pretreat_Dilution_SourceVialOffset, :Pretreat_Dilution_DiluentVial, :Pretreat_Dilution_DiluentVialTrayNumber, :Pretreat_Dilution_DiluentVialNumber, :Pretreat_Dilution_DilutionTotalVolume, :Pretreat_Dilution_DilutionFactor, :Pretreat_Dilution_MixingCount, :Pretreat_Dilution_MixingVolume, :Pretreat_Dilution_UseMixingUpperAir, :Pretreat_Dilution_MixingWaitTime, :Pretreat_Dilution_Comment, :Pretreat_Reagent_SourceVial, :Pretreat_Reagent_SourceVialTrayNumber, :Pretreat_Reagent_SourceVialNumber, :Pretreat_Reagent_SourceVialOffset, :Pretreat_Reagent_SourceVialVolume, :Pretreat_Reagent_Reagent1Use, :Pretreat_Reagent_Reagent1TrayNumber, :Pretreat_Reagent_Reagent1VialNumber, :Pretreat_Reagent_Reagent1Volume, :Pretreat_Reagent_Reagent2Use, :Pretreat_Reagent_Reagent2TrayNumber, :Pretreat_Reagent_Reagent2VialNumber, :Pretreat_Reagent_Reagent2Volume, :Pretreat_Reagent_Reagent3Use, :Pretreat_Reagent_Reagent3TrayNumber, :Pretreat_Reagent_Reagent3VialNumber, :Pretreat_Reagent_Reagent3Volume, :Pretreat_Reagent_MixingCount, :Pretreat_Reagent_MixingVolume, :Pretreat_Reagent_UseMixingUpperAir, :Pretreat_Reagent_MixingWaitTime, :Pretreat_Reagent_Comment, :ExecuteSamplerPurge");
                    }
                }
                else {
                    // Non-element nodes directly under MethodData, such as stray text, get the
                    // same handling and leave the object unchanged.
                    this.UnknownNode(((object)(o)), @":Type, :Model, :ConfigurationXml, :UseAutosampler, :NeedleStrokeRelativeMode, :NeedleStrokeOffsetValue, :StackA_NeedleStrokeOffsetValue, :StackB_NeedleStrokeOffsetValue, :StackC_NeedleStrokeOffsetValue, :StackD_NeedleStrokeOffsetValue, :NeedleStrokeTable, :StackA_NeedleStrokeTable, :StackB_NeedleStrokeTable, :StackC_NeedleStrokeTable, :StackD_NeedleStrokeTable, :InjectionVolume, :SamplingSpeed, :SampleDischargeSpeed, :CoolerTemperature_IsUsed, :CoolerTemperature, :RackL_UseTemperatureControl, :RackM_UseTemperatureControl, :RackR_UseTemperatureControl, :RinseType, :RinsingSpeed, :InternalRinse_RinsingPortSolution, :RinsingPortPurgeVolume, :MeasuringLinePurgeVolume, :ExternalRinse_RinseMode, :ExternalRinse_DipTime, :ExternalRinse_RinsePumpMethod, :ExternalRinse_RinseTime, :InternalRinse_SpecifyRinsingStartTime, :InternalRinse_RinsingStartTime, :InternalRinse_RinsingSequence, :InternalRinse_RinseVolume, :InternalRinse_DoSampleEquilibration, :InternalRinse_EquilibrationStartTime, :InternalRinse_EquilibrationHoldTime, :InternalRinse_InjectionPortRinsingR0, :InternalRinse_InjectionPortRinsingR1, :InternalRinse_InjectionPortRinsingR2, :PurgeTimeRP, :PurgeTimeML, :PurgeTimeR0, :PurgeTimeR1, :PurgeTime, :PurgeTimeR2, :ControlVialNeedleStroke, :UseAirGapVolume, :AirGapVolume, :LoopInjectionType, :LoopFillFactor, :ExcessVolume, :CheckRackInAnalysis, :SamplerRack, :ChangerStackA, :ChangerStackB, :ChangerStackC, :ChangerStackD, :RackPlateL, :RackPlateM, :RackPlateR, :PretreatmentOverlapMode, :PretreatmentOverlapTime, :Pretreat_Mode, :TimeProgram, :Pretreat_Program_Command, :Pretreat_Program_StartPage, :Pretreat_Program_EditPage, :Pretreat_Program_Comment, :Pretreat_Dilution_SourceVial, :Pretreat_Dilution_SourceVialTrayNumber, :Pretreat_Dilution_SourceVialNumber, :Pretreat_Dilution_SourceVialOffset, :Pretreat_Dilution_DiluentVial, :Pretreat_Dilution_DiluentVialTrayNumber, :Pretreat_Dilution_DiluentVialNumber, :Pretreat_Dilution_DilutionTotalVolume, :Pretreat_Dilution_DilutionFactor, :Pretreat_Dilution_MixingCount, :Pretreat_Dilution_MixingVolume, :Pretreat_Dilution_UseMixingUpperAir, :Pretreat_Dilution_MixingWaitTime, :Pretreat_Dilution_Comment, :Pretreat_Reagent_SourceVial, :Pretreat_Reagent_SourceVialTrayNumber, :Pretreat_Reagent_SourceVialNumber, :Pretreat_Reagent_SourceVialOffset, :Pretreat_Reagent_SourceVialVolume, :Pretreat_Reagent_Reagent1Use, :Pretreat_Reagent_Reagent1TrayNumber, :Pretreat_Reagent_Reagent1VialNumber, :Pretreat_Reagent_Reagent1Volume, :Pretreat_Reagent_Reagent2Use, :Pretreat_Reagent_Reagent2TrayNumber, :Pretreat_Reagent_Reagent2VialNumber, :Pretreat_Reagent_Reagent2Volume, :Pretreat_Reagent_Reagent3Use, :Pretreat_Reagent_Reagent3TrayNumber, :Pretreat_Reagent_Reagent3VialNumber, :Pretreat_Reagent_Reagent3Volume, :Pretreat_Reagent_MixingCount, :Pretreat_Reagent_MixingVolume, :Pretreat_Reagent_UseMixingUpperAir, :Pretreat_Reagent_MixingWaitTime, :Pretreat_Reagent_Comment, :ExecuteSamplerPurge");
                }
                // Skips whitespace and comments so that the loop test sees the next child or the
                // end tag.
                this.Reader.MoveToContent();
                // Passes the saved counters to the base class, which compares ReaderCount with its
                // value from the previous pass to catch a pass that consumed nothing.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </MethodData>, leaving the reader on whatever follows so the caller can go
            // on.
            this.ReadEndElement();
            // Nothing checks that any particular element appeared, so absent members keep their
            // constructor defaults and the object is returned as filled.
            return o;
        }
    }
}
