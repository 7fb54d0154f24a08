/*
 * Turns XML elements into time-program command objects for an integrated oven valve, for
 * autosampler and integrated-autosampler rinse, inject and spurge steps, and for detector A and B
 * fluorescence excitation and emission wavelengths. Each concrete reader checks xsi:type and
 * xsi:nil, creates the object, reports stray attributes and children as unknown, fills at most one
 * known child value, and consumes the element through its end tag. The readers for the abstract
 * bases build nothing themselves: they pick a concrete reader from xsi:type and call it with type
 * checking turned off. Every method works on the shared base.Reader, which must sit on the
 * element's start tag when the method is called.
 */
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using Calvetix.LCDriver.CommonData.TimeProgramData;
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads one Integrated_Oven_Command_Valve_Position element, whose only mapped child is the
        /// integer Rv. With isNullable an xsi:nil element yields null, and with checkType the
        /// xsi:type attribute must name exactly this type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position Read53_Item(bool isNullable, bool checkType) {
            // The xsi:type attribute is read only when checkType is set; the base-type dispatcher
            // calls this method with false because it has already matched the type.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            // ReadNull runs before anything is consumed so it can see the nil attribute; when
            // isNullable is false a nil element is not treated as null and an object is still
            // built.
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Both name and namespace are compared as object references, not by content, so a
                // match needs the very string instances held in id237_Item and id2_Item; any other
                // xsi:type, including a base type name, throws here.
                if (((object)(xsiType.Name) != (object)(this.id237_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null comes back only after the type check has passed, so a nil element that carries
            // a wrong xsi:type still throws instead of returning null.
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position();
            // One flag per mapped child element; slot 0 records that Rv has already been read.
            bool[] paramsRead = new bool[1];
            // No attribute maps onto the object, so every attribute other than a namespace
            // declaration is passed to UnknownNode.
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            // The attribute loop leaves the reader on the last attribute, and IsEmptyElement and
            // ReadStartElement both need it back on the element node.
            base.Reader.MoveToElement();
            // A self-closing element such as <x/> has no end tag to read, so Skip consumes it and
            // the object is returned with Rv still at its default value.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            // ReadStartElement steps past the start tag, and MoveToContent skips whitespace,
            // comments and processing instructions so the loop begins on a child element, text or
            // the end tag.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations0 = 0;
            // These two counters are the progress state that CheckReaderCount updates on each pass
            // of the loop.
            int readerCount0 = base.ReaderCount;
            // The loop ends at this element's end tag, or at None when the input runs out before
            // one appears.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Rv element in the expected namespace is accepted; for
                    // <Rv>3</Rv><Rv>4</Rv> the result has Rv equal to 3 and the second element
                    // goes to UnknownNode.
                    if (((paramsRead[0] == false) 
                                && (((object)(base.Reader.LocalName) == (object)(this.id295_Rv)) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // ReadElementString returns the text and moves past the child's end tag,
                        // then XmlConvert.ToInt32 parses it, so "12" gives 12, while non-numeric
                        // text or a value outside the Int32 range throws and ends the whole read.
                        o.Rv = System.Xml.XmlConvert.ToInt32(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A repeated Rv, an Rv in another namespace or any other element name is
                        // reported with ":Rv" given as the expected name.
                        base.UnknownNode(((object)(o)), ":Rv");
                    }
                }
                else {
                    // Non-element content, such as text placed directly inside the element, is
                    // reported the same way and never changes the object.
                    base.UnknownNode(((object)(o)), ":Rv");
                }
                // Skips whitespace and comments after each child so the loop condition tests the
                // next meaningful node.
                base.Reader.MoveToContent();
                // Compares the reader's position count with the saved value so a pass that no
                // longer moves the reader forward can be detected.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag, leaving the reader just after this element for the caller.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract Integrated_Oven_Command; it never creates an
        /// object itself and picks one of three concrete readers from the xsi:type attribute.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command Read54_Integrated_Oven_Command(bool isNullable, bool checkType) {
            // When checkType is false xsiType stays null, so the method can only return null for a
            // nil element or throw the abstract-type exception.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // An xsi:type naming this abstract base itself skips the dispatch block and ends
                // at the exception below unless the element is nil.
                if (((object)(xsiType.Name) != (object)(this.id236_Integrated_Oven_Command)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id237_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        // checkType is passed as false because the type has just been matched,
                        // while isNullable is forwarded unchanged.
                        return this.Read53_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id238_Integrated_Oven_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read52_Integrated_Oven_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id239_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read51_Item(isNullable, false);
                    }
                    // An xsi:type from another namespace or not among the three known subtypes
                    // throws here, even when the element is nil.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            // Reached when the element is not nil and has no usable subtype in xsi:type, since the
            // abstract base cannot be instantiated.
            throw this.CreateAbstractTypeException("Integrated_Oven_Command", "");
        }
        
        /// <summary>
        /// Reads an Autosampler_Command_Rinse element, a command with no mapped attributes or child
        /// elements, so the result depends only on the type check and the nil check.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse Read55_Autosampler_Command_Rinse(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Like every concrete reader here, an xsi:type naming anything else, including the
                // abstract Autosampler_Command, throws.
                if (((object)(xsiType.Name) != (object)(this.id235_Autosampler_Command_Rinse)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse o = new Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse();
            // The flag array is empty because this type has no child element to track.
            bool[] paramsRead = new bool[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            // <Rinse/> and <Rinse></Rinse> give the same result: a freshly constructed object with
            // default values.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Every child element and every text node goes to UnknownNode with an empty
                // expected-name list, so no content ever changes the returned object.
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                // Loop progress is checked on every pass exactly as in the other readers, with
                // counters local to this method.
                this.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // The end tag is consumed whatever content came before it, so the caller resumes after
            // this element.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Autosampler_Command_Inject element; its body is handled like the rinse command,
        /// and the two differ only in the type name checked and the class constructed.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject Read56_Autosampler_Command_Inject(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The expected type name here is id234_Autosampler_Command_Inject, the same field
                // the Autosampler_Command dispatcher tests to route to this method.
                if (((object)(xsiType.Name) != (object)(this.id234_Autosampler_Command_Inject)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            // The object is created before any content is examined, so its constructor runs even
            // for an element whose children are all reported as unknown.
            Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject o = new Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject();
            bool[] paramsRead = new bool[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations4 = 0;
            int readerCount4 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // No child element is mapped for this command; each one is reported to UnknownNode
                // and the object keeps its default state.
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            // Reaching the end tag here completes the element, so the caller resumes after it.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Autosampler_Command_Spurge element, a command with no mapped content, so the
        /// returned object comes straight from its constructor.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge Read57_Autosampler_Command_Spurge(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // A match needs both id233_Autosampler_Command_Spurge and id2_Item by reference; a
                // correct local name in another namespace still throws.
                if (((object)(xsiType.Name) != (object)(this.id233_Autosampler_Command_Spurge)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge o = new Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge();
            // Zero slots, since no child of this type is tracked.
            bool[] paramsRead = new bool[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            // A self-closing spurge element is skipped and returned at once, without
            // ReadStartElement or the loop.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations6 = 0;
            int readerCount6 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Content of any kind is passed to UnknownNode with no expected names, as this
                    // type accepts no children.
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            // The end tag is consumed here, leaving the reader after the spurge element.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract Autosampler_Command and routes it to the
        /// spurge, inject or rinse reader according to xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command Read58_Autosampler_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The dispatch runs only when xsi:type is present and differs from the abstract
                // base name, because the base itself has no reader that can build an object.
                if (((object)(xsiType.Name) != (object)(this.id232_Autosampler_Command)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id233_Autosampler_Command_Spurge)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        // The three name tests check different fields, so at most one matches and
                        // their order makes no difference to the result.
                        return this.Read57_Autosampler_Command_Spurge(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id234_Autosampler_Command_Inject)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read56_Autosampler_Command_Inject(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id235_Autosampler_Command_Rinse)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read55_Autosampler_Command_Rinse(isNullable, false);
                    }
                    // An xsi:type naming an unrelated type, or one in another namespace, throws
                    // instead of being read as a base command.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // With no subtype chosen, a nil element still yields null when isNullable allowed
            // ReadNull to detect it.
            if ((flag == true)) {
                return null;
            }
            // A non-nil element without a subtype in xsi:type cannot be built and ends the read
            // with an abstract-type exception.
            throw this.CreateAbstractTypeException("Autosampler_Command", "");
        }
        
        /// <summary>
        /// Reads an Integrated_Autosampler_Command_Rinse element, a member of the integrated
        /// autosampler command group that, like the plain rinse command, carries no mapped content.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse Read59_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only id231_Item in namespace id2_Item is accepted; the
                // Integrated_Autosampler_Command dispatcher tests the same pair before calling
                // this method.
                if (((object)(xsiType.Name) != (object)(this.id231_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse();
            // Empty flag array, since no child element is mapped for this type.
            bool[] paramsRead = new bool[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Every child is reported as unknown and left out of the object.
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            // Consumes the closing tag, so the next read starts after this element.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Integrated_Autosampler_Command_Inject element, a command with no mapped
        /// children whose result is a default-constructed object.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject Read60_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The accepted type name is id230_Item; the integrated dispatcher uses the same
                // field to route here.
                if (((object)(xsiType.Name) != (object)(this.id230_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject();
            bool[] paramsRead = new bool[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            // For an empty element the method returns right after Skip, so the loop and
            // ReadEndElement are not run.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations10 = 0;
            int readerCount10 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Both child elements and text nodes are passed to UnknownNode with an empty
                    // expected-name list.
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations10, ref readerCount10);
            }
            // Consumes the end tag of the inject element before the object is returned.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Integrated_Autosampler_Command_Spurge element, a command without mapped
        /// members.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge Read61_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The xsi:type must match id229_Item in namespace id2_Item by reference, or the
                // read throws.
                if (((object)(xsiType.Name) != (object)(this.id229_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge();
            // No child slots are needed, so the array has length zero.
            bool[] paramsRead = new bool[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations12 = 0;
            int readerCount12 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Any child element or text is reported to UnknownNode and does not change the
                    // object.
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations12, ref readerCount12);
            }
            // The end tag is consumed so the caller continues after this element.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract Integrated_Autosampler_Command and routes it
        /// by xsi:type to the spurge, inject or rinse reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command Read62_Integrated_Autosampler_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // An xsi:type equal to the abstract base name skips the routing and ends at the
                // abstract-type exception unless the element is nil.
                if (((object)(xsiType.Name) != (object)(this.id228_Integrated_Autosampler_Command)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id229_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        // Each routed call passes checkType as false because the subtype has
                        // already been matched here.
                        return this.Read61_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id230_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read60_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id231_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read59_Item(isNullable, false);
                    }
                    // A type name outside the three known subtypes throws even if xsi:nil is also
                    // present.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            // Reached when the element is not nil and carries no subtype in xsi:type, since the
            // abstract base cannot be built.
            throw this.CreateAbstractTypeException("Integrated_Autosampler_Command", "");
        }
        
        /// <summary>
        /// Reads an FLD_DetA_Command_ExcitationWavelength1 element whose single mapped child is the
        /// double-valued Wavelength.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 Read64_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The expected type name is id227_Item; the FLD_Command_ExcitationWavelength1
                // dispatcher routes that same name to this method.
                if (((object)(xsiType.Name) != (object)(this.id227_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1();
            // Slot 0 records that Wavelength has been read, so a repeated Wavelength element is
            // not applied again.
            bool[] paramsRead = new bool[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            // A self-closing element returns the object with Wavelength at its default value.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations14 = 0;
            int readerCount14 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Wavelength element in namespace id2_Item is taken; any later one
                    // falls to UnknownNode.
                    if (((paramsRead[0] == false) 
                                && (((object)(base.Reader.LocalName) == (object)(this.id296_Wavelength)) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Other elements, and repeats of Wavelength, are reported with
                        // ":Wavelength" as the expected name.
                        base.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Wavelength");
                }
                base.Reader.MoveToContent();
                // Progress is checked on every pass so a loop that stops moving the reader can be
                // detected.
                this.CheckReaderCount(ref whileIterations14, ref readerCount14);
            }
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an FLD_DetB_Command_ExcitationWavelength1 element; its body matches detector A's
        /// reader exactly, including the Wavelength element name id296_Wavelength, so only the
        /// xsi:type check tells the two apart.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 Read99_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The accepted name is id226_Item; the excitation dispatcher routes that name here
                // instead of to the detector A reader.
                if (((object)(xsiType.Name) != (object)(this.id226_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1();
            // One slot, for the single Wavelength child.
            bool[] paramsRead = new bool[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations16 = 0;
            int readerCount16 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Wavelength element in the expected namespace is read into the
                    // object.
                    if (((paramsRead[0] == false) 
                                && (((object)(base.Reader.LocalName) == (object)(this.id296_Wavelength)) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // The element text is parsed as an XML Schema double; for
                        // <Wavelength>1.5E2</Wavelength> the value stored is 150.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        base.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Wavelength");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations16, ref readerCount16);
            }
            // Consumes the end tag, so the caller resumes after the detector B element.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract FLD_Command_ExcitationWavelength1 and routes
        /// it to the detector B or detector A reader according to xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1 Read63_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Routing happens only when xsi:type differs from the abstract name id225_Item;
                // the base type alone cannot be read.
                if (((object)(xsiType.Name) != (object)(this.id225_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id226_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        // An xsi:type matching id226_Item is read as a detector B command, with
                        // checkType false since the type is already known.
                        return this.Read99_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id227_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read64_Item(isNullable, false);
                    }
                    // Any other xsi:type, or a known name in another namespace, throws here.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            // With no subtype and no nil, nothing can be constructed and the abstract-type
            // exception ends the read.
            throw this.CreateAbstractTypeException("FLD_Command_ExcitationWavelength1", "");
        }
        
        /// <summary>
        /// Reads an FLD_DetA_Command_EmissionWavelength1 element carrying a single double
        /// Wavelength child, in the same way as the excitation readers.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 Read66_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only id224_Item in namespace id2_Item passes; the emission dispatcher routes
                // that name to this method.
                if (((object)(xsiType.Name) != (object)(this.id224_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1();
            // Slot 0 guards the Wavelength child against being applied twice.
            bool[] paramsRead = new bool[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations18 = 0;
            int readerCount18 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (((object)(base.Reader.LocalName) == (object)(this.id296_Wavelength)) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // Reads and parses the first Wavelength element; a second one is reported
                        // as unknown, so for values 300 and 310 in that order the stored value
                        // stays 300.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        base.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Wavelength");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations18, ref readerCount18);
            }
            // Consumes the closing tag of the emission element.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an FLD_DetB_Command_EmissionWavelength1 element; it differs from the detector A
        /// emission reader only in the type name it checks and the class it constructs.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 Read100_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The accepted name is id223_Item, the same field the emission dispatcher tests
                // before calling here.
                if (((object)(xsiType.Name) != (object)(this.id223_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1();
            bool[] paramsRead = new bool[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            // A self-closing element leaves Wavelength at its default value.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations20 = 0;
            int readerCount20 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (((object)(base.Reader.LocalName) == (object)(this.id296_Wavelength)) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        base.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Wavelength");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations20, ref readerCount20);
            }
            // Consumes the end tag, leaving the reader after the element.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract FLD_Command_EmissionWavelength1 and routes it
        /// by xsi:type to the detector B or detector A emission reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1 Read65_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // An xsi:type equal to the abstract name id222_Item skips routing and reaches the
                // exception at the end unless the element is nil.
                if (((object)(xsiType.Name) != (object)(this.id222_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id223_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        // id223_Item routes to detector B and id224_Item to detector A, each
                        // called with checkType false.
                        return this.Read100_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id224_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read66_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            // A non-nil element with no subtype given cannot be built, so the read fails here.
            throw this.CreateAbstractTypeException("FLD_Command_EmissionWavelength1", "");
        }
        
        /// <summary>
        /// Reads an FLD_DetA_Command_ExcitationWavelength2 element, the second excitation
        /// wavelength command for detector A, with one double Wavelength child.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 Read68_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The expected type name is id221_Item; the ExcitationWavelength2 dispatcher
                // routes that name here.
                if (((object)(xsiType.Name) != (object)(this.id221_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2();
            // Slot 0 marks Wavelength as read so later duplicates are reported instead of applied.
            bool[] paramsRead = new bool[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations22 = 0;
            int readerCount22 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (((object)(base.Reader.LocalName) == (object)(this.id296_Wavelength)) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // Stores the parsed Wavelength; "NaN" is accepted by the XML double format
                        // and stored as NaN, since no check on the value follows.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        base.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Wavelength");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations22, ref readerCount22);
            }
            // Consumes the end tag of the element before returning the object.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an FLD_DetB_Command_ExcitationWavelength2 element, the detector B counterpart of
        /// the reader above, with the same single Wavelength child.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 Read101_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only id220_Item in namespace id2_Item is accepted, matching the name the
                // dispatcher tests for detector B.
                if (((object)(xsiType.Name) != (object)(this.id220_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2();
            bool[] paramsRead = new bool[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)), null);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations24 = 0;
            int readerCount24 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (((object)(base.Reader.LocalName) == (object)(this.id296_Wavelength)) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // The first Wavelength element is parsed as a double and flagged, so later
                        // ones go to UnknownNode.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        base.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Wavelength");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations24, ref readerCount24);
            }
            // The end tag is consumed, leaving the reader after this element.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract FLD_Command_ExcitationWavelength2 and routes
        /// it by xsi:type to the detector B or detector A reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2 Read67_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Routing runs only when xsi:type is present and differs from the abstract name
                // id219_Item; id220_Item leads to detector B and id221_Item to detector A.
                if (((object)(xsiType.Name) != (object)(this.id219_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id220_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read101_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id221_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read68_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((flag == true)) {
                return null;
            }
            // Reached when the element is not nil and names no concrete subtype, so no object can
            // be created and the read stops with an exception.
            throw this.CreateAbstractTypeException("FLD_Command_ExcitationWavelength2", "");
        }
    }
}
