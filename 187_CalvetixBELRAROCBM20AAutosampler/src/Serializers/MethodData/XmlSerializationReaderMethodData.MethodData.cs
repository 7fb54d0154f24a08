/*
 * Builds a MethodData object from one XML element, reading forward through an XmlReader once.
 * Read160_MethodData optionally checks xsi:type and xsi:nil, reads the Version attribute, and then
 * loops over the child elements in any order. It matches each child by local name and namespace
 * against the id fields and converts its text with XmlConvert, with the enum readers, or with the
 * nested readers for needle-stroke tables and TimeProgram entries. A bool array records which
 * members were already read, so a repeated name goes to UnknownNode instead of overwriting the
 * first value. A successful read consumes the whole element and leaves the reader after its
 * closing tag.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Autosampler;
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData
{
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections.Generic;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {        
        /// <summary>
        /// Reads the MethodData element at the reader's current position. isNullable lets an
        /// xsi:nil element produce null, and checkType turns on the xsi:type test. The method
        /// returns a filled-in MethodData, or null for a nil element when nullable. Any value that
        /// fails to convert throws out of the method, so the caller gets no partially read object.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData Read160_MethodData(bool isNullable, bool checkType) {
            // The xsi:type attribute is looked up only when checkType is true. Otherwise xsiType
            // stays null and the type test below is skipped entirely.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull is asked only when the caller allows null. When the element carries
            // xsi:nil="true", it consumes the element and reports true, and the method then
            // returns null after the type check.
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                // A missing xsi:type passes, and so does one whose name and namespace are the same
                // objects as id3_MethodData and id2_Item. Any other name throws the exception
                // built by CreateUnknownTypeException. The casts to object make this a reference
                // comparison, so it depends on the reader handing back the very string instances
                // held in the id fields.
                if (((object) xsiType == null) || (((object) xsiType.Name == (object) this.id3_MethodData) && ((object) xsiType.Namespace == (object) this.id2_Item))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // The null return comes after the type check, so a nil element with an unrecognised
            // xsi:type still throws instead of yielding null.
            if (isNull) return null;
            // Only matched elements assign anything. A member whose element never appears keeps
            // the value that MethodData's parameterless constructor gave it.
            global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData o = new global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData();
			// Makes sure TimeProgram refers to a list from the start. It stays a list even when
			// the input has no TimeProgram element, is self-closing, or marks TimeProgram as nil.
			if((o.TimeProgram == null)) {
				o.TimeProgram = new System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>();
			}
			System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a_70 = o.TimeProgram;
            // Holds one flag per readable member. Slot 0 is the Version attribute, and the other
            // slots belong to the element branches in the order they are tested. A flag is set
            // only after its value converts. Once set, its branch no longer matches, so a second
            // CoolerTemperature element falls through to UnknownNode and the first temperature
            // stays.
            bool[] paramsRead = new bool[108];
            // Visits each attribute on the start tag in turn, moving the reader onto it so
            // LocalName, NamespaceURI and Value describe that attribute.
            while (this.Reader.MoveToNextAttribute()) {
                // Version is accepted only with local name id4_Version in namespace id2_Item. A
                // Version attribute with no namespace fails this reference test when id2_Item is
                // not the reader's empty-namespace string, and is then reported as unknown.
                if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)id4_Version && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToInt32 parses without regard to culture and tolerates
                    // surrounding whitespace. " 3 " gives 3, while "3.0" or an empty value throws
                    // FormatException and "2147483648" throws OverflowException, ending the read.
                    o.Version = System.Xml.XmlConvert.ToInt32(this.Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(this.Reader.Name)) {
                    // IsXmlnsAttribute filters out namespace declarations before this point. Every
                    // other unexpected attribute is passed to UnknownNode with ":Version" as the
                    // list of attributes that would have been accepted.
                    UnknownNode((object)o, ":Version");
                }
            }

            // The attribute loop leaves the reader on the last attribute. MoveToElement returns it
            // to the owning element so that IsEmptyElement and ReadStartElement see the start tag
            // and not an attribute.
            Reader.MoveToElement();

            // A self-closing tag such as <MethodData Version="2"/> has no children and no end tag.
            // Skip consumes it, and the object comes back with Version 2, an empty TimeProgram
            // list and constructor defaults everywhere else.
            if (Reader.IsEmptyElement) {
                 Reader.Skip(); 
                return o;
            }

            // Consumes the start tag. MoveToContent then skips whitespace, comments and processing
            // instructions, so the loop begins on the first child element or on the closing tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The iteration counter and the reader's node count, captured here, let
            // CheckReaderCount notice a pass through the loop that left the reader where it was.
            int whileIterations0 = 0;
            int readerCount0 = base.ReaderCount;
            // Runs until the matching end tag or the end of input. On truncated input the loop
            // exits on None, and ReadEndElement then finds no closing tag and throws XmlException
            // instead of returning a partial object.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement  && this.Reader.NodeType != System.Xml.XmlNodeType.None ) {
                // Only element nodes are matched by name. Stray text or CDATA directly inside
                // MethodData takes the final else and goes to UnknownNode.
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Each branch combines a once-only flag with a reference comparison of local
                    // name and namespace against an id field. Children may arrive in any order
                    // because every branch is tried against each element, and the first branch
                    // whose tests all pass reads it.
                    if (!paramsRead[1] && ((object) this.Reader.LocalName == (object)id5_Type && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the element's text content and moves past its
                        // end tag. Read1_EnumComponentID then turns that text into the Type value,
                        // and whatever it does with unexpected text decides the outcome.
                        o.Type = this.Read1_EnumComponentID(this.Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) this.Reader.LocalName == (object)id6_Model && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Model uses its own converter, Read2_EnumSamplerType. It is independent
                        // of Type, so the two may appear in either order or not at all.
                        o.Model = this.Read2_EnumSamplerType(this.Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object) this.Reader.LocalName == (object)id7_ConfigurationXml && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // ConfigurationXml is kept as raw text and is not parsed here. Its content
                        // must be escaped or wrapped in CDATA, because ReadElementString throws
                        // XmlException when the element has child elements. An empty
                        // <ConfigurationXml/> yields an empty string, not null.
                        o.ConfigurationXml = this.Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) this.Reader.LocalName == (object)id8_UseAutosampler && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts only "true", "false", "1" and "0" after
                        // trimming whitespace. "1" gives true, while "True" or "yes" throws
                        // FormatException and aborts the read.
                        o.UseAutosampler = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object) this.Reader.LocalName == (object)id9_NeedleStrokeRelativeMode && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The same Boolean rules apply here. An empty element gives an empty
                        // string and throws instead of falling back to false.
                        o.NeedleStrokeRelativeMode = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object) this.Reader.LocalName == (object)id10_NeedleStrokeOffsetValue && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Offsets are parsed as signed whole numbers. "-5" gives -5, while "1.5"
                        // throws FormatException because ToInt32 rejects decimals.
                        o.NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object) this.Reader.LocalName == (object)id11_StackA_NeedleStrokeOffsetValue && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The four stack offsets A to D each have their own flag. Supplying only
                        // some of them leaves the rest at their constructor values, with no check
                        // that they are consistent.
                        o.StackA_NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object) this.Reader.LocalName == (object)id12_StackB_NeedleStrokeOffsetValue && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Same whole-number parsing as the other stack offsets, into
                        // StackB_NeedleStrokeOffsetValue.
                        o.StackB_NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object) this.Reader.LocalName == (object)id13_StackC_NeedleStrokeOffsetValue && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.StackC_NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object) this.Reader.LocalName == (object)id14_StackD_NeedleStrokeOffsetValue && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.StackD_NeedleStrokeOffsetValue = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object) this.Reader.LocalName == (object)id15_NeedleStrokeTable && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The table is a nested object. Control passes to
                        // Read5_NeedleStrokeRackData with isNullable false and checkType true, and
                        // whatever object it returns replaces NeedleStrokeTable as a whole.
                        o.NeedleStrokeTable = this.Read5_NeedleStrokeRackData(false, true);
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object) this.Reader.LocalName == (object)id16_StackA_NeedleStrokeTable && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // All four stack tables are read by the same Read7_NeedleStrokeStackData
                        // with the same arguments. Only the element name matched in each branch
                        // decides which property receives the result.
                        o.StackA_NeedleStrokeTable = this.Read7_NeedleStrokeStackData(false, true);
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object) this.Reader.LocalName == (object)id17_StackB_NeedleStrokeTable && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.StackB_NeedleStrokeTable = this.Read7_NeedleStrokeStackData(false, true);
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object) this.Reader.LocalName == (object)id18_StackC_NeedleStrokeTable && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.StackC_NeedleStrokeTable = this.Read7_NeedleStrokeStackData(false, true);
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object) this.Reader.LocalName == (object)id19_StackD_NeedleStrokeTable && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.StackD_NeedleStrokeTable = this.Read7_NeedleStrokeStackData(false, true);
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object) this.Reader.LocalName == (object)id20_SamplingSpeed && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.SamplingSpeed = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object) this.Reader.LocalName == (object)id21_SampleDischargeSpeed && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Discharge speed follows the same double rules as SamplingSpeed, and
                        // nothing here bounds or compares the two.
                        o.SampleDischargeSpeed = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object) this.Reader.LocalName == (object)id22_CoolerTemperature_IsUsed && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The flag and the temperature are read independently. Nothing here ties
                        // CoolerTemperature to CoolerTemperature_IsUsed, so a temperature is
                        // stored even when the flag is false.
                        o.CoolerTemperature_IsUsed = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object) this.Reader.LocalName == (object)id23_CoolerTemperature && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.CoolerTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object) this.Reader.LocalName == (object)id24_RackL_UseTemperatureControl && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The L, M and R rack temperature flags each have their own slot, so
                        // setting one leaves the other two at their defaults.
                        o.RackL_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object) this.Reader.LocalName == (object)id25_RackM_UseTemperatureControl && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackM_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object) this.Reader.LocalName == (object)id26_RackR_UseTemperatureControl && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackR_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object) this.Reader.LocalName == (object)id27_RinseType && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // RinseType is stored as a plain int without an enum reader. Any text that
                        // fits Int32, such as "99", is accepted with no range check.
                        o.RinseType = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object) this.Reader.LocalName == (object)id28_RinsingSpeed && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Rinsing speed is a double, unlike the integer mode fields around it.
                        o.RinsingSpeed = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object) this.Reader.LocalName == (object)id29_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // This member is matched through id29_Item, a field whose name does not
                        // follow the property name. The pairing with
                        // InternalRinse_RinsingPortSolution exists only in this branch.
                        o.InternalRinse_RinsingPortSolution = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object) this.Reader.LocalName == (object)id30_RinsingPortPurgeVolume && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The two purge volumes below are separate doubles with separate flags, so
                        // either may be present without the other.
                        o.RinsingPortPurgeVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object) this.Reader.LocalName == (object)id31_MeasuringLinePurgeVolume && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.MeasuringLinePurgeVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object) this.Reader.LocalName == (object)id32_ExternalRinse_RinseMode && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // External rinse mode and pump method are plain ints, while dip time and
                        // rinse time are doubles. A decimal such as "1.5" therefore works only for
                        // the time fields.
                        o.ExternalRinse_RinseMode = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object) this.Reader.LocalName == (object)id33_ExternalRinse_DipTime && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.ExternalRinse_DipTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object) this.Reader.LocalName == (object)id34_ExternalRinse_RinsePumpMethod && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.ExternalRinse_RinsePumpMethod = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object) this.Reader.LocalName == (object)id35_ExternalRinse_RinseTime && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.ExternalRinse_RinseTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object) this.Reader.LocalName == (object)id36_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The start-time switch and the start time itself are independent members.
                        // A RinsingStartTime value is stored even when the switch is false or
                        // missing.
                        o.InternalRinse_SpecifyRinsingStartTime = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (!paramsRead[33] && ((object) this.Reader.LocalName == (object)id37_InternalRinse_RinsingStartTime && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.InternalRinse_RinsingStartTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (!paramsRead[34] && ((object) this.Reader.LocalName == (object)id38_InternalRinse_RinsingSequence && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The rinsing sequence is stored as whatever text the element holds, with
                        // no parsing or validation here.
                        o.InternalRinse_RinsingSequence = this.Reader.ReadElementString();
                        paramsRead[34] = true;
                    }
                    else if (!paramsRead[35] && ((object) this.Reader.LocalName == (object)id39_InternalRinse_RinseVolume && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.InternalRinse_RinseVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[35] = true;
                    }
                    else if (!paramsRead[36] && ((object) this.Reader.LocalName == (object)id40_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The equilibration switch and its start and hold times are read
                        // separately, each through its own id field and flag.
                        o.InternalRinse_DoSampleEquilibration = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[36] = true;
                    }
                    else if (!paramsRead[37] && ((object) this.Reader.LocalName == (object)id41_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.InternalRinse_EquilibrationStartTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[37] = true;
                    }
                    else if (!paramsRead[38] && ((object) this.Reader.LocalName == (object)id42_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.InternalRinse_EquilibrationHoldTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[38] = true;
                    }
                    else if (!paramsRead[39] && ((object) this.Reader.LocalName == (object)id43_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The R0, R1 and R2 injection-port flags use three consecutive slots. Each
                        // accepts only the Boolean forms XmlConvert allows.
                        o.InternalRinse_InjectionPortRinsingR0 = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[39] = true;
                    }
                    else if (!paramsRead[40] && ((object) this.Reader.LocalName == (object)id44_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.InternalRinse_InjectionPortRinsingR1 = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[40] = true;
                    }
                    else if (!paramsRead[41] && ((object) this.Reader.LocalName == (object)id45_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.InternalRinse_InjectionPortRinsingR2 = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[41] = true;
                    }
                    else if (!paramsRead[42] && ((object) this.Reader.LocalName == (object)id46_PurgeTimeRP && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The purge times are all doubles. PurgeTime is tested between PurgeTimeR1
                        // and PurgeTimeR2, which has no effect because matching is by name, not by
                        // position.
                        o.PurgeTimeRP = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[42] = true;
                    }
                    else if (!paramsRead[43] && ((object) this.Reader.LocalName == (object)id47_PurgeTimeML && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeTimeML = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[43] = true;
                    }
                    else if (!paramsRead[44] && ((object) this.Reader.LocalName == (object)id48_PurgeTimeR0 && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeTimeR0 = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[44] = true;
                    }
                    else if (!paramsRead[45] && ((object) this.Reader.LocalName == (object)id49_PurgeTimeR1 && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeTimeR1 = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[45] = true;
                    }
                    else if (!paramsRead[46] && ((object) this.Reader.LocalName == (object)id50_PurgeTime && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[46] = true;
                    }
                    else if (!paramsRead[47] && ((object) this.Reader.LocalName == (object)id51_PurgeTimeR2 && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.PurgeTimeR2 = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[47] = true;
                    }
                    else if (!paramsRead[48] && ((object) this.Reader.LocalName == (object)id52_ControlVialNeedleStroke && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // ControlVialNeedleStroke is a whole number, so "10" works and "10.0"
                        // throws FormatException.
                        o.ControlVialNeedleStroke = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[48] = true;
                    }
                    else if (!paramsRead[49] && ((object) this.Reader.LocalName == (object)id53_UseAirGapVolume && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // UseAirGapVolume and AirGapVolume are not linked here. A volume is kept
                        // even if the switch is false.
                        o.UseAirGapVolume = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[49] = true;
                    }
                    else if (!paramsRead[50] && ((object) this.Reader.LocalName == (object)id54_AirGapVolume && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.AirGapVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[50] = true;
                    }
                    else if (!paramsRead[51] && ((object) this.Reader.LocalName == (object)id55_LoopInjectionType && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // LoopInjectionType is an int, while the fill factor below is a double.
                        // "1.5" is valid for LoopFillFactor but would fail here.
                        o.LoopInjectionType = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[51] = true;
                    }
                    else if (!paramsRead[52] && ((object) this.Reader.LocalName == (object)id56_LoopFillFactor && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.LoopFillFactor = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[52] = true;
                    }
                    else if (!paramsRead[53] && ((object) this.Reader.LocalName == (object)id57_ExcessVolume && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.ExcessVolume = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[53] = true;
                    }
                    else if (!paramsRead[54] && ((object) this.Reader.LocalName == (object)id58_CheckRackInAnalysis && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Another XmlConvert Boolean, so "0" gives false and an empty element
                        // throws.
                        o.CheckRackInAnalysis = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[54] = true;
                    }
                    else if (!paramsRead[55] && ((object) this.Reader.LocalName == (object)id59_SamplerRack && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The rack and changer stack selections below are plain ints with no range
                        // check, so any Int32 value is accepted.
                        o.SamplerRack = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[55] = true;
                    }
                    else if (!paramsRead[56] && ((object) this.Reader.LocalName == (object)id60_ChangerStackA && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.ChangerStackA = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[56] = true;
                    }
                    else if (!paramsRead[57] && ((object) this.Reader.LocalName == (object)id61_ChangerStackB && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.ChangerStackB = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[57] = true;
                    }
                    else if (!paramsRead[58] && ((object) this.Reader.LocalName == (object)id62_ChangerStackC && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.ChangerStackC = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[58] = true;
                    }
                    else if (!paramsRead[59] && ((object) this.Reader.LocalName == (object)id63_ChangerStackD && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.ChangerStackD = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[59] = true;
                    }
                    else if (!paramsRead[60] && ((object) this.Reader.LocalName == (object)id64_RackPlateL && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The three rack plate values L, M and R are read into separate members
                        // with separate flags.
                        o.RackPlateL = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[60] = true;
                    }
                    else if (!paramsRead[61] && ((object) this.Reader.LocalName == (object)id65_RackPlateM && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackPlateM = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[61] = true;
                    }
                    else if (!paramsRead[62] && ((object) this.Reader.LocalName == (object)id66_RackPlateR && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackPlateR = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[62] = true;
                    }
                    else if (!paramsRead[63] && ((object) this.Reader.LocalName == (object)id67_PretreatmentOverlapMode && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The overlap mode goes through Read8_EnumPretreatmentOverlapMode, while
                        // the overlap time that follows is a plain double.
                        o.PretreatmentOverlapMode = this.Read8_EnumPretreatmentOverlapMode(this.Reader.ReadElementString());
                        paramsRead[63] = true;
                    }
                    else if (!paramsRead[64] && ((object) this.Reader.LocalName == (object)id68_PretreatmentOverlapTime && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.PretreatmentOverlapTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[64] = true;
                    }
                    else if (!paramsRead[65] && ((object) this.Reader.LocalName == (object)id69_Pretreat_Mode && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Pretreat_Mode has its own converter, Read9_EnumPretreatMode, separate
                        // from the overlap mode.
                        o.Pretreat_Mode = this.Read9_EnumPretreatMode(this.Reader.ReadElementString());
                        paramsRead[65] = true;
                    }
                    else if (((object) this.Reader.LocalName == (object)id70_TimeProgram && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // An xsi:nil TimeProgram is consumed by ReadNull and otherwise ignored.
                        // The existing list is left as it was, not set to null.
                        if (!this.ReadNull()) {
							// Makes sure there is a list to append to before the entries are read.
							if((o.TimeProgram == null)) {
								o.TimeProgram = new System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>();
							}
							System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a_70_0 = o.TimeProgram;
                            // A self-closing <TimeProgram/> adds nothing, and Skip moves the
                            // reader past it.
                            if ((this.Reader.IsEmptyElement)) {
                                Reader.Skip();
                            }
                            else {
                                // Enters the collection element and moves to its first child. The
                                // loop below mirrors the outer one a level down, with its own
                                // progress snapshot for CheckReaderCount.
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = base.ReaderCount;
                                // Ends at </TimeProgram>, or at the end of input, where the
                                // ReadEndElement that follows throws.
                                while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement  && this.Reader.NodeType != System.Xml.XmlNodeType.None ) {
                                    if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        // Only TimeProgramData children in namespace id2_Item
                                        // become entries. Read159_TimeProgramData is called with
                                        // isNullable true, and whatever it returns is added to the
                                        // list.
                                        if (((object) this.Reader.LocalName == (object)id71_TimeProgramData && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                                            if (((object) a_70_0 == null)) {
                                                Reader.Skip();
                                            }
                                            else
                                                a_70_0.Add(this.Read159_TimeProgramData(true, true));
                                        }
                                        else {
                                            // Other child elements are reported with no owning
                                            // object and no MethodData member is touched, and the
                                            // loop continues with the next child.
                                            UnknownNode(null, ":TimeProgramData");
                                        }
                                    }
                                    else {
                                        // Non-element content inside TimeProgram, such as stray
                                        // text, is reported in the same way.
                                        UnknownNode(null, ":TimeProgramData");
                                    }
                                    // Skips whitespace and comments between entries and then
                                    // checks that this pass moved the reader. A pass that did not
                                    // move it is caught instead of repeating.
                                    this.Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consumes </TimeProgram>, so the outer loop resumes at the next
                                // MethodData child.
                                ReadEndElement();
                            }
                        }
                    }
                    else if (!paramsRead[67] && ((object) this.Reader.LocalName == (object)id72_Pretreat_Program_Command && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The program command and comment are stored as raw strings, while the
                        // start and edit pages are whole numbers.
                        o.Pretreat_Program_Command = this.Reader.ReadElementString();
                        paramsRead[67] = true;
                    }
                    else if (!paramsRead[68] && ((object) this.Reader.LocalName == (object)id73_Pretreat_Program_StartPage && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Program_StartPage = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[68] = true;
                    }
                    else if (!paramsRead[69] && ((object) this.Reader.LocalName == (object)id74_Pretreat_Program_EditPage && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Program_EditPage = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[69] = true;
                    }
                    else if (!paramsRead[70] && ((object) this.Reader.LocalName == (object)id75_Pretreat_Program_Comment && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Program_Comment = this.Reader.ReadElementString();
                        paramsRead[70] = true;
                    }
                    else if (!paramsRead[71] && ((object) this.Reader.LocalName == (object)id76_Pretreat_Dilution_SourceVial && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The dilution source and diluent positions are all ints, and each tray,
                        // vial number and offset has its own flag.
                        o.Pretreat_Dilution_SourceVial = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[71] = true;
                    }
                    else if (!paramsRead[72] && ((object) this.Reader.LocalName == (object)id77_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_SourceVialTrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[72] = true;
                    }
                    else if (!paramsRead[73] && ((object) this.Reader.LocalName == (object)id78_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_SourceVialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[73] = true;
                    }
                    else if (!paramsRead[74] && ((object) this.Reader.LocalName == (object)id79_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_SourceVialOffset = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[74] = true;
                    }
                    else if (!paramsRead[75] && ((object) this.Reader.LocalName == (object)id80_Pretreat_Dilution_DiluentVial && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_DiluentVial = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[75] = true;
                    }
                    else if (!paramsRead[76] && ((object) this.Reader.LocalName == (object)id81_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_DiluentVialTrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[76] = true;
                    }
                    else if (!paramsRead[77] && ((object) this.Reader.LocalName == (object)id82_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_DiluentVialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[77] = true;
                    }
                    else if (!paramsRead[78] && ((object) this.Reader.LocalName == (object)id83_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Total volume and dilution factor are whole numbers. "2.5" throws
                        // FormatException here, unlike the mixing wait time further down, which is
                        // a double.
                        o.Pretreat_Dilution_DilutionTotalVolume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[78] = true;
                    }
                    else if (!paramsRead[79] && ((object) this.Reader.LocalName == (object)id84_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_DilutionFactor = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[79] = true;
                    }
                    else if (!paramsRead[80] && ((object) this.Reader.LocalName == (object)id85_Pretreat_Dilution_MixingCount && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Mixing count and mixing volume are ints, so a volume written as "50.0"
                        // fails to parse.
                        o.Pretreat_Dilution_MixingCount = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[80] = true;
                    }
                    else if (!paramsRead[81] && ((object) this.Reader.LocalName == (object)id86_Pretreat_Dilution_MixingVolume && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_MixingVolume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[81] = true;
                    }
                    else if (!paramsRead[82] && ((object) this.Reader.LocalName == (object)id87_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert Boolean, so only "true", "false", "1" or "0" are valid.
                        o.Pretreat_Dilution_UseMixingUpperAir = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[82] = true;
                    }
                    else if (!paramsRead[83] && ((object) this.Reader.LocalName == (object)id88_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_MixingWaitTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[83] = true;
                    }
                    else if (!paramsRead[84] && ((object) this.Reader.LocalName == (object)id89_Pretreat_Dilution_Comment && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Dilution_Comment = this.Reader.ReadElementString();
                        paramsRead[84] = true;
                    }
                    else if (!paramsRead[85] && ((object) this.Reader.LocalName == (object)id90_Pretreat_Reagent_SourceVial && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The reagent source vial fields follow the dilution pattern of tray, vial
                        // number and offset, plus a volume, and all are ints.
                        o.Pretreat_Reagent_SourceVial = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[85] = true;
                    }
                    else if (!paramsRead[86] && ((object) this.Reader.LocalName == (object)id91_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_SourceVialTrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[86] = true;
                    }
                    else if (!paramsRead[87] && ((object) this.Reader.LocalName == (object)id92_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_SourceVialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[87] = true;
                    }
                    else if (!paramsRead[88] && ((object) this.Reader.LocalName == (object)id93_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_SourceVialOffset = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[88] = true;
                    }
                    else if (!paramsRead[89] && ((object) this.Reader.LocalName == (object)id94_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_SourceVialVolume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[89] = true;
                    }
                    else if (!paramsRead[90] && ((object) this.Reader.LocalName == (object)id95_Pretreat_Reagent_Reagent1Use && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // Each of the three reagents has a Use flag, tray, vial and volume read
                        // independently. A reagent's tray and volume are stored even when its Use
                        // flag is false.
                        o.Pretreat_Reagent_Reagent1Use = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[90] = true;
                    }
                    else if (!paramsRead[91] && ((object) this.Reader.LocalName == (object)id96_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent1TrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[91] = true;
                    }
                    else if (!paramsRead[92] && ((object) this.Reader.LocalName == (object)id97_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent1VialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[92] = true;
                    }
                    else if (!paramsRead[93] && ((object) this.Reader.LocalName == (object)id98_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent1Volume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[93] = true;
                    }
                    else if (!paramsRead[94] && ((object) this.Reader.LocalName == (object)id99_Pretreat_Reagent_Reagent2Use && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent2Use = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[94] = true;
                    }
                    else if (!paramsRead[95] && ((object) this.Reader.LocalName == (object)id100_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent2TrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[95] = true;
                    }
                    else if (!paramsRead[96] && ((object) this.Reader.LocalName == (object)id101_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent2VialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[96] = true;
                    }
                    else if (!paramsRead[97] && ((object) this.Reader.LocalName == (object)id102_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent2Volume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[97] = true;
                    }
                    else if (!paramsRead[98] && ((object) this.Reader.LocalName == (object)id103_Pretreat_Reagent_Reagent3Use && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent3Use = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[98] = true;
                    }
                    else if (!paramsRead[99] && ((object) this.Reader.LocalName == (object)id104_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent3TrayNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[99] = true;
                    }
                    else if (!paramsRead[100] && ((object) this.Reader.LocalName == (object)id105_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent3VialNumber = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[100] = true;
                    }
                    else if (!paramsRead[101] && ((object) this.Reader.LocalName == (object)id106_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_Reagent3Volume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[101] = true;
                    }
                    else if (!paramsRead[102] && ((object) this.Reader.LocalName == (object)id107_Pretreat_Reagent_MixingCount && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The reagent mixing settings repeat the dilution ones: count and volume
                        // as ints, upper-air as a Boolean, wait time as a double.
                        o.Pretreat_Reagent_MixingCount = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[102] = true;
                    }
                    else if (!paramsRead[103] && ((object) this.Reader.LocalName == (object)id108_Pretreat_Reagent_MixingVolume && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_MixingVolume = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[103] = true;
                    }
                    else if (!paramsRead[104] && ((object) this.Reader.LocalName == (object)id109_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_UseMixingUpperAir = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[104] = true;
                    }
                    else if (!paramsRead[105] && ((object) this.Reader.LocalName == (object)id110_Item && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pretreat_Reagent_MixingWaitTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[105] = true;
                    }
                    else if (!paramsRead[106] && ((object) this.Reader.LocalName == (object)id111_Pretreat_Reagent_Comment && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        // The comment text is stored verbatim, and an empty element gives an empty
                        // string.
                        o.Pretreat_Reagent_Comment = this.Reader.ReadElementString();
                        paramsRead[106] = true;
                    }
                    else if (!paramsRead[107] && ((object) this.Reader.LocalName == (object)id112_ExecuteSamplerPurge && (object) this.Reader.NamespaceURI == (object)id2_Item)) {
                        o.ExecuteSamplerPurge = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[107] = true;
                    }
                    else {
                        // Reached by an unknown name, by a namespace other than id2_Item, or by a
                        // second occurrence of an already-read member. The string lists the
                        // accepted names for reporting only and plays no part in matching.
                        // UnknownNode reports the node and reads past it, and the loop depends on
                        // that to make progress.
                        UnknownNode((object)o, ":Type, :Model, :ConfigurationXml, :UseAutosampler, :NeedleStrokeRelativeMode, :NeedleStrokeOffsetValue, :StackA_NeedleStrokeOffsetValue, :StackB_NeedleStrokeOffsetValue, :StackC_NeedleStrokeOffsetValue, :StackD_NeedleStrokeOffsetValue, :NeedleStrokeTable, :StackA_NeedleStrokeTable, :StackB_NeedleStrokeTable, :StackC_NeedleStrokeTable, :StackD_NeedleStrokeTable, :SamplingSpeed, :SampleDischargeSpeed, :CoolerTemperature_IsUsed, :CoolerTemperature, :RackL_UseTemperatureControl, :RackM_UseTemperatureControl, :RackR_UseTemperatureControl, :RinseType, :RinsingSpeed, :InternalRinse_RinsingPortSolution, :RinsingPortPurgeVolume, :MeasuringLinePurgeVolume, :ExternalRinse_RinseMode, :ExternalRinse_DipTime, :ExternalRinse_RinsePumpMethod, :ExternalRinse_RinseTime, :InternalRinse_SpecifyRinsingStartTime, :InternalRinse_RinsingStartTime, :InternalRinse_RinsingSequence, :InternalRinse_RinseVolume, :InternalRinse_DoSampleEquilibration, :InternalRinse_EquilibrationStartTime, :InternalRinse_EquilibrationHoldTime, :InternalRinse_InjectionPortRinsingR0, :InternalRinse_InjectionPortRinsingR1, :InternalRinse_InjectionPortRinsingR2, :PurgeTimeRP, :PurgeTimeML, :PurgeTimeR0, :PurgeTimeR1, :PurgeTime, :PurgeTimeR2, :ControlVialNeedleStroke, :UseAirGapVolume, :AirGapVolume, :LoopInjectionType, :LoopFillFactor, :ExcessVolume, :CheckRackInAnalysis, :SamplerRack, :ChangerStackA, :ChangerStackB, :ChangerStackC, :ChangerStackD, :RackPlateL, :RackPlateM, :RackPlateR, :PretreatmentOverlapMode, :PretreatmentOverlapTime, :Pretreat_Mode, :TimeProgram, :Pretreat_Program_Command, :Pretreat_Program_StartPage, :Pretreat_Program_EditPage, :Pretreat_Program_Comment, :Pretreat_Dilution_SourceVial, :Pretreat_Dilution_SourceVialTrayNumber, :Pretreat_Dilution_SourceVialNumber, :Pretreat_Dilution_SourceVialOffset, :Pretreat_Dilution_DiluentVial, :Pretreat_Dilution_DiluentVialTrayNumber, :Pretreat_Dilution_DiluentVialNumber, :Pretreat_Dilution_DilutionTotalVolume, :Pretreat_Dilution_DilutionFactor, :Pretreat_Dilution_MixingCount, :Pretreat_Dilution_MixingVolume, :Pretreat_Dilution_UseMixingUpperAir, :Pretreat_Dilution_MixingWaitTime, :Pretreat_Dilution_Comment, :Pretreat_Reagent_SourceVial, :Pretreat_Reagent_SourceVialTrayNumber, :Pretreat_Reagent_SourceVialNumber, :Pretreat_Reagent_SourceVialOffset, :Pretreat_Reagent_SourceVialVolume, :Pretreat_Reagent_Reagent1Use, :Pretreat_Reagent_Reagent1TrayNumber, :Pretreat_Reagent_Reagent1VialNumber, :Pretreat_Reagent_Reagent1Volume, :Pretreat_Reagent_Reagent2Use, :Pretreat_Reagent_Reagent2TrayNumber, :Pretreat_Reagent_Reagent2VialNumber, :Pretreat_Reagent_Reagent2Volume, :Pretreat_Reagent_Reagent3Use, :Pretreat_Reagent_Reagent3TrayNumber, :Pretreat_Reagent_Reagent3VialNumber, :Pretreat_Reagent_Reagent3Volume, :Pretreat_Reagent_MixingCount, :Pretreat_Reagent_MixingVolume, :Pretreat_Reagent_UseMixingUpperAir, :Pretreat_Reagent_MixingWaitTime, :Pretreat_Reagent_Comment, :ExecuteSamplerPurge");
                    }
                }
                else {
                    // Non-element content directly inside MethodData, such as stray text, takes
                    // this path with the same list of expected names.
                    UnknownNode((object)o, ":Type, :Model, :ConfigurationXml, :UseAutosampler, :NeedleStrokeRelativeMode, :NeedleStrokeOffsetValue, :StackA_NeedleStrokeOffsetValue, :StackB_NeedleStrokeOffsetValue, :StackC_NeedleStrokeOffsetValue, :StackD_NeedleStrokeOffsetValue, :NeedleStrokeTable, :StackA_NeedleStrokeTable, :StackB_NeedleStrokeTable, :StackC_NeedleStrokeTable, :StackD_NeedleStrokeTable, :SamplingSpeed, :SampleDischargeSpeed, :CoolerTemperature_IsUsed, :CoolerTemperature, :RackL_UseTemperatureControl, :RackM_UseTemperatureControl, :RackR_UseTemperatureControl, :RinseType, :RinsingSpeed, :InternalRinse_RinsingPortSolution, :RinsingPortPurgeVolume, :MeasuringLinePurgeVolume, :ExternalRinse_RinseMode, :ExternalRinse_DipTime, :ExternalRinse_RinsePumpMethod, :ExternalRinse_RinseTime, :InternalRinse_SpecifyRinsingStartTime, :InternalRinse_RinsingStartTime, :InternalRinse_RinsingSequence, :InternalRinse_RinseVolume, :InternalRinse_DoSampleEquilibration, :InternalRinse_EquilibrationStartTime, :InternalRinse_EquilibrationHoldTime, :InternalRinse_InjectionPortRinsingR0, :InternalRinse_InjectionPortRinsingR1, :InternalRinse_InjectionPortRinsingR2, :PurgeTimeRP, :PurgeTimeML, :PurgeTimeR0, :PurgeTimeR1, :PurgeTime, :PurgeTimeR2, :ControlVialNeedleStroke, :UseAirGapVolume, :AirGapVolume, :LoopInjectionType, :LoopFillFactor, :ExcessVolume, :CheckRackInAnalysis, :SamplerRack, :ChangerStackA, :ChangerStackB, :ChangerStackC, :ChangerStackD, :RackPlateL, :RackPlateM, :RackPlateR, :PretreatmentOverlapMode, :PretreatmentOverlapTime, :Pretreat_Mode, :TimeProgram, :Pretreat_Program_Command, :Pretreat_Program_StartPage, :Pretreat_Program_EditPage, :Pretreat_Program_Comment, :Pretreat_Dilution_SourceVial, :Pretreat_Dilution_SourceVialTrayNumber, :Pretreat_Dilution_SourceVialNumber, :Pretreat_Dilution_SourceVialOffset, :Pretreat_Dilution_DiluentVial, :Pretreat_Dilution_DiluentVialTrayNumber, :Pretreat_Dilution_DiluentVialNumber, :Pretreat_Dilution_DilutionTotalVolume, :Pretreat_Dilution_DilutionFactor, :Pretreat_Dilution_MixingCount, :Pretreat_Dilution_MixingVolume, :Pretreat_Dilution_UseMixingUpperAir, :Pretreat_Dilution_MixingWaitTime, :Pretreat_Dilution_Comment, :Pretreat_Reagent_SourceVial, :Pretreat_Reagent_SourceVialTrayNumber, :Pretreat_Reagent_SourceVialNumber, :Pretreat_Reagent_SourceVialOffset, :Pretreat_Reagent_SourceVialVolume, :Pretreat_Reagent_Reagent1Use, :Pretreat_Reagent_Reagent1TrayNumber, :Pretreat_Reagent_Reagent1VialNumber, :Pretreat_Reagent_Reagent1Volume, :Pretreat_Reagent_Reagent2Use, :Pretreat_Reagent_Reagent2TrayNumber, :Pretreat_Reagent_Reagent2VialNumber, :Pretreat_Reagent_Reagent2Volume, :Pretreat_Reagent_Reagent3Use, :Pretreat_Reagent_Reagent3TrayNumber, :Pretreat_Reagent_Reagent3VialNumber, :Pretreat_Reagent_Reagent3Volume, :Pretreat_Reagent_MixingCount, :Pretreat_Reagent_MixingVolume, :Pretreat_Reagent_UseMixingUpperAir, :Pretreat_Reagent_MixingWaitTime, :Pretreat_Reagent_Comment, :ExecuteSamplerPurge");
                }
                // Skips whitespace and comments between children so the next pass starts on an
                // element or on the closing tag.
                this.Reader.MoveToContent();
                // Compares progress with the saved ReaderCount. If a pass left the reader on the
                // same node, CheckReaderCount stops the loop with an exception instead of letting
                // it spin forever.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </MethodData>, leaving the reader after this element for whatever reads
            // next.
            ReadEndElement();
            // The object is returned only after the whole element has been read. A conversion
            // failure anywhere above throws before this point.
            return o;
        }
    }
}
