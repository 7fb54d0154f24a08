/*
 * Reads time-program command objects for the FLD_Command_Gain, FLD_Command_AnalogOutput1Range,
 * FLD_Command_AnalogOutput2Range and FLD_Command_RF_Plot families out of XML, with one reader
 * method per concrete class. Each base-class reader checks the xsi:type attribute and either
 * builds the base object itself or hands off to the matching DetA or DetB reader, passing
 * checkType false so the type is not checked a second time. Every reader works on the shared
 * Reader in the same order: type check, nil check, attribute sweep, empty-element shortcut, then a
 * loop over children that fills at most one integer property before the end tag is consumed. Names
 * are matched by reference against the id fields of this partial class.
 */
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Builds an FLD_DetB_Command_Gain from the current element, whose only child of interest
        /// is Gain; it is reached either directly or from Read38_FLD_Command_Gain once xsi:type has
        /// already been resolved.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain Read58_FLD_DetB_Command_Gain(bool isNullable, bool checkType) {
            // The xsi:type attribute is only looked up when the caller asks for a type check; a
            // dispatcher that already chose this method passes false, so xsiType stays null here.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull reports whether the element carries xsi:nil set to true, and in that case
            // also moves the reader past the element, so nothing more may be read for it.
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // The name and namespace are compared as object references, not by string
                    // value, so a match needs the very same string instances as
                    // id221_FLD_DetB_Command_Gain and id2_Item; this class accepts no subtype, so
                    // any other xsi:type is an error.
                    if (((object)(xsiType.Name) != (object)(this.id221_FLD_DetB_Command_Gain)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // The type check runs before this return, so a nil element with a wrong xsi:type still
            // throws rather than yielding null.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain();
            // One flag per readable member, here only Gain, so that the first matching child wins
            // and later duplicates are treated as unknown.
            bool[] paramsRead = new bool[1];
            // Attributes are walked one by one; namespace declarations are allowed, and every
            // other attribute goes to UnknownNode and is not stored on the object.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // The attribute loop leaves the reader positioned on an attribute, so it must return
            // to the element before IsEmptyElement and ReadStartElement can give correct results.
            this.Reader.MoveToElement();
            // A self-closing element such as <FLD_DetB_Command_Gain/> has no children and no end
            // tag, so the object is returned with its constructor defaults after Skip moves past
            // the element.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Consumes the start tag so the reader sits on the first child node; MoveToContent
            // then steps over whitespace, comments and processing instructions.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // whileIterations and readerCount are the state CheckReaderCount uses to tell whether
            // each pass of the loop has moved the reader forward.
            int readerCount = this.ReaderCount;
            // The loop stops at this element's closing tag, or at None when the input ends early,
            // which would otherwise spin forever on a truncated document.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A child counts as Gain only while Gain is still unread and its local name
                    // and namespace are the same references as id270_Gain and id2_Item; the value
                    // is then set through a cast to FLD_Command_Gain and parsed with
                    // XmlConvert.ToInt32, which throws on text such as "abc" or on "2147483648",
                    // one past Int32.MaxValue.
                    if (((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id270_Gain)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o).Gain = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Marking Gain as read means input like <Gain>5</Gain><Gain>7</Gain>
                        // leaves Gain at 5 and sends the second element to UnknownNode.
                        paramsRead[0] = true;
                    }
                    else {
                        // Any other child element is handed to UnknownNode, which consumes it; the
                        // ":Gain" text lists the member that was expected, for use in reporting.
                        this.UnknownNode(((object)(o)), ":Gain");
                    }
                }
                else {
                    // Text or CDATA between the child elements is not expected either and is
                    // reported and consumed the same way.
                    this.UnknownNode(((object)(o)), ":Gain");
                }
                // Skips whitespace and comments so the loop condition sees the next element or the
                // closing tag.
                this.Reader.MoveToContent();
                // Throws if the loop made a pass without the reader moving on, which stops an
                // endless loop on input that none of the branches consumes.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the closing tag so the caller continues with the node after this element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an FLD_Command_Gain, or one of its DetA and DetB subclasses when xsi:type names
        /// one of them; the subclass readers are called with checkType false so they skip the type
        /// lookup.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain Read38_FLD_Command_Gain(bool isNullable, bool checkType) {
            // When checkType is false the xsi:type dispatch below is bypassed entirely and a plain
            // FLD_Command_Gain is built.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // A missing xsi:type or one equal to id220_FLD_Command_Gain in namespace
                    // id2_Item falls through and builds the base type here; any other value must
                    // name one of the two subclasses.
                    if (((object)(xsiType.Name) != (object)(this.id220_FLD_Command_Gain)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        if (((object)(xsiType.Name) == (object)(this.id221_FLD_DetB_Command_Gain)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // For an xsi:type equal to id221_FLD_DetB_Command_Gain the whole
                            // element is handed to Read58_FLD_DetB_Command_Gain, and its result is
                            // returned as this base type.
                            return this.Read58_FLD_DetB_Command_Gain(isNullable, false);
                        }
                        else {
                            if (((object)(xsiType.Name) == (object)(this.id222_FLD_DetA_Command_Gain)) 
                                        && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                                // The DetA variant is read by Read39_FLD_DetA_Command_Gain with
                                // the same arguments, so it also skips its own type check.
                                return this.Read39_FLD_DetA_Command_Gain(isNullable, false);
                            }
                            else {
                                // Any xsi:type outside this family of three names raises an error
                                // instead of being read as the base type.
                                throw this.CreateUnknownTypeException(xsiType);
                            }
                        }
                    }
                }
            }
            // Nil is only honoured after the type dispatch has run, so a nil element whose
            // xsi:type names a subclass is handled by that subclass reader.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain();
            // Tracks whether Gain has been set, so only the first Gain child is taken.
            bool[] paramsRead = new bool[1];
            // Non-namespace attributes are reported through UnknownNode; no attribute is mapped to
            // a member of this class.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns from the attributes to the element before the empty check and
            // ReadStartElement.
            this.Reader.MoveToElement();
            // An empty element yields an FLD_Command_Gain with its default Gain.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Baseline for the progress check made at the end of each pass.
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Same match as in the DetB reader, except Gain is assigned directly because o
                    // is already the declaring type.
                    if (((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id270_Gain)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // XmlConvert.ToInt32 uses invariant XML number rules, so "12" yields 12
                        // while "1,000" or "12.5" throw.
                        o.Gain = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Elements that are not a first Gain go to UnknownNode, which moves past
                        // them.
                        this.UnknownNode(((object)(o)), ":Gain");
                    }
                }
                else {
                    // Non-element content inside the element is reported and consumed as well.
                    this.UnknownNode(((object)(o)), ":Gain");
                }
                this.Reader.MoveToContent();
                // Stops the read with an error if a loop pass failed to advance the reader.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag of the FLD_Command_Gain element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetA_Command_AnalogOutput1Range, reached directly or through
        /// Read40_FLD_Command_AnalogOutput1Range; its one readable child is RecorderRange.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range Read41_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // Only the name in id219_Item within namespace id2_Item is accepted when a
                    // type check is requested, since this class has no subtype to dispatch to.
                    if (((object)(xsiType.Name) != (object)(this.id219_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Returns null only for a nil element that passed the type check.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range();
            // One flag for RecorderRange, so a repeated RecorderRange child is treated as unknown.
            bool[] paramsRead = new bool[1];
            // Attribute sweep; only namespace declarations pass silently.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Needed so the empty-element test looks at the element and not at its last attribute.
            this.Reader.MoveToElement();
            // A self-closing element gives the object with its default RecorderRange.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Saved so CheckReaderCount can detect a pass that leaves the reader where it was.
            int readerCount = this.ReaderCount;
            // Ends at the closing tag or at the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // RecorderRange is declared on FLD_Command_AnalogOutput1Range, so the value is
                    // assigned through a cast to that type; a match needs the same references as
                    // id271_RecorderRange and id2_Item.
                    if (((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id271_RecorderRange)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o).RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // After the first RecorderRange, later ones fail the paramsRead check and
                        // go to UnknownNode.
                        paramsRead[0] = true;
                    }
                    else {
                        // Unknown child elements are consumed by UnknownNode, with
                        // ":RecorderRange" naming the expected member.
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    // Stray text is consumed the same way.
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                // Throws if this pass left the reader in place.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetB_Command_AnalogOutput1Range; it mirrors Read41_Item but checks
        /// xsi:type against id218_Item.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range Read60_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // Any xsi:type other than id218_Item in namespace id2_Item is rejected here.
                    if (((object)(xsiType.Name) != (object)(this.id218_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Returns null only for a nil element.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range();
            // Guards against taking RecorderRange twice.
            bool[] paramsRead = new bool[1];
            // Non-namespace attributes are reported and ignored.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves back onto the element from its attributes.
            this.Reader.MoveToElement();
            // An empty element yields default values.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Baseline for the progress check.
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first RecorderRange is parsed as an Int32 and stored through the
                    // FLD_Command_AnalogOutput1Range cast, for example
                    // <RecorderRange>3</RecorderRange> sets 3.
                    if (((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id271_RecorderRange)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o).RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Later RecorderRange children are no longer accepted.
                        paramsRead[0] = true;
                    }
                    else {
                        // Other elements are handed to UnknownNode.
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    // Non-element content is handed to UnknownNode.
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                // Errors out when the reader did not advance.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an FLD_Command_AnalogOutput1Range and, through xsi:type, dispatches to Read60_Item
        /// for the id218_Item name or Read41_Item for the id219_Item name.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range Read40_FLD_Command_AnalogOutput1Range(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // A missing xsi:type or the base name id217_FLD_Command_AnalogOutput1Range is
                    // read here; anything else must match one of the two subclass names.
                    if (((object)(xsiType.Name) != (object)(this.id217_FLD_Command_AnalogOutput1Range)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        if (((object)(xsiType.Name) == (object)(this.id218_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // The subclass reader takes over the whole element, including its nil
                            // check and end tag.
                            return this.Read60_Item(isNullable, false);
                        }
                        else {
                            if (((object)(xsiType.Name) == (object)(this.id219_Item)) 
                                        && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                                // Same hand-off for the other subclass, again with checkType
                                // false.
                                return this.Read41_Item(isNullable, false);
                            }
                            else {
                                // Names outside the family are rejected.
                                throw this.CreateUnknownTypeException(xsiType);
                            }
                        }
                    }
                }
            }
            // Nil yields null only when the base type is being read here.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range();
            // One flag for the single readable member.
            bool[] paramsRead = new bool[1];
            // Attributes are not mapped to members and are reported.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns to the element before testing whether it is empty.
            this.Reader.MoveToElement();
            // A self-closing element yields the default RecorderRange.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Progress baseline for CheckReaderCount.
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Matches the first RecorderRange child in namespace id2_Item by reference.
                    if (((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id271_RecorderRange)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Assigned directly, since o is the type that declares RecorderRange;
                        // non-integer text throws from XmlConvert.ToInt32.
                        o.RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Duplicates after this point go to UnknownNode.
                        paramsRead[0] = true;
                    }
                    else {
                        // Unexpected elements are consumed.
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    // Unexpected text is consumed.
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                // Throws if the loop stalls.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetA_Command_AnalogOutput2Range, accepting only id216_Item as its
        /// xsi:type; it is the output-2 counterpart of Read41_Item.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range Read43_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // No subclass exists for this reader, so a mismatched xsi:type throws.
                    if (((object)(xsiType.Name) != (object)(this.id216_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Nil element gives null after the type check.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range();
            // Tracks the single RecorderRange member.
            bool[] paramsRead = new bool[1];
            // Reports every attribute other than namespace declarations.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Back to the element before the empty test.
            this.Reader.MoveToElement();
            // Empty element returns defaults.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Baseline for detecting a stalled loop.
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // RecorderRange is set through a cast to FLD_Command_AnalogOutput2Range, which
                    // declares it; only the first matching child is parsed.
                    if (((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id271_RecorderRange)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o).RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Blocks a second RecorderRange from overwriting the first.
                        paramsRead[0] = true;
                    }
                    else {
                        // Other elements are consumed as unknown.
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    // Text content is consumed as unknown.
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                // Throws when no progress was made.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetB_Command_AnalogOutput2Range, accepting only id215_Item as its
        /// xsi:type.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range Read61_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // A type other than id215_Item in namespace id2_Item throws.
                    if (((object)(xsiType.Name) != (object)(this.id215_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Nil yields null.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range();
            // One flag for RecorderRange.
            bool[] paramsRead = new bool[1];
            // Non-namespace attributes are reported.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns to the element node.
            this.Reader.MoveToElement();
            // Empty element gives defaults.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Progress baseline.
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // First RecorderRange is parsed and stored through the
                    // FLD_Command_AnalogOutput2Range cast.
                    if (((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id271_RecorderRange)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o).RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Later duplicates are rejected.
                        paramsRead[0] = true;
                    }
                    else {
                        // Unknown elements are consumed.
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    // Unknown text is consumed.
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                // Throws on a stalled loop.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an FLD_Command_AnalogOutput2Range, or dispatches on xsi:type to Read61_Item for
        /// id215_Item and Read43_Item for id216_Item.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range Read42_FLD_Command_AnalogOutput2Range(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // Only a missing xsi:type or id214_FLD_Command_AnalogOutput2Range keeps the
                    // read in this method.
                    if (((object)(xsiType.Name) != (object)(this.id214_FLD_Command_AnalogOutput2Range)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        if (((object)(xsiType.Name) == (object)(this.id215_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // The subclass reader consumes the whole element.
                            return this.Read61_Item(isNullable, false);
                        }
                        else {
                            if (((object)(xsiType.Name) == (object)(this.id216_Item)) 
                                        && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                                // Same hand-off for the other subclass name.
                                return this.Read43_Item(isNullable, false);
                            }
                            else {
                                // Any other name throws.
                                throw this.CreateUnknownTypeException(xsiType);
                            }
                        }
                    }
                }
            }
            // Nil yields null for the base type.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range();
            // Tracks whether RecorderRange was set.
            bool[] paramsRead = new bool[1];
            // Attributes are reported, not stored.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Back to the element before the empty test.
            this.Reader.MoveToElement();
            // Empty element yields the default RecorderRange.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Progress baseline.
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Matches the first RecorderRange by reference comparison of name and
                    // namespace.
                    if (((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id271_RecorderRange)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Direct assignment, since o is the declaring type; text such as "-1"
                        // parses to -1, because no range check is made here.
                        o.RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Further RecorderRange elements become unknown nodes.
                        paramsRead[0] = true;
                    }
                    else {
                        // Unexpected elements are consumed.
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    // Unexpected text is consumed.
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                // Throws if the reader did not move.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetA_Command_RF_Plot, which has no readable members: the object is created
        /// empty and every child node is passed to UnknownNode.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot Read45_FLD_DetA_Command_RF_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // Only id213_FLD_DetA_Command_RF_Plot in namespace id2_Item is accepted when
                    // checking the type.
                    if (((object)(xsiType.Name) != (object)(this.id213_FLD_DetA_Command_RF_Plot)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Nil yields null.
            if (isNull) return null;
            // No paramsRead array is made here because there is no member to guard against
            // duplicates.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot();
            // Every non-namespace attribute is reported.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Back to the element before the empty test.
            this.Reader.MoveToElement();
            // The common self-closing form returns at once with the new object.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Progress baseline for the loop.
            int readerCount = this.ReaderCount;
            // Any content is drained up to the closing tag so the reader ends up after this
            // element.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Child elements are reported with an empty expected-name list, since nothing
                    // is expected.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    // Text content is reported the same way.
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Throws if a pass left the reader in place.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetB_Command_RF_Plot the same way as the DetA variant: no members are read
        /// and all content is reported as unknown.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot Read62_FLD_DetB_Command_RF_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // Only id212_FLD_DetB_Command_RF_Plot in namespace id2_Item passes the type
                    // check.
                    if (((object)(xsiType.Name) != (object)(this.id212_FLD_DetB_Command_RF_Plot)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Nil yields null.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot();
            // Attributes other than namespace declarations are reported.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Back to the element node.
            this.Reader.MoveToElement();
            // An empty element returns the new object.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Progress baseline.
            int readerCount = this.ReaderCount;
            // Drains all content up to the closing tag.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Every child element is unknown here.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    // Every text node is unknown here.
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Throws on a stalled loop.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an FLD_Command_RF_Plot, dispatching on xsi:type to the DetB reader for
        /// id212_FLD_DetB_Command_RF_Plot or the DetA reader for id213_FLD_DetA_Command_RF_Plot.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot Read44_FLD_Command_RF_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (!(xsiType == null)) {
                    // Only a missing xsi:type or id211_FLD_Command_RF_Plot keeps the read here.
                    if (((object)(xsiType.Name) != (object)(this.id211_FLD_Command_RF_Plot)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        if (((object)(xsiType.Name) == (object)(this.id212_FLD_DetB_Command_RF_Plot)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // Hands the element to the DetB reader with the type check turned off.
                            return this.Read62_FLD_DetB_Command_RF_Plot(isNullable, false);
                        }
                        else {
                            if (((object)(xsiType.Name) == (object)(this.id213_FLD_DetA_Command_RF_Plot)) 
                                        && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                                // Hands the element to the DetA reader with the type check turned
                                // off.
                                return this.Read45_FLD_DetA_Command_RF_Plot(isNullable, false);
                            }
                            else {
                                // An unrelated type name throws.
                                throw this.CreateUnknownTypeException(xsiType);
                            }
                        }
                    }
                }
            }
            // Nil yields null.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot();
            // Attributes are reported, since the type has no members to fill.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns to the element before the empty test.
            this.Reader.MoveToElement();
            // Self-closing element returns the new object.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            // Progress baseline.
            int readerCount = this.ReaderCount;
            // Consumes all content up to the closing tag.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Child elements are unknown.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    // Text content is unknown.
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Throws if the loop stalls.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag so the caller resumes after this element.
            this.ReadEndElement();
            return o;
        }
    }
}
