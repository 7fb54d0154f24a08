/*
 * Reads XML elements into FLD command objects that each carry a single value: a Wavelength double,
 * an XeLamp int, a Response int, a Temperature bool or a Gain int. Each reader can first check
 * xsi:nil and the xsi:type attribute. The readers for the general command types hand the element
 * to a DetA or DetB reader, or to Read53_Item and Read29_Item for the excitation wavelength, when
 * xsi:type names one of those. The DetA and DetB readers accept only their own type name. After
 * that, every reader scans the element's attributes, then its children, fills its one field from
 * the first matching child, and passes everything else to UnknownNode. All of them share the
 * Reader cursor, so each must be called with the reader on its element's start tag, and each
 * leaves the reader just past that element.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;
    using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Builds an FLD_Command_ExcitationWavelength4 from the current element. With checkType
        /// true, an xsi:type of id235_Item in namespace id2_Item keeps this type. id236_Item sends
        /// the element to Read53_Item and id237_Item sends it to Read29_Item, both called with
        /// checkType false so the type is not checked twice. Any other name, or a known name in
        /// another namespace, throws. With no xsi:type attribute, the base type is read.
        /// </summary>
        private FLD_Command_ExcitationWavelength4 Read28_Item(bool isNullable, bool checkType) {
            // The xsi:type attribute is only looked up when the caller asks for type checking; a
            // null value skips all dispatch below.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            // ReadNull runs only for nullable callers. When the element carries xsi:nil it is
            // consumed, and flag makes the method return null once no xsi:type dispatch has taken
            // over.
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id235_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id236_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read53_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id237_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read29_Item(isNullable, false);
                    }
                    // An xsi:type naming none of the three accepted types ends the whole read with
                    // the exception from CreateUnknownTypeException.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (flag) {
                return null;
            }
            FLD_Command_ExcitationWavelength4 o = new FLD_Command_ExcitationWavelength4();
            // paramsRead[0] records whether Wavelength has been set, so only the first matching
            // child is taken. For example, two Wavelength children holding 350 and 400 leave
            // Wavelength at 350, and the second goes to UnknownNode.
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                // Namespace declarations are passed over silently; any other attribute is handed
                // to UnknownNode with the new object as context.
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            // MoveToElement brings the cursor back from the last attribute to the element itself;
            // IsEmptyElement and ReadStartElement give correct results only from there.
            Reader.MoveToElement();
            // A self-closing element has no children, so Skip moves past it and the returned
            // object keeps its default Wavelength.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // ReadStartElement consumes the start tag, and MoveToContent skips whitespace,
            // comments and processing instructions so the loop starts on the first child or on the
            // end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations1 and readerCount1 are handed to CheckReaderCount each pass, so the
            // loop cannot keep running without the reader advancing.
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Only element children can supply the value; the loop ends on the parent's end
                // tag or when the input runs out.
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id265_Wavelength) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A repeated Wavelength, or a child with another name or namespace, goes
                        // to UnknownNode, which moves the reader past it; the string names the
                        // element this reader expects.
                        UnknownNode(((object)(o)), @":Wavelength");
                    }
                }
                else {
                    // Non-element content between children, such as bare text, is reported the
                    // same way.
                    UnknownNode(((object)(o)), @":Wavelength");
                }
                // Re-positioning on content after every child keeps the loop condition looking at
                // a real node, not at whitespace.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // ReadEndElement consumes the closing tag, leaving the reader on whatever follows this
            // element for the caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetA_Command_EmissionWavelength4. With checkType true, only the type name
        /// id234_Item in namespace id2_Item is accepted, and any other xsi:type throws rather than
        /// being sent elsewhere. Read30_Item calls this with checkType false after matching that
        /// name itself.
        /// </summary>
        private FLD_DetA_Command_EmissionWavelength4 Read31_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            // No subtype dispatch here, so this check either passes or throws.
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id234_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element already consumed by ReadNull yields null rather than an object with a
            // default Wavelength.
            if (flag) {
                return null;
            }
            FLD_DetA_Command_EmissionWavelength4 o = new FLD_DetA_Command_EmissionWavelength4();
            // One flag for the one field; a second Wavelength child is not allowed to overwrite
            // the first.
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // For an empty element, Skip consumes it and the object returns with its default
            // Wavelength.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The parsed double is stored through a cast to
                    // FLD_Command_EmissionWavelength4, the type on which Wavelength is assigned.
                    // The same relation lets Read30_Item return this object as its base type.
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id265_Wavelength) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        ((FLD_Command_EmissionWavelength4)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Anything but the first Wavelength in namespace id2_Item ends up in
                        // UnknownNode.
                        UnknownNode(((object)(o)), @":Wavelength");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Wavelength");
                }
                Reader.MoveToContent();
                // Ensures each pass moves the reader forward.
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // The end tag is consumed here, matching the ReadStartElement above.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Builds an FLD_DetB_Command_EmissionWavelength4, following the same steps as the DetA
        /// reader but with the type name id233_Item. With checkType true, any other xsi:type
        /// throws. Read30_Item calls it with checkType false once that name has matched.
        /// </summary>
        private FLD_DetB_Command_EmissionWavelength4 Read54_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            // A missing xsi:type is accepted as this type; only a differing one throws.
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id233_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Returning null here keeps a nil element from turning into an object.
            if (flag) {
                return null;
            }
            FLD_DetB_Command_EmissionWavelength4 o = new FLD_DetB_Command_EmissionWavelength4();
            // paramsRead[0] flips after the first Wavelength, so later ones are reported rather
            // than read.
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty element still yields a DetB object, with the field left at its default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // From here the reader is inside the element, and it must end on the matching end tag
            // for ReadEndElement to succeed.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id265_Wavelength) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        ((FLD_Command_EmissionWavelength4)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unexpected children are reported and skipped, not treated as errors
                        // here.
                        UnknownNode(((object)(o)), @":Wavelength");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the closing tag so the caller's own loop continues after this element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the general FLD_Command_EmissionWavelength4. With checkType true, id232_Item keeps
        /// this type, id233_Item goes to Read54_Item (DetB) and id234_Item goes to Read31_Item
        /// (DetA); any other name throws. The DetA and DetB readers get checkType false because the
        /// name has already been matched here.
        /// </summary>
        private FLD_Command_EmissionWavelength4 Read30_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id232_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    // The subtype is chosen by name and namespace together, so id233_Item in a
                    // namespace other than id2_Item falls through to the exception.
                    if (((xsiType.Name == this.id233_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read54_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id234_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read31_Item(isNullable, false);
                    }
                    // Reached only when xsi:type is present and matches none of the three names.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Reached only when no subtype took over, so a nil base element yields null.
            if (flag) {
                return null;
            }
            FLD_Command_EmissionWavelength4 o = new FLD_Command_EmissionWavelength4();
            // Tracks the single Wavelength field so a repeat is not parsed twice.
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // Empty base element: skipped and returned with its default value.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id265_Wavelength) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), @":Wavelength");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Wavelength");
                }
                Reader.MoveToContent();
                // The reader-count guard is applied on every pass of every child loop in these
                // readers.
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // The end tag is consumed before returning, whichever type was built.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetA_Command_Lamp. With checkType true, only id231_FLD_DetA_Command_Lamp
        /// in namespace id2_Item is accepted. Read32_FLD_Command_Lamp calls it with checkType false
        /// once it has matched that name.
        /// </summary>
        private FLD_DetA_Command_Lamp Read33_FLD_DetA_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id231_FLD_DetA_Command_Lamp) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element returns null without building an object.
            if (flag) {
                return null;
            }
            FLD_DetA_Command_Lamp o = new FLD_DetA_Command_Lamp();
            // The single flag guards XeLamp, the only child this reader takes.
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // With no children, XeLamp keeps its default value.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first XeLamp child is parsed by XmlConvert.ToInt32 and stored through a
                    // cast to FLD_Command_Lamp. Surrounding whitespace is allowed, so " 2 " gives
                    // 2; "2.5" throws a format error and "3000000000" throws an overflow error.
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id267_XeLamp) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        ((FLD_Command_Lamp)(o)).XeLamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Extra XeLamp children, or children with any other name, go to
                        // UnknownNode.
                        UnknownNode(((object)(o)), @":XeLamp");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":XeLamp");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the lamp element's end tag.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetB_Command_Lamp, accepting only id230_FLD_DetB_Command_Lamp as xsi:type
        /// when checkType is true. Otherwise it follows the same steps as the DetA lamp reader, and
        /// Read32_FLD_Command_Lamp reaches it by name.
        /// </summary>
        private FLD_DetB_Command_Lamp Read55_FLD_DetB_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id230_FLD_DetB_Command_Lamp) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (flag) {
                return null;
            }
            // The object is created only after the nil and type checks have passed.
            FLD_DetB_Command_Lamp o = new FLD_DetB_Command_Lamp();
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // XeLamp is read with XmlConvert.ToInt32 into the FLD_Command_Lamp member;
                    // only the first matching child counts.
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id267_XeLamp) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        ((FLD_Command_Lamp)(o)).XeLamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), @":XeLamp");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":XeLamp");
                }
                Reader.MoveToContent();
                // Ensures the child loop keeps advancing the reader.
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the general FLD_Command_Lamp. With checkType true, id229_FLD_Command_Lamp keeps
        /// this type, id230 sends the element to the DetB reader and id231 to the DetA reader, each
        /// called with checkType false. Any other xsi:type throws.
        /// </summary>
        private FLD_Command_Lamp Read32_FLD_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id229_FLD_Command_Lamp) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    // DetB is tested before DetA; the names differ, so the order does not change
                    // the result.
                    if (((xsiType.Name == this.id230_FLD_DetB_Command_Lamp) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read55_FLD_DetB_Command_Lamp(isNullable, false);
                    }
                    if (((xsiType.Name == this.id231_FLD_DetA_Command_Lamp) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read33_FLD_DetA_Command_Lamp(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null is returned only when xsi:nil was set and no subtype dispatch happened.
            if (flag) {
                return null;
            }
            FLD_Command_Lamp o = new FLD_Command_Lamp();
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id267_XeLamp) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        // The integer text is parsed by XmlConvert.ToInt32 and set directly on the
                        // base object.
                        o.XeLamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), @":XeLamp");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":XeLamp");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Leaves the reader after the lamp element for the caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetA_Command_Response. With checkType true, only
        /// id228_FLD_DetA_Command_Response is accepted. Read34_FLD_Command_Response calls it with
        /// checkType false after matching the name.
        /// </summary>
        private FLD_DetA_Command_Response Read35_FLD_DetA_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id228_FLD_DetA_Command_Response) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (flag) {
                return null;
            }
            FLD_DetA_Command_Response o = new FLD_DetA_Command_Response();
            // Only the first Response child is read; later ones are reported.
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty element gives an object whose Response keeps its default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The Response text is parsed by XmlConvert.ToInt32 and set through a cast to
                    // FLD_Command_Response; non-integer or out-of-range text throws.
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id268_Response) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        ((FLD_Command_Response)(o)).Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), @":Response");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Response");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the end tag of the response element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetB_Command_Response, accepting only id227_FLD_DetB_Command_Response as
        /// xsi:type when checkType is true. It is reached from Read34_FLD_Command_Response by name.
        /// </summary>
        private FLD_DetB_Command_Response Read56_FLD_DetB_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id227_FLD_DetB_Command_Response) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element returns null here.
            if (flag) {
                return null;
            }
            FLD_DetB_Command_Response o = new FLD_DetB_Command_Response();
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Response child is parsed as an int into the FLD_Command_Response
                    // member.
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id268_Response) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        ((FLD_Command_Response)(o)).Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unexpected or repeated children are reported and skipped.
                        UnknownNode(((object)(o)), @":Response");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Response");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // The closing tag is consumed before the object is returned.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the general FLD_Command_Response. With checkType true, id226 keeps this type,
        /// id227 goes to the DetB reader and id228 to the DetA reader, each with checkType false;
        /// any other xsi:type throws.
        /// </summary>
        private FLD_Command_Response Read34_FLD_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id226_FLD_Command_Response) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id227_FLD_DetB_Command_Response) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read56_FLD_DetB_Command_Response(isNullable, false);
                    }
                    if (((xsiType.Name == this.id228_FLD_DetA_Command_Response) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read35_FLD_DetA_Command_Response(isNullable, false);
                    }
                    // An xsi:type matching none of the three response names ends the read with an
                    // exception.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (flag) {
                return null;
            }
            FLD_Command_Response o = new FLD_Command_Response();
            // Flags the one Response field so that a repeat is not assigned twice.
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id268_Response) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        // The value is parsed with XmlConvert.ToInt32 and set on the base object
                        // directly.
                        o.Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), @":Response");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Response");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the response end tag, leaving the reader for the caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetA_Command_UseTemperatureControl. With checkType true, only id225_Item
        /// in namespace id2_Item is accepted. Read36_Item calls it with checkType false once the
        /// name has matched.
        /// </summary>
        private FLD_DetA_Command_UseTemperatureControl Read37_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id225_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element returns null before any object is made.
            if (flag) {
                return null;
            }
            FLD_DetA_Command_UseTemperatureControl o = new FLD_DetA_Command_UseTemperatureControl();
            // The flag covers Temperature, the only child read here.
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty element leaves Temperature at its default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Temperature child is parsed by XmlConvert.ToBoolean and stored
                    // through a cast to FLD_Command_UseTemperatureControl. "true" and "1" give
                    // true, "false" and "0" give false, and text such as "yes" throws.
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id269_Temperature) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        ((FLD_Command_UseTemperatureControl)(o)).Temperature = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), @":Temperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Temperature");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the closing tag of the temperature element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetB_Command_UseTemperatureControl, accepting only id224_Item as xsi:type
        /// when checkType is true. It is reached from Read36_Item by name.
        /// </summary>
        private FLD_DetB_Command_UseTemperatureControl Read57_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id224_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null is returned here for an element marked nil.
            if (flag) {
                return null;
            }
            FLD_DetB_Command_UseTemperatureControl o = new FLD_DetB_Command_UseTemperatureControl();
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Temperature is read as an XML boolean into the
                    // FLD_Command_UseTemperatureControl member; only the first matching child is
                    // used.
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id269_Temperature) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        ((FLD_Command_UseTemperatureControl)(o)).Temperature = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Repeated or unexpected children go to UnknownNode instead of overwriting
                        // the value.
                        UnknownNode(((object)(o)), @":Temperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Temperature");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the end tag before returning.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the general FLD_Command_UseTemperatureControl. With checkType true, id223_Item
        /// keeps this type, id224_Item goes to Read57_Item and id225_Item goes to Read37_Item, each
        /// with checkType false; any other xsi:type throws.
        /// </summary>
        private FLD_Command_UseTemperatureControl Read36_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id223_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id224_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read57_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id225_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read37_Item(isNullable, false);
                    }
                    // Thrown only when xsi:type is present and matches none of the three accepted
                    // names in namespace id2_Item.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Reached only when no subtype took over, so a nil element yields null.
            if (flag) {
                return null;
            }
            FLD_Command_UseTemperatureControl o = new FLD_Command_UseTemperatureControl();
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id269_Temperature) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        // The boolean text is parsed by XmlConvert.ToBoolean and set directly on
                        // the base object.
                        o.Temperature = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), @":Temperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Temperature");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the end tag, leaving the reader after this element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an FLD_DetA_Command_Gain. With checkType true, only id222_FLD_DetA_Command_Gain
        /// in namespace id2_Item is accepted, and any other xsi:type throws.
        /// </summary>
        private FLD_DetA_Command_Gain Read39_FLD_DetA_Command_Gain(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) {
                flag = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id222_FLD_DetA_Command_Gain) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element returns null without creating an object.
            if (flag) {
                return null;
            }
            FLD_DetA_Command_Gain o = new FLD_DetA_Command_Gain();
            // Only the first Gain child is parsed; repeats are reported.
            bool[] paramsRead = new bool[1];
            // Read attributes of object
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty element returns an object with Gain at its default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Read each child element of object
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Gain is parsed with XmlConvert.ToInt32 and stored through a cast to
                    // FLD_Command_Gain; text that is not an integer in Int32 range throws.
                    if ((!paramsRead[0] && ((Reader.LocalName == this.id270_Gain) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                        ((FLD_Command_Gain)(o)).Gain = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Repeated Gain children, or children with other names, are passed to
                        // UnknownNode and skipped.
                        UnknownNode(((object)(o)), @":Gain");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Gain");
                }
                Reader.MoveToContent();
                // Ensures each pass of the child loop moves the reader forward.
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the gain element's end tag so the caller resumes after it.
            ReadEndElement();
            return o;
        }
    }
}
