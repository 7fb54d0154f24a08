/*
 * Reads XML elements into the FLD command-response, temperature-control, gain, sensitivity,
 * analog-output-1-range and analog-output-2-range objects of the time-program data, with one DetA
 * and one DetB class under each of these six abstract bases. For each base, a dispatcher method
 * reads the xsi:type attribute and hands off to the DetA or DetB reader with type checking turned
 * off. It throws when the type is missing, names the abstract base itself or is unknown. Each
 * concrete reader follows the same steps: check the type, create the object, pass stray attributes
 * to UnknownNode, loop over child elements assigning at most one named value, and consume the end
 * tag. All methods move the shared Reader cursor of the XmlSerializationReader base, so each is
 * entered on its element's start tag.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Autosampler のメソッドのシリアライザクラスです。
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads one FLD_DetA_Command_Response element into a new object and sets its single
        /// Response value. It is called directly, or from Read81_FLD_Command_Response, which passes
        /// checkType false once it has matched the xsi:type itself.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response Read82_FLD_DetA_Command_Response(bool isNullable, bool checkType) {
            // The xsi:type attribute is looked up only when checkType is true. Otherwise xsiType
            // stays null and the type test below is skipped, so the dispatcher does not check the
            // same type twice.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull is consulted only when the caller allows null. For an element carrying
            // xsi:nil="true" it reports true and moves past the element, so the method can return
            // null without reading any content.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The type is validated before the null result is returned. An element that is nil but
            // carries a foreign xsi:type therefore fails with an unknown-type exception instead of
            // yielding null. A missing xsi:type is accepted and read as this type.
            if ((checkType && (xsiType != null))) {
                // Both parts must match: a type with the right name in a namespace other than
                // id2_Item is rejected as well.
                if (((xsiType.Name != this.id200_FLD_DetA_Command_Response) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // This point is reached only after the type check has passed, so a nil element of an
            // acceptable type yields null here.
            if (isNull) {
                return null;
            }
            // The object is created before attributes or children are read. An element with no
            // recognised child still returns an instance, and its Response keeps whatever value
            // the constructor gives it.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response();
            // There is one flag per readable member. paramsRead[0] records whether Response has
            // been assigned, so a repeated Response element cannot overwrite the first.
            bool[] paramsRead = new bool[1];
            // The element takes no attributes of its own. Every attribute except namespace
            // declarations is passed to UnknownNode together with the target object.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // MoveToNextAttribute leaves the cursor on the last attribute. Moving back to the
            // element is required first, because IsEmptyElement and ReadStartElement both look at
            // the element node itself.
            this.Reader.MoveToElement();
            // A self-closing element has no children and no end tag. Skip steps past it and the
            // object is returned without calling ReadEndElement, which would otherwise look for a
            // closing tag that does not exist.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then skips whitespace, comments and processing
            // instructions, so the loop starts on the first child element or on the closing tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // whileIterations0 and readerCount0 are the progress-tracking pair passed by reference
            // to CheckReaderCount at the end of each pass.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // The loop runs until this element's closing tag or the end of input (NodeType None).
            // Each child is consumed whole by ReadElementString or UnknownNode, so an inner end
            // tag never ends the loop early.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A child is taken as the value only when it is the first Response element in
                    // namespace id2_Item. A second Response, a Response in another namespace, or
                    // any other element name falls to the else branch.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id298_Response) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)(o)).Response = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // The value comes from ReadElementString through XmlConvert.ToInt32. So
                        // <Response>3</Response> sets Response to 3, while text such as 3.5 or a
                        // number beyond Int32 range throws. The flag is set only after the
                        // assignment, so a failed conversion leaves it unset.
                        paramsRead[0] = true;
                    }
                    else {
                        // Elements that do not qualify are passed to UnknownNode, and the
                        // ":Response" text names the expected element for the unknown-node report.
                        this.UnknownNode(((object)(o)), ":Response");
                    }
                }
                else {
                    // Non-element content at this level, such as text between children, is routed
                    // the same way, so stray text is never taken as the Response value.
                    this.UnknownNode(((object)(o)), ":Response");
                }
                // Moves to the next significant node so the loop condition sees an element or an
                // end tag, not whitespace.
                this.Reader.MoveToContent();
                // CheckReaderCount compares the reader's progress against readerCount0 and counts
                // passes in whileIterations0. This stops a pass that failed to advance the reader
                // from repeating forever.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag so the caller resumes at the node after this element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Follows the same steps as Read82_FLD_DetA_Command_Response but for the DetB class. The
        /// expected xsi:type is id199_FLD_DetB_Command_Response, while the Response child and its
        /// Int32 conversion are shared through the FLD_Command_Response base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response Read108_FLD_DetB_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // With checkType true, a DetA type name is rejected here. Only
            // Read81_FLD_Command_Response chooses between the two classes.
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id199_FLD_DetB_Command_Response) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // When isNullable is false, isNull stays false, so any xsi:nil attribute is left to
            // the attribute loop below and the element is read as an ordinary instance.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response();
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
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Response child is kept. For
                    // <Response>1</Response><Response>2</Response> the stored value is 1, and the
                    // second element goes to UnknownNode.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id298_Response) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)(o)).Response = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Response");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Response");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // As in the DetA reader, the end tag is consumed only on the non-empty path; the
            // empty-element path has already left through Skip.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the abstract FLD_Command_Response. The xsi:type attribute decides which concrete
        /// reader builds the object, and this method never creates a FLD_Command_Response itself.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response Read81_FLD_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                // Any xsi:type other than the base name is tried against the two concrete names,
                // DetB first and then DetA. The chosen reader gets checkType false because the
                // type is already known, and isNullable is passed on unchanged.
                if (((xsiType.Name != this.id198_FLD_Command_Response) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id199_FLD_DetB_Command_Response) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read108_FLD_DetB_Command_Response(isNullable, false);
                    }
                    if (((xsiType.Name == this.id200_FLD_DetA_Command_Response) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read82_FLD_DetA_Command_Response(isNullable, false);
                    }
                    // A name that matches none of the three, or a right name in a namespace other
                    // than id2_Item, ends reading with an unknown-type exception.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Reached when xsi:type is absent, names FLD_Command_Response itself, or checkType was
            // false. In these cases a nil element gives null.
            if (isNull) {
                return null;
            }
            // In every other case there is no concrete class to create, so the element fails with
            // the abstract-type exception that names FLD_Command_Response.
            throw this.CreateAbstractTypeException("FLD_Command_Response", "");
        }
        
        /// <summary>
        /// Reads the DetA temperature-control element. Unlike the integer readers, its one child,
        /// Temperature, holds a Boolean that is stored through the
        /// FLD_Command_UseTemperatureControl base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl Read84_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                // The expected type name for this class is id197_Item, the same field the
                // dispatcher Read83_Item matches before handing off here with checkType false.
                if (((xsiType.Name != this.id197_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            // An empty element returns the object with Temperature left at whatever the
            // constructor set.
            if (this.Reader.IsEmptyElement) {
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
                    // XmlConvert.ToBoolean accepts true, false, 1 and 0 in lower case. So
                    // <Temperature>1</Temperature> sets Temperature to true, while yes or a
                    // capitalised True throws a FormatException.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id291_Temperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)(o)).Temperature = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A repeated Temperature element or any other child goes to UnknownNode
                        // and leaves any value already read unchanged.
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB counterpart of Read84_Item. It differs only in the expected type name id196_Item
        /// and the class created; Temperature is read the same way through the shared base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl Read109_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id196_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The child name id291_Temperature is the same field the DetA reader uses, so
                    // both classes accept the same element.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id291_Temperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)(o)).Temperature = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Chooses between the two temperature-control readers from xsi:type: id196_Item leads to
        /// Read109_Item for DetB, and id197_Item leads to Read84_Item for DetA.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl Read83_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                // Matching the base name id195_Item skips the hand-off. That leads to the
                // abstract-type exception below unless the element is nil.
                if (((xsiType.Name != this.id195_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id196_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read109_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id197_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read84_Item(isNullable, false);
                    }
                    // Any other type name, or a known name outside namespace id2_Item, throws at
                    // once.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Also reached when the method is called with checkType false, because no type
            // information is read then. Such a call can succeed only for a nil element with
            // isNullable true.
            throw this.CreateAbstractTypeException("FLD_Command_UseTemperatureControl", "");
        }
        
        /// <summary>
        /// Reads the DetA gain element, whose single child, Gain, is an Int32 stored through the
        /// FLD_Command_Gain base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain Read86_FLD_DetA_Command_Gain(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id194_FLD_DetA_Command_Gain) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // For example, <Gain>10</Gain> gives Gain = 10. XmlConvert tolerates
                    // whitespace around the digits, but an empty Gain element throws a
                    // FormatException because there is no integer to parse.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id299_Gain) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)(o)).Gain = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Gain");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Gain");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB gain reader, identical in its steps to Read86_FLD_DetA_Command_Gain apart from the
        /// expected type id193_FLD_DetB_Command_Gain and the class created.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain Read110_FLD_DetB_Command_Gain(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id193_FLD_DetB_Command_Gain) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            // A self-closing DetB gain element returns at once, with Gain not set from the XML.
            if (this.Reader.IsEmptyElement) {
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
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id299_Gain) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)(o)).Gain = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Gain");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Gain");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for the abstract gain type. DetB (id193_FLD_DetB_Command_Gain) is tried
        /// before DetA (id194_FLD_DetA_Command_Gain); the two names are distinct, so the order does
        /// not change which reader is chosen.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain Read85_FLD_Command_Gain(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id192_FLD_Command_Gain) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id193_FLD_DetB_Command_Gain) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read110_FLD_DetB_Command_Gain(isNullable, false);
                    }
                    if (((xsiType.Name == this.id194_FLD_DetA_Command_Gain) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read86_FLD_DetA_Command_Gain(isNullable, false);
                    }
                    // An unknown gain type name stops reading here with an exception instead of
                    // being skipped like an unknown child.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // A gain element with no xsi:type, or with the base name id192_FLD_Command_Gain,
            // cannot be read because this method has no class to create for it.
            throw this.CreateAbstractTypeException("FLD_Command_Gain", "");
        }
        
        /// <summary>
        /// Reads the DetA sensitivity element, with one Int32 child, Sensitivity, kept in the
        /// FLD_Command_Sensitivity base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity Read88_FLD_DetA_Command_Sensitivity(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id191_FLD_DetA_Command_Sensitivity) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Sensitivity is parsed with XmlConvert.ToInt32, so a sign is allowed.
                    // <Sensitivity>-2</Sensitivity> stores -2, while 2147483648 exceeds Int32 and
                    // throws an OverflowException.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id300_Sensitivity) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)(o)).Sensitivity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Sensitivity");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Sensitivity");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB sensitivity reader. It checks for id190_FLD_DetB_Command_Sensitivity and otherwise
        /// matches Read88_FLD_DetA_Command_Sensitivity step for step.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity Read111_FLD_DetB_Command_Sensitivity(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id190_FLD_DetB_Command_Sensitivity) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The same one-shot rule holds here: once paramsRead[0] is true, later
                    // Sensitivity children are reported as unknown and not parsed.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id300_Sensitivity) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)(o)).Sensitivity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Sensitivity");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Sensitivity");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Hands sensitivity elements to Read111_FLD_DetB_Command_Sensitivity for id190 or to
        /// Read88_FLD_DetA_Command_Sensitivity for id191, passing isNullable through and turning
        /// type checking off.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity Read87_FLD_Command_Sensitivity(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id189_FLD_Command_Sensitivity) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id190_FLD_DetB_Command_Sensitivity) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read111_FLD_DetB_Command_Sensitivity(isNullable, false);
                    }
                    if (((xsiType.Name == this.id191_FLD_DetA_Command_Sensitivity) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read88_FLD_DetA_Command_Sensitivity(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Reached for a non-nil element whose type is absent or is the base
            // id189_FLD_Command_Sensitivity; the abstract base is not created.
            throw this.CreateAbstractTypeException("FLD_Command_Sensitivity", "");
        }
        
        /// <summary>
        /// Reads the DetA element for analog output 1. Its only child, RecorderRange, is an Int32
        /// set through the FLD_Command_AnalogOutput1Range base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range Read90_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id188_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The child name id301_RecorderRange is shared by both analog outputs and both
                    // detector classes. The class of the created object, not the child name, shows
                    // which output the value belongs to.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id301_RecorderRange) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)).RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB analog-output-1 reader that expects xsi:type id187_Item; in all other respects it
        /// is the same as Read90_Item.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range Read112_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id187_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // As in the DetA reader, the RecorderRange text must be an Int32; for example
                    // <RecorderRange>5</RecorderRange> stores 5.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id301_RecorderRange) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)).RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Analog-output-1 dispatcher: id187_Item goes to Read112_Item for DetB, and id188_Item
        /// goes to Read90_Item for DetA.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range Read89_FLD_Command_AnalogOutput1Range(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id186_FLD_Command_AnalogOutput1Range) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id187_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read112_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id188_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read90_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // A non-nil element typed as id186_FLD_Command_AnalogOutput1Range, or with no type,
            // ends here with the abstract-type exception.
            throw this.CreateAbstractTypeException("FLD_Command_AnalogOutput1Range", "");
        }
        
        /// <summary>
        /// Reads the DetA element for analog output 2. It expects xsi:type id185_Item and stores
        /// RecorderRange through the FLD_Command_AnalogOutput2Range base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range Read92_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id185_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // RecorderRange is matched by the same id301_RecorderRange field as for output
                    // 1, so only the enclosing element's type tells the two outputs apart.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id301_RecorderRange) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)).RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// DetB analog-output-2 reader that expects xsi:type id184_Item; it otherwise mirrors
        /// Read92_Item.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range Read113_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id184_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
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
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id301_RecorderRange) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)).RecorderRange = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag of the DetB analog-output-2 element before returning the
            // filled object.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Analog-output-2 dispatcher: id184_Item selects Read113_Item for DetB, and id185_Item
        /// selects Read92_Item for DetA. The base name id183_FLD_Command_AnalogOutput2Range, or a
        /// missing type, ends in the abstract-type exception unless the element is nil.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range Read91_FLD_Command_AnalogOutput2Range(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (xsiType != null))) {
                if (((xsiType.Name != this.id183_FLD_Command_AnalogOutput2Range) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id184_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read113_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id185_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read92_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            throw this.CreateAbstractTypeException("FLD_Command_AnalogOutput2Range", "");
        }
    }
}
