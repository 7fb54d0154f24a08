/*
 * Reads UVD time-program command objects from XML through the shared Reader, with one reader
 * method per command type. The five base-type readers (lamp, mark, waste, wavelength and cell
 * temperature) check the element's xsi:type. When it names a derived type, they hand off to the
 * DetA or DetB reader for that command with type checking turned off, and they throw for any other
 * name. Every reader then runs the same steps in the same order: an optional nil check,
 * construction of a new object, reporting of non-namespace attributes to UnknownNode, a shortcut
 * for an empty element, and a loop over child nodes that fills at most one field and ends with
 * ReadEndElement. Element and type names are matched by reference against the id fields. Each
 * child loop reports its progress through CheckReaderCount.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    
    
    /// <summary>
    /// XmlSerializationReader の実装クラスです。このクラスは変更できません。
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads one lamp command element into a new UVD_Command_Lamp, or into a DetA or DetB lamp
        /// command when xsi:type names one of those; derived results are returned under the base
        /// return type. The reader must be positioned on the element's start tag, and a normal
        /// return leaves it just past the element's end. isNullable lets xsi:nil yield null, and
        /// checkType makes the method honour xsi:type at all.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp Read135_UVD_Command_Lamp(bool isNullable, bool checkType) {
            // With checkType false no type attribute is consulted, so the element is read as a
            // plain UVD_Command_Lamp; a null xsiType has the same effect.
            System.Xml.XmlQualifiedName xsiType = checkType? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull tests for xsi:nil, but its result is acted on only after the type check
            // below, so a nil element carrying an unrecognised xsi:type still throws instead of
            // yielding null.
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType) {
                if (!(xsiType == null)) {
                    // The object casts make these reference comparisons, so a match needs the
                    // reader's string and the id field to be the same instance, as they are for
                    // names atomized in the reader's NameTable; both the local name and the
                    // namespace must match before the element counts as the base type.
                    if ((object)xsiType.Name != (object)this.id133_UVD_Command_Lamp || (object)xsiType.Namespace != (object)this.id2_Item) {
                        // The name and namespace are tested together, so a DetB type name under a
                        // different namespace falls through to the exception.
                        if ((object)xsiType.Name == (object)this.id134_UVD_DetB_Command_Lamp && (object)xsiType.Namespace == (object)this.id2_Item) {
                            // checkType is passed as false so the DetB reader does not read and
                            // test xsi:type a second time; isNullable is passed on unchanged.
                            return this.Read153_UVD_DetB_Command_Lamp(isNullable, false);
                        }
                        if ((object)xsiType.Name == (object)this.id135_UVD_DetA_Command_Lamp && (object)xsiType.Namespace == (object)this.id2_Item) {
                            return this.Read136_UVD_DetA_Command_Lamp(isNullable, false);
                        }
                        // Any other type name, for example one naming a waste or mark command,
                        // ends the read with an exception instead of being read as a lamp command.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            if (isNull) {
                return null;
            }
            // The new object keeps its constructor defaults for anything the XML leaves out,
            // including Lamp when no Lamp child is present.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp();
            // paramsRead[0] records that Lamp has been read, so a second Lamp child is routed to
            // UnknownNode and the first value is kept.
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute()) {
                // Namespace declarations (xmlns and xmlns:prefix) are passed over; every other
                // attribute is reported to UnknownNode, because this type maps no attributes.
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Attribute scanning leaves the reader on the last attribute, and IsEmptyElement and
            // ReadStartElement below need it back on the element itself.
            this.Reader.MoveToElement();

            // A self-closing element has no content and no end tag, so Skip steps past it and the
            // object returns with default values; ReadStartElement followed by ReadEndElement
            // would not fit that shape.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // ReadStartElement consumes the start tag, and MoveToContent then skips whitespace,
            // comments and processing instructions so the loop starts on a meaningful node.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            // whileIterations13 and readerCount13 are the state that CheckReaderCount uses to
            // notice an iteration that leaves the reader where it was.
            int whileIterations13 = 0;
            int readerCount13 = this.ReaderCount;
            // The loop stops at this element's end tag, or at None if the input ends first.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A Lamp element in the id2_Item namespace is taken only the first time it
                    // appears; its position among sibling elements does not matter.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id282_Lamp && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        // ReadElementString returns the element's text and moves past it, and
                        // XmlConvert.ToInt32 parses it without regard to culture: "2" gives Lamp =
                        // 2, while "2.0", an empty value or a number beyond Int32 range throws and
                        // ends the read.
                        o.Lamp = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // ":Lamp" is the list of expected names handed to UnknownNode for
                        // reporting; UnknownNode also moves the reader past the unexpected element
                        // so the loop can continue.
                        this.UnknownNode(((object)(o)), ":Lamp");
                    }
                }
                else {
                    // Text or CDATA placed directly inside the lamp element is not mapped to any
                    // field and is passed to UnknownNode as well.
                    this.UnknownNode(((object)(o)), ":Lamp");
                }
                // MoveToContent runs again after each child so ignorable nodes between children
                // never reach the branches above.
                this.Reader.MoveToContent();
                // Called once per iteration with the counters from before the loop, so a step that
                // did not consume any input can be detected.
                this.CheckReaderCount(ref whileIterations13, ref readerCount13);
            }

            // ReadEndElement consumes this element's closing tag and leaves the reader on whatever
            // follows it, which is where the caller expects to resume.
            this.ReadEndElement();
            return o;
        }


        /// <summary>
        /// Reads a DetB mark command. The type has no derived types and no mapped children or
        /// attributes, so it is either returned as a new empty object or rejected by an unknown
        /// xsi:type. Read137_UVD_Command_Mark reaches it with checkType false once it has matched
        /// id132_UVD_DetB_Command_Mark.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark Read138_UVD_DetB_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType) {
                if (!(xsiType == null)) {
                    // Because there is no subclass to dispatch to, any xsi:type other than this
                    // type's own name and namespace fails here.
                    if ((object)xsiType.Name != (object)this.id132_UVD_DetB_Command_Mark || (object)xsiType.Namespace != (object)this.id2_Item) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            // A nil element, seen when isNullable is true, produces null without any object being
            // built.
            if (isNull) {
                return null;
            }
            // No paramsRead array is allocated here, since there is no element-mapped member whose
            // first occurrence needs tracking.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark();
            
            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute()) {
                // Attributes other than namespace declarations are reported to UnknownNode, which
                // matches an object that maps no attributes.
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves back from the attributes to the element so the empty-element test below looks
            // at the element itself.
            this.Reader.MoveToElement();

            // The self-closing form is the usual way to write a command with no content, and it
            // returns here without entering the loop.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }

            // An element written with separate start and end tags is opened here, and any content
            // it has is then drained by the loop.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            // Progress counters for CheckReaderCount, starting from the reader's count at this
            // point.
            int whileIterations15 = 0;
            int readerCount15 = this.ReaderCount;
            // Each child node is consumed by UnknownNode, which keeps the loop moving toward the
            // end tag.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The expected-names string is empty because no child element is valid for
                    // this type.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    // Text or other content inside the element is handled the same way as an
                    // element, since none of it is mapped.
                    this.UnknownNode(((object)(o)), "");
                }

                this.Reader.MoveToContent();
                // Guards against a loop pass in which UnknownNode did not advance the reader.
                this.CheckReaderCount(ref whileIterations15, ref readerCount15);
            }

            // Consumes the closing tag, so the caller sees the reader positioned after the DetB
            // mark element.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetA mark command, with the same shape as the DetB mark reader. It takes no
        /// children and no attributes, rejects any xsi:type except its own, and is reached from
        /// Read137_UVD_Command_Mark when id131_UVD_DetA_Command_Mark matches.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark Read151_UVD_DetA_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType) {
                if (!(xsiType == null)) {
                    // Both the type name and its namespace must be the same instances as
                    // id131_UVD_DetA_Command_Mark and id2_Item for the element to be accepted.
                    if ((object)xsiType.Name != (object)this.id131_UVD_DetA_Command_Mark || (object)xsiType.Namespace != (object)this.id2_Item) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            // The nil check comes after the type check, so a nil element with a foreign xsi:type
            // is rejected and does not turn into null.
            if (isNull) {
                return null;
            }
            // The result holds only its constructor defaults, because nothing in the XML is copied
            // onto it.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark();

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute()) {
                // Each non-xmlns attribute is reported against the new object, so any event
                // handler sees which instance it belonged to.
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();

            // For an empty element, Skip moves past it and the default object is the result.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }

            // Opens a non-empty element; everything up to its end tag is then read by the loop.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations21 = 0;
            int readerCount21 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // With no mapped members, every child element goes to UnknownNode with an
                    // empty expected-names list.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }

                this.Reader.MoveToContent();
                // Checks that the reader moved during this pass through the loop.
                this.CheckReaderCount(ref whileIterations21, ref readerCount21);
            }

            // Leaves the reader positioned after the DetA mark element's closing tag.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a mark command. A matching DetA type name is sent to Read151_UVD_DetA_Command_Mark
        /// and a matching DetB name to Read138_UVD_DetB_Command_Mark; any other name throws. Like
        /// both subclasses, the base mark maps no child elements, so every child is passed to
        /// UnknownNode.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark Read137_UVD_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType) {
                if (!(xsiType == null)) {
                    // This branch is entered when the element does not name the base mark type
                    // exactly, by name and namespace, and the subclasses are tried in turn.
                    if ((object)xsiType.Name != (object)this.id130_UVD_Command_Mark || (object)xsiType.Namespace != (object)this.id2_Item) {
                        // DetA is tested before DetB here, unlike the lamp reader; the two names
                        // differ, so the order does not change which reader is chosen.
                        if ((object)xsiType.Name == (object)this.id131_UVD_DetA_Command_Mark && (object)xsiType.Namespace == (object)this.id2_Item) {
                            return this.Read151_UVD_DetA_Command_Mark(isNullable, false);
                        }
                        if ((object)xsiType.Name == (object)this.id132_UVD_DetB_Command_Mark && (object)xsiType.Namespace == (object)this.id2_Item) {
                            // Passing checkType false stops the DetB reader from calling
                            // GetXsiType again.
                            return this.Read138_UVD_DetB_Command_Mark(isNullable, false);
                        }
                        // A type name that matches neither subclass, such as a wavelength command,
                        // is rejected here.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            // Reached only when xsi:type named the base mark type or was absent or unchecked.
            if (isNull) {
                return null;
            }
            // The base mark object keeps its defaults, since no child element is copied onto it.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark();

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();

            // An empty mark element, with or without attributes, returns the new object at once.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations19 = 0;
            int readerCount19 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Child elements are reported with an empty expected-names list and skipped.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }

                this.Reader.MoveToContent();
                // Detects a pass through the loop that did not advance the reader.
                this.CheckReaderCount(ref whileIterations19, ref readerCount19);
            }

            // Closes the element so the caller resumes after the mark command.
            this.ReadEndElement();
            return o;
        }


        /// <summary>
        /// Reads a DetA waste command. The type accepts no derived xsi:type, and its single field,
        /// Waste, is declared on UVD_Command_Waste and read from a child Waste element.
        /// Read139_UVD_Command_Waste reaches it when id129_UVD_DetA_Command_Waste matches.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste Read140_UVD_DetA_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType) {
                if (!(xsiType == null)) {
                    // Any type name other than this exact type, including the base waste type,
                    // makes this reader throw.
                    if ((object)xsiType.Name != (object)this.id129_UVD_DetA_Command_Waste || (object)xsiType.Namespace != (object)this.id2_Item) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            if (isNull) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste();
            // paramsRead[0] guards Waste, so a repeated Waste child is reported and does not
            // overwrite the first value.
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();

            // An empty element leaves Waste at its constructor default.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations17 = 0;
            int readerCount17 = this.ReaderCount;
            // Runs until this element's end tag, so a child can only be read from within this
            // element.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // When this matches, the value is written through a cast to UVD_Command_Waste,
                    // the type where Waste is set. For example, <Waste>1</Waste> gives Waste = 1,
                    // while text such as "one" makes XmlConvert.ToInt32 throw and ends the read.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id283_Waste && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)(o)).Waste = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Any child other than a first Waste element, in the expected namespace,
                        // is reported with ":Waste" as the expected name and skipped.
                        this.UnknownNode(((object)(o)), ":Waste");
                    }
                }
                else {
                    // Non-element content such as stray text is reported in the same way.
                    this.UnknownNode(((object)(o)), ":Waste");
                }
                this.Reader.MoveToContent();
                // Makes sure that the Waste read or the UnknownNode call moved the reader forward.
                this.CheckReaderCount(ref whileIterations17, ref readerCount17);
            }

            // After the end tag, the DetA waste object is returned with whatever Waste value was
            // found.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetB waste command, with steps identical to the DetA waste reader. It matches
        /// id128_UVD_DetB_Command_Waste and is selected by Read139_UVD_Command_Waste for that type
        /// name.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste Read155_UVD_DetB_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType)
            {
                if (!(xsiType == null))
                {
                    // Its own name and namespace are the only accepted xsi:type; there is no
                    // further dispatch.
                    if ((object)xsiType.Name != (object)this.id128_UVD_DetB_Command_Waste || (object)xsiType.Namespace != (object)this.id2_Item)
                    {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            if (isNull)
            {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste();
            // Tracks whether Waste has been set, so only the first Waste child counts.
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();

            // A self-closing DetB waste element gives an object with the default Waste.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations18 = 0;
            int readerCount18 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // id283_Waste is the same name that the DetA and base waste readers match, so
                    // all three read the same Waste child.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id283_Waste && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)(o)).Waste = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // Unmatched or duplicate children go to UnknownNode with ":Waste" listed
                        // as the expected name.
                        this.UnknownNode(((object)(o)), ":Waste");
                    }
                }
                else
                {
                    this.UnknownNode(((object)(o)), ":Waste");
                }
                this.Reader.MoveToContent();
                // Progress check for this pass through the loop.
                this.CheckReaderCount(ref whileIterations18, ref readerCount18);
            }

            // Consumes the end tag of the DetB waste element.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a waste command. A DetB type name is sent to Read155_UVD_DetB_Command_Waste and a
        /// DetA name to Read140_UVD_DetA_Command_Waste; other names throw. Without a derived type
        /// it reads the Waste child straight onto a base UVD_Command_Waste.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste Read139_UVD_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType)
            {
                if (!(xsiType == null))
                {
                    // Entered only when xsi:type is present and differs from the base waste type.
                    if ((object)xsiType.Name != (object)this.id127_UVD_Command_Waste || (object)xsiType.Namespace != (object)this.id2_Item)
                    {
                        if ((object)xsiType.Name == (object)this.id128_UVD_DetB_Command_Waste && (object)xsiType.Namespace == (object)this.id2_Item)
                        {
                            // The DetB reader is called with checkType false, so it takes the
                            // object's type as already settled.
                            return this.Read155_UVD_DetB_Command_Waste(isNullable, false);
                        }
                        if ((object)xsiType.Name == (object)this.id129_UVD_DetA_Command_Waste && (object)xsiType.Namespace == (object)this.id2_Item)
                        {
                            return this.Read140_UVD_DetA_Command_Waste(isNullable, false);
                        }
                        // An xsi:type that is neither the base type nor one of its two subclasses
                        // cannot be read as a waste command.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            // A nil element yields null only when the caller passed isNullable true.
            if (isNull)
            {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste();
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();

            // An empty waste element returns Waste at its default value.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations17 = 0;
            int readerCount17 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // The first Waste child sets the field; any later one is reported through the
                    // branch below.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id283_Waste && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        // No cast is needed here because o is already a UVD_Command_Waste.
                        o.Waste = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        this.UnknownNode(((object)(o)), ":Waste");
                    }
                }
                else
                {
                    this.UnknownNode(((object)(o)), ":Waste");
                }
                this.Reader.MoveToContent();
                // Stops a loop pass that consumed nothing from going unnoticed.
                this.CheckReaderCount(ref whileIterations17, ref readerCount17);
            }

            // Consumes the closing tag of the waste element.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetA wavelength command. It accepts only its own xsi:type and reads one
        /// Wavelength child as a double onto the UVD_Command_Wavelength2 member.
        /// Read143_UVD_Command_Wavelength2 selects it for id126_UVD_DetA_Command_Wavelength2.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2 Read144_UVD_DetA_Command_Wavelength2(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // Rejects any xsi:type other than this reader's own name and namespace.
                    if ((object)xsiType.Name != (object)this.id126_UVD_DetA_Command_Wavelength2 || (object)xsiType.Namespace != (object)this.id2_Item) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2();
            // Guards the single Wavelength field against a repeated child.
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns the object with its default Wavelength.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations20 = 0;
            int readerCount20 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id265_Wavelength && (object)this.Reader.NamespaceURI == (object)this.id2_Item) {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Anything other than a first Wavelength element is reported with
                        // ":Wavelength" as the expected name.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                // Per-pass progress check for this element's child loop.
                this.CheckReaderCount(ref whileIterations20, ref readerCount20);
            }

            // Returns after consuming the DetA wavelength end tag.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetB wavelength command, with the same steps as the DetA wavelength reader. It
        /// matches id125_UVD_DetB_Command_Wavelength2 and is reached from
        /// Read143_UVD_Command_Wavelength2 with checkType false.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2 Read147_UVD_DetB_Command_Wavelength2(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType)
            {
                if (!(xsiType == null))
                {
                    // Only this type's own name and namespace pass; any other xsi:type throws.
                    if ((object)xsiType.Name != (object)this.id125_UVD_DetB_Command_Wavelength2 || (object)xsiType.Namespace != (object)this.id2_Item)
                    {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            if (isNull)
            {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2();
            // Records the first Wavelength read, so later duplicates are only reported.
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element leaves Wavelength at its default.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations20 = 0;
            int readerCount20 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Wavelength is written through a cast to UVD_Command_Wavelength2, the type on
                    // which it is set, using the same culture-independent double parsing as the
                    // DetA reader.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id265_Wavelength && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // An unexpected child is reported to UnknownNode and skipped.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else
                {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                // Checks that the reader has advanced since the last check.
                this.CheckReaderCount(ref whileIterations20, ref readerCount20);
            }

            // Consumes the DetB wavelength end tag before returning.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a wavelength command. A DetB type name goes to
        /// Read147_UVD_DetB_Command_Wavelength2 and a DetA name to
        /// Read144_UVD_DetA_Command_Wavelength2; any other name throws. Otherwise the Wavelength
        /// child is read straight onto a base UVD_Command_Wavelength2.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2 Read143_UVD_Command_Wavelength2(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType)
            {
                if (!(xsiType == null))
                {
                    // Entered when xsi:type is present and is not exactly the base wavelength
                    // type.
                    if ((object)xsiType.Name != (object)this.id124_UVD_Command_Wavelength2 || (object)xsiType.Namespace != (object)this.id2_Item)
                    {
                        if ((object)xsiType.Name == (object)this.id125_UVD_DetB_Command_Wavelength2 && (object)xsiType.Namespace == (object)this.id2_Item)
                        {
                            return this.Read147_UVD_DetB_Command_Wavelength2(isNullable, false);
                        }
                        if ((object)xsiType.Name == (object)this.id126_UVD_DetA_Command_Wavelength2 && (object)xsiType.Namespace == (object)this.id2_Item)
                        {
                            // The DetA reader is called with checkType false, so it skips its own
                            // type check.
                            return this.Read144_UVD_DetA_Command_Wavelength2(isNullable, false);
                        }
                        // An unrelated type name, for example a cell temperature command, is
                        // rejected here.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            if (isNull)
            {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2();
            // Guards Wavelength, so only the first matching child sets it.
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty base wavelength element returns with Wavelength at its default.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations20 = 0;
            int readerCount20 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id265_Wavelength && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else
                {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                // Makes sure each pass through the loop moves the reader forward.
                this.CheckReaderCount(ref whileIterations20, ref readerCount20);
            }

            // Closes the wavelength element for the caller.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetA cell temperature command, as the return type shows, matching the type name
        /// id123_Item. One Temperature child is read as a double onto the
        /// UVD_Command_CellTemperature member. Read145_UVD_Command_CellTemperature selects this
        /// reader when id123_Item matches.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature Read146_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType)
            {
                if (!(xsiType == null))
                {
                    // Any xsi:type other than id123_Item in the id2_Item namespace throws.
                    if ((object)xsiType.Name != (object)this.id123_Item || (object)xsiType.Namespace != (object)this.id2_Item)
                    {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            if (isNull)
            {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature();
            // Guards the single Temperature field against a repeated Temperature child.
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();

            // With an empty element, Temperature stays at its constructor default.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations21 = 0;
            int readerCount21 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id269_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)(o)).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // Other or duplicate children are reported with ":Temperature" as the
                        // expected name.
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else
                {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                // Detects a loop pass that left the reader in place.
                this.CheckReaderCount(ref whileIterations21, ref readerCount21);
            }

            // Consumes the end tag of the DetA cell temperature element.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetB cell temperature command, matching the type name id122_Item, with the same
        /// steps as Read146_Item. Read145_UVD_Command_CellTemperature reaches it with checkType
        /// false.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature Read154_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType)
            {
                if (!(xsiType == null))
                {
                    // Only id122_Item in the id2_Item namespace is accepted as this reader's
                    // xsi:type.
                    if ((object)xsiType.Name != (object)this.id122_Item || (object)xsiType.Namespace != (object)this.id2_Item)
                    {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            if (isNull)
            {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature();
            // Records the first Temperature read, so a second one is only reported.
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();

            // An empty element returns with Temperature at its default.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations21 = 0;
            int readerCount21 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Temperature is parsed culture-independently, so "37.5" reads as 37.5
                    // whatever the machine's locale is.
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id269_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)(o)).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // An unexpected child is reported and skipped.
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else
                {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                // Progress check for the DetB temperature loop.
                this.CheckReaderCount(ref whileIterations21, ref readerCount21);
            }

            // Consumes the end tag and returns the DetB cell temperature object.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a cell temperature command. id122_Item is sent to Read154_Item and id123_Item to
        /// Read146_Item, and any other type name throws. Otherwise the Temperature child is read
        /// straight onto a base UVD_Command_CellTemperature.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature Read145_UVD_Command_CellTemperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType)
            {
                if (!(xsiType == null))
                {
                    // Entered when xsi:type is present and is not exactly the base cell
                    // temperature type.
                    if ((object)xsiType.Name != (object)this.id121_UVD_Command_CellTemperature || (object)xsiType.Namespace != (object)this.id2_Item)
                    {
                        if ((object)xsiType.Name == (object)this.id122_Item && (object)xsiType.Namespace == (object)this.id2_Item)
                        {
                            // Passing checkType false prevents a second xsi:type check in
                            // Read154_Item.
                            return this.Read154_Item(isNullable, false);
                        }
                        if ((object)xsiType.Name == (object)this.id123_Item && (object)xsiType.Namespace == (object)this.id2_Item)
                        {
                            return this.Read146_Item(isNullable, false);
                        }
                        // A type name that is neither subclass cannot be read as a cell
                        // temperature command.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            if (isNull)
            {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature();
            // Tracks the single Temperature field so that duplicates are only reported.
            bool[] paramsRead = new bool[1];

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();

            // An empty element returns the base object with its default Temperature.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations21 = 0;
            int readerCount21 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && (object)this.Reader.LocalName == (object)this.id269_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        // No cast is needed here, because o is already a
                        // UVD_Command_CellTemperature.
                        o.Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else
                {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                // Ensures each pass through the loop consumed input.
                this.CheckReaderCount(ref whileIterations21, ref readerCount21);
            }

            // Consumes the closing tag of the cell temperature element.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetB zero command. Like the mark readers, it maps no children or attributes,
        /// rejects any xsi:type but its own, and returns a new default object, with any content
        /// passed to UnknownNode.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero Read149_UVD_DetB_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType)
            {
                if (!(xsiType == null))
                {
                    // Accepts only id120_UVD_DetB_Command_Zero in the id2_Item namespace.
                    if ((object)xsiType.Name != (object)this.id120_UVD_DetB_Command_Zero || (object)xsiType.Namespace != (object)this.id2_Item)
                    {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            // Null is returned only when isNullable was passed and the element is nil.
            if (isNull)
            {
                return null;
            }
            // The object carries only constructor defaults, since no XML value is copied onto it.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero();
            
            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    this.UnknownNode(((object)(o)));
                }
            }

            this.Reader.MoveToElement();

            // The usual self-closing form returns here.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations22 = 0;
            int readerCount22 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // With no expected children, the expected-names string is empty.
                    this.UnknownNode(((object)(o)), "");
                }
                else
                {
                    this.UnknownNode(((object)(o)), "");
                }

                this.Reader.MoveToContent();
                // Checks that UnknownNode advanced the reader on this pass.
                this.CheckReaderCount(ref whileIterations22, ref readerCount22);
            }

            // Leaves the reader after the DetB zero element.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetA zero command, with the same shape as the DetB zero reader. It accepts only
        /// the id119_UVD_DetA_Command_Zero type name and copies nothing from the element onto the
        /// new object.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero Read150_UVD_DetA_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType)
            {
                if (!(xsiType == null))
                {
                    // Any other xsi:type name or namespace throws.
                    if ((object)xsiType.Name != (object)this.id119_UVD_DetA_Command_Zero || (object)xsiType.Namespace != (object)this.id2_Item)
                    {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }

            if (isNull)
            {
                return null;
            }
            // Returned with its defaults, whether the element is empty or not.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero();

            // Initialize Attributes
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();

            // An empty element is skipped and the default object is returned.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations22 = 0;
            int readerCount22 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Every child element is reported and skipped, because the type maps none.
                    this.UnknownNode(((object)(o)), "");
                }
                else
                {
                    this.UnknownNode(((object)(o)), "");
                }

                this.Reader.MoveToContent();
                // Detects a pass through the loop that did not consume a node.
                this.CheckReaderCount(ref whileIterations22, ref readerCount22);
            }

            // Consumes the DetA zero end tag, so the caller continues after this command.
            this.ReadEndElement();
            return o;
        }
    }
}
