/*
 * Reads the UVD detector command objects of a method file from XML, with one private reader per
 * type, all working on the shared Reader of the XmlSerializationReader base. Readers for abstract
 * types, namely UVD_Command and the Mark, Zero, SPD_Plot and RecorderOutputRange groups, build
 * nothing themselves: they inspect xsi:type and pass the element to the reader of the named type
 * with checkType false, so the attribute is not checked twice. Concrete readers check xsi:type and
 * handle xsi:nil, then create the object, report stray attributes and child nodes through
 * UnknownNode, and fill their few known children as doubles. Each reader starts on an element's
 * start tag and ends just past that element.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads a UVD_DetA_Command_RecorderOutputRange, whose only known child is RecorderRange,
        /// parsed as a double and stored through the property declared on the base
        /// UVD_Command_RecorderOutputRange. It is called directly, or by Read133 and Read152 with
        /// checkType false once xsi:type has already chosen this type. It returns null only when
        /// isNullable is true and the element is marked xsi:nil.
        /// </summary>
        private UVD_DetA_Command_RecorderOutputRange Read134_Item(bool isNullable, bool checkType) {
            // With checkType false, xsiType stays null and the type check below is skipped. This
            // is how the dispatching readers avoid reading the attribute a second time.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull reports xsi:nil="true" and, when it finds it, consumes the element.
                // Without isNullable, a nil marker is not looked at and the element is read as
                // normal content.
                isNull = this.ReadNull();
            }
            if (checkType) {
                // If there is no xsi:type, the element is taken to be of this type.
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Names are compared by reference against the id fields, not by value, so this
                    // relies on those fields and the reader sharing atomized strings from one name
                    // table. Any other type throws here, the base RecorderOutputRange and the DetB
                    // variant included, because this reader does no dispatching of its own.
                    if (((((object)(xsiType.Name)) != ((object)(this.id103_Item))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        // The exception carries the rejected qualified name. Nothing has been
                        // consumed past the start tag at this point except a nil element.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Nil is tested only after the type check, so a nil element with an xsi:type this
            // reader rejects still throws rather than yielding null.
            if (isNull) {
                return null;
            }
            // The object is created before any content is read, so an empty element, or one
            // holding only unknown content, still yields an instance with its constructor values.
            UVD_DetA_Command_RecorderOutputRange o = new UVD_DetA_Command_RecorderOutputRange();
            // One flag for the single known child, RecorderRange. Once it is set, a repeated
            // RecorderRange element no longer matches and is treated as unknown.
            bool[] paramsRead = new bool[1];
            // Every attribute except xmlns declarations goes to UnknownNode, and none of them sets
            // a property.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves back from the attribute list to the element node so that IsEmptyElement and
            // ReadStartElement see the element itself.
            this.Reader.MoveToElement();
            // A self-closing element has no end tag, so Skip moves past it and ReadEndElement must
            // not run. RecorderRange keeps its constructor value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            // MoveToContent steps over whitespace, comments and processing instructions, so the
            // loop starts on a child element, on text or on the end tag.
            this.Reader.MoveToContent();
            int whileIterations3 = 0;
            // These counters belong to CheckReaderCount, which watches that each pass of the loop
            // moves the reader forward.
            int readerCount22 = this.ReaderCount;
            // The loop runs until this element's end tag, or until the input runs out (NodeType
            // None) in truncated XML.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(this.id251_RecorderRange))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        ((UVD_Command_RecorderOutputRange)(o)).RecorderRange = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Reports an element with another name or namespace, or a second
                        // RecorderRange. The string names the expected element for the UnknownNode
                        // diagnostics.
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    // Text or CDATA directly inside the element is not part of the content either
                    // and is reported the same way.
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                // Skips insignificant nodes again after each child, so the loop condition sees the
                // next real node.
                this.Reader.MoveToContent();
                // Throws if the reader stops advancing, which would otherwise turn malformed
                // content into an endless loop.
                this.CheckReaderCount(ref whileIterations3, ref readerCount22);
            }
            // Consumes the closing tag, leaving the reader on the node after this element so the
            // caller can go on with its siblings.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a UVD_DetB_Command_RecorderOutputRange in the same way as Read134 reads the DetA
        /// variant. Only a missing xsi:type or the DetB name is accepted, and RecorderRange is
        /// again set through the base UVD_Command_RecorderOutputRange property.
        /// </summary>
        private UVD_DetB_Command_RecorderOutputRange Read148_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // The DetA name is rejected here as well, since choosing between the two
                    // variants belongs to Read133 and Read152.
                    if (((((object)(xsiType.Name)) != ((object)(this.id102_Item))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // A nil element returns null only if isNullable was true when the check above ran.
            if (isNull) {
                return null;
            }
            UVD_DetB_Command_RecorderOutputRange o = new UVD_DetB_Command_RecorderOutputRange();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty DetB element returns an object whose RecorderRange is left at its
            // constructor value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations11 = 0;
            int readerCount46 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first RecorderRange in this namespace is parsed. Duplicates and any
                    // other elements fall through to UnknownNode below.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(this.id251_RecorderRange))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        ((UVD_Command_RecorderOutputRange)(o)).RecorderRange = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":RecorderRange");
                }
                this.Reader.MoveToContent();
                // Guards against a pass that fails to move the reader forward, as in the other
                // readers.
                this.CheckReaderCount(ref whileIterations11, ref readerCount46);
            }
            // Leaves the reader just past this element's end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract UVD_Command_RecorderOutputRange. It never
        /// builds an object: it forwards to the DetB or DetA reader named by xsi:type, returns null
        /// for a nil element, or throws.
        /// </summary>
        private UVD_Command_RecorderOutputRange Read133_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                // Without an xsi:type the concrete variant cannot be known, so control falls
                // through to the abstract-type exception below unless the element is nil.
                if (((object)(xsiType) == null)) {
                }
                else {
                    // An xsi:type that names this abstract type itself also skips the dispatch and
                    // ends at the abstract-type exception.
                    if (((((object)(xsiType.Name)) != ((object)(this.id101_Item))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        // Example: an xsi:type naming the DetB type goes to Read148 with checkType
                        // false, and isNullable is passed on unchanged. The DetB name is tested
                        // before DetA, but because the names differ the order does not change
                        // which reader runs.
                        if (((((object)(xsiType.Name)) == ((object)(this.id102_Item))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read148_Item(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id103_Item))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read134_Item(isNullable, false);
                        }
                        // Any other name is rejected, command types from other groups included.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // This is reached with isNull true only for a nil element whose xsi:type was absent or
            // named this abstract type.
            if (isNull) {
                return null;
            }
            // Reached when xsi:type is missing or names this abstract type and the element is not
            // nil. No object can be built in that case.
            throw this.CreateAbstractTypeException("UVD_Command_RecorderOutputRange", "");
        }
        
        /// <summary>
        /// Reads a UVD_DetA_Command_SPD_Plot, whose content carries no property values at all.
        /// Whatever the XML holds, the object is returned as its constructor built it, or null for
        /// a nil element when isNullable is true.
        /// </summary>
        private UVD_DetA_Command_SPD_Plot Read136_UVD_DetA_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Only this exact type name is accepted. Both the DetB variant and the base
                    // SPD_Plot name throw.
                    if (((((object)(xsiType.Name)) != ((object)(this.id100_UVD_DetA_Command_SPD_Plot))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            UVD_DetA_Command_SPD_Plot o = new UVD_DetA_Command_SPD_Plot();
            // The flag array has zero length because there is no known child to track.
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // <X/> and <X></X> give the same result. The first is handled here, the second by the
            // loop below running zero times.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations18 = 0;
            int readerCount91 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Every child element is unknown here. The empty expected-name string reflects
                    // that no child is valid.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    // Text content is reported in the same way.
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Keeps unexpected content from stalling the loop.
                this.CheckReaderCount(ref whileIterations18, ref readerCount91);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a UVD_DetB_Command_SPD_Plot, the DetB counterpart of Read136. It accepts only its
        /// own type name or no xsi:type, and reads no properties from the content.
        /// </summary>
        private UVD_DetB_Command_SPD_Plot Read149_UVD_DetB_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // The DetA SPD_Plot name is rejected here. Only Read135 and Read152 pick
                    // between the variants.
                    if (((((object)(xsiType.Name)) != ((object)(this.id99_UVD_DetB_Command_SPD_Plot))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            UVD_DetB_Command_SPD_Plot o = new UVD_DetB_Command_SPD_Plot();
            // Zero-length flag array, as no child element maps to a property.
            bool[] paramsRead = new bool[0];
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
            int whileIterations29 = 0;
            int readerCount125 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Children of every kind go to UnknownNode, which moves past each one, so
                    // unexpected content does not stop the element from being read.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations29, ref readerCount125);
            }
            // Consumes the end tag of the non-empty form.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract UVD_Command_SPD_Plot. It dispatches on
        /// xsi:type to the DetB or DetA reader, and otherwise returns null for a nil element or
        /// throws.
        /// </summary>
        private UVD_Command_SPD_Plot Read135_UVD_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // The dispatch runs only when xsi:type is present and differs from this
                    // abstract type's own name.
                    if (((((object)(xsiType.Name)) != ((object)(this.id98_UVD_Command_SPD_Plot))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        // The DetB name is checked first, then DetA. Each match hands over with
                        // checkType false, so the target reader does not look at xsi:type again.
                        if (((((object)(xsiType.Name)) == ((object)(this.id99_UVD_DetB_Command_SPD_Plot))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read149_UVD_DetB_Command_SPD_Plot(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id100_UVD_DetA_Command_SPD_Plot))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read136_UVD_DetA_Command_SPD_Plot(isNullable, false);
                        }
                        // Rejects any other name, including types from the other command groups.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            // A non-nil element without a concrete xsi:type cannot be built, so it ends here.
            throw this.CreateAbstractTypeException("UVD_Command_SPD_Plot", "");
        }
        
        /// <summary>
        /// Reads a UVD_DetA_Command_Zero, a type with no content read from XML. It checks xsi:type
        /// and nil, creates the object, and passes any attributes and children to UnknownNode.
        /// </summary>
        private UVD_DetA_Command_Zero Read138_UVD_DetA_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Only the DetA Zero name, or no xsi:type, is accepted here.
                    if (((((object)(xsiType.Name)) != ((object)(this.id97_UVD_DetA_Command_Zero))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Nil is honoured only if isNullable let ReadNull run above.
            if (isNull) {
                return null;
            }
            UVD_DetA_Command_Zero o = new UVD_DetA_Command_Zero();
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns the new object at once, with no end tag to consume.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations40 = 0;
            int readerCount159 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // No child is known, so every element is reported with an empty expected-name
                    // list.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations40, ref readerCount159);
            }
            // Reached after every child has been reported. The closing tag is consumed here.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a UVD_DetB_Command_Zero in the same way as Read138 reads the DetA variant. No
        /// property is taken from the XML.
        /// </summary>
        private UVD_DetB_Command_Zero Read150_UVD_DetB_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // The DetA and base Zero names throw here.
                    if (((((object)(xsiType.Name)) != ((object)(this.id96_UVD_DetB_Command_Zero))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            UVD_DetB_Command_Zero o = new UVD_DetB_Command_Zero();
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element is skipped and its default object returned.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations51 = 0;
            int readerCount192 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Any child element is reported as unknown.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations51, ref readerCount192);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract UVD_Command_Zero by dispatching on xsi:type to
        /// the DetB or DetA Zero reader.
        /// </summary>
        private UVD_Command_Zero Read137_UVD_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((((object)(xsiType.Name)) != ((object)(this.id95_UVD_Command_Zero))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        // Example: an xsi:type naming the DetB Zero type calls Read150 with the
                        // same isNullable and checkType false.
                        if (((((object)(xsiType.Name)) == ((object)(this.id96_UVD_DetB_Command_Zero))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read150_UVD_DetB_Command_Zero(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id97_UVD_DetA_Command_Zero))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read138_UVD_DetA_Command_Zero(isNullable, false);
                        }
                        // Rejects names outside the Zero group.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            // Thrown for a non-nil element with no xsi:type, or with the abstract Zero name
            // itself.
            throw this.CreateAbstractTypeException("UVD_Command_Zero", "");
        }
        
        /// <summary>
        /// Reads a UVD_DetA_Command_Mark, which, like the Zero and SPD_Plot variants, has no
        /// content read into properties.
        /// </summary>
        private UVD_DetA_Command_Mark Read140_UVD_DetA_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Only the DetA Mark name is accepted, and DetB or the base Mark name throw.
                    if (((((object)(xsiType.Name)) != ((object)(this.id94_UVD_DetA_Command_Mark))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            UVD_DetA_Command_Mark o = new UVD_DetA_Command_Mark();
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element yields the object immediately.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations62 = 0;
            int readerCount225 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Every child element is unknown to this type.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations62, ref readerCount225);
            }
            // Consumes the end tag so the caller resumes after the element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a UVD_DetB_Command_Mark in the same way as Read140 reads the DetA variant.
        /// </summary>
        private UVD_DetB_Command_Mark Read151_UVD_DetB_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // The DetA and base Mark names are rejected here.
                    if (((((object)(xsiType.Name)) != ((object)(this.id93_UVD_DetB_Command_Mark))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            UVD_DetB_Command_Mark o = new UVD_DetB_Command_Mark();
            bool[] paramsRead = new bool[0];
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
            int whileIterations73 = 0;
            int readerCount258 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Child elements and text are all reported through UnknownNode.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations73, ref readerCount258);
            }
            // Leaves the reader after the closing tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract UVD_Command_Mark by forwarding to the DetB or
        /// DetA Mark reader that xsi:type names.
        /// </summary>
        private UVD_Command_Mark Read139_UVD_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((((object)(xsiType.Name)) != ((object)(this.id92_UVD_Command_Mark))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        // Each match forwards with checkType false and the caller's isNullable.
                        if (((((object)(xsiType.Name)) == ((object)(this.id93_UVD_DetB_Command_Mark))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read151_UVD_DetB_Command_Mark(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id94_UVD_DetA_Command_Mark))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read140_UVD_DetA_Command_Mark(isNullable, false);
                        }
                        // Any other xsi:type name, in any namespace, is rejected.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            // Thrown when no concrete Mark type is given and the element is not nil.
            throw this.CreateAbstractTypeException("UVD_Command_Mark", "");
        }
        
        /// <summary>
        /// Entry reader for any element declared as the abstract UVD_Command. It tests xsi:type
        /// against 33 type names, three per group (base, DetB, DetA) for Mark, Zero, SPD_Plot,
        /// RecorderOutputRange, Waste, CellTemperature, PolarityType, Response, Lamp, Wavelength2
        /// and Wavelength1. It then forwards to the matching type's reader with checkType false.
        /// </summary>
        private UVD_Command Read152_UVD_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // An xsi:type that names UVD_Command itself bypasses the dispatch and ends at
                    // the abstract-type exception, just as a missing xsi:type does.
                    if (((((object)(xsiType.Name)) != ((object)(this.id91_UVD_Command))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        // The base Mark name goes to Read139, which, called with checkType false,
                        // has no xsi:type to dispatch on. It therefore returns null for a nil
                        // element or throws the abstract-type exception. The DetB and DetA names
                        // go straight to their own readers.
                        if (((((object)(xsiType.Name)) == ((object)(this.id92_UVD_Command_Mark))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read139_UVD_Command_Mark(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id93_UVD_DetB_Command_Mark))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read151_UVD_DetB_Command_Mark(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id94_UVD_DetA_Command_Mark))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read140_UVD_DetA_Command_Mark(isNullable, false);
                        }
                        // The Zero group works like the Mark group: its base name reaches Read137,
                        // which can only return null or throw, and its variants reach Read150 and
                        // Read138.
                        if (((((object)(xsiType.Name)) == ((object)(this.id95_UVD_Command_Zero))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read137_UVD_Command_Zero(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id96_UVD_DetB_Command_Zero))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read150_UVD_DetB_Command_Zero(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id97_UVD_DetA_Command_Zero))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read138_UVD_DetA_Command_Zero(isNullable, false);
                        }
                        // The SPD_Plot and RecorderOutputRange groups follow the same pattern,
                        // with their base names going to Read135 and Read133.
                        if (((((object)(xsiType.Name)) == ((object)(this.id98_UVD_Command_SPD_Plot))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read135_UVD_Command_SPD_Plot(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id99_UVD_DetB_Command_SPD_Plot))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read149_UVD_DetB_Command_SPD_Plot(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id100_UVD_DetA_Command_SPD_Plot))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read136_UVD_DetA_Command_SPD_Plot(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id101_Item))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read133_Item(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id102_Item))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read148_Item(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id103_Item))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read134_Item(isNullable, false);
                        }
                        // Waste and the later groups are forwarded the same way, with the base,
                        // DetB and DetA names each going to their own reader.
                        if (((((object)(xsiType.Name)) == ((object)(this.id104_UVD_Command_Waste))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read131_UVD_Command_Waste(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id105_UVD_DetB_Command_Waste))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read147_UVD_DetB_Command_Waste(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id106_UVD_DetA_Command_Waste))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read132_UVD_DetA_Command_Waste(isNullable, false);
                        }
                        // The names are tested one by one in a fixed order, and since all 33
                        // differ, the order affects only how many comparisons run.
                        if (((((object)(xsiType.Name)) == ((object)(this.id107_UVD_Command_CellTemperature))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read129_UVD_Command_CellTemperature(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id108_Item))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read146_Item(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id109_Item))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read130_Item(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id110_UVD_Command_PolarityType))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read127_UVD_Command_PolarityType(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id111_UVD_DetB_Command_PolarityType))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read145_UVD_DetB_Command_PolarityType(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id112_UVD_DetA_Command_PolarityType))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read128_UVD_DetA_Command_PolarityType(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id113_UVD_Command_Response))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read125_UVD_Command_Response(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id114_UVD_DetB_Command_Response))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read144_UVD_DetB_Command_Response(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id115_UVD_DetA_Command_Response))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read126_UVD_DetA_Command_Response(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id116_UVD_Command_Lamp))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read123_UVD_Command_Lamp(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id117_UVD_DetB_Command_Lamp))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read143_UVD_DetB_Command_Lamp(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id118_UVD_DetA_Command_Lamp))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read124_UVD_DetA_Command_Lamp(isNullable, false);
                        }
                        // The Wavelength2 and Wavelength1 groups are the last to be tested.
                        if (((((object)(xsiType.Name)) == ((object)(this.id119_UVD_Command_Wavelength2))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read121_UVD_Command_Wavelength2(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id120_UVD_DetB_Command_Wavelength2))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read142_UVD_DetB_Command_Wavelength2(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id121_UVD_DetA_Command_Wavelength2))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read122_UVD_DetA_Command_Wavelength2(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id122_UVD_Command_Wavelength1))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read119_UVD_Command_Wavelength1(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id123_UVD_DetB_Command_Wavelength1))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read141_UVD_DetB_Command_Wavelength1(isNullable, false);
                        }
                        if (((((object)(xsiType.Name)) == ((object)(this.id124_UVD_DetA_Command_Wavelength1))) 
                                    && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                            return this.Read120_UVD_DetA_Command_Wavelength1(isNullable, false);
                        }
                        // An xsi:type outside these 33 names, or in another namespace, throws.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // A nil element is returned as null only when isNullable was true and xsi:type was
            // absent or named UVD_Command.
            if (isNull) {
                return null;
            }
            // A non-nil element without a concrete xsi:type cannot become an object, so the
            // abstract-type exception is thrown.
            throw this.CreateAbstractTypeException("UVD_Command", "");
        }
        
        /// <summary>
        /// Reads an Integrated_UVD_Command_Wavelength1, a type this class reads without any
        /// dispatch. Its one known child is Wavelength, parsed as a double and assigned directly to
        /// the object's own property.
        /// </summary>
        private Integrated_UVD_Command_Wavelength1 Read153_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Any xsi:type other than this type's own name throws.
                    if (((((object)(xsiType.Name)) != ((object)(this.id90_Item))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Integrated_UVD_Command_Wavelength1 o = new Integrated_UVD_Command_Wavelength1();
            // One flag, for the single Wavelength child.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element leaves Wavelength at its constructor value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations84 = 0;
            int readerCount292 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Example: <Wavelength>254</Wavelength> sets Wavelength to 254.0. A second
                    // Wavelength or any other child goes to UnknownNode, and a missing one leaves
                    // the constructor's value.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(this.id248_Wavelength))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // The expected-name string lists Wavelength for the UnknownNode
                        // diagnostics.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                // Guards against a loop pass that does not advance the reader.
                this.CheckReaderCount(ref whileIterations84, ref readerCount292);
            }
            // Consumes the closing tag of the Wavelength1 element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Integrated_UVD_Command_Wavelength2. It works like Read153 and shares the same
        /// Wavelength name id, differing only in the xsi:type name it accepts and the object it
        /// creates.
        /// </summary>
        private Integrated_UVD_Command_Wavelength2 Read154_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Only this type's own name, or no xsi:type, is accepted.
                    if (((((object)(xsiType.Name)) != ((object)(this.id89_Item))) 
                                || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Integrated_UVD_Command_Wavelength2 o = new Integrated_UVD_Command_Wavelength2();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns the new object unchanged.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations95 = 0;
            int readerCount325 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Wavelength element in this namespace is parsed, and later
                    // ones are reported as unknown.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName)) == ((object)(this.id248_Wavelength))) 
                                && (((object)(this.Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations95, ref readerCount325);
            }
            // Leaves the reader on the node following this element.
            this.ReadEndElement();
            return o;
        }
    }
}
