/*
 * Reads XML elements into UV detector time-program command objects, either a single concrete
 * command or an abstract base chosen by xsi:type. The dispatcher readers (Read151_UVD_Command and
 * the family readers Read132_Item, Read134, Read136, Read138) look at xsi:type and hand the
 * element to a concrete reader with checkType set to false. Each concrete reader creates its
 * object and reports stray attributes. It then walks the children through the shared base.Reader
 * cursor and fills its one double field when that child is present. Every reader expects the
 * cursor on the element's start tag. On the non-null path it leaves the cursor after that element,
 * so callers can chain reads over siblings. Type and element names are matched by reference
 * against id fields, always within the namespace held in id2_Item.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Read133_Item reads one element into a new UVD_DetA_Command_RecorderOutputRange.
        /// isNullable lets an xsi:nil element yield null. checkType makes the method validate
        /// xsi:type itself. Read132_Item and Read151_UVD_Command pass false for checkType because
        /// they have already matched the type name before forwarding here.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange Read133_Item(bool isNullable, bool checkType) {
            // The xsi:type attribute is fetched only when the caller asks for checking; otherwise
            // xsiType stays null and the validation block below is skipped entirely.
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            // ReadNull is asked before any type test, so a nil element is recognised whatever
            // xsi:type it also carries.
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // The == on object compares string references, so a match needs the very instances
                // held in the id fields, as with names atomized in the reader's name table. A
                // missing xsi:type is accepted as this type. Any other xsi:type throws, even a
                // sibling type such as id150_Item, because this reader forwards to no subtype
                // readers.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id151_Item)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // The nil check comes after validation, so a nil element whose xsi:type is unexpected
            // still throws instead of returning null.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange();
            // Holds one flag per known child element. Slot 0 records that RecorderRange has been
            // read, so a repeated RecorderRange is treated as unknown and the first value is kept.
            System.Boolean[] paramsRead = new System.Boolean[1];
            // No attribute maps to a member. Every attribute that is not a namespace declaration
            // is handed to UnknownNode with the new object as context.
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            // The attribute loop leaves the cursor on the last attribute. Returning to the element
            // node is needed before IsEmptyElement and ReadStartElement, which act on the element
            // itself.
            base.Reader.MoveToElement();
            // A self-closing element has no children. The object is returned with RecorderRange at
            // whatever the constructor set. Skip moves past it so the caller continues at the next
            // sibling.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            // MoveToContent skips whitespace, comments and processing instructions, so the loop
            // sees only elements, text or the closing tag.
            base.Reader.MoveToContent();
            // whileIterations and readerCount are the counters CheckReaderCount uses to notice a
            // pass in which the reader stopped advancing.
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            // The loop ends at this element's end tag, or at None when there is nothing more to
            // read.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id301_RecorderRange))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)(o)).RecorderRange = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A second RecorderRange, or a RecorderRange element in another namespace,
                        // or any other element, goes to UnknownNode. The ":RecorderRange" argument
                        // lists the expected name for its report, and the element is consumed
                        // rather than stored.
                        base.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    // Text or CDATA directly inside the element reaches this branch and is handled
                    // as unknown content as well.
                    base.UnknownNode(((object)(o)), ":RecorderRange");
                }
                base.Reader.MoveToContent();
                // Runs once per pass, after MoveToContent, so every iteration is checked for
                // forward progress of the reader.
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes this element's end tag so the caller resumes at the next node after it.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read147_Item does for UVD_DetB_Command_RecorderOutputRange what Read133_Item does for
        /// the DetA type. It makes the same single RecorderRange read and treats unknown nodes the
        /// same way. It differs only in the object created and in accepting id150_Item as the
        /// xsi:type name.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange Read147_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            // Nil is detected before validation, as in the DetA reader, but acted on only after
            // the type check.
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // Only an absent xsi:type or id150_Item in namespace id2_Item passes. The DetA
                // name id151_Item throws here, although Read132_Item would accept it.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id150_Item)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null without creating an object or reading children.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange();
            // Slot 0 guards the single RecorderRange child; once it is set, later RecorderRange
            // elements fall to UnknownNode.
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Attributes other than namespace declarations are reported as unknown, since this
            // type maps none.
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            // Returns the cursor from the last attribute to the element node before the emptiness
            // test.
            base.Reader.MoveToElement();
            // An empty element yields a default object, and Skip steps over it so nothing below
            // runs.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            // Enters the element's content; from here the loop owns the cursor until the matching
            // end tag.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            // Snapshot of the reader's progress count, compared by CheckReaderCount on later
            // passes.
            int readerCount = base.ReaderCount;
            // The same two exits as the DetA reader: the closing tag, or no more input.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Example: a first <RecorderRange>0.5</RecorderRange> in id2_Item sets
                    // RecorderRange to 0.5 and sets slot 0. A second
                    // <RecorderRange>1</RecorderRange> in the same parent then fails the slot test
                    // and goes to UnknownNode, so 0.5 is kept.
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id301_RecorderRange))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)(o)).RecorderRange = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unmatched or repeated elements are consumed here with ":RecorderRange"
                        // as the expected-name hint.
                        base.UnknownNode(((object)(o)), ":RecorderRange");
                    }
                }
                else {
                    // Non-element content such as text is reported as unknown rather than ignored
                    // silently.
                    base.UnknownNode(((object)(o)), ":RecorderRange");
                }
                // Advances past skipped whitespace and comments so the loop test sees the next
                // meaningful node.
                base.Reader.MoveToContent();
                // Lets the base class detect a pass in which the cursor did not move.
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Reads the closing tag of this element, leaving the cursor on the following node.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read132_Item serves the RecorderOutputRange base type and never builds one itself. It
        /// returns null for a nil element or forwards to the DetA or DetB reader named by xsi:type.
        /// Trace: xsi:type id150_Item goes to Read147_Item, and id151_Item goes to Read133_Item. No
        /// xsi:type, or the base name id149_Item, on a non-nil element ends in an abstract-type
        /// exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange Read132_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            // Nil is checked first so that a nil element with no xsi:type can still return null
            // below.
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // An absent xsi:type, or the base name id149_Item, passes this test. That only
                // leads to the null return or the abstract-type exception further down.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id149_Item)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else {
                    if ((((object)(xsiType.Name) == (object)(this.id150_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // checkType is false because the type has already been matched. isNullable
                        // is passed through so the concrete reader makes its own nil test.
                        return this.Read147_Item(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id151_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // The DetA type goes to Read133_Item on the same terms as DetB above.
                        return this.Read133_Item(isNullable, false);
                            }
                    // Any xsi:type outside this family throws, so Zero, Mark or other command
                    // types cannot be read through this method.
                    throw this.CreateUnknownTypeException(xsiType);
                        }
            }
            // Reached only when xsi:type was missing or named the base type; a nil element returns
            // null here.
            if (isNull) return null;
            // A non-nil element with no concrete type cannot be turned into an object, so the read
            // fails with an abstract-type error naming UVD_Command_RecorderOutputRange.
            throw this.CreateAbstractTypeException("UVD_Command_RecorderOutputRange", "");
        }
        
        /// <summary>
        /// Read135_UVD_DetA_Command_SPD_Plot builds a UVD_DetA_Command_SPD_Plot that takes nothing
        /// from the XML. Every attribute, child element and text node is reported as unknown, so
        /// the returned object holds only what its constructor sets. It still validates xsi:type
        /// against id148_UVD_DetA_Command_SPD_Plot and honours xsi:nil.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot Read135_UVD_DetA_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // Accepts no xsi:type or exactly id148_UVD_DetA_Command_SPD_Plot; any other name
                // throws.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id148_UVD_DetA_Command_SPD_Plot)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null before any object is created.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot();
            System.Boolean[] paramsRead = new System.Boolean[0];
            // No attribute is mapped, so each non-namespace attribute is reported as unknown.
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            // Back on the element node so the emptiness test and ReadStartElement can work.
            base.Reader.MoveToElement();
            // The common case for a type with no members: a self-closing element returns the fresh
            // object at once.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            // This loop only drains content, since no child element is recognised.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The empty string passes no expected names to UnknownNode, because no child
                    // element is expected.
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    // Text and CDATA are reported the same way as child elements.
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                // Progress check, as in the other readers, so malformed content cannot spin the
                // loop forever.
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag after all content has been reported and skipped.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read148_UVD_DetB_Command_SPD_Plot is the DetB counterpart of
        /// Read135_UVD_DetA_Command_SPD_Plot. It maps no member, accepts only
        /// id147_UVD_DetB_Command_SPD_Plot or no xsi:type, and reports all content as unknown.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot Read148_UVD_DetB_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // The DetA name id148_UVD_DetA_Command_SPD_Plot fails here and throws; only
                // Read134_UVD_Command_SPD_Plot chooses between the two.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id147_UVD_DetB_Command_SPD_Plot)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // Nil elements yield null after passing the type check.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot();
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            // Leaves the attribute list and returns to the element node.
            base.Reader.MoveToElement();
            // A self-closing element ends the read immediately with a default object.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            // Runs until this element's end tag or the end of input, treating everything inside as
            // unknown.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Child elements carry no data for this type and are passed to UnknownNode
                    // with no expected names.
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Closes the element so the caller continues with its next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read134_UVD_Command_SPD_Plot serves the SPD_Plot base type and never instantiates it. It
        /// checks xsi:type against the DetB and DetA names and forwards with checkType false, or
        /// returns null for nil. Trace: xsi:type id147_UVD_DetB_Command_SPD_Plot goes to
        /// Read148_UVD_DetB_Command_SPD_Plot. A non-nil element without xsi:type throws an
        /// abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot Read134_UVD_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // The base name id146_UVD_Command_SPD_Plot passes this test, but only a nil
                // element can then succeed.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id146_UVD_Command_SPD_Plot)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else {
                    // The order of these tests does not matter, since each compares against a
                    // different name.
                    if ((((object)(xsiType.Name) == (object)(this.id147_UVD_DetB_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // Type already matched, so the concrete reader skips its own xsi:type
                        // check.
                        return this.Read148_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id148_UVD_DetA_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read135_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    }
                    // Any name outside the SPD_Plot family ends the read with an unknown-type
                    // exception.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // A non-nil SPD_Plot base element cannot be built, so the read fails here.
            throw this.CreateAbstractTypeException("UVD_Command_SPD_Plot", "");
        }
        
        /// <summary>
        /// Read137_UVD_DetA_Command_Zero has the same shape as the SPD_Plot readers. It accepts
        /// id145_UVD_DetA_Command_Zero or no xsi:type, returns null for nil, and otherwise returns
        /// a new object. All attributes and content of that object are reported as unknown.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero Read137_UVD_DetA_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // Only the DetA Zero name passes; the DetB name id144_UVD_DetB_Command_Zero throws
                // here.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id145_UVD_DetA_Command_Zero)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // Null is returned for a nil element before construction.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero();
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            base.Reader.MoveToElement();
            // A self-closing element gives a default UVD_DetA_Command_Zero without entering the
            // content loop.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            // Everything between the start and end tags is consumed as unknown nodes.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // The end tag is read last, leaving the cursor after the element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read149_UVD_DetB_Command_Zero is the DetB counterpart of Read137_UVD_DetA_Command_Zero.
        /// It maps no member, accepts id144_UVD_DetB_Command_Zero or no xsi:type, and drains all
        /// content as unknown.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero Read149_UVD_DetB_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // The DetA Zero name fails this test and throws; choosing between them is done by
                // Read136_UVD_Command_Zero.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id144_UVD_DetB_Command_Zero)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // Nil short-circuits to null once the type check has passed.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero();
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            base.Reader.MoveToElement();
            // Empty element: the default object is returned and Skip steps past it.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            // The loop reads nothing into the object and serves only to consume and report
            // content.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the closing tag of the DetB Zero element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read136_UVD_Command_Zero is the dispatcher for the Zero family. Trace: xsi:type
        /// id144_UVD_DetB_Command_Zero goes to Read149_UVD_DetB_Command_Zero, and
        /// id145_UVD_DetA_Command_Zero goes to Read137_UVD_DetA_Command_Zero. A nil element gives
        /// null. A non-nil element with no xsi:type or the base name id143_UVD_Command_Zero throws
        /// an abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero Read136_UVD_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // The base name or a missing xsi:type falls through to the nil test below.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id143_UVD_Command_Zero)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else {
                    if ((((object)(xsiType.Name) == (object)(this.id144_UVD_DetB_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // isNullable is passed on so the DetB reader can make its own nil test.
                        return this.Read149_UVD_DetB_Command_Zero(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id145_UVD_DetA_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read137_UVD_DetA_Command_Zero(isNullable, false);
                            }
                    // Names of other families throw here, even valid ones such as the Mark types.
                    throw this.CreateUnknownTypeException(xsiType);
                        }
            }
            if (isNull) return null;
            // A non-nil UVD_Command_Zero element has no concrete reader, so an abstract-type error
            // is raised.
            throw this.CreateAbstractTypeException("UVD_Command_Zero", "");
        }
        
        /// <summary>
        /// Read139_UVD_DetA_Command_Mark follows the member-less pattern. It validates against
        /// id142_UVD_DetA_Command_Mark, returns null for nil, and otherwise creates the object and
        /// reports every attribute and content node as unknown.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark Read139_UVD_DetA_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // Accepts only the DetA Mark name or no xsi:type.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id142_UVD_DetA_Command_Mark)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // Nil returns null before the object is constructed.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark();
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            base.Reader.MoveToElement();
            // Self-closing element: return the new object without reading content.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            // Drains the element's content, since no child is mapped.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Reads the end tag so the caller's cursor sits after this element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read150_UVD_DetB_Command_Mark is the DetB counterpart of Read139_UVD_DetA_Command_Mark.
        /// It accepts id141_UVD_DetB_Command_Mark or no xsi:type and maps no attribute or child.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark Read150_UVD_DetB_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // The DetA Mark name throws here; only the Mark and UVD_Command dispatchers choose
                // between DetA and DetB.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id141_UVD_DetB_Command_Mark)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // Nil element: null is returned after validation.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark();
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            base.Reader.MoveToElement();
            // Empty element returns the default object at once.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            // Every node inside goes to UnknownNode; none changes the object.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Closes the element after its content is drained.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read138_UVD_Command_Mark is the dispatcher for the Mark family. It sends
        /// id141_UVD_DetB_Command_Mark to Read150_UVD_DetB_Command_Mark and
        /// id142_UVD_DetA_Command_Mark to Read139_UVD_DetA_Command_Mark. It returns null for a nil
        /// element and throws an abstract-type exception for a non-nil element naming the base or
        /// no type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark Read138_UVD_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // Passing this test only leads to null or the abstract-type exception; no
                // UVD_Command_Mark object is ever created.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id140_UVD_Command_Mark)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else {
                    if ((((object)(xsiType.Name) == (object)(this.id141_UVD_DetB_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // Type already matched, so the concrete reader is called with checkType
                        // false.
                        return this.Read150_UVD_DetB_Command_Mark(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id142_UVD_DetA_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read139_UVD_DetA_Command_Mark(isNullable, false);
                            }
                    // Any other xsi:type, including one in a different namespace, throws.
                    throw this.CreateUnknownTypeException(xsiType);
                        }
            }
            if (isNull) return null;
            // A non-nil base Mark element cannot be read into an object.
            throw this.CreateAbstractTypeException("UVD_Command_Mark", "");
        }
        
        /// <summary>
        /// Read151_UVD_Command is the entry point for any UV detector command. It maps each
        /// accepted xsi:type name to a reader and never builds a UVD_Command itself. Concrete names
        /// go straight to their readers. A family base name goes to its dispatcher with checkType
        /// false, and that dispatcher then sees no xsi:type. Trace: xsi:type id140_UVD_Command_Mark
        /// calls Read138_UVD_Command_Mark, which returns null if nil and otherwise throws an
        /// abstract-type error for UVD_Command_Mark.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command Read151_UVD_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // A missing xsi:type, or the root name id139_UVD_Command, passes the test and ends
                // in null or the abstract-type exception.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id139_UVD_Command)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else {
                    // A family base name is forwarded to its dispatcher, which can only return
                    // null or throw, as traced above.
                    if ((((object)(xsiType.Name) == (object)(this.id140_UVD_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read138_UVD_Command_Mark(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id141_UVD_DetB_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // Concrete DetB and DetA names bypass the family dispatcher and go
                        // straight to their readers.
                        return this.Read150_UVD_DetB_Command_Mark(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id142_UVD_DetA_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read139_UVD_DetA_Command_Mark(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id143_UVD_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // The Zero family follows the same base, DetB, DetA pattern as the Mark
                        // family above.
                        return this.Read136_UVD_Command_Zero(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id144_UVD_DetB_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read149_UVD_DetB_Command_Zero(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id145_UVD_DetA_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read137_UVD_DetA_Command_Zero(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id146_UVD_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // The SPD_Plot base name goes to Read134_UVD_Command_SPD_Plot, which can
                        // only yield null or an error for it.
                        return this.Read134_UVD_Command_SPD_Plot(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id147_UVD_DetB_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read148_UVD_DetB_Command_SPD_Plot(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id148_UVD_DetA_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read135_UVD_DetA_Command_SPD_Plot(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id149_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // The RecorderOutputRange base goes to Read132_Item. The two names after
                        // it reach Read147_Item and Read133_Item directly, the only readers here
                        // that fill a RecorderRange value.
                        return this.Read132_Item(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id150_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read147_Item(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id151_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read133_Item(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id152_UVD_Command_Waste)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // The remaining tests cover the Waste, CellTemperature, PolarityType,
                        // Response, Lamp, Wavelength2 and Wavelength1 names, plus two Item names.
                        // Each is forwarded with checkType false in the same way.
                        return this.Read130_UVD_Command_Waste(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id153_UVD_DetB_Command_Waste)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read146_UVD_DetB_Command_Waste(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id154_UVD_DetA_Command_Waste)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read131_UVD_DetA_Command_Waste(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id155_UVD_Command_CellTemperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // The CellTemperature name and the two Item names that follow each have
                        // their own reader, chosen purely by the xsi:type string.
                        return this.Read128_UVD_Command_CellTemperature(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id156_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read145_Item(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id157_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read129_Item(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id158_UVD_Command_PolarityType)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // PolarityType names are grouped as base, DetB and DetA, like the other
                        // families.
                        return this.Read126_UVD_Command_PolarityType(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id159_UVD_DetB_Command_PolarityType)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read144_UVD_DetB_Command_PolarityType(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id160_UVD_DetA_Command_PolarityType)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read127_UVD_DetA_Command_PolarityType(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id161_UVD_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // Response names dispatch in the same base, DetB, DetA order.
                        return this.Read124_UVD_Command_Response(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id162_UVD_DetB_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read143_UVD_DetB_Command_Response(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id163_UVD_DetA_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read125_UVD_DetA_Command_Response(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id164_UVD_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // The Lamp family follows the same pattern.
                        return this.Read122_UVD_Command_Lamp(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id165_UVD_DetB_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read142_UVD_DetB_Command_Lamp(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id166_UVD_DetA_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read123_UVD_DetA_Command_Lamp(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id167_UVD_Command_Wavelength2)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // The Wavelength2 family follows the same pattern.
                        return this.Read120_UVD_Command_Wavelength2(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id168_UVD_DetB_Command_Wavelength2)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read141_UVD_DetB_Command_Wavelength2(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id169_UVD_DetA_Command_Wavelength2)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read121_UVD_DetA_Command_Wavelength2(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id170_UVD_Command_Wavelength1)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        // The Wavelength1 family is the last group tested before the fallback
                        // below.
                        return this.Read118_UVD_Command_Wavelength1(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id171_UVD_DetB_Command_Wavelength1)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read140_UVD_DetB_Command_Wavelength1(isNullable, false);
                            }
                    if ((((object)(xsiType.Name) == (object)(this.id172_UVD_DetA_Command_Wavelength1)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read119_UVD_DetA_Command_Wavelength1(isNullable, false);
                            }
                    // Any name not listed, or any name outside namespace id2_Item, ends the read
                    // with an unknown-type exception.
                    throw this.CreateUnknownTypeException(xsiType);
                        }
            }
            // Only a nil element without a concrete xsi:type returns null here.
            if (isNull) return null;
            // A non-nil element naming no concrete command cannot be built, so the read fails with
            // an abstract-type error for UVD_Command.
            throw this.CreateAbstractTypeException("UVD_Command", "");
        }
        
        /// <summary>
        /// Read152_Item reads an Integrated_UVD_Command_Wavelength1 with one double child,
        /// Wavelength. It accepts xsi:type id138_Item or none. Unlike the RecorderOutputRange
        /// readers, it sets the property on the object directly without a cast. Nil, empty-element,
        /// attribute and unknown-node handling match Read133_Item.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1 Read152_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // Any xsi:type other than id138_Item in id2_Item throws, including the Wavelength2
                // name id137_Item.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id138_Item)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // Nil yields null after the type has been accepted.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1 o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1();
            // Slot 0 guards the Wavelength child so only its first occurrence is stored.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            base.Reader.MoveToElement();
            // An empty element returns the object with Wavelength at its constructor value.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            // The loop runs until the end tag or the end of input.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A repeated Wavelength or any other element is consumed as unknown, with
                        // ":Wavelength" as the expected-name hint.
                        base.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    // Text directly inside the element is reported as unknown content.
                    base.UnknownNode(((object)(o)), ":Wavelength");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Reads the end tag, leaving the cursor after the Wavelength1 element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read153_Item is the Wavelength2 counterpart of Read152_Item. It accepts xsi:type
        /// id137_Item or none and reads the same single Wavelength child with the same
        /// first-one-wins rule.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2 Read153_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = base.ReadNull();
            if (checkType) {
                // Only the Wavelength2 name passes; id138_Item, the Wavelength1 name, throws here.
                if (((object) (xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id137_Item)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // Nil returns null without building an object.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2 o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            base.Reader.MoveToElement();
            // Empty element: the default object is returned and Skip moves past it.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (System.Xml.XmlNodeType.None != base.Reader.NodeType))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Matches Wavelength by reference on both local name and namespace; a
                    // same-named child in another namespace is treated as unknown.
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id296_Wavelength))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Repeated or unexpected elements are consumed and reported, not stored.
                        base.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Wavelength");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the closing tag so the caller continues at the next sibling.
            ReadEndElement();
            return o;
        }
    }
}
