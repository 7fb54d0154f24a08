/*
 * Turns XML elements into the time-program command objects used in the pump's method data. Each
 * concrete reader creates one object and fills its single int or double member from a matching
 * child element. Readers for the abstract bases Integrated_UVD_Command, RID_Command_Response,
 * RID_Command_PolarityType and RID_Command_ThresholdLevel create nothing themselves: they look at
 * the xsi:type attribute and hand the element to the matching concrete reader. Every reader works
 * on the inherited Reader. It expects Reader to be on the element's start tag and leaves it just
 * past that element. The steps run in a fixed order: type check, nil check, attribute pass,
 * empty-element shortcut, child loop, end tag.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads an Integrated_UVD_Command_Lamp element into a new object and sets Lamp from its
        /// one known child. Read162 calls it with checkType false after Read162 has already matched
        /// the xsi:type.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp Read157_Integrated_UVD_Command_Lamp(bool isNullable, bool checkType) {
            // With checkType false, no xsi:type is read, so xsiType stays null and the name test
            // below cannot fail.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // Only callers that pass isNullable look for xsi:nil. For the others isNull stays
            // false, and an element always becomes an object, never null.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // A missing xsi:type is accepted. A type name or namespace that differs from this
            // exact type throws, because this reader has no subtypes to pass the element on to.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id134_Integrated_UVD_Command_Lamp) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // The type test runs before this null return, so a nil element that carries a wrong
            // xsi:type still throws.
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp();
            // Holds one flag per member this reader fills; here a single slot for Lamp. Once the
            // flag is set, a second Lamp child is sent to UnknownNode instead of overwriting the
            // first value.
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Each attribute that is not a namespace declaration goes to UnknownNode. No attribute
            // sets a member of the object.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves the reader from the last attribute back to the element, which both
            // IsEmptyElement and ReadStartElement need.
            this.Reader.MoveToElement();
            // A self-closing element returns the object with Lamp left at its default. Skip moves
            // past the element, so ReadEndElement must not be called on this path.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // These two locals are handed to CheckReaderCount on each pass, so a loop whose reader
            // stops moving forward is caught instead of spinning.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Runs until this element's closing tag, or until None when the input ends.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A child is used only if its local name and namespace both equal the expected
                    // strings and Lamp has not been read yet. Both tests are exact, case-sensitive
                    // string equality.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id300_Lamp)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        // ReadElementString returns the child's text and moves past the child.
                        // XmlConvert.ToInt32 turns "12" into 12 but throws on "12.5", on an empty
                        // string, or on "3000000000", which exceeds the Int32 range.
                        o.Lamp = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A child with another name or namespace, or a repeated Lamp, is reported
                        // with ":Lamp" as the list of names this type expects.
                        this.UnknownNode(((object)(o)), ":Lamp");
                    }
                }
                else {
                    // Text, comments and other non-element nodes between children also go to
                    // UnknownNode.
                    this.UnknownNode(((object)(o)), ":Lamp");
                }
                // Skips whitespace and similar nodes so the loop test next sees an element or the
                // closing tag.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag so the caller's reader continues with the node after this
            // element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Integrated_UVD_Command_Response element. It follows the same steps as the Lamp
        /// reader, but its one child is Response, read as an Int32. Read162 reaches it when the
        /// xsi:type equals id133_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response Read158_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Only an xsi:type equal to id133_Item in namespace id2_Item passes. Any other
            // explicit type throws.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id133_Item) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response();
            // One slot, for Response. A duplicate Response child is reported as unknown, and the
            // first value is kept.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // For an empty element, Response keeps its default value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The child name id296_Response is the same one the RID response readers below
                    // compare against.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id296_Response)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        // The child text must be an integer literal. For example, "-3" gives -3,
                        // while "0x10" throws in XmlConvert.ToInt32.
                        o.Response = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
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
                // Throws if the reader makes no progress over the passes CheckReaderCount tracks.
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Leaves the reader after the closing tag of this element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Integrated_UVD_Command_PolarityType element. Its single Int32 member Polarity
        /// is filled from a Polarity child. Read162 reaches it for xsi:type id132_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType Read159_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Rejects an explicit xsi:type other than id132_Item in id2_Item, unless checkType is
            // false.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id132_Item) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType();
            // Tracks whether Polarity has been set, so only the first matching child counts.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element gives an object whose Polarity is left at its default.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The element name id301_Polarity is also used by the two RID polarity readers
                    // further down.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id301_Polarity)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        // Whatever value XmlConvert.ToInt32 returns is stored; no range check is
                        // made here.
                        o.Polarity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Polarity");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Polarity");
                }
                // Moves past whitespace before the loop test and the progress check.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // ReadEndElement expects this element's closing tag; the loop has stopped there or at
            // end of input.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Integrated_UVD_Command_Waste element, filling the Int32 member Waste from a
        /// Waste child. Read162 reaches it for xsi:type id131_Integrated_UVD_Command_Waste.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste Read160_Integrated_UVD_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Accepts no xsi:type, or exactly this type name and namespace; anything else throws.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id131_Integrated_UVD_Command_Waste) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste();
            // The single flag for Waste makes a second Waste child count as unknown.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Empty element: Waste keeps its default, and the reader moves past the element.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The child must match id302_Waste in namespace id2_Item, and must be the
                    // first such child.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id302_Waste)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        // For example, a child whose text is "1" sets Waste to 1. Text outside the
                        // Int32 range throws an OverflowException.
                        o.Waste = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Waste");
                    }
                }
                else {
                    // Non-element content is passed to UnknownNode with the same expected-name
                    // hint.
                    this.UnknownNode(((object)(o)), ":Waste");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            // Consumes the closing tag after all children have been handled.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Integrated_UVD_Command_Zero element. This type has no members read from XML, so
        /// only the element's presence matters. Read162 reaches it for xsi:type
        /// id130_Integrated_UVD_Command_Zero.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero Read161_Integrated_UVD_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Only the xsi:type naming this type, or none at all, is accepted.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id130_Integrated_UVD_Command_Zero) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero();
            // The array has length zero because no member is tracked; no child can set anything on
            // the object.
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // The usual form is probably a self-closing element, which returns the new object
            // straight away.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations4 = 0;
            int readerCount4 = this.ReaderCount;
            // If the element has content, the loop still walks it so ReadEndElement finds the
            // closing tag.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Every child element is unknown here. The empty string passed as the expected
                    // list shows that no child name is expected.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    // Text and other non-element nodes are reported the same way.
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            // After the contents have been skipped, consumes the closing tag and returns the
            // object with no members set.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Resolves the abstract Integrated_UVD_Command to one of its concrete readers using
        /// xsi:type. This is the entry point that lets the Lamp, Response, Polarity, Waste and Zero
        /// readers above be used polymorphically.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command Read162_Integrated_UVD_Command(bool isNullable, bool checkType) {
            // If checkType is false, xsiType stays null, the branch below is skipped, and the
            // method ends in a null return or the abstract-type exception.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The dispatch branch is entered only when an xsi:type is present and is not the
            // abstract base name in namespace id2_Item.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id129_Integrated_UVD_Command) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                // Each test compares both name and namespace. On a match it forwards isNullable
                // and passes checkType false, because the type has already been confirmed. For
                // example, xsi:type id131_Integrated_UVD_Command_Waste in id2_Item calls Read160,
                // and the Waste object is returned as the base type.
                if (((xsiType.Name == this.id130_Integrated_UVD_Command_Zero) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    return this.Read161_Integrated_UVD_Command_Zero(isNullable, false);
                }
                if (((xsiType.Name == this.id131_Integrated_UVD_Command_Waste) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    return this.Read160_Integrated_UVD_Command_Waste(isNullable, false);
                }
                if (((xsiType.Name == this.id132_Item) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    // id132_Item selects the polarity reader Read159_Item.
                    return this.Read159_Item(isNullable, false);
                }
                if (((xsiType.Name == this.id133_Item) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    // id133_Item selects the response reader Read158_Item.
                    return this.Read158_Item(isNullable, false);
                }
                if (((xsiType.Name == this.id134_Integrated_UVD_Command_Lamp) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    // id134_Integrated_UVD_Command_Lamp selects Read157.
                    return this.Read157_Integrated_UVD_Command_Lamp(isNullable, false);
                }
                if (((xsiType.Name == this.id135_Item) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    // id135_Item and id136_Item are forwarded to Read156_Item and Read155_Item
                    // with the same arguments.
                    return this.Read156_Item(isNullable, false);
                }
                if (((xsiType.Name == this.id136_Item) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    return this.Read155_Item(isNullable, false);
                }
                // An xsi:type that matches none of the seven subtype names throws here.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Reached when there is no xsi:type, when xsi:type names the base itself, or when
            // checkType is false. A nil element then gives null.
            if (isNull) {
                return null;
            }
            // In any other case the element cannot be materialised, because the base type is
            // abstract. A non-nil element must therefore name a concrete subtype through xsi:type.
            throw this.CreateAbstractTypeException("Integrated_UVD_Command", "");
        }
        
        /// <summary>
        /// Reads a RID_DetA_Command_Response element with an Int32 Response member. Read163 reaches
        /// it when the xsi:type equals id128_RID_DetA_Command_Response.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response Read164_RID_DetA_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Rejects an explicit xsi:type other than id128_RID_DetA_Command_Response.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id128_RID_DetA_Command_Response) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response();
            // One flag, for the inherited Response member.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // For a self-closing element, Response stays at its default value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations5 = 0;
            int readerCount5 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Uses the same Response element name as Read158, so both response shapes
                    // share their child element name.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id296_Response)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)(o)).Response = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Marks Response as read; a later Response child goes to UnknownNode.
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
                this.CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            // Consumes the closing tag and returns the DetA object.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a RID_DetB_Command_Response element. It mirrors the DetA reader; only the accepted
        /// xsi:type, id127_RID_DetB_Command_Response, differs.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response Read183_RID_DetB_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Throws for any explicit xsi:type other than the DetB name in id2_Item.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id127_RID_DetB_Command_Response) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response();
            // Single slot for Response, shared logic with the DetA reader.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty DetB element yields an object whose Response is left at its default.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations6 = 0;
            int readerCount6 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Matches only the first Response child in namespace id2_Item.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id296_Response)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)(o)).Response = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Records that Response has been filled.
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
                this.CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            // Leaves the reader after the DetB element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Resolves the abstract RID_Command_Response to its DetA or DetB reader using xsi:type.
        /// The assignments through this type in Read164 and Read183 rely on both subtypes deriving
        /// from it.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response Read163_RID_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Entered only for an explicit xsi:type that is not the base name
            // id126_RID_Command_Response.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id126_RID_Command_Response) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                // xsi:type id127_RID_DetB_Command_Response is read as DetB, without a second type
                // check.
                if (((xsiType.Name == this.id127_RID_DetB_Command_Response) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    return this.Read183_RID_DetB_Command_Response(isNullable, false);
                }
                // xsi:type id128_RID_DetA_Command_Response is read as DetA.
                if (((xsiType.Name == this.id128_RID_DetA_Command_Response) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    return this.Read164_RID_DetA_Command_Response(isNullable, false);
                }
                // Any other explicit type name or namespace throws.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Without a usable xsi:type, only a nil element is allowed, and it gives null.
            if (isNull) {
                return null;
            }
            // A non-nil element with no subtype named in xsi:type throws, because the base type is
            // abstract.
            throw this.CreateAbstractTypeException("RID_Command_Response", "");
        }
        
        /// <summary>
        /// Reads a RID_DetA_Command_PolarityType element and fills the inherited Int32 Polarity.
        /// Read165 reaches it for xsi:type id125_RID_DetA_Command_PolarityType.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType Read166_RID_DetA_Command_PolarityType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Rejects any explicit xsi:type that is not the DetA polarity name.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id125_RID_DetA_Command_PolarityType) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType();
            // Tracks the single Polarity member.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Empty element: Polarity is left at its default value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations7 = 0;
            int readerCount7 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Matches the same Polarity child name as Read159.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id301_Polarity)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)(o)).Polarity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // After the first Polarity child, later ones are unknown.
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Polarity");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Polarity");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            // Consumes the closing tag of the DetA polarity element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a RID_DetB_Command_PolarityType element. It works exactly like the DetA polarity
        /// reader but accepts xsi:type id124_RID_DetB_Command_PolarityType.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType Read184_RID_DetB_Command_PolarityType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // An explicit xsi:type naming anything but this DetB type throws.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id124_RID_DetB_Command_PolarityType) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType();
            // One flag, for the inherited Polarity member.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element is returned with Polarity left at its default.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Polarity child in namespace id2_Item is converted.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id301_Polarity)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)(o)).Polarity = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Prevents a second Polarity child from replacing the value.
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Polarity");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Polarity");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            // Leaves the reader past the DetB polarity element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Resolves the abstract RID_Command_PolarityType to the DetA or DetB polarity reader using
        /// xsi:type.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType Read165_RID_Command_PolarityType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Dispatch happens only when xsi:type is present and is not
            // id123_RID_Command_PolarityType.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id123_RID_Command_PolarityType) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                // xsi:type id124_RID_DetB_Command_PolarityType goes to Read184 with checkType
                // false.
                if (((xsiType.Name == this.id124_RID_DetB_Command_PolarityType) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    return this.Read184_RID_DetB_Command_PolarityType(isNullable, false);
                }
                // xsi:type id125_RID_DetA_Command_PolarityType goes to Read166.
                if (((xsiType.Name == this.id125_RID_DetA_Command_PolarityType) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    return this.Read166_RID_DetA_Command_PolarityType(isNullable, false);
                }
                // Any other explicit subtype name throws.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Nil gives null even when no subtype is named.
            if (isNull) {
                return null;
            }
            // A non-nil element must name a subtype, or this throws, because the base type is
            // abstract.
            throw this.CreateAbstractTypeException("RID_Command_PolarityType", "");
        }
        
        /// <summary>
        /// Reads a RID_DetA_Command_ThresholdLevel element. Its inherited ThresholdLevel is a
        /// double, not an int like the members above. Read167 reaches it for xsi:type id122_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel Read168_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Only id122_Item in id2_Item, or no xsi:type, passes.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id122_Item) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel();
            // Single slot for ThresholdLevel.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element leaves ThresholdLevel at its default value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations9 = 0;
            int readerCount9 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The expected child is id303_ThresholdLevel in namespace id2_Item.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id303_ThresholdLevel)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)(o)).ThresholdLevel = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":ThresholdLevel");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ThresholdLevel");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            // Consumes the closing tag after the threshold has been read.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a RID_DetB_Command_ThresholdLevel element. It mirrors the DetA threshold reader,
        /// but Read167 reaches it for xsi:type id121_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel Read185_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Throws when an explicit xsi:type names anything but id121_Item in id2_Item.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id121_Item) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel();
            // One flag, for the inherited double ThresholdLevel.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element leaves the threshold at its default value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations10 = 0;
            int readerCount10 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Converts only the first ThresholdLevel child; repeats are unknown.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id303_ThresholdLevel)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)(o)).ThresholdLevel = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        // Parsing rules match the DetA reader; "NaN" is accepted as well.
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":ThresholdLevel");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ThresholdLevel");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations10, ref readerCount10);
            }
            // Leaves the reader after the DetB threshold element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Resolves the abstract RID_Command_ThresholdLevel to its DetB or DetA reader using
        /// xsi:type.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel Read167_RID_Command_ThresholdLevel(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Entered only for an explicit xsi:type other than id120_RID_Command_ThresholdLevel.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id120_RID_Command_ThresholdLevel) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                // id121_Item selects the DetB threshold reader Read185_Item.
                if (((xsiType.Name == this.id121_Item) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    return this.Read185_Item(isNullable, false);
                }
                // id122_Item selects the DetA threshold reader Read168_Item.
                if (((xsiType.Name == this.id122_Item) 
                            && (xsiType.Namespace == this.id2_Item))) {
                    return this.Read168_Item(isNullable, false);
                }
                // An unrecognised explicit type throws.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Without a subtype, a nil element gives null.
            if (isNull) {
                return null;
            }
            // A non-nil element must name one of the two subtypes, or this throws, because the
            // base type is abstract.
            throw this.CreateAbstractTypeException("RID_Command_ThresholdLevel", "");
        }
        
        /// <summary>
        /// Reads a RID_DetA_Command_CellTemperature element and fills the inherited double
        /// Temperature from a Temperature child.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature Read170_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Only the DetA cell-temperature type name id119_Item, or no xsi:type at all, is
            // accepted.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id119_Item) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature();
            // Tracks whether Temperature has already been set.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns the object with Temperature left at its default value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations11 = 0;
            int readerCount11 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The child name is id289_Temperature in namespace id2_Item.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id289_Temperature)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)(o)).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                this.CheckReaderCount(ref whileIterations11, ref readerCount11);
            }
            // Consumes the closing tag of the DetA temperature element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a RID_DetB_Command_CellTemperature element. It is identical to the DetA reader
        /// except that it accepts the type name id118_Item.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature Read186_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Any explicit xsi:type other than id118_Item in id2_Item throws.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((xsiType.Name != this.id118_Item) 
                        || (xsiType.Namespace != this.id2_Item)))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature();
            // One slot, for the inherited Temperature member.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element leaves Temperature at its default value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations12 = 0;
            int readerCount12 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Temperature child is converted; later ones go to UnknownNode.
                    if (((!paramsRead[0] 
                                && (this.Reader.LocalName == this.id289_Temperature)) 
                                && (this.Reader.NamespaceURI == this.id2_Item))) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)(o)).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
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
                // Stops a loop whose reader no longer advances.
                this.CheckReaderCount(ref whileIterations12, ref readerCount12);
            }
            // Consumes the closing tag and returns the DetB temperature object to the caller.
            this.ReadEndElement();
            return o;
        }
    }
}

#pragma warning restore 1591
