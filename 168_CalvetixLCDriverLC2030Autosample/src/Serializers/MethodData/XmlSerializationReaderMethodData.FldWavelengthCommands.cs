#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    /// <summary>
    /// Every method below is private and works on the inherited Reader, so the caller decides where
    /// reading starts; the base class supplies GetXsiType, ReadNull, UnknownNode, CheckReaderCount,
    /// ReaderCount and the exception helpers these methods use.
    /// </summary>
    public class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// xsi:type name that Read71_Item treats as its own base type, so a match there is accepted
        /// only when the element is nil.
        /// </summary>
        private string id213_Item;
        
        /// <summary>
        /// xsi:type name that Read76_Item requires and that Read75_Item uses to route to
        /// Read76_Item.
        /// </summary>
        private string id209_Item;
        
        /// <summary>
        /// xsi:type name that Read107_FLD_DetB_Command_Lamp requires and that
        /// Read79_FLD_Command_Lamp uses to route to it.
        /// </summary>
        private string id202_FLD_DetB_Command_Lamp;
        
        /// <summary>
        /// xsi:type name that Read106_Item requires and that Read77_Item uses to route to
        /// Read106_Item.
        /// </summary>
        private string id205_Item;
        
        /// <summary>
        /// xsi:type name that Read74_Item requires and that Read73_Item uses to route to
        /// Read74_Item.
        /// </summary>
        private string id212_Item;
        
        /// <summary>
        /// xsi:type name that Read104_Item requires and that Read73_Item uses to route to
        /// Read104_Item.
        /// </summary>
        private string id211_Item;
        
        /// <summary>
        /// Local name of the only child element the lamp readers accept; compared by reference with
        /// Reader.LocalName.
        /// </summary>
        private string id297_XeLamp;
        
        /// <summary>
        /// xsi:type name that Read105_Item requires and that Read75_Item uses to route to
        /// Read105_Item.
        /// </summary>
        private string id208_Item;
        
        /// <summary>
        /// xsi:type name that Read103_Item requires and that Read71_Item uses to route to
        /// Read103_Item.
        /// </summary>
        private string id214_Item;
        
        /// <summary>
        /// Namespace that every xsi:type check and child-element check in this class compares
        /// against; a matching local name in any other namespace is treated as unknown.
        /// </summary>
        private string id2_Item;
        
        /// <summary>
        /// xsi:type name that Read77_Item treats as its own base type, accepted only for a nil
        /// element.
        /// </summary>
        private string id204_Item;
        
        /// <summary>
        /// xsi:type name that Read69_Item treats as its own base type, accepted only for a nil
        /// element.
        /// </summary>
        private string id216_Item;
        
        /// <summary>
        /// xsi:type name that Read73_Item treats as its own base type, accepted only for a nil
        /// element.
        /// </summary>
        private string id210_Item;
        
        /// <summary>
        /// xsi:type name that Read72_Item requires and that Read71_Item uses to route to
        /// Read72_Item.
        /// </summary>
        private string id215_Item;
        
        /// <summary>
        /// xsi:type name that Read102_Item requires and that Read69_Item uses to route to
        /// Read102_Item.
        /// </summary>
        private string id217_Item;
        
        /// <summary>
        /// Local name of the only child element every concrete wavelength reader accepts; compared
        /// by reference with Reader.LocalName.
        /// </summary>
        private string id296_Wavelength;
        
        /// <summary>
        /// xsi:type name that Read80_FLD_DetA_Command_Lamp requires and that
        /// Read79_FLD_Command_Lamp uses to route to it.
        /// </summary>
        private string id203_FLD_DetA_Command_Lamp;
        
        /// <summary>
        /// xsi:type name that Read70_Item requires and that Read69_Item uses to route to
        /// Read70_Item.
        /// </summary>
        private string id218_Item;
        
        /// <summary>
        /// xsi:type name that Read78_Item requires and that Read77_Item uses to route to
        /// Read78_Item.
        /// </summary>
        private string id206_Item;
        
        /// <summary>
        /// xsi:type name that Read75_Item treats as its own base type, accepted only for a nil
        /// element.
        /// </summary>
        private string id207_Item;
        
        /// <summary>
        /// xsi:type name that Read79_FLD_Command_Lamp treats as its own base type, accepted only
        /// for a nil element.
        /// </summary>
        private string id201_FLD_Command_Lamp;
        
        /// <summary>
        /// Reads one element into a new FLD_DetA_Command_EmissionWavelength2; isNullable lets
        /// xsi:nil yield null, and checkType makes a present xsi:type have to match. Read69_Item
        /// calls it with checkType false once it has matched the type itself.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 Read70_Item(bool isNullable, bool checkType) {
            // xsi:type is looked at only when checkType is set; with false the element is taken as
            // this type whatever its attribute says.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // With isNullable false, xsi:nil is never checked, so a nil element is read like any
            // other.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The type check runs before the nil result, so a nil element carrying a foreign
            // xsi:type still throws instead of yielding null; an element with no xsi:type passes.
            if ((checkType && (!(xsiType == null)))) {
                // Names are compared as object references, which holds only while these fields and
                // the reader's names are the same atomized instances from the reader's name table;
                // equal text in a different string instance would not match.
                if (((object)(xsiType.Name) != (object)(this.id218_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // The object exists before any content is read, so an empty element still returns an
            // instance whose Wavelength keeps whatever the type's constructor leaves.
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2();
            // One flag per readable child; the single slot records whether Wavelength has been
            // taken, so a repeated Wavelength element is treated as unknown and the first value
            // stays.
            bool[] paramsRead = new bool[1];
            // No attribute maps to a member: every attribute except a namespace declaration is
            // handed to UnknownNode along with the new object.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves back from the last attribute to the element node, which IsEmptyElement and
            // ReadStartElement need.
            this.Reader.MoveToElement();
            // A self-closing element such as <X/> has no end tag for ReadEndElement to consume, so
            // it is skipped whole and the object returned without a Wavelength assignment.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Consumes the start tag; MoveToContent then passes over whitespace, comments and
            // processing instructions to land on the first child, text or the end tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // The pass counter and the ReaderCount snapshot feed CheckReaderCount at the end of
            // each pass, which detects a pass that leaves the reader where it was.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Stops at this element's end tag, or at NodeType None if the input runs out first.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A foreign or repeated element goes to UnknownNode, whose last argument
                        // names the child that was expected at this point.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    // Text or CDATA lying directly inside the element lands here too, since
                    // MoveToContent has already stepped past whitespace and comments.
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                // Advances past non-content nodes so the loop condition sees the next child or the
                // end tag.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag, leaving the caller's reader on whatever follows this element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Same steps as Read70_Item for the DetB variant: a present xsi:type must be id217_Item in
        /// id2_Item, and both readers fill the same Wavelength property reached through
        /// FLD_Command_EmissionWavelength2.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 Read102_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id217_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element returns null here, after the type check and before any object is
            // created.
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // For an empty element the loop and ReadEndElement are never reached, so the returned
            // object carries no value read from the document.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // ReadElementString accepts only simple text, so a Wavelength element holding
                    // child markup makes it throw XmlException out of this method.
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        // With two Wavelength children, e.g. 280 then 300, the first is parsed and
                        // flagged, the second goes to UnknownNode, and Wavelength ends as 280.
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
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Reached only after the loop met an EndElement or ran out of input; in the second
            // case ReadEndElement has no end tag to consume.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as FLD_Command_EmissionWavelength2 by choosing a concrete
        /// reader from xsi:type; it never builds an object itself.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2 Read69_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                // Routing example: xsi:type id217_Item in id2_Item goes to Read102_Item,
                // id218_Item goes to Read70_Item, and any other name or namespace throws an
                // unknown-type exception.
                if (((object)(xsiType.Name) != (object)(this.id216_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id217_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        // checkType is passed as false because the type has just been matched;
                        // isNullable is passed on, and the concrete reader makes its own ReadNull
                        // check.
                        return this.Read102_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id218_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read70_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Reached when checkType is false, xsi:type is absent, or it names this base type;
            // only a nil element gets a result.
            if (isNull) {
                return null;
            }
            // A non-nil element that names no concrete subtype cannot become an object of this
            // type, so an abstract-type exception naming it is thrown.
            throw this.CreateAbstractTypeException("FLD_Command_EmissionWavelength2", "");
        }
        
        /// <summary>
        /// DetA reader for FLD_DetA_Command_ExcitationWavelength3; a present xsi:type must be
        /// id215_Item, and its one accepted child sets the Wavelength declared through
        /// FLD_Command_ExcitationWavelength3.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 Read72_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id215_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3();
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
            // Each method keeps its own numbered counter pair as locals, so nested or repeated
            // calls do not share loop state.
            int whileIterations2 = 0;
            int readerCount2 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB counterpart of Read72_Item; a present xsi:type must be id214_Item, and Wavelength
        /// lands on the same base-type property.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 Read103_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id214_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element such as <X/> returns at once; this matters because ReadStartElement
            // on it would leave no separate end tag for ReadEndElement.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Matching needs both the id296_Wavelength local name and the id2_Item
                    // namespace, so a Wavelength element in another namespace is passed to
                    // UnknownNode instead.
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for FLD_Command_ExcitationWavelength3: xsi:type id214_Item leads to
        /// Read103_Item, id215_Item to Read72_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3 Read71_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                // The inner tests run only when the name or namespace differs from id213_Item in
                // id2_Item; an exact match skips them and falls to the nil check.
                if (((object)(xsiType.Name) != (object)(this.id213_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id214_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read103_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id215_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read72_Item(isNullable, false);
                    }
                    // Thrown for any other type name, even when the element is nil, because this
                    // happens before the nil result.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Non-nil elements without a concrete xsi:type, including any read with checkType
            // false, always end here.
            throw this.CreateAbstractTypeException("FLD_Command_ExcitationWavelength3", "");
        }
        
        /// <summary>
        /// DetA reader for FLD_DetA_Command_EmissionWavelength3; a present xsi:type must be
        /// id212_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 Read74_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id212_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3();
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
            int whileIterations4 = 0;
            int readerCount4 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Example: a child Wavelength with text 365 in namespace id2_Item sets
                    // Wavelength to 365.0 and marks paramsRead[0], after which any further child
                    // is unknown.
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB reader for FLD_DetB_Command_EmissionWavelength3; a present xsi:type must be
        /// id211_Item, otherwise the steps match Read74_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 Read104_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id211_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // When the element is empty, Skip moves the reader past it so the caller continues at
            // the next sibling.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations5 = 0;
            int readerCount5 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for FLD_Command_EmissionWavelength3: xsi:type id211_Item leads to
        /// Read104_Item, id212_Item to Read74_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3 Read73_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                // Example: xsi:type equal to id212_Item in id2_Item fails this outer test, fails
                // the id211_Item test, passes the id212_Item test and returns Read74_Item's
                // result.
                if (((object)(xsiType.Name) != (object)(this.id210_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id211_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read104_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id212_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read74_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // With checkType false no routing happens at all, so a non-nil element can only throw
            // below.
            if (isNull) {
                return null;
            }
            throw this.CreateAbstractTypeException("FLD_Command_EmissionWavelength3", "");
        }
        
        /// <summary>
        /// DetA reader for FLD_DetA_Command_ExcitationWavelength4; a present xsi:type must be
        /// id209_Item, and its one child sets Wavelength through FLD_Command_ExcitationWavelength4.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 Read76_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id209_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4();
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
            int whileIterations6 = 0;
            int readerCount6 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Same acceptance rule as the other wavelength readers: first matching
                    // Wavelength only, parsed as an XSD double such as 1.2E2 giving 120.
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB reader for FLD_DetB_Command_ExcitationWavelength4; a present xsi:type must be
        /// id208_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 Read105_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id208_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Skipping an empty element bypasses CheckReaderCount and ReadEndElement, which only
            // apply once a start tag has been consumed.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations7 = 0;
            int readerCount7 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for FLD_Command_ExcitationWavelength4: xsi:type id208_Item leads to
        /// Read105_Item, id209_Item to Read76_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4 Read75_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                // Namespace counts as much as the name: a correct name in a namespace other than
                // id2_Item fails every test and throws.
                if (((object)(xsiType.Name) != (object)(this.id207_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id208_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read105_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id209_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read76_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Reached for a non-nil element whose xsi:type is absent or equal to id207_Item.
            throw this.CreateAbstractTypeException("FLD_Command_ExcitationWavelength4", "");
        }
        
        /// <summary>
        /// DetA reader for FLD_DetA_Command_EmissionWavelength4; a present xsi:type must be
        /// id206_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 Read78_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id206_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4();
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
            int whileIterations8 = 0;
            int readerCount8 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A child named Wavelength but read after one has been accepted goes to
                    // UnknownNode rather than overwriting the stored value.
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB reader for FLD_DetB_Command_EmissionWavelength4; a present xsi:type must be
        /// id205_Item, otherwise the steps match Read78_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 Read106_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id205_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4();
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
            int whileIterations9 = 0;
            int readerCount9 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)).@Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for FLD_Command_EmissionWavelength4: xsi:type id205_Item leads to
        /// Read106_Item, id206_Item to Read78_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4 Read77_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                // Example: with no xsi:type attribute GetXsiType gives null, this whole block is
                // skipped, and a non-nil element reaches the abstract-type exception.
                if (((object)(xsiType.Name) != (object)(this.id204_Item)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id205_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read106_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id206_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read78_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            throw this.CreateAbstractTypeException("FLD_Command_EmissionWavelength4", "");
        }
        
        /// <summary>
        /// Reads an FLD_DetA_Command_Lamp whose single accepted child is XeLamp; a present xsi:type
        /// must be id203_FLD_DetA_Command_Lamp.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp Read80_FLD_DetA_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id203_FLD_DetA_Command_Lamp)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element leaves XeLamp at whatever the type's constructor sets.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations10 = 0;
            int readerCount10 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // XeLamp is parsed by XmlConvert.ToInt32 in XSD integer form: text 1 gives 1,
                    // while 1.0 or a value outside the Int32 range throws. The value is set
                    // through the FLD_Command_Lamp cast.
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id297_XeLamp))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)).@XeLamp = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":XeLamp");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":XeLamp");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations10, ref readerCount10);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB lamp reader; a present xsi:type must be id202_FLD_DetB_Command_Lamp, and XeLamp is
        /// filled through the same base-type property as in Read80_FLD_DetA_Command_Lamp.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp Read107_FLD_DetB_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id202_FLD_DetB_Command_Lamp)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp();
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
            int whileIterations11 = 0;
            int readerCount11 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first matching XeLamp child is used; any other element, including a
                    // Wavelength child, goes to UnknownNode with XeLamp named as expected.
                    if (((!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id297_XeLamp))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)).@XeLamp = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":XeLamp");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":XeLamp");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations11, ref readerCount11);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for FLD_Command_Lamp: xsi:type id202_FLD_DetB_Command_Lamp leads to the DetB
        /// reader, id203_FLD_DetA_Command_Lamp to the DetA reader.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp Read79_FLD_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                // The DetB name is tested before the DetA name, though the two cannot both match
                // one xsi:type, so the order does not change the result.
                if (((object)(xsiType.Name) != (object)(this.id201_FLD_Command_Lamp)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id202_FLD_DetB_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read107_FLD_DetB_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id203_FLD_DetA_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read80_FLD_DetA_Command_Lamp(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // A non-nil lamp element without a concrete xsi:type throws here, naming
            // FLD_Command_Lamp with an empty namespace.
            throw this.CreateAbstractTypeException("FLD_Command_Lamp", "");
        }
    }
}

#pragma warning restore 1591
