/*
 * Turns XML elements into objects for three families of detector time-program commands: excitation
 * wavelength, emission wavelength, sensitivity, zero and mark, each with a base type and DetA and
 * DetB derived types. Each family has one base reader that checks the xsi:type attribute and
 * either reads the base object itself or hands off to the matching derived reader with type
 * checking turned off. Every reader follows the same steps on the shared Reader cursor: type
 * check, nil check, create the object, report stray attributes, then read child elements until the
 * end tag. The wavelength and sensitivity readers fill one property from a single child element.
 * The zero and mark readers accept no child content and report any they find as unknown.
 */
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using System.Xml;


namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads the DetA excitation-wavelength command at the current element. The Reader must be
        /// positioned on its start tag, and on return it sits just past the element. A null return
        /// happens only when isNullable is true and the element is marked nil.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 Read11_Item(bool isNullable, bool checkType) {
            // The xsi:type attribute is read before ReadNull runs, because ReadNull moves past an
            // element that is nil and the attribute could no longer be seen. With checkType false,
            // no type is read and the check below is skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The names are compared as object references, not as text, so a match needs the
                // reader to return the very same string instance held in the field. A name with
                // equal text but a different instance counts as a mismatch. Any xsi:type other
                // than this exact type throws, even one for a related type in the same family.
                if (((((object)(xsiType.Name)) != ((object)(id264_Item))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // The type check runs before the nil return, so an element that is nil but carries a
            // foreign xsi:type still throws instead of yielding null.
            if ((isNull == true)) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1();
            // Records whether Wavelength has already been read, so that only the first matching
            // child sets the property.
            bool[] paramsRead = new bool[1];
            // Every attribute except namespace declarations is passed to UnknownNode. None of them
            // affects the object, because this type reads no attributes.
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves the cursor back from the last attribute to the element itself, which the
            // IsEmptyElement test and ReadStartElement both need.
            this.Reader.MoveToElement();
            // A self-closing element such as <X/> yields an object with only its constructor
            // defaults, and Skip moves past it without looking for an end tag.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // These counters go to CheckReaderCount on every pass, which lets the base class
            // detect a loop in which the reader no longer moves forward.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // The loop stops at the element's own end tag, or at NodeType None when the input runs
            // out. MoveToContent has already passed over whitespace, comments and processing
            // instructions.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Wavelength child in the expected namespace is read. A second
                    // one fails the paramsRead test and goes to UnknownNode, so the first value
                    // stays. For example, <Wavelength>350</Wavelength><Wavelength>400</Wavelength>
                    // leaves Wavelength at 350.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(id265_Wavelength))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(id2_Item)))))) {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // The string ":Wavelength" lists the element this reader expects and is
                        // passed along when reporting the unexpected child. UnknownNode also moves
                        // the reader past that child, so the loop keeps advancing.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    // Text or CDATA placed directly inside the command element, rather than inside
                    // Wavelength, is reported and skipped here.
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag that stopped the loop. If Wavelength never appeared, the
            // property keeps its constructor default.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the DetB excitation-wavelength command with the same steps as the DetA reader. It
        /// differs only in the type name it accepts and the class it creates.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 Read47_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // A mismatched xsi:type throws here. This reader is reached either directly with
                // checkType true, or from the base reader with checkType false after the type has
                // already been matched.
                if (((((object)(xsiType.Name)) != ((object)(id263_Item))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element yields null only after the type test has passed.
            if ((isNull == true)) {
                return null;
            }
            // The object is created before any child is read, so an element with no Wavelength
            // child still returns an instance and never null.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1();
            // A single flag is enough because this type reads one property.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty DetB element returns defaults here, and its end tag is not read separately.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            // After ReadStartElement, MoveToContent skips leading whitespace so the loop's first
            // test sees a real node.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The match needs both the local name and the namespace to be the same field
                    // instances, so a Wavelength element in another namespace is treated as
                    // unknown.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(id265_Wavelength))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(id2_Item)))))) {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        // From here on, any later Wavelength child falls to the unknown branch.
                        paramsRead[0] = true;
                    }
                    else {
                        // Children with other names are reported with the expected-name hint and
                        // skipped.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                // Ends each pass, whether the child was read or reported, so the progress check
                // sees every iteration.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag of the DetB element, leaving the cursor on the next sibling
            // or on the parent's end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the base excitation-wavelength command, or dispatches on xsi:type to one of its
        /// two derived readers. Callers holding a field of the base type come through here, so a
        /// derived instance can be returned under the base type.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1 Read10_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // If xsi:type names the base type, or if the check was skipped, the base object is
                // read below. Otherwise each known derived name is tried in turn.
                if (((((object)(xsiType.Name)) != ((object)(id262_Item))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    if (((((object)(xsiType.Name)) == ((object)(id263_Item))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // Passes checkType false because the xsi:type has already been matched, so
                        // the DetB reader does not read or test it again. isNullable is passed
                        // through unchanged.
                        return this.Read47_Item(isNullable, false);
                    }
                    if (((((object)(xsiType.Name)) == ((object)(id264_Item))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // The same hand-off for the DetA type. The return compiles only because
                        // that type derives from the base type.
                        return this.Read11_Item(isNullable, false);
                    }
                    // An xsi:type that names neither the base type nor a known derived type is
                    // rejected, and nothing is created.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element without a foreign xsi:type yields null here.
            if ((isNull == true)) {
                return null;
            }
            // Reached when there is no xsi:type, when it names the base type, or when checkType is
            // false.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty base element returns with Wavelength at its constructor default.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // The loop condition is the same as in the derived readers, so the end tag or the end
            // of input stops it.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(id265_Wavelength))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(id2_Item)))))) {
                        // No cast is needed here because o already has the declaring type. For
                        // example, <Wavelength>254.5</Wavelength> sets 254.5.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        // Marks the property as read so a repeated Wavelength child is reported as
                        // unknown.
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    // Non-element content inside the base command is reported and skipped.
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the base element's end tag after its children.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the DetA sensitivity command. It has the same structure as the wavelength readers,
        /// but the single child is Sensitivity and it is parsed as an integer.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity Read13_FLD_DetA_Command_Sensitivity(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only the exact DetA sensitivity type passes. The reference comparison has the
                // same rule as elsewhere: the field instance itself must come back from the
                // reader.
                if (((((object)(xsiType.Name)) != ((object)(id261_FLD_DetA_Command_Sensitivity))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element returns null after the type test.
            if ((isNull == true)) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity();
            // One flag for the one Sensitivity property.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element leaves Sensitivity at its default.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // Progress counters for CheckReaderCount, reset for each element read.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Sensitivity element in the expected namespace is read. Later
                    // duplicates and other names are reported.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(id266_Sensitivity))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(id2_Item)))))) {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)(o)).Sensitivity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // ":Sensitivity" is the expected-element hint passed along when reporting
                        // the unexpected child.
                        this.UnknownNode(((object)(o)), ":Sensitivity");
                    }
                }
                else {
                    // Text directly inside the command element is reported and skipped.
                    this.UnknownNode(((object)(o)), ":Sensitivity");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the DetB sensitivity command, matching the DetA version apart from the accepted
        /// type name and the class it creates.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity Read59_FLD_DetB_Command_Sensitivity(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // A different xsi:type throws, including the DetA or base sensitivity types.
                if (((((object)(xsiType.Name)) != ((object)(id260_FLD_DetB_Command_Sensitivity))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Returns null for a nil element once the type test has passed.
            if ((isNull == true)) {
                return null;
            }
            // Created before the children are read, so missing children still give an instance.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Empty element: return defaults and step past it.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            // Consumes the start tag, after which the loop reads the children.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Compares name and namespace by reference, then guards against a duplicate
                    // with the flag.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(id266_Sensitivity))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(id2_Item)))))) {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)(o)).Sensitivity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Sensitivity");
                    }
                }
                else {
                    // Stray text is reported here.
                    this.UnknownNode(((object)(o)), ":Sensitivity");
                }
                this.Reader.MoveToContent();
                // Each pass reports to the progress check, whether the node was read or skipped.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the DetB element's end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Base sensitivity reader. It reads the base object or dispatches on xsi:type to the DetB
        /// or DetA reader.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity Read12_FLD_Command_Sensitivity(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // A missing xsi:type, or checkType false, skips the dispatch entirely and reads
                // the base type.
                if (((((object)(xsiType.Name)) != ((object)(id259_FLD_Command_Sensitivity))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    if (((((object)(xsiType.Name)) == ((object)(id260_FLD_DetB_Command_Sensitivity))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // The derived reader gets checkType false so it does not repeat the type
                        // test.
                        return this.Read59_FLD_DetB_Command_Sensitivity(isNullable, false);
                    }
                    if (((((object)(xsiType.Name)) == ((object)(id261_FLD_DetA_Command_Sensitivity))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // DetA hand-off. The object is created and read entirely inside that call.
                        return this.Read13_FLD_DetA_Command_Sensitivity(isNullable, false);
                    }
                    // Unknown type names end the read with an exception.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element reaches here only with an acceptable type or with no type.
            if ((isNull == true)) {
                return null;
            }
            // The base sensitivity object, with its constructor defaults until the loop sets
            // Sensitivity.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing base element returns immediately.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Children are read until the end tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(id266_Sensitivity))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(id2_Item)))))) {
                        // For example, <Sensitivity> 3 </Sensitivity> gives 3, because the
                        // surrounding whitespace is trimmed before parsing.
                        o.Sensitivity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Children with the wrong name, or a repeated Sensitivity, are reported
                        // and skipped.
                        this.UnknownNode(((object)(o)), ":Sensitivity");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Sensitivity");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the DetA zero command, which has no properties read from XML. It is read only to
        /// create the right object and to move the reader past its element.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero Read15_FLD_DetA_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only the exact DetA zero type is accepted.
                if (((((object)(xsiType.Name)) != ((object)(id258_FLD_DetA_Command_Zero))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element gives null.
            if ((isNull == true)) {
                return null;
            }
            // No paramsRead array is needed, because no child element sets anything on this type.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero();
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // The usual form, a self-closing element, returns here.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // If the element does have content, every node up to the end tag is reported.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The expected-names hint is empty because no child element is valid here.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    // Text content is likewise reported and skipped.
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Keeps the progress check running while unexpected content is skipped.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the DetB zero command, which also has no XML-read properties.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero Read63_FLD_DetB_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only the DetB zero type name passes.
                if (((((object)(xsiType.Name)) != ((object)(id257_FLD_DetB_Command_Zero))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null for a nil element.
            if ((isNull == true)) {
                return null;
            }
            // The object is returned with only its constructor state.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero();
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Returns at once for a self-closing element.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Any content between the tags is reported node by node.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Child elements have no expected names, so every one is unknown.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Progress check for each skipped node.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Base zero reader. It dispatches to the DetB or DetA zero readers by xsi:type, or reads
        /// the base type itself.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero Read14_FLD_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // When the type is not the base zero type, the two derived names are tried before
                // throwing.
                if (((((object)(xsiType.Name)) != ((object)(id256_FLD_Command_Zero))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    if (((((object)(xsiType.Name)) == ((object)(id257_FLD_DetB_Command_Zero))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // The DetB zero reader is called without a type check.
                        return this.Read63_FLD_DetB_Command_Zero(isNullable, false);
                    }
                    if (((((object)(xsiType.Name)) == ((object)(id258_FLD_DetA_Command_Zero))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // The DetA zero reader is called without a type check.
                        return this.Read15_FLD_DetA_Command_Zero(isNullable, false);
                    }
                    // Any other type name throws.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null for a nil element.
            if ((isNull == true)) {
                return null;
            }
            // The base zero object, which reads no properties from XML.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero();
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns here.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Reports any content, because none is expected.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Empty expected-names hint, as in the derived zero readers.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Progress check.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the DetB mark command. It carries no XML-read properties, so only the element's
        /// presence and type matter.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark Read17_FLD_DetB_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Accepts only the DetB mark type name.
                if (((((object)(xsiType.Name)) != ((object)(id255_FLD_DetB_Command_Mark))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null for a nil element.
            if ((isNull == true)) {
                return null;
            }
            // Created with constructor defaults only.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark();
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing mark element returns here.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // All inner content is reported as unknown.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // No expected child names.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Progress check.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the DetA mark command with the same steps as the DetB mark reader.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark Read46_FLD_DetA_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Accepts only the DetA mark type name.
                if (((((object)(xsiType.Name)) != ((object)(id254_FLD_DetA_Command_Mark))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null for a nil element.
            if ((isNull == true)) {
                return null;
            }
            // Returned with only its constructor state.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark();
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns here.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Inner content is reported until the end tag.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // No child element is valid, so each one is reported.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Progress check.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Base mark reader. Unlike the zero and sensitivity readers, it tries DetA before DetB,
        /// which has no effect on the result because the two names are checked separately.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark Read16_FLD_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // A missing xsi:type or the base mark type falls through to reading the base
                // object.
                if (((((object)(xsiType.Name)) != ((object)(id253_FLD_Command_Mark))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    if (((((object)(xsiType.Name)) == ((object)(id254_FLD_DetA_Command_Mark))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // DetA mark hand-off with the type check turned off.
                        return this.Read46_FLD_DetA_Command_Mark(isNullable, false);
                    }
                    if (((((object)(xsiType.Name)) == ((object)(id255_FLD_DetB_Command_Mark))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // DetB mark hand-off with the type check turned off.
                        return this.Read17_FLD_DetB_Command_Mark(isNullable, false);
                    }
                    // Rejects any other type name.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null for a nil element.
            if ((isNull == true)) {
                return null;
            }
            // The base mark object, which has no properties read from XML.
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark();
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns here.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Reports any inner content.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Progress check.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the DetA emission-wavelength command. Its Wavelength property is declared on the
        /// base emission type, as the cast below shows.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 Read19_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only the exact DetA emission type name is accepted. The field shares its odd
                // name pattern with the excitation fields but is a separate instance.
                if (((((object)(xsiType.Name)) != ((object)(id252_Item))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null for a nil element, after the type check.
            if ((isNull == true)) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1();
            // One flag for the single Wavelength property.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                // Empty element: Wavelength keeps its default.
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Children are read until the end tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The child element name matches the one used by the excitation readers, so
                    // both command kinds use a <Wavelength> child.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(id265_Wavelength))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(id2_Item)))))) {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unexpected or repeated children are reported and skipped.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                // Progress check.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the DetB emission-wavelength command with the same steps as the DetA version.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 Read48_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only the DetB emission type name is accepted.
                if (((((object)(xsiType.Name)) != ((object)(id251_Item))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null for a nil element.
            if ((isNull == true)) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1();
            // One flag tracks whether Wavelength has been read.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                // A self-closing element returns defaults.
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Wavelength child in the expected namespace wins, and later ones
                    // are reported.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(id265_Wavelength))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(id2_Item)))))) {
                        ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    // Stray text inside the element is reported.
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                // Progress check.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Base emission-wavelength reader. It reads the base object or dispatches by xsi:type to
        /// the DetB or DetA emission reader.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1 Read18_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Dispatch happens only when an xsi:type is present and differs from the base
                // emission type.
                if (((((object)(xsiType.Name)) != ((object)(id250_Item))) 
                            || (((object)(xsiType.Namespace)) != ((object)(id2_Item))))) {
                    if (((((object)(xsiType.Name)) == ((object)(id251_Item))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // The DetB emission reader is called with checkType false.
                        return this.Read48_Item(isNullable, false);
                    }
                    if (((((object)(xsiType.Name)) == ((object)(id252_Item))) 
                                && (((object)(xsiType.Namespace)) == ((object)(id2_Item))))) {
                        // The DetA emission reader is called with checkType false.
                        return this.Read19_Item(isNullable, false);
                    }
                    // Any other type name throws.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null for a nil element.
            if ((isNull == true)) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1();
            // One flag for Wavelength.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                // A self-closing element returns with defaults.
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Loops until the end tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(id265_Wavelength))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(id2_Item)))))) {
                        // Set directly, without a cast. A value written in exponent form such as
                        // "4.75E2" also gives 475.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A repeated Wavelength or any other child is reported and skipped.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                // Progress check.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag, leaving the cursor after the base emission element.
            this.ReadEndElement();
            return o;
        }
    }
}
