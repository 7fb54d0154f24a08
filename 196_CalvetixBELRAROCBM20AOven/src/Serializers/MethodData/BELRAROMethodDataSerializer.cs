/*
 * Reads the XML form of method data back into objects. For UVD command types, the reader checks
 * the element's xsi:type, hands derived types to their own Read methods and builds the base object
 * itself. Separately, fixed strings are mapped to EnumOvenType and EnumComponentID values. Type
 * names are compared by string reference, so InitIDs must first add each name to the reader's
 * NameTable and keep the returned instance in an id field shared by the Read methods.
 * XmlSerializer1 ties this reader and XmlSerializationWriterMethodData to the XmlSerializer base;
 * its CreateReader and CreateWriter return a new instance on each call.
 */
namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.MethodData {
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
    using System;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        #region 【read】

        /// <summary>
        /// Reads an element as UVD_Command_Zero, or as one of the two detector-specific zero
        /// commands when its xsi:type names one of them. isNullable lets an xsi:nil element yield
        /// null. checkType controls whether xsi:type is read and dispatched at all. Callers that
        /// have already dispatched, such as Read151_UVD_Command, pass checkType false so the type
        /// is not examined a second time.
        /// </summary>
        private UVD_Command_Zero Read142_UVD_Command_Zero(bool isNullable, bool checkType) {
            // Without checkType the qualified name stays null and the dispatch block below is
            // skipped, so the element is read as UVD_Command_Zero whatever its xsi:type says.
            System.Xml.XmlQualifiedName xsiQualifiedName = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable)
            {
                // The nil result is only acted on after type dispatch. A nil element carrying a
                // derived xsi:type therefore still goes to the derived reader, which receives the
                // same isNullable.
                isNull = this.ReadNull();
            }

            // An element with no xsi:type is taken as the declared type and read below.
            if (checkType && !(xsiQualifiedName == null))
            {
                // The double cast to object makes these reference comparisons, not string value
                // comparisons. They hold when both strings are atoms of the reader's NameTable,
                // which is why InitIDs stores the instances returned by NameTable.Add. A name and
                // namespace that both match UVD_Command_Zero skip the whole block.
                if (((object)((object)xsiQualifiedName.Name) != this.id23_UVD_Command_Zero) || ((object)((object)xsiQualifiedName.Namespace) != this.id2_Item))
                {
                    // Example: xsi:type="UVD_DetA_Command_Zero" in the id2_Item namespace fails
                    // the base-type test above, matches here and goes to Read144 with checkType
                    // false, so it is not dispatched again.
                    if (((object)((object)xsiQualifiedName.Name) == this.id24_UVD_DetA_Command_Zero) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        // isNullable is passed on unchanged so the derived reader applies the same
                        // nil rule to the element.
                        return this.Read144_UVD_DetA_Command_Zero(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id25_UVD_DetB_Command_Zero) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read143_UVD_DetB_Command_Zero(isNullable, false);
                    }
                    // Any other xsi:type, including the right name in a different namespace, ends
                    // reading with the base class's unknown-type exception rather than a partial
                    // object.
                    throw base.CreateUnknownTypeException(xsiQualifiedName);
                }
            }
            // With isNullable set and the element marked nil, null is returned before any object
            // is created or content is read.
            if (isNull)
            {
                return null;
            }
            // The object is created before attributes and children are read, so an empty element
            // returns it with only its constructor defaults.
            UVD_Command_Zero cmd = new UVD_Command_Zero();
            // No attributes are mapped for this type: every attribute except xmlns namespace
            // declarations is passed to UnknownNode for reporting.
            while (base.Reader.MoveToNextAttribute())
            {
                // Namespace declarations appear as attributes to the XML reader but carry no data,
                // so they are passed over rather than reported.
                if (!this.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(cmd);
                }
            }
            // Moves the reader from the last attribute back to the element itself; IsEmptyElement
            // and ReadStartElement below need that position.
            base.Reader.MoveToElement();
            // A self-closing element has no end tag, so ReadStartElement and ReadEndElement cannot
            // be paired; Skip moves past it instead.
            if (base.Reader.IsEmptyElement)
            {
                // Skip consumes the whole element, leaving the reader after it, the same position
                // ReadEndElement leaves for a non-empty element.
                base.Reader.Skip();
                return cmd;
            }
            // Enters the element's content. MoveToContent then skips whitespace, comments and
            // processing instructions, so the loop starts on a child element, text or the end tag.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            // Loop counter paired with the ReaderCount snapshot below; both are handed to
            // CheckReaderCount on each pass.
            int argUnknownNode2_0 = 0;
            // The base class's ReaderCount taken before the loop, the reference point for judging
            // whether the reader has moved on.
            int argUnknownNode2_1 = base.ReaderCount;
            // Stops at the closing tag, or at None when the reader has run out of input.
            while (base.Reader.NodeType != System.Xml.XmlNodeType.EndElement && base.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                // No child elements are mapped for this type. Elements and any other content both
                // go to UnknownNode, which reports them and moves the reader past them.
                if (base.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    base.UnknownNode(cmd, "");
                }
                else
                {
                    // Text, CDATA and other non-element content has no mapped member either and is
                    // reported the same way, with an empty list of expected names.
                    base.UnknownNode(cmd, "");
                }
                // Skips whitespace and comments after the consumed node so the loop test sees the
                // next meaningful node.
                base.Reader.MoveToContent();
                // Updates the counter and snapshot; this is the base class's guard against a loop
                // in which the reader does not advance.
                base.CheckReaderCount(ref argUnknownNode2_0, ref argUnknownNode2_1);
            }
            // Consumes the element's end tag, leaving the reader on whatever follows for the
            // caller.
            base.ReadEndElement();
            return cmd;
        }

        /// <summary>
        /// Reads an element as the base UVD_Command, or passes it to a derived type's Read method
        /// when xsi:type names a derived command. The derived names cover zero, cell temperature,
        /// wavelength, waste, mark, lamp, response, recorder range, polarity and SPD plot commands
        /// in base, DetA and DetB forms. Derived readers get checkType false, so no second dispatch
        /// takes place inside them.
        /// </summary>
        private UVD_Command Read151_UVD_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiQualifiedName = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable)
            {
                isNull = this.ReadNull();
            }

            // No xsi:type, or checkType false, means the element is built as UVD_Command below.
            if (checkType && !(xsiQualifiedName == null))
            {
                // Entered for any xsi:type other than UVD_Command in the id2_Item namespace; each
                // test below compares name and namespace as a pair.
                if (((object)((object)xsiQualifiedName.Name) != this.id22_UVD_Command) || ((object)((object)xsiQualifiedName.Namespace) != this.id2_Item))
                {
                    // UVD_Command_Zero is itself a dispatcher, but with checkType false Read142
                    // builds a UVD_Command_Zero directly. The DetA and DetB zero types are caught
                    // by their own tests below rather than through Read142.
                    if (((object)((object)xsiQualifiedName.Name) == this.id23_UVD_Command_Zero) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read142_UVD_Command_Zero(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id24_UVD_DetA_Command_Zero) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read144_UVD_DetA_Command_Zero(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id25_UVD_DetB_Command_Zero) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read143_UVD_DetB_Command_Zero(isNullable, false);
                    }
                    // Example: xsi:type="UVD_Command_CellTemperature" fails the three zero tests
                    // and matches here, so Read139 reads the element with its own xsi:type check
                    // turned off.
                    if (((object)((object)xsiQualifiedName.Name) == this.id26_UVD_Command_CellTemperature) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read139_UVD_Command_CellTemperature(isNullable, false);
                    }
                    // InitIDs shows the strings behind these fields: id27_Item holds
                    // UVD_DetB_Command_CellTemperature and id28_Item holds
                    // UVD_DetA_Command_CellTemperature, read by Read148 and Read140.
                    if (((object)((object)xsiQualifiedName.Name) == this.id27_Item) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read148_Item(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id28_Item) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read140_Item(isNullable, false);
                    }
                    // Within each group the base, DetA and DetB tests come in varying order. Order
                    // has no effect, because only one atom can be reference-equal to the name.
                    if (((object)((object)xsiQualifiedName.Name) == this.id29_UVD_Command_Wavelength2) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read137_UVD_Command_Wavelength2(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id30_UVD_DetB_Command_Wavelength2) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read141_UVD_DetB_Command_Wavelength2(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id31_UVD_DetA_Command_Wavelength2) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read138_UVD_DetA_Command_Wavelength2(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id32_UVD_Command_Waste) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read133_UVD_Command_Waste(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id33_UVD_DetB_Command_Waste) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read149_UVD_DetB_Command_Waste(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id34_UVD_DetA_Command_Waste) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read134_UVD_DetA_Command_Waste(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id35_UVD_Command_Mark) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read131_UVD_Command_Mark(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id36_UVD_DetA_Command_Mark) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read145_UVD_DetA_Command_Mark(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id37_UVD_DetB_Command_Mark) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read132_UVD_DetB_Command_Mark(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id38_UVD_Command_Lamp) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read129_UVD_Command_Lamp(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id39_UVD_DetB_Command_Lamp) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read147_UVD_DetB_Command_Lamp(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id40_UVD_DetA_Command_Lamp) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read130_UVD_DetA_Command_Lamp(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id41_UVD_Command_Response) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read127_UVD_Command_Response(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id42_UVD_DetB_Command_Response) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read146_UVD_DetB_Command_Response(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id43_UVD_DetA_Command_Response) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read128_UVD_DetA_Command_Response(isNullable, false);
                    }
                    // id44_Item, id45_Item and id46_Item hold the base, DetB and DetA
                    // RecorderOutputRange names, read by Read124, Read150 and Read125.
                    if (((object)((object)xsiQualifiedName.Name) == this.id44_Item) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read124_Item(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id45_Item) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read150_Item(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id46_Item) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read125_Item(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id47_UVD_Command_PolarityType) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read122_UVD_Command_PolarityType(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id48_UVD_DetA_Command_PolarityType) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read126_UVD_DetA_Command_PolarityType(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id49_UVD_DetB_Command_PolarityType) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read123_UVD_DetB_Command_PolarityType(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id50_UVD_Command_Wavelength1) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read120_UVD_Command_Wavelength1(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id51_UVD_DetA_Command_Wavelength1) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read136_UVD_DetA_Command_Wavelength1(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id52_UVD_DetB_Command_Wavelength1) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read121_UVD_DetB_Command_Wavelength1(isNullable, false);
                    }
                    // SPD plot commands end the list. A name not covered here, such as an FLD
                    // command name added in InitIDs, is still rejected, because these tests match
                    // only UVD names.
                    if (((object)((object)xsiQualifiedName.Name) == this.id53_UVD_Command_SPD_Plot) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read118_UVD_Command_SPD_Plot(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id54_UVD_DetB_Command_SPD_Plot) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read135_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    }
                    if (((object)((object)xsiQualifiedName.Name) == this.id55_UVD_DetA_Command_SPD_Plot) && ((object)((object)xsiQualifiedName.Namespace) == this.id2_Item))
                    {
                        return this.Read119_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    }
                    // An unmatched xsi:type stops the read with an exception, so no UVD_Command is
                    // returned for a type this reader does not know.
                    throw base.CreateUnknownTypeException(xsiQualifiedName);
                }
            }
            // Reached only with no xsi:type, with checkType false, or with xsi:type exactly
            // UVD_Command in the id2_Item namespace.
            if (isNull)
            {
                return null;
            }
            // From here the body matches Read142: no attributes or children are mapped. Everything
            // except xmlns declarations is reported through UnknownNode, and the object keeps its
            // constructor values.
            UVD_Command cmd = new UVD_Command();
            while (base.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(cmd);
                }
            }
            base.Reader.MoveToElement();
            // Self-closing element: the new object is returned after skipping it, with no end tag
            // to read.
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return cmd;
            }
            // Opens the content; with no mapped members, each child node is reported and passed
            // over.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int argUnknownNode2_0 = 0;
            int argUnknownNode2_1 = base.ReaderCount;
            // Same loop guard as in Read142: exits on the end tag or at end of input, with
            // CheckReaderCount run on each pass.
            while (base.Reader.NodeType != System.Xml.XmlNodeType.EndElement && base.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (base.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    base.UnknownNode(cmd, "");
                }
                else
                {
                    base.UnknownNode(cmd, "");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref argUnknownNode2_0, ref argUnknownNode2_1);
            }
            // Consumes the end tag so the caller continues after this element.
            base.ReadEndElement();
            return cmd;
        }

        /// <summary>
        /// Maps a text value to EnumOvenType by exact, case-sensitive comparison. Example:
        /// "CTO30AS" fails the "Unknown" and "CTO30A" tests, matches on the third and returns
        /// EnumOvenType.CTO30AS. By contrast, "cto30as", "CTO30A " with a trailing space, or null
        /// all reach the exception at the end.
        /// </summary>
        private EnumOvenType Read2_EnumOvenType(string s) {
            string text = s;
            if (text != null)
            {
                // Each test is negated so the match sits in the else branch. The text "Unknown"
                // maps to EnumOvenType.UNKNOWN, whose identifier is upper case while the accepted
                // text is not.
                if (!(text == "Unknown"))
                {
                    if (!(text == "CTO30A"))
                    {
                        if (!(text == "CTO30AS"))
                        {
                            if (!(text == "CTO20A"))
                            {
                                // The last candidate has no else: a string that is not "CTO20AC"
                                // drops out of every branch to the throw below.
                                if (text == "CTO20AC")
                                {
                                    return EnumOvenType.CTO20AC;
                                }
                            }
                            else
                            {
                                return EnumOvenType.CTO20A;
                            }
                        }
                        else
                        {
                            return EnumOvenType.CTO30AS;
                        }
                    }
                    else
                    {
                        return EnumOvenType.CTO30A;
                    }
                }
                else
                {
                    return EnumOvenType.UNKNOWN;
                }
            }
            // Null input and any unlisted text both end here; the exception names the rejected
            // value and the target enum type.
            throw base.CreateUnknownConstantException(s, typeof(EnumOvenType));
        }

        /// <summary>
        /// Maps a text value to EnumComponentID by testing each known name in turn with
        /// whole-string, case-sensitive equality. The first equal name wins, and each result is the
        /// matched name with a COM_ prefix.
        /// </summary>
        private EnumComponentID Read1_EnumComponentID(string s) {
            string Str = s;
            if (Str != null)
            {
                // typeName is reassigned before each test and only holds the candidate currently
                // being compared.
                string typeName = "SYSCON";
                // String == compares the whole value, so "SUBCONB" does not match at the SUBCON
                // test and falls through to its own. The order of the tests therefore does not
                // change any result.
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_SYSCON;
                }
                typeName = "ISO";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_ISO;
                }
                typeName = "BGE";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_BGE;
                }
                typeName = "TGE";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_TGE;
                }
                typeName = "LPGE";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_LPGE;
                }
                typeName = "BINPUMP";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_BINPUMP;
                }
                typeName = "SAMPLER";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_SAMPLER;
                }
                typeName = "OVEN";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_OVEN;
                }
                typeName = "UV";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_UV;
                }
                typeName = "RF";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_RF;
                }
                typeName = "AD";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_AD;
                }
                typeName = "SUBCON";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_SUBCON;
                }
                // Example: "SUBCONB" fails every earlier test, including "SUBCON", and returns
                // EnumComponentID.COM_SUBCONB here.
                typeName = "SUBCONB";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_SUBCONB;
                }
                typeName = "PDA";
                if ((Str == typeName))
                {
                    return EnumComponentID.COM_PDA;
                }
            }
            // Null and any name not in the list, including lower-case forms such as "oven", end in
            // the unknown-constant exception.
            throw base.CreateUnknownConstantException(s, typeof(EnumComponentID));
        }

        /// <summary>
        /// Registers nothing, so reading goes straight through the Read methods without callback
        /// hooks.
        /// </summary>
        protected override void InitCallbacks() {
        }

        #endregion
        
        #region 【protected】

        /// <summary>
        /// Adds every element and type name this reader compares against to the reader's NameTable
        /// and keeps the returned instance in a field. XmlNameTable.Add returns the instance
        /// already stored for an equal string, which is what lets the Read methods compare by
        /// reference. These fields must be set before any Read method runs; a null field would make
        /// every dispatch fall through to the unknown-type exception. The order of the statements
        /// does not matter.
        /// </summary>
        protected override void InitIDs() {
            // The value held by a field whose name ends in _Item cannot be told from its name;
            // this list is where to look it up when reading the dispatch tests.
            this.id157_Item = this.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            this.id167_Item = this.Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            this.id15_HeatCompensationFlow = this.Reader.NameTable.Add("HeatCompensationFlow");
            this.id146_Item = this.Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            this.id152_Item = this.Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            this.id19_Command = this.Reader.NameTable.Add("Command");
            this.id31_UVD_DetA_Command_Wavelength2 = this.Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            this.id175_RecorderRange = this.Reader.NameTable.Add("RecorderRange");
            this.id77_Oven_Command_Off = this.Reader.NameTable.Add("Oven_Command_Off");
            this.id38_UVD_Command_Lamp = this.Reader.NameTable.Add("UVD_Command_Lamp");
            this.id103_Subcon_Command_ValveA_Position = this.Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            this.id110_Item = this.Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            this.id156_Item = this.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            this.id46_Item = this.Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            this.id166_FLD_DetA_Command_Sensitivity = this.Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            this.id111_Item = this.Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            this.id102_Item = this.Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            this.id159_FLD_DetA_Command_Mark = this.Reader.NameTable.Add("FLD_DetA_Command_Mark");
            this.id76_OvenB_Command_ValveR_Position = this.Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            this.id70_OvenD_Command_LinearTemp = this.Reader.NameTable.Add("OvenD_Command_LinearTemp");
            this.id125_FLD_Command_Gain = this.Reader.NameTable.Add("FLD_Command_Gain");
            this.id177_SolenoidValve = this.Reader.NameTable.Add("SolenoidValve");
            this.id22_UVD_Command = this.Reader.NameTable.Add("UVD_Command");
            this.id41_UVD_Command_Response = this.Reader.NameTable.Add("UVD_Command_Response");
            this.id49_UVD_DetB_Command_PolarityType = this.Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            this.id69_OvenB_Command_LinearTemp = this.Reader.NameTable.Add("OvenB_Command_LinearTemp");
            this.id34_UVD_DetA_Command_Waste = this.Reader.NameTable.Add("UVD_DetA_Command_Waste");
            this.id21_CommandBase = this.Reader.NameTable.Add("CommandBase");
            this.id27_Item = this.Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            this.id180_Rvr = this.Reader.NameTable.Add("Rvr");
            this.id10_MaximumTemperatureLimit = this.Reader.NameTable.Add("MaximumTemperatureLimit");
            this.id130_Item = this.Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            this.id133_FLD_DetA_Command_Response = this.Reader.NameTable.Add("FLD_DetA_Command_Response");
            this.id153_Item = this.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            this.id11_ValveL_Position = this.Reader.NameTable.Add("ValveL_Position");
            this.id131_FLD_Command_Response = this.Reader.NameTable.Add("FLD_Command_Response");
            this.id171_Sensitivity = this.Reader.NameTable.Add("Sensitivity");
            this.id93_Pump_Command_SolenoidValve = this.Reader.NameTable.Add("Pump_Command_SolenoidValve");
            this.id123_Item = this.Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            this.id42_UVD_DetB_Command_Response = this.Reader.NameTable.Add("UVD_DetB_Command_Response");
            this.id58_Syscon_Command_Purge = this.Reader.NameTable.Add("Syscon_Command_Purge");
            this.id83_OvenC_Command_Temperature = this.Reader.NameTable.Add("OvenC_Command_Temperature");
            this.id48_UVD_DetA_Command_PolarityType = this.Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            this.id104_Item = this.Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            this.id106_Subcon_Command_ValveB_Position = this.Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            this.id23_UVD_Command_Zero = this.Reader.NameTable.Add("UVD_Command_Zero");
            this.id142_Item = this.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            this.id18_Time = this.Reader.NameTable.Add("Time");
            this.id91_OvenB_Command_ValveL_Position = this.Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            this.id30_UVD_DetB_Command_Wavelength2 = this.Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            this.id9_Temperature = this.Reader.NameTable.Add("Temperature");
            this.id74_OvenC_Command_ValveR_Position = this.Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            this.id138_Item = this.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            this.id61_Syscon_Command_Event = this.Reader.NameTable.Add("Syscon_Command_Event");
            this.id5_Type = this.Reader.NameTable.Add("Type");
            this.id12_ValveR_Position = this.Reader.NameTable.Add("ValveR_Position");
            this.id68_OvenA_Command_LinearTemp = this.Reader.NameTable.Add("OvenA_Command_LinearTemp");
            this.id154_Item = this.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            this.id162_FLD_DetB_Command_Zero = this.Reader.NameTable.Add("FLD_DetB_Command_Zero");
            this.id145_Item = this.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            this.id160_FLD_DetB_Command_Mark = this.Reader.NameTable.Add("FLD_DetB_Command_Mark");
            this.id73_OvenD_Command_ValveR_Position = this.Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            this.id72_Oven_Command_ValveR_Position = this.Reader.NameTable.Add("Oven_Command_ValveR_Position");
            this.id148_Item = this.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            this.id183_Power = this.Reader.NameTable.Add("Power");
            this.id82_Oven_Command_Temperature = this.Reader.NameTable.Add("Oven_Command_Temperature");
            this.id63_Autosampler_Command_Inject = this.Reader.NameTable.Add("Autosampler_Command_Inject");
            this.id121_Item = this.Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            this.id1_OvenMethod = this.Reader.NameTable.Add("OvenMethod");
            this.id144_Item = this.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            this.id3_MethodData = this.Reader.NameTable.Add("MethodData");
            this.id40_UVD_DetA_Command_Lamp = this.Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            this.id139_Item = this.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            this.id117_FLD_DetB_Command_RF_Plot = this.Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            this.id161_FLD_Command_Zero = this.Reader.NameTable.Add("FLD_Command_Zero");
            this.id6_Model = this.Reader.NameTable.Add("Model");
            this.id126_FLD_DetB_Command_Gain = this.Reader.NameTable.Add("FLD_DetB_Command_Gain");
            this.id173_Response = this.Reader.NameTable.Add("Response");
            this.id47_UVD_Command_PolarityType = this.Reader.NameTable.Add("UVD_Command_PolarityType");
            this.id55_UVD_DetA_Command_SPD_Plot = this.Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            this.id59_Syscon_Command_Start = this.Reader.NameTable.Add("Syscon_Command_Start");
            this.id186_Lamp = this.Reader.NameTable.Add("Lamp");
            this.id185_Polarity = this.Reader.NameTable.Add("Polarity");
            this.id66_Oven_Command = this.Reader.NameTable.Add("Oven_Command");
            this.id99_Item = this.Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            this.id4_Version = this.Reader.NameTable.Add("Version");
            this.id184_Purge = this.Reader.NameTable.Add("Purge");
            this.id75_OvenA_Command_ValveR_Position = this.Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            this.id80_OvenC_Command_Off = this.Reader.NameTable.Add("OvenC_Command_Off");
            this.id60_Syscon_Command_Power = this.Reader.NameTable.Add("Syscon_Command_Power");
            this.id92_Pump_Command = this.Reader.NameTable.Add("Pump_Command");
            this.id168_Item = this.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            this.id135_FLD_DetB_Command_Lamp = this.Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            this.id89_OvenD_Command_ValveL_Position = this.Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            this.id120_Item = this.Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            this.id181_LinearTemperature = this.Reader.NameTable.Add("LinearTemperature");
            this.id24_UVD_DetA_Command_Zero = this.Reader.NameTable.Add("UVD_DetA_Command_Zero");
            this.id132_FLD_DetB_Command_Response = this.Reader.NameTable.Add("FLD_DetB_Command_Response");
            this.id32_UVD_Command_Waste = this.Reader.NameTable.Add("UVD_Command_Waste");
            this.id33_UVD_DetB_Command_Waste = this.Reader.NameTable.Add("UVD_DetB_Command_Waste");
            this.id163_FLD_DetA_Command_Zero = this.Reader.NameTable.Add("FLD_DetA_Command_Zero");
            this.id37_UVD_DetB_Command_Mark = this.Reader.NameTable.Add("UVD_DetB_Command_Mark");
            this.id122_FLD_Command_AnalogOutput1Range = this.Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            this.id62_Autosampler_Command = this.Reader.NameTable.Add("Autosampler_Command");
            this.id129_Item = this.Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            this.id51_UVD_DetA_Command_Wavelength1 = this.Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            this.id98_Subcon_Command = this.Reader.NameTable.Add("Subcon_Command");
            this.id16_TimeProgram = this.Reader.NameTable.Add("TimeProgram");
            this.id158_FLD_Command_Mark = this.Reader.NameTable.Add("FLD_Command_Mark");
            this.id13_WaitOven = this.Reader.NameTable.Add("WaitOven");
            this.id114_Item = this.Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            this.id85_OvenA_Command_Temperature = this.Reader.NameTable.Add("OvenA_Command_Temperature");
            this.id52_UVD_DetB_Command_Wavelength1 = this.Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            this.id128_Item = this.Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            this.id124_Item = this.Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            this.id134_FLD_Command_Lamp = this.Reader.NameTable.Add("FLD_Command_Lamp");
            this.id88_OvenA_Command_ValveL_Position = this.Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            this.id179_Rvl = this.Reader.NameTable.Add("Rvl");
            this.id169_Item = this.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            this.id108_Item = this.Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            this.id84_OvenD_Command_Temperature = this.Reader.NameTable.Add("OvenD_Command_Temperature");
            // id2_Item is the namespace atom that every xsi:type test in the Read methods requires
            // alongside the type name.
            this.id2_Item = this.Reader.NameTable.Add("");
            this.id35_UVD_Command_Mark = this.Reader.NameTable.Add("UVD_Command_Mark");
            this.id137_Item = this.Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            this.id28_Item = this.Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            this.id155_Item = this.Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            this.id149_Item = this.Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            this.id143_Item = this.Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            this.id165_FLD_DetB_Command_Sensitivity = this.Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            this.id115_FLD_Command = this.Reader.NameTable.Add("FLD_Command");
            this.id164_FLD_Command_Sensitivity = this.Reader.NameTable.Add("FLD_Command_Sensitivity");
            this.id7_ConfigurationXml = this.Reader.NameTable.Add("ConfigurationXml");
            this.id150_Item = this.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            this.id81_OvenB_Command_Off = this.Reader.NameTable.Add("OvenB_Command_Off");
            this.id178_DegassingUnitState = this.Reader.NameTable.Add("DegassingUnitState");
            this.id118_FLD_DetA_Command_RF_Plot = this.Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            this.id101_Item = this.Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            this.id119_FLD_Command_AnalogOutput2Range = this.Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            this.id20_Comment = this.Reader.NameTable.Add("Comment");
            this.id141_Item = this.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            this.id64_Autosampler_Command_Spurge = this.Reader.NameTable.Add("Autosampler_Command_Spurge");
            this.id105_Item = this.Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            this.id87_Oven_Command_ValveL_Position = this.Reader.NameTable.Add("Oven_Command_ValveL_Position");
            this.id45_Item = this.Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            this.id97_Pump_Command_SolenoidValveD = this.Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            this.id94_Pump_Command_SolenoidValveA = this.Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            this.id95_Pump_Command_SolenoidValveC = this.Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            this.id96_Pump_Command_SolenoidValveB = this.Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            this.id136_FLD_DetA_Command_Lamp = this.Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            this.id57_Syscon_Command_Stop = this.Reader.NameTable.Add("Syscon_Command_Stop");
            this.id107_Item = this.Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            this.id176_Valve = this.Reader.NameTable.Add("Valve");
            this.id170_Wavelength = this.Reader.NameTable.Add("Wavelength");
            this.id53_UVD_Command_SPD_Plot = this.Reader.NameTable.Add("UVD_Command_SPD_Plot");
            this.id26_UVD_Command_CellTemperature = this.Reader.NameTable.Add("UVD_Command_CellTemperature");
            this.id182_Event = this.Reader.NameTable.Add("Event");
            this.id100_Item = this.Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            this.id79_OvenD_Command_Off = this.Reader.NameTable.Add("OvenD_Command_Off");
            this.id109_Subcon_Command_ValveD_Position = this.Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            this.id151_Item = this.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            this.id90_OvenC_Command_ValveL_Position = this.Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            this.id39_UVD_DetB_Command_Lamp = this.Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            this.id112_Subcon_Command_ValveC_Position = this.Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            this.id174_Gain = this.Reader.NameTable.Add("Gain");
            this.id17_TimeProgramData = this.Reader.NameTable.Add("TimeProgramData");
            this.id67_Oven_Command_LinearTemp = this.Reader.NameTable.Add("Oven_Command_LinearTemp");
            this.id127_FLD_DetA_Command_Gain = this.Reader.NameTable.Add("FLD_DetA_Command_Gain");
            this.id14_HeatCompensationMode = this.Reader.NameTable.Add("HeatCompensationMode");
            this.id140_Item = this.Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            this.id71_OvenC_Command_LinearTemp = this.Reader.NameTable.Add("OvenC_Command_LinearTemp");
            this.id147_Item = this.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            this.id78_OvenA_Command_Off = this.Reader.NameTable.Add("OvenA_Command_Off");
            this.id29_UVD_Command_Wavelength2 = this.Reader.NameTable.Add("UVD_Command_Wavelength2");
            this.id50_UVD_Command_Wavelength1 = this.Reader.NameTable.Add("UVD_Command_Wavelength1");
            this.id8_UseTemperatureControl = this.Reader.NameTable.Add("UseTemperatureControl");
            this.id113_Item = this.Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            this.id54_UVD_DetB_Command_SPD_Plot = this.Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            this.id44_Item = this.Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            this.id36_UVD_DetA_Command_Mark = this.Reader.NameTable.Add("UVD_DetA_Command_Mark");
            this.id172_XeLamp = this.Reader.NameTable.Add("XeLamp");
            this.id43_UVD_DetA_Command_Response = this.Reader.NameTable.Add("UVD_DetA_Command_Response");
            this.id86_OvenB_Command_Temperature = this.Reader.NameTable.Add("OvenB_Command_Temperature");
            this.id187_Waste = this.Reader.NameTable.Add("Waste");
            this.id56_Syscon_Command = this.Reader.NameTable.Add("Syscon_Command");
            this.id25_UVD_DetB_Command_Zero = this.Reader.NameTable.Add("UVD_DetB_Command_Zero");
            this.id116_FLD_Command_RF_Plot = this.Reader.NameTable.Add("FLD_Command_RF_Plot");
            this.id65_Autosampler_Command_Rinse = this.Reader.NameTable.Add("Autosampler_Command_Rinse");
        }
        #endregion

        /// <summary>
        /// Has no state of its own to set up; the id fields are filled by InitIDs.
        /// </summary>
        public XmlSerializationReaderMethodData() {
        }
    }

    /// <summary>
    /// Binds XmlSerializer to XmlSerializationReaderMethodData and
    /// XmlSerializationWriterMethodData. It is abstract with a protected constructor, so it is used
    /// only through derived serializer classes.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {        
        
        #region 【protected】

        /// <summary>
        /// Returns a new reader on each call, so the id fields and reader position of one
        /// deserialization are not shared with another made through a separate call.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMethodData();
        }

        /// <summary>
        /// Likewise returns a new XmlSerializationWriterMethodData on each call.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodData();
        }

        #endregion

        /// <summary>
        /// Protected so that only derived serializer classes can construct it.
        /// </summary>
        protected XmlSerializer1() {
        }
    }
}
