/*
 * Turns the XML for oven time-program commands into CommonData TimeProgramData objects, as part of
 * an XmlSerializationReader. Four readers (Oven_Command, and the Off, ValveL_Position and
 * ValveR_Position groups) never build objects themselves. Each reads the element's xsi:type,
 * compares it by reference against cached name strings, and hands off to the reader for the
 * matching subtype, passing checkType false so the type is not tested twice. The concrete readers
 * create a new object, report stray attributes, and walk the child elements, filling at most one
 * value field (Rvl, Rvr or Temperature). Every reader works on the shared Reader cursor: it
 * expects the cursor on the element's start tag and, when it returns an object, leaves the cursor
 * past that element.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads an element declared as the abstract Oven_Command_Off. It returns null for an
        /// allowed nil element, returns whatever a lettered Off reader built, or throws. Example:
        /// an xsi:type naming OvenB_Command_Off in the id2_Item namespace goes to
        /// Read38_OvenB_Command_Off. No xsi:type at all ends in the abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off Read30_Oven_Command_Off(bool isNullable, bool checkType) {
            // xsi:type is only read when the caller asks for it. Calls dispatched from a base
            // reader pass checkType false, so xsiType stays null in them.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            // Nil is only honoured when the caller allows a null. The result is kept in flag and
            // acted on after the type test, so a nil element whose xsi:type is not recognised
            // still throws.
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Names are compared with ReferenceEquals, not string equality, so a match needs
                // the reader to return the very string instance held in the id field. A type equal
                // to the base name itself skips the subtype tests and falls through to the
                // abstract-type exception.
                if (((object.ReferenceEquals(xsiType.Name, this.id203_Oven_Command_Off) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    // Both the local name and the namespace must match. The same type name in
                    // another namespace is not accepted and reaches the unknown-type exception.
                    if (((object.ReferenceEquals(xsiType.Name, this.id204_OvenD_Command_Off) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read48_OvenD_Command_Off(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id205_OvenC_Command_Off) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read43_OvenC_Command_Off(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id206_OvenB_Command_Off) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read38_OvenB_Command_Off(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id207_OvenA_Command_Off) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read31_OvenA_Command_Off(isNullable, false);
                    }
                    // Any xsi:type outside this family is rejected here rather than read as the
                    // base type.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Only a nil element gets here without an exception, and it yields null without
            // reading any content.
            if ((flag == true)) {
                return null;
            }
            // Reached when there is no usable xsi:type, or the type is the base name itself, and
            // the element is not nil. The base type is abstract, so there is no object to
            // construct.
            throw this.CreateAbstractTypeException("Oven_Command_Off", "");
        }
        
        /// <summary>
        /// Reads one OvenA_Command_ValveL_Position element into a new object whose Rvl comes from a
        /// single Rvl child. An empty element yields the object with Rvl left at its default. An
        /// xsi:nil element gives null when isNullable is true.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position Read33_OvenA_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // This type has no subtypes handled here, so any xsi:type other than its own name
                // in id2_Item is rejected.
                if (((object.ReferenceEquals(xsiType.Name, this.id202_OvenA_Command_ValveL_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            // The object is created before any content is read, so every later return, including
            // the empty-element one, hands back this same instance.
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position ovenA_Command_ValveL_Position = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position();
            // There is one flag per known child; index 0 tracks Rvl. Example: for
            // <Rvl>3</Rvl><Rvl>5</Rvl>, the first child sets Rvl to 3 and the second is reported
            // as unknown instead of overwriting it.
            bool[] paramsRead = new bool[1];
            // The type maps no attributes, so every attribute except a namespace declaration goes
            // to UnknownNode. xmlns attributes are passed over silently because they only bind
            // prefixes.
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(ovenA_Command_ValveL_Position);
                }
            }
            // Moves the cursor back from the last attribute to the element. IsEmptyElement and
            // ReadStartElement below both need it there.
            this.Reader.MoveToElement();
            // A self-closing element has no end tag, so Skip consumes it whole. The start/end pair
            // below must not run for it.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return ovenA_Command_ValveL_Position;
            }
            // Consumes the start tag and moves to the first content node, passing over whitespace
            // and comments. The loop therefore starts on a child node or the closing tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // whileIterations0 and readerCount0 feed CheckReaderCount. It compares the reader's
            // progress between passes, so a pass that consumes no input ends in an error instead
            // of looping forever.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Stops at this element's closing tag, or at None when the input runs out first.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Rvl is taken only while its flag is still clear and the child's local name
                    // and namespace match the cached strings by reference.
                    if (((paramsRead[0] == false) 
                                && ((object.ReferenceEquals(this.Reader.LocalName, this.id245_Rvl) == true) 
                                && (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == true)))) {
                        // ReadElementString returns the child's text and moves past its end tag.
                        // XmlConvert.ToInt32 parses it with invariant rules: " 12 " gives 12,
                        // while "1.5" throws a format error and "2147483648" an overflow error,
                        // with no rounding or clamping.
                        ovenA_Command_ValveL_Position.Rvl = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A child with another name, or a repeated Rvl, goes to UnknownNode.
                        // ":Rvl" is passed as the list of expected elements for the report.
                        this.UnknownNode(ovenA_Command_ValveL_Position, ":Rvl");
                    }
                }
                else {
                    // Non-element content such as text or CDATA directly inside the element is
                    // also passed to UnknownNode.
                    this.UnknownNode(ovenA_Command_ValveL_Position, ":Rvl");
                }
                // Moves to the next child or end tag before the progress check, so both the check
                // and the loop condition see real content.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag so the caller resumes at the next sibling.
            this.ReadEndElement();
            return ovenA_Command_ValveL_Position;
        }
        
        /// <summary>
        /// Same steps as Read33_OvenA_Command_ValveL_Position, for the OvenB type. Only the
        /// accepted xsi:type name and the object built differ. The child name id245_Rvl and the
        /// namespace id2_Item are the same strings the other ValveL readers use.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position Read39_OvenB_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Accepts only id201_OvenB_Command_ValveL_Position, the same string the ValveL and
                // Oven_Command base readers test before calling here.
                if (((object.ReferenceEquals(xsiType.Name, this.id201_OvenB_Command_ValveL_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position ovenB_Command_ValveL_Position = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position();
            // The single flag stops a second Rvl from replacing the first value.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(ovenB_Command_ValveL_Position);
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return ovenB_Command_ValveL_Position;
            }
            // Reached only for a non-empty element. An empty one was returned above with Rvl at
            // its default.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((object.ReferenceEquals(this.Reader.LocalName, this.id245_Rvl) == true) 
                                && (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == true)))) {
                        // An Rvl text that is not a valid Int32 throws out of this method. The
                        // half-filled object is not returned.
                        ovenB_Command_ValveL_Position.Rvl = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(ovenB_Command_ValveL_Position, ":Rvl");
                    }
                }
                else {
                    this.UnknownNode(ovenB_Command_ValveL_Position, ":Rvl");
                }
                this.Reader.MoveToContent();
                // Throws when a pass makes no progress, which keeps malformed content from hanging
                // the loop.
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return ovenB_Command_ValveL_Position;
        }
        
        /// <summary>
        /// OvenC version of the ValveL reader: one object, at most one Rvl child, and an empty
        /// element gives a default Rvl.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position Read44_OvenC_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // id200_OvenC_Command_ValveL_Position is the only type name accepted here.
                if (((object.ReferenceEquals(xsiType.Name, this.id200_OvenC_Command_ValveL_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position ovenC_Command_ValveL_Position = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position();
            // Index 0 tracks Rvl.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(ovenC_Command_ValveL_Position);
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return ovenC_Command_ValveL_Position;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = this.ReaderCount;
            // The counters whileIterations2 and readerCount2 belong to this loop only, so each
            // reader tracks its own progress.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((object.ReferenceEquals(this.Reader.LocalName, this.id245_Rvl) == true) 
                                && (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == true)))) {
                        // Rvl is parsed as a 32-bit integer, as in the other lettered ValveL
                        // readers.
                        ovenC_Command_ValveL_Position.Rvl = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(ovenC_Command_ValveL_Position, ":Rvl");
                    }
                }
                else {
                    this.UnknownNode(ovenC_Command_ValveL_Position, ":Rvl");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // The closing tag is consumed only after all children have been read or reported.
            this.ReadEndElement();
            return ovenC_Command_ValveL_Position;
        }
        
        /// <summary>
        /// OvenD version of the ValveL reader, with the same rules for nil, empty and repeated Rvl
        /// children as the OvenA one.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position Read49_OvenD_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // id199_OvenD_Command_ValveL_Position is the only type name accepted.
                if (((object.ReferenceEquals(xsiType.Name, this.id199_OvenD_Command_ValveL_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position ovenD_Command_ValveL_Position = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(ovenD_Command_ValveL_Position);
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns with Rvl unset.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return ovenD_Command_ValveL_Position;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((object.ReferenceEquals(this.Reader.LocalName, this.id245_Rvl) == true) 
                                && (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == true)))) {
                        // A valid integer text sets Rvl, and the flag then blocks later Rvl
                        // children.
                        ovenD_Command_ValveL_Position.Rvl = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(ovenD_Command_ValveL_Position, ":Rvl");
                    }
                }
                else {
                    this.UnknownNode(ovenD_Command_ValveL_Position, ":Rvl");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            // Consumes the end tag, leaving the cursor at the next sibling.
            this.ReadEndElement();
            return ovenD_Command_ValveL_Position;
        }
        
        /// <summary>
        /// Dispatcher for the abstract ValveL_Position base. It tests the subtype names in D, C, B,
        /// A order and sends a match to that letter's reader with checkType false. Example:
        /// xsi:type OvenC_Command_ValveL_Position reaches Read44_OvenC_Command_ValveL_Position.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position Read32_Oven_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The base name itself matches none of the subtype tests. Without nil it then
                // falls through to the abstract-type exception.
                if (((object.ReferenceEquals(xsiType.Name, this.id198_Oven_Command_ValveL_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    if (((object.ReferenceEquals(xsiType.Name, this.id199_OvenD_Command_ValveL_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        // isNullable is passed on unchanged, so the subtype reader makes its own
                        // nil check.
                        return this.Read49_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id200_OvenC_Command_ValveL_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read44_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id201_OvenB_Command_ValveL_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read39_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id202_OvenA_Command_ValveL_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read33_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    // Any name outside the four lettered ValveL types ends here.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element with no xsi:type, or with the base name, returns null here.
            if ((flag == true)) {
                return null;
            }
            // The abstract base cannot be built directly, so a non-nil element without a lettered
            // type always throws.
            throw this.CreateAbstractTypeException("Oven_Command_ValveL_Position", "");
        }
        
        /// <summary>
        /// Reads one OvenA_Command_ValveR_Position element. It mirrors the ValveL reader, but the
        /// single child is Rvr, stored in the Rvr field.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position Read35_OvenA_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Accepts only id197_OvenA_Command_ValveR_Position. Every other xsi:type throws.
                if (((object.ReferenceEquals(xsiType.Name, this.id197_OvenA_Command_ValveR_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position ovenA_Command_ValveR_Position = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position();
            // Index 0 tracks Rvr. A repeated Rvr is reported, not applied.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(ovenA_Command_ValveR_Position);
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element yields the object with Rvr at its default.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return ovenA_Command_ValveR_Position;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations4 = 0;
            int readerCount4 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Matching uses id246_Rvr. An Rvl child is therefore unknown here, just as Rvr
                    // is unknown in the ValveL readers.
                    if (((paramsRead[0] == false) 
                                && ((object.ReferenceEquals(this.Reader.LocalName, this.id246_Rvr) == true) 
                                && (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == true)))) {
                        // Rvr follows the same Int32 parsing rules as Rvl, so non-integer or
                        // out-of-range text throws.
                        ovenA_Command_ValveR_Position.Rvr = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // ":Rvr" names the expected element in the unknown-node report.
                        this.UnknownNode(ovenA_Command_ValveR_Position, ":Rvr");
                    }
                }
                else {
                    this.UnknownNode(ovenA_Command_ValveR_Position, ":Rvr");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            // Consumes the closing tag after the children.
            this.ReadEndElement();
            return ovenA_Command_ValveR_Position;
        }
        
        /// <summary>
        /// OvenB version of the ValveR reader, differing from the OvenA one only in the accepted
        /// type name and the class built.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position Read40_OvenB_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only id196_OvenB_Command_ValveR_Position is accepted.
                if (((object.ReferenceEquals(xsiType.Name, this.id196_OvenB_Command_ValveR_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position ovenB_Command_ValveR_Position = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            // Non-namespace attributes are reported as unknown, since the type maps none.
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(ovenB_Command_ValveR_Position);
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return ovenB_Command_ValveR_Position;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations5 = 0;
            int readerCount5 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((object.ReferenceEquals(this.Reader.LocalName, this.id246_Rvr) == true) 
                                && (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == true)))) {
                        // The first matching Rvr child sets the value.
                        ovenB_Command_ValveR_Position.Rvr = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(ovenB_Command_ValveR_Position, ":Rvr");
                    }
                }
                else {
                    this.UnknownNode(ovenB_Command_ValveR_Position, ":Rvr");
                }
                this.Reader.MoveToContent();
                // Progress check for this loop's own counters.
                this.CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            this.ReadEndElement();
            return ovenB_Command_ValveR_Position;
        }
        
        /// <summary>
        /// OvenC version of the ValveR reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position Read45_OvenC_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only id195_OvenC_Command_ValveR_Position is accepted.
                if (((object.ReferenceEquals(xsiType.Name, this.id195_OvenC_Command_ValveR_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position ovenC_Command_ValveR_Position = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(ovenC_Command_ValveR_Position);
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                // An empty element is skipped and the object returned with Rvr unset.
                this.Reader.Skip();
                return ovenC_Command_ValveR_Position;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations6 = 0;
            int readerCount6 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((object.ReferenceEquals(this.Reader.LocalName, this.id246_Rvr) == true) 
                                && (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == true)))) {
                        // Rvr is parsed from the child's text as an Int32.
                        ovenC_Command_ValveR_Position.Rvr = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(ovenC_Command_ValveR_Position, ":Rvr");
                    }
                }
                else {
                    this.UnknownNode(ovenC_Command_ValveR_Position, ":Rvr");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return ovenC_Command_ValveR_Position;
        }
        
        /// <summary>
        /// OvenD version of the ValveR reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position Read50_OvenD_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only id194_OvenD_Command_ValveR_Position is accepted.
                if (((object.ReferenceEquals(xsiType.Name, this.id194_OvenD_Command_ValveR_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position ovenD_Command_ValveR_Position = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(ovenD_Command_ValveR_Position);
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                // An empty element returns the default object.
                this.Reader.Skip();
                return ovenD_Command_ValveR_Position;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations7 = 0;
            int readerCount7 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((object.ReferenceEquals(this.Reader.LocalName, this.id246_Rvr) == true) 
                                && (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == true)))) {
                        // The first Rvr child wins, and later ones go to UnknownNode.
                        ovenD_Command_ValveR_Position.Rvr = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(ovenD_Command_ValveR_Position, ":Rvr");
                    }
                }
                else {
                    this.UnknownNode(ovenD_Command_ValveR_Position, ":Rvr");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return ovenD_Command_ValveR_Position;
        }
        
        /// <summary>
        /// Dispatcher for the abstract ValveR_Position base. It works like
        /// Read32_Oven_Command_ValveL_Position but routes the four lettered ValveR names to their
        /// readers, in D, C, B, A order.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position Read34_Oven_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The base name falls past all four subtype tests into the abstract-type exception
                // unless the element is nil.
                if (((object.ReferenceEquals(xsiType.Name, this.id193_Oven_Command_ValveR_Position) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    if (((object.ReferenceEquals(xsiType.Name, this.id194_OvenD_Command_ValveR_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read50_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id195_OvenC_Command_ValveR_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read45_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id196_OvenB_Command_ValveR_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read40_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id197_OvenA_Command_ValveR_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read35_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    // A ValveL or Off type name is not accepted here, even though
                    // Read51_Oven_Command accepts it.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            // Reached for a non-nil element with no lettered ValveR type.
            throw this.CreateAbstractTypeException("Oven_Command_ValveR_Position", "");
        }
        
        /// <summary>
        /// Top dispatcher for the abstract Oven_Command. It lists 25 type names directly: the
        /// ValveR, ValveL, Off, LinearTemp and Temperature bases and the four lettered types under
        /// each. A lettered type is therefore reached in one hop, without going through its family
        /// reader. An unlisted name, or the Oven_Command name itself on a non-nil element, throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command Read51_Oven_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Type tests run before nil is acted on, so a nil element with an unlisted
                // xsi:type still throws.
                if (((object.ReferenceEquals(xsiType.Name, this.id192_Oven_Command) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    if (((object.ReferenceEquals(xsiType.Name, this.id193_Oven_Command_ValveR_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        // A family base name is routed to that family's reader with checkType
                        // false. With no type left to test, a non-nil element then hits that
                        // base's abstract-type exception.
                        return this.Read34_Oven_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id194_OvenD_Command_ValveR_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        // The lettered ValveR types go straight to their own readers, skipping
                        // Read34_Oven_Command_ValveR_Position.
                        return this.Read50_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id195_OvenC_Command_ValveR_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read45_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id196_OvenB_Command_ValveR_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read40_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id197_OvenA_Command_ValveR_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read35_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id198_Oven_Command_ValveL_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        // ValveL family: the base name first, then D, C, B, A, matching the ValveR
                        // block above.
                        return this.Read32_Oven_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id199_OvenD_Command_ValveL_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read49_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id200_OvenC_Command_ValveL_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read44_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id201_OvenB_Command_ValveL_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read39_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id202_OvenA_Command_ValveL_Position) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read33_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id203_Oven_Command_Off) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        // Off family: the base goes to Read30_Oven_Command_Off, and the lettered
                        // types go directly to their readers.
                        return this.Read30_Oven_Command_Off(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id204_OvenD_Command_Off) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read48_OvenD_Command_Off(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id205_OvenC_Command_Off) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read43_OvenC_Command_Off(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id206_OvenB_Command_Off) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read38_OvenB_Command_Off(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id207_OvenA_Command_Off) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read31_OvenA_Command_Off(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id208_Oven_Command_LinearTemp) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        // LinearTemp family, routed the same way as the others.
                        return this.Read28_Oven_Command_LinearTemp(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id209_OvenD_Command_LinearTemp) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read47_OvenD_Command_LinearTemp(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id210_OvenC_Command_LinearTemp) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read42_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id211_OvenB_Command_LinearTemp) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read37_OvenB_Command_LinearTemp(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id212_OvenA_Command_LinearTemp) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read29_OvenA_Command_LinearTemp(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id213_Oven_Command_Temperature) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        // Temperature family, the last of the five. Anything after it is rejected.
                        return this.Read26_Oven_Command_Temperature(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id214_OvenD_Command_Temperature) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read46_OvenD_Command_Temperature(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id215_OvenC_Command_Temperature) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read41_OvenC_Command_Temperature(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id216_OvenB_Command_Temperature) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read36_OvenB_Command_Temperature(isNullable, false);
                    }
                    if (((object.ReferenceEquals(xsiType.Name, this.id217_OvenA_Command_Temperature) == true) 
                                && (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == true))) {
                        return this.Read27_OvenA_Command_Temperature(isNullable, false);
                    }
                    // An xsi:type that names no listed command type throws here.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element with no xsi:type, or with the Oven_Command name, gives null.
            if ((flag == true)) {
                return null;
            }
            // Reached for a non-nil element whose xsi:type is missing or is the base name.
            throw this.CreateAbstractTypeException("Oven_Command", "");
        }
        
        /// <summary>
        /// Reads one Integrated_Oven_Command_Temperature element, filling Temperature from a single
        /// Temperature child. The steps match the Rvl readers, but the value is a double.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature Read52_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only the id191_Item type name in id2_Item is accepted.
                if (((object.ReferenceEquals(xsiType.Name, this.id191_Item) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature integrated_Oven_Command_Temperature = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature();
            // Index 0 tracks Temperature, so a second Temperature child is reported, not applied.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(integrated_Oven_Command_Temperature);
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns the object with Temperature at its default.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return integrated_Oven_Command_Temperature;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((object.ReferenceEquals(this.Reader.LocalName, this.id243_Temperature) == true) 
                                && (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == true)))) {
                        integrated_Oven_Command_Temperature.Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // ":Temperature" names the expected child in the unknown-node report.
                        this.UnknownNode(integrated_Oven_Command_Temperature, ":Temperature");
                    }
                }
                else {
                    this.UnknownNode(integrated_Oven_Command_Temperature, ":Temperature");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            // Consumes the closing tag.
            this.ReadEndElement();
            return integrated_Oven_Command_Temperature;
        }
        
        /// <summary>
        /// Reads an Integrated_Oven_Command_Off element. The type has no fields read here, so any
        /// content only produces unknown-node reports and the new object comes back unchanged.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off Read53_Integrated_Oven_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if ((isNullable == true)) {
                flag = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only id190_Integrated_Oven_Command_Off is accepted.
                if (((object.ReferenceEquals(xsiType.Name, this.id190_Integrated_Oven_Command_Off) == false) 
                            || (object.ReferenceEquals(xsiType.Namespace, this.id2_Item) == false))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off integrated_Oven_Command_Off = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off();
            // A zero-length flag array, since there are no child fields to track.
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(integrated_Oven_Command_Off);
                }
            }
            this.Reader.MoveToElement();
            // The usual form: a self-closing element gives the object at once.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return integrated_Oven_Command_Off;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations9 = 0;
            int readerCount9 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Every child element is unknown here. The empty string passes no expected-element
                // names to the report.
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(integrated_Oven_Command_Off, "");
                }
                else {
                    // Non-element content is reported the same way.
                    this.UnknownNode(integrated_Oven_Command_Off, "");
                }
                this.Reader.MoveToContent();
                // The progress check still applies, so a loop that consumes no input cannot spin.
                this.CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            // Consumes the closing tag before returning the empty object.
            this.ReadEndElement();
            return integrated_Oven_Command_Off;
        }
    }
}
