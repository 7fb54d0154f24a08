/*
 * Reads RID time-program commands from XML. The command kinds are cell temperature, recorder
 * output range, balance, purge start, purge end, zero and mark. Each kind has a base reader that
 * checks xsi:type and hands the element to that kind's DetA or DetB reader; it never builds the
 * base type itself. Every concrete reader works on the base class's shared XmlReader in the same
 * order: check xsi:type, handle xsi:nil, create the object, report stray attributes, then walk the
 * child nodes up to the element's end tag. Only the two recorder output range readers fill a
 * member, RecorderRange; the other concrete commands carry no data and pass every child to
 * UnknownNode. Each reader must start with the reader on the element's start tag, and it returns
 * after consuming the whole element.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    
    
    /// <remarks/>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature Read167_RID_Command_CellTemperature(bool isNullable, bool checkType) {
            // The xsi:type attribute is read first, while the reader still sits on the start tag.
            // ReadNull below can consume a nil element, and after that the attribute could no
            // longer be found. With checkType false, which is how the subtype readers are called,
            // no type is looked up.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // isNull becomes true only when the caller allows null and the element carries xsi:nil
            // set to true; otherwise no nil check is made and isNull stays false.
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                // An element without xsi:type names no concrete command. It drops through to the
                // nil check and, unless it was nil, to the abstract-type exception.
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Names are compared by reference, not by string value. This works only while
                    // the reader's names and the id fields are atomized through the same name
                    // table. An xsi:type equal to the base type itself skips this block and also
                    // ends in the abstract-type exception.
                    if (((object)xsiType.Name != (object)this.id71_RID_Command_CellTemperature) || ((object)xsiType.Namespace != (object)this.id2_Item)) {
                        // A recognised subtype is read by its own reader with checkType false,
                        // because the type has already been matched here; isNullable is passed on
                        // unchanged.
                        if (((object)xsiType.Name == (object)this.id72_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read184_Item(isNullable, false);
                        if (((object)xsiType.Name == (object)this.id73_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read168_Item(isNullable, false);
                        // Any other xsi:type is rejected, including a known local name paired with
                        // a different namespace.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // A nil element is the only case that returns without a subtype reader, and the result
            // is null.
            if (isNull) return null;
            // RID_Command_CellTemperature is never instantiated here. For example, an element with
            // xsi:nil="true" and isNullable true returns null, while the same element without
            // xsi:nil or a subtype xsi:type throws.
            throw this.CreateAbstractTypeException("RID_Command_CellTemperature", "");
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange Read170_Item(bool isNullable, bool checkType) {
            // In a concrete reader xsi:type is optional. When it is present it must name exactly
            // this type; a sibling subtype or any other name throws.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((object)xsiType.Name != (object)this.id70_Item) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Nil is tested after the type check, so a nil element with a wrong xsi:type still
            // throws instead of returning null.
            if (isNull) return null;
            // The object is created before any content is read. An element with no RecorderRange
            // child therefore returns it with RecorderRange at whatever value the constructor
            // leaves.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange o167 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange();
            // There is one flag per member that can be read. paramsRead167[0] records that
            // RecorderRange was taken, so the first occurrence wins: children with texts 2 then 5
            // leave RecorderRange at 2, and the second element goes to UnknownNode.
            bool[] paramsRead167 = new bool[1];
            // Every attribute except a namespace declaration is reported to UnknownNode, because
            // this type maps no member to an attribute.
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o167);
                }
            }
            // Moves back from the last attribute to the element node; IsEmptyElement and
            // ReadStartElement below both need the reader positioned there.
            base.Reader.MoveToElement();
            // A self-closing element has no end tag for ReadEndElement to match. It is skipped
            // whole, and the new object is returned as created.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o167;
            }
            // Steps inside the element. MoveToContent then skips whitespace, comments and
            // processing instructions, stopping at the first real child or at the end tag.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            // The pass counter and the reader position are handed to CheckReaderCount on each
            // pass, which lets the base class notice a pass that does not move the reader forward.
            int whileIterations165 = 0;
            int readerCount166 = base.ReaderCount;
            // The loop stops at this element's end tag, or at end of input (None), so truncated
            // XML cannot keep it running.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // This branch accepts only a RecorderRange element that has not been read yet
                    // and is in the id2_Item namespace. Local name and namespace URI are both
                    // compared by reference.
                    if ((!paramsRead167[0] 
                                && ((object)(base.Reader.LocalName) == (object)this.id251_RecorderRange) 
                                && ((object)(base.Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o167.@RecorderRange = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead167[0] = true;
                    }
                    else {
                        // Unexpected or repeated elements are handed to UnknownNode, which skips
                        // them. The second argument names the element this type expects, for the
                        // unknown-node report.
                        this.UnknownNode((object)o167, ":RecorderRange");
                    }
                }
                else {
                    // Text and any other non-element content that MoveToContent stopped on also
                    // goes to UnknownNode, so it is consumed rather than stored.
                    this.UnknownNode((object)o167, ":RecorderRange");
                }
                // Each pass ends by skipping to the next content node, so the loop test sees a
                // child or the end tag rather than insignificant whitespace.
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations165, ref readerCount166);
            }
            // Consumes this element's end tag, leaving the reader on whatever follows the element,
            // which is where the caller expects it.
            this.ReadEndElement();
            return o167;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange Read185_Item(bool isNullable, bool checkType) {
            // Follows the same steps as Read170_Item but for the DetB type. It accepts the same
            // RecorderRange element name and namespace, so both subtypes read identical content.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Only id69_Item is accepted here. Read169_Item maps id69_Item to this reader
                    // and id70_Item to the DetA reader, so these two names must stay distinct.
                    if (((object)xsiType.Name != (object)this.id69_Item) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // A new DetB object is returned for every non-nil element, including an empty one;
            // nothing is shared with the DetA reader.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange o172 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange();
            // This flag array is separate from the DetA reader's, so a duplicate RecorderRange is
            // detected within this element only.
            bool[] paramsRead172 = new bool[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o172);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o172;
            }
            // The start tag is consumed only after the attributes and the empty-element case are
            // handled, because ReadStartElement moves the reader off the element.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations170 = 0;
            int readerCount171 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead172[0] 
                                && ((object)(base.Reader.LocalName) == (object)this.id251_RecorderRange) 
                                && ((object)(base.Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // A value such as "INF" parses to positive infinity, and surrounding
                        // whitespace is trimmed before parsing; no range check follows.
                        o172.@RecorderRange = System.Xml.XmlConvert.ToDouble(base.Reader.ReadElementString());
                        paramsRead172[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o172, ":RecorderRange");
                    }
                }
                else {
                    this.UnknownNode((object)o172, ":RecorderRange");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations170, ref readerCount171);
            }
            // If the loop stopped at end of input rather than at an end tag, this call is where
            // reading the element fails.
            this.ReadEndElement();
            return o172;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange Read169_Item(bool isNullable, bool checkType) {
            // Dispatches recorder-output-range elements to the DetB or DetA reader according to
            // xsi:type.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // The base type's own name, or no xsi:type at all, falls through to the
                    // abstract-type exception below.
                    if (((object)xsiType.Name != (object)this.id68_Item) || ((object)xsiType.Namespace != (object)this.id2_Item)) {
                        // id69_Item selects the DetB reader and id70_Item the DetA reader; the
                        // order of these two checks does not matter, because a name matches at
                        // most one of them.
                        if (((object)xsiType.Name == (object)this.id69_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read185_Item(isNullable, false);
                        if (((object)xsiType.Name == (object)this.id70_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read170_Item(isNullable, false);
                        // A name outside the three known ones throws, so adding a new subtype
                        // requires a new branch here.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) return null;
            // Reached for any non-nil element without a subtype xsi:type, for example an untyped
            // element inside a list of commands.
            throw this.CreateAbstractTypeException("RID_Command_RecorderOutputRange", "");
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance Read172_RID_DetA_Command_Balance(bool isNullable, bool checkType) {
            // Reads a balance command for detector A; this type has no members taken from XML.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // The only accepted xsi:type is id67_RID_DetA_Command_Balance in the id2_Item
                    // namespace.
                    if (((object)xsiType.Name != (object)this.id67_RID_DetA_Command_Balance) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Nothing is read into the new object, so the element's type and non-nil presence are
            // all this reader yields.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance o174 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o174);
                }
            }
            base.Reader.MoveToElement();
            // A self-closing element is the expected form here, since there are no members to
            // read.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o174;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations175 = 0;
            int readerCount176 = base.ReaderCount;
            // No child is expected. Each child node, element or not, goes to UnknownNode with an
            // empty list of expected names and is skipped.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode((object)o174, "");
                }
                else {
                    this.UnknownNode((object)o174, "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations175, ref readerCount176);
            }
            // Any content has been skipped by now; the end tag is consumed, and the same empty
            // object is returned as for a self-closing element.
            this.ReadEndElement();
            return o174;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance Read186_RID_DetB_Command_Balance(bool isNullable, bool checkType) {
            // Detector B counterpart of the balance reader. It differs only in the accepted
            // xsi:type and the class it creates.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // A DetA balance xsi:type is rejected here; only the base dispatcher may
                    // choose between the two.
                    if (((object)xsiType.Name != (object)this.id66_RID_DetB_Command_Balance) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Like its DetA sibling, the object gets no values from the XML.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance o177 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o177);
                }
            }
            base.Reader.MoveToElement();
            // A self-closing element returns at once without reaching the child loop.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o177;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations178 = 0;
            int readerCount179 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Any child element is reported and discarded; none changes the returned
                    // object.
                    this.UnknownNode((object)o177, "");
                }
                else {
                    this.UnknownNode((object)o177, "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations178, ref readerCount179);
            }
            this.ReadEndElement();
            return o177;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance Read171_RID_Command_Balance(bool isNullable, bool checkType) {
            // Chooses the balance reader for detector B or A from xsi:type.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // The balance base type is never created, so matching its own name leads only
                    // to the nil check and the exception.
                    if (((object)xsiType.Name != (object)this.id65_RID_Command_Balance) || ((object)xsiType.Namespace != (object)this.id2_Item)) {
                        // The DetB branch comes first; for the two known names this order does not
                        // change the result.
                        if (((object)xsiType.Name == (object)this.id66_RID_DetB_Command_Balance) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read186_RID_DetB_Command_Balance(isNullable, false);
                        if (((object)xsiType.Name == (object)this.id67_RID_DetA_Command_Balance) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read172_RID_DetA_Command_Balance(isNullable, false);
                        // Unknown subtypes fail here before any element content is read.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) return null;
            // Example: a non-nil element whose xsi:type names RID_Command_Balance itself ends here
            // with the abstract-type exception.
            throw this.CreateAbstractTypeException("RID_Command_Balance", "");
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart Read174_RID_DetA_Command_PurgeStart(bool isNullable, bool checkType) {
            // Reads the purge-start command for detector A, an element with no readable content.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((object)xsiType.Name != (object)this.id64_RID_DetA_Command_PurgeStart) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // The new object is never filled from the XML.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart o179 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o179);
                }
            }
            base.Reader.MoveToElement();
            // A self-closing element is skipped whole, and the reader then sits on the following
            // node.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o179;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations183 = 0;
            int readerCount184 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Every child is treated as unknown because this type maps no elements.
                    this.UnknownNode((object)o179, "");
                }
                else {
                    this.UnknownNode((object)o179, "");
                }
                base.Reader.MoveToContent();
                // CheckReaderCount runs on every pass, also when UnknownNode was the only step
                // taken.
                this.CheckReaderCount(ref whileIterations183, ref readerCount184);
            }
            this.ReadEndElement();
            return o179;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart Read187_RID_DetB_Command_PurgeStart(bool isNullable, bool checkType) {
            // Purge-start reader for detector B, with the same steps as the detector A one.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((object)xsiType.Name != (object)this.id63_RID_DetB_Command_PurgeStart) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Every non-nil element produces a new instance, with no content copied from the XML.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart o182 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o182);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o182;
            }
            // Non-empty elements enter the child loop, which only discards what it finds.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations188 = 0;
            int readerCount189 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // An element child is skipped with an empty list of expected names.
                    this.UnknownNode((object)o182, "");
                }
                else {
                    this.UnknownNode((object)o182, "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations188, ref readerCount189);
            }
            // Consuming the end tag here completes the element the caller passed in.
            this.ReadEndElement();
            return o182;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart Read173_RID_Command_PurgeStart(bool isNullable, bool checkType) {
            // Sends a purge-start element to the DetB or DetA reader according to xsi:type.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Only the two subtype names lead to a reader; the base name and a missing
                    // xsi:type do not.
                    if (((object)xsiType.Name != (object)this.id62_RID_Command_PurgeStart) || ((object)xsiType.Namespace != (object)this.id2_Item)) {
                        // The subtype reader is called with checkType false, so it does not look
                        // for xsi:type a second time.
                        if (((object)xsiType.Name == (object)this.id63_RID_DetB_Command_PurgeStart) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read187_RID_DetB_Command_PurgeStart(isNullable, false);
                        if (((object)xsiType.Name == (object)this.id64_RID_DetA_Command_PurgeStart) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read174_RID_DetA_Command_PurgeStart(isNullable, false);
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Null comes back only for a nil element when nulls are allowed; everything else
            // reaching this point throws.
            if (isNull) return null;
            throw this.CreateAbstractTypeException("RID_Command_PurgeStart", "");
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd Read176_RID_DetA_Command_PurgeEnd(bool isNullable, bool checkType) {
            // Purge-end command reader for detector A; it takes no members from XML.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((object)xsiType.Name != (object)this.id61_RID_DetA_Command_PurgeEnd) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // The object keeps whatever state its constructor sets, since nothing below writes to
            // it.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd o189 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o189);
                }
            }
            base.Reader.MoveToElement();
            // An empty element needs no end-tag handling, so the reader skips it and returns.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o189;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations193 = 0;
            int readerCount194 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Child elements are skipped through UnknownNode rather than read into the
                    // object.
                    this.UnknownNode((object)o189, "");
                }
                else {
                    this.UnknownNode((object)o189, "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations193, ref readerCount194);
            }
            this.ReadEndElement();
            return o189;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd Read188_RID_DetB_Command_PurgeEnd(bool isNullable, bool checkType) {
            // Purge-end reader for detector B, identical in steps to the detector A one.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((object)xsiType.Name != (object)this.id60_RID_DetB_Command_PurgeEnd) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // No member is filled from the element.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd o192 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o192);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o192;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            // The loop bookkeeping starts from the reader position after the start tag.
            int whileIterations198 = 0;
            int readerCount199 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode((object)o192, "");
                }
                else {
                    // Non-element content such as text is also discarded through UnknownNode.
                    this.UnknownNode((object)o192, "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations198, ref readerCount199);
            }
            this.ReadEndElement();
            return o192;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd Read175_RID_Command_PurgeEnd(bool isNullable, bool checkType) {
            // Chooses between the detector B and detector A purge-end readers by xsi:type.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // Matching the base name, or a subtype name in another namespace, does not
                    // select a subtype reader.
                    if (((object)xsiType.Name != (object)this.id59_RID_Command_PurgeEnd) || ((object)xsiType.Namespace != (object)this.id2_Item)) {
                        if (((object)xsiType.Name == (object)this.id60_RID_DetB_Command_PurgeEnd) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read188_RID_DetB_Command_PurgeEnd(isNullable, false);
                        if (((object)xsiType.Name == (object)this.id61_RID_DetA_Command_PurgeEnd) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read176_RID_DetA_Command_PurgeEnd(isNullable, false);
                        // An unrecognised xsi:type throws before the nil check, even on a nil
                        // element.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Without a subtype, only a nil element returns, and the result is null.
            if (isNull) return null;
            throw this.CreateAbstractTypeException("RID_Command_PurgeEnd", "");
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero Read178_RID_DetA_Command_Zero(bool isNullable, bool checkType) {
            // Zero command reader for detector A, with no members taken from XML.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((object)xsiType.Name != (object)this.id58_RID_DetA_Command_Zero) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Only the type of the created object carries information; no values are set on it.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero o194 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o194);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o194;
            }
            // From here on, every child up to the end tag is consumed and ignored.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations204 = 0;
            int readerCount205 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Each child element is reported through UnknownNode and skipped.
                    this.UnknownNode((object)o194, "");
                }
                else {
                    this.UnknownNode((object)o194, "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations204, ref readerCount205);
            }
            this.ReadEndElement();
            return o194;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero Read189_RID_DetB_Command_Zero(bool isNullable, bool checkType) {
            // Zero command reader for detector B, following the same steps as the detector A
            // reader.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((object)xsiType.Name != (object)this.id57_RID_DetB_Command_Zero) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // The new instance is not filled with any values from the XML.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero o197 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o197);
                }
            }
            base.Reader.MoveToElement();
            // A self-closing element returns before the start tag is consumed.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o197;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations209 = 0;
            int readerCount210 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Child elements are unexpected and are only reported and skipped.
                    this.UnknownNode((object)o197, "");
                }
                else {
                    this.UnknownNode((object)o197, "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations209, ref readerCount210);
            }
            this.ReadEndElement();
            return o197;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero Read177_RID_Command_Zero(bool isNullable, bool checkType) {
            // Dispatches zero-command elements to the detector B or A reader.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // An element whose xsi:type is RID_Command_Zero, or that has no xsi:type, is
                    // not read as any concrete type.
                    if (((object)xsiType.Name != (object)this.id56_RID_Command_Zero) || ((object)xsiType.Namespace != (object)this.id2_Item)) {
                        if (((object)xsiType.Name == (object)this.id57_RID_DetB_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read189_RID_DetB_Command_Zero(isNullable, false);
                        if (((object)xsiType.Name == (object)this.id58_RID_DetA_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read178_RID_DetA_Command_Zero(isNullable, false);
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) return null;
            // The base zero command is not instantiated here, so such an element fails unless it
            // was nil.
            throw this.CreateAbstractTypeException("RID_Command_Zero", "");
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark Read180_RID_DetA_Command_Mark(bool isNullable, bool checkType) {
            // Mark command reader for detector A; it takes no members from XML.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((object)xsiType.Name != (object)this.id55_RID_DetA_Command_Mark) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // The object is returned as constructed, whatever the element contains.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark o199 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o199);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o199;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            // The loop discards children until it reaches the end tag or end of input.
            int whileIterations214 = 0;
            int readerCount215 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Child elements are reported to UnknownNode and skipped.
                    this.UnknownNode((object)o199, "");
                }
                else {
                    this.UnknownNode((object)o199, "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations214, ref readerCount215);
            }
            this.ReadEndElement();
            return o199;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark Read190_RID_DetB_Command_Mark(bool isNullable, bool checkType) {
            // Mark command reader for detector B, following the same steps as the detector A
            // reader.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    if (((object)xsiType.Name != (object)this.id54_RID_DetB_Command_Mark) || ((object)xsiType.Namespace != (object)this.id2_Item))
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // A new instance is returned for each non-nil element, with no values set from the
            // XML.
            Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark o202 = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark();
            while (base.Reader.MoveToNextAttribute()) {
                if (!base.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode((object)o202);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o202;
            }
            // Only a non-empty element reaches the start tag and the child loop.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations219 = 0;
            int readerCount220 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode((object)o202, "");
                }
                else {
                    // Text inside the element is discarded through UnknownNode as well.
                    this.UnknownNode((object)o202, "");
                }
                base.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations219, ref readerCount220);
            }
            this.ReadEndElement();
            return o202;
        }
        
        /// <remarks/>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark Read179_RID_Command_Mark(bool isNullable, bool checkType) {
            // Sends a mark element to the detector B or A reader according to xsi:type.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                }
                else {
                    // The base mark type is never created, so its own name and a missing xsi:type
                    // both skip the subtype branches.
                    if (((object)xsiType.Name != (object)this.id53_RID_Command_Mark) || ((object)xsiType.Namespace != (object)this.id2_Item)) {
                        if (((object)xsiType.Name == (object)this.id54_RID_DetB_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read190_RID_DetB_Command_Mark(isNullable, false);
                        // id55_RID_DetA_Command_Mark selects the detector A reader; a mismatch on
                        // the namespace alone also throws below.
                        if (((object)xsiType.Name == (object)this.id55_RID_DetA_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                            return this.Read180_RID_DetA_Command_Mark(isNullable, false);
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) return null;
            // A non-nil element without a subtype xsi:type ends here with the abstract-type
            // exception.
            throw this.CreateAbstractTypeException("RID_Command_Mark", "");
        }
    }
}

#pragma warning restore 1591
