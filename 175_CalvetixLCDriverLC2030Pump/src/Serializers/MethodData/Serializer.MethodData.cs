/*
 * Turns XML elements into detector command objects that each carry one value: a response, a
 * temperature-control flag, a gain, a sensitivity or a recorder range. Each kind of value has an
 * abstract base type and two concrete types, DetA and DetB. The base-type reader only inspects
 * xsi:type and hands the element to the matching concrete reader, which builds the object. A
 * concrete reader passes extra attributes to UnknownNode, reads at most one known child element,
 * converts its text with XmlConvert and consumes the end tag. All methods share the base class's
 * Reader cursor: each must be entered with it on the element's start tag, and leaves it just past
 * that element.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Every name and namespace match in this class compares string references, not contents.
        /// These fields must therefore hold the same instances the reader's name table returns for
        /// element and type names. An equal string from anywhere else never matches, and the node
        /// is then treated as unknown.
        /// </summary>
        // The id* name fields this part reads are declared once in XmlSerializationReaderMethodData.cs.
        
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response Read85_FLD_DetA_Command_Response(bool isNullable, bool checkType) {
            // Reads a DetA response element. The xsi:type check runs before nil is honoured, so a
            // nil element that names a foreign type still throws instead of returning null. When
            // checkType is false, as when Read84 dispatches here, no type is read and any xsi:type
            // on the element goes unchecked.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull is consulted only when the caller allows null. With isNullable false, an
            // element marked xsi:nil="true" is read like any other and yields a built object.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                // An element without xsi:type passes. One whose type name or namespace differs
                // from the DetA response type throws, so DetB content sent straight to this reader
                // fails rather than being converted.
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id198_FLD_DetA_Command_Response 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response();
            // One flag per known child element. This type maps only Response, so there is a single
            // slot.
            bool[] paramsRead = new bool[1];
            // This type maps no attributes, so every attribute except an xmlns declaration goes to
            // UnknownNode. The loop itself moves the cursor from one attribute to the next.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns the cursor from the last attribute to the element itself. Without this,
            // IsEmptyElement and ReadStartElement would act on an attribute node.
            this.Reader.MoveToElement();
            // A self-closing element yields an object whose Response is never assigned, so it
            // keeps whatever the type's constructor leaves there. Skip moves past the element so
            // the caller continues after it.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // After the start tag, MoveToContent passes over whitespace, comments and processing
            // instructions. The loop therefore starts on the first child element, text node or end
            // tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // These two counters are handed to CheckReaderCount after each pass. Together with
            // ReaderCount they let the base class notice passes that leave the reader where it
            // was.
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // The loop stops at this element's end tag, or at None when the input runs out. Child
            // end tags never reach this test, because ReadElementString and UnknownNode consume
            // whole children.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The local name and the namespace must both match, and only while the flag is
                    // clear. Example: <Response>3</Response><Response>5</Response> sets Response
                    // to 3, and the second element fails the flag test and goes to UnknownNode.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id296_Response && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // ReadElementString returns the child's text and moves past its end tag.
                        // XmlConvert.ToInt32 follows XML integer syntax: "42" gives 42, while "",
                        // "4.2" or "2147483648" throws instead of leaving a default.
                        o.Response = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        // Reached for a child with another name, the right name in another
                        // namespace, or a repeated Response. The ":Response" string lists the
                        // expected element so UnknownNode can report it.
                        this.UnknownNode(((object)(o)), ":Response");
                    }
                }
                else {
                    // Text or CDATA placed directly inside the element also lands here instead of
                    // being converted.
                    this.UnknownNode(((object)(o)), ":Response");
                }
                // Moves over whitespace after the child so the loop test sees the next child or
                // the end tag.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes this element's end tag, leaving the caller's cursor on whatever follows.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB response element with the same steps as Read85. Only the accepted xsi:type
        /// differs; both fill the int Response from the same child element name and namespace.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response Read111_FLD_DetB_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Only the DetB response type name, paired with the shared namespace field, passes. An
            // xsi:type naming the DetA response throws here, even though that type has the same
            // shape.
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id197_FLD_DetB_Command_Response 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response();
            // Single flag for Response. A repeated Response is reported, not allowed to overwrite
            // the first value.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // On an empty element the object is returned with Response unassigned. No conversion
            // runs, so nothing can throw for missing text.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id296_Response && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // XmlConvert.ToInt32 allows surrounding whitespace and a leading sign, so
                        // " 7 " gives 7 and "-7" gives -7. A value outside the int range throws
                        // OverflowException.
                        o.Response = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":Response");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Response");
                }
                this.Reader.MoveToContent();
                // Runs on every pass, whichever branch was taken, so progress is tracked even
                // while unknown nodes are being skipped.
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared with the abstract response type, which cannot be created
        /// itself. It returns an object only when xsi:type names the DetA or DetB response; it
        /// returns null when the element is nil and null is allowed. A missing xsi:type, or one
        /// naming the base type, ends in CreateAbstractTypeException. With checkType false no type
        /// is read at all, so the result is always null or that exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response Read84_FLD_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                // Further checks run only for a type other than the base name. The base name
                // itself falls through to the null test and then the abstract-type exception.
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id196_FLD_Command_Response 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    // Dispatch hands on isNullable unchanged and passes false for checkType, since
                    // the type has already been matched here.
                    if ((object)xsiType.Name == (object)this.id197_FLD_DetB_Command_Response 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read111_FLD_DetB_Command_Response(isNullable, false);
                    }
                    if ((object)xsiType.Name == (object)this.id198_FLD_DetA_Command_Response 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read85_FLD_DetA_Command_Response(isNullable, false);
                    }
                    // Any other type name, or a known name paired with another namespace, is
                    // rejected here.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Example: an element whose xsi:type matches the DetA response name goes to Read85 and
            // never gets here. The same element without xsi:type, and not nil, ends here.
            throw this.CreateAbstractTypeException("FLD_Command_Response", "");
        }
        
        /// <summary>
        /// Reads a DetA temperature-control element. It has the same flow as the response readers,
        /// but its only child is Temperature, read as a bool. Type check, nil handling, the
        /// attribute loop and the empty-element shortcut behave as in Read85.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl Read87_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                // Accepts no xsi:type, or exactly the DetA temperature-control type. A DetB type
                // name throws, because this reader is meant for direct use with that one type.
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id195_Item 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns the object with Temperature unassigned. Every other
            // path reads content up to the end tag.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Temperature is taken only once. Later Temperature elements, or one in
                    // another namespace, go to UnknownNode below.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id289_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", ignoring
                        // surrounding whitespace. "True" or "yes" throws FormatException instead
                        // of mapping to a value.
                        o.Temperature = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Ends this element's reading; the cursor then sits after the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB temperature-control element the same way as Read87. Only the xsi:type it
        /// accepts differs; the Temperature child and its boolean conversion are identical.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl Read112_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                // Only the DetB temperature-control name, paired with the shared namespace,
                // passes; a type naming DetA throws.
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id194_Item 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id289_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // Example: <Temperature>1</Temperature> sets Temperature to true, and
                        // <Temperature>0</Temperature> sets it to false.
                        o.Temperature = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the abstract temperature-control type by routing on xsi:type. DetB goes to Read112
        /// and DetA to Read87. A nil, nullable element gives null; every other case throws, because
        /// the base type is never built.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl Read86_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id193_Item 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    // Tested before the DetA name, but the two names differ, so the order does not
                    // change which reader runs.
                    if ((object)xsiType.Name == (object)this.id194_Item 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read112_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (object)this.id195_Item 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read87_Item(isNullable, false);
                    }
                    // Reached for any xsi:type that is neither the base nor one of the two
                    // concrete names.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Covers elements with no xsi:type, or one equal to the base name, that are not nil.
            throw this.CreateAbstractTypeException("FLD_Command_UseTemperatureControl", "");
        }
        
        /// <summary>
        /// Reads a DetA gain element. It follows the same path as Read85, but fills Gain from a
        /// Gain child.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain Read89_FLD_DetA_Command_Gain(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                // An element without xsi:type is accepted and read as DetA. Any foreign type name
                // or namespace raises CreateUnknownTypeException.
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id192_FLD_DetA_Command_Gain 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Matches a Gain child in the shared namespace while Gain has not yet been
                    // read. For example, <Gain>2</Gain><Gain>8</Gain> keeps 2.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id297_Gain && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // No range is checked beyond what fits in an int: "0", "-1" and "100000"
                        // are all stored as given.
                        o.Gain = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":Gain");
                    }
                }
                else {
                    // Non-element content between children, such as stray text, is reported rather
                    // than parsed as the gain.
                    this.UnknownNode(((object)(o)), ":Gain");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB gain element with the same steps as Read89, accepting only the DetB gain
        /// type in xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain Read113_FLD_DetB_Command_Gain(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id191_FLD_DetB_Command_Gain 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns the object without reading a Gain value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id297_Gain && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // A Gain child with empty text makes ToInt32 throw, which differs from a
                        // missing child, where Gain is simply not assigned.
                        o.Gain = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":Gain");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Gain");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the abstract gain type by routing on xsi:type: DetB goes to Read113 and DetA to
        /// Read89. A nil, nullable element gives null; all other cases throw, since no base gain
        /// object is built.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain Read88_FLD_Command_Gain(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id190_FLD_Command_Gain 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    // Matched names pass checkType false, so the concrete reader does not fetch or
                    // check xsi:type a second time.
                    if ((object)xsiType.Name == (object)this.id191_FLD_DetB_Command_Gain 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read113_FLD_DetB_Command_Gain(isNullable, false);
                    }
                    if ((object)xsiType.Name == (object)this.id192_FLD_DetA_Command_Gain 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read89_FLD_DetA_Command_Gain(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Example: a gain element carrying no xsi:type and no nil marker ends here with the
            // abstract-type exception.
            throw this.CreateAbstractTypeException("FLD_Command_Gain", "");
        }
        
        /// <summary>
        /// Reads a DetA sensitivity element, filling Sensitivity as an int from a Sensitivity
        /// child. The steps follow Read85.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity Read91_FLD_DetA_Command_Sensitivity(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id189_FLD_DetA_Command_Sensitivity 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The first Sensitivity child in the shared namespace wins, and later ones are
                    // reported through UnknownNode.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id298_Sensitivity && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // XmlConvert.ToInt32 gives "5" as 5. A fractional "0.5" throws
                        // FormatException rather than being rounded.
                        o.Sensitivity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":Sensitivity");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Sensitivity");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB sensitivity element with the same steps as Read91, accepting only the DetB
        /// sensitivity type in xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity Read114_FLD_DetB_Command_Sensitivity(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                // A DetA sensitivity type name, or the abstract base name, is rejected here. Only
                // Read90 resolves the base name.
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id188_FLD_DetB_Command_Sensitivity 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id298_Sensitivity && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // Surrounding whitespace in the text is tolerated, so "\n 12 \n" gives 12.
                        o.Sensitivity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":Sensitivity");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Sensitivity");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the abstract sensitivity type by routing on xsi:type: DetB to Read114 and DetA to
        /// Read91. It returns null for a nil, nullable element, and throws when no concrete type is
        /// named.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity Read90_FLD_Command_Sensitivity(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id187_FLD_Command_Sensitivity 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    if ((object)xsiType.Name == (object)this.id188_FLD_DetB_Command_Sensitivity 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read114_FLD_DetB_Command_Sensitivity(isNullable, false);
                    }
                    if ((object)xsiType.Name == (object)this.id189_FLD_DetA_Command_Sensitivity 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read91_FLD_DetA_Command_Sensitivity(isNullable, false);
                    }
                    // Rejects any xsi:type that is not one of the three sensitivity names in the
                    // shared namespace.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            throw this.CreateAbstractTypeException("FLD_Command_Sensitivity", "");
        }
        
        /// <summary>
        /// Reads a DetA analog output 1 range element. Its only child is RecorderRange, read as an
        /// int, and the other steps match Read85.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range Read93_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id186_Item 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The child name is RecorderRange, not the type's own name, and it is shared
                    // with both analog output 2 range readers.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id299_RecorderRange && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // Example: <RecorderRange>10</RecorderRange> stores 10. "1e1" throws,
                        // because ToInt32 does not accept exponent notation.
                        o.RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB analog output 1 range element with the same steps as Read93, accepting only
        /// the DetB type for output 1 in xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range Read115_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id185_Item 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id299_RecorderRange && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // A RecorderRange child in another namespace does not match and goes to
                        // UnknownNode, leaving RecorderRange unassigned.
                        o.RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the abstract analog output 1 range type by routing on xsi:type: DetB goes to
        /// Read115 and DetA to Read93. A nil, nullable element gives null; anything else throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range Read92_FLD_Command_AnalogOutput1Range(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id184_FLD_Command_AnalogOutput1Range 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    // Output 1 and output 2 types share the child name, but dispatch uses only the
                    // output 1 type names, so an output 2 type name throws here.
                    if ((object)xsiType.Name == (object)this.id185_Item 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read115_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (object)this.id186_Item 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read93_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Reached when a non-nil element gives no concrete output 1 type.
            throw this.CreateAbstractTypeException("FLD_Command_AnalogOutput1Range", "");
        }
        
        /// <summary>
        /// Reads a DetA analog output 2 range element. It has the same shape as the output 1
        /// readers and fills RecorderRange from the same child name.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range Read95_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                // Accepts no xsi:type, or only the DetA output 2 type. An output 1 type name
                // throws even though the content is identical.
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id183_Item 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id299_RecorderRange && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // A second RecorderRange is reported rather than stored; the first value
                        // stays.
                        o.RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB analog output 2 range element with the same steps as Read95, accepting only
        /// the DetB type for output 2 in xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range Read116_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id182_Item 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id299_RecorderRange && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // Text such as "" or "abc" throws FormatException, so a present but empty
                        // child fails the whole read.
                        o.RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    } else {
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the abstract analog output 2 range type by routing on xsi:type: DetB goes to
        /// Read116 and DetA to Read95. A nil, nullable element gives null; any other type, or no
        /// type, throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range Read94_FLD_Command_AnalogOutput2Range(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) { 
                if (!(xsiType == null) 
                            && ((object)xsiType.Name != (object)this.id181_FLD_Command_AnalogOutput2Range 
                            || (object)xsiType.Namespace != (object)this.id2_Item)) {
                    // Dispatch hands on the caller's isNullable unchanged and passes checkType
                    // false to the concrete reader.
                    if ((object)xsiType.Name == (object)this.id182_Item 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read116_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (object)this.id183_Item 
                                && (object)xsiType.Namespace == (object)this.id2_Item) {
                        return this.Read95_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Reached for a non-nil element with no xsi:type, or with the base name, since no
            // output 2 base object is built.
            throw this.CreateAbstractTypeException("FLD_Command_AnalogOutput2Range", "");
        }
    }
}
