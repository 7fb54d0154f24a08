/*
 * Reads FLD time-program commands from XML, building one object per element. Six dispatch methods
 * each stand for an abstract command type: they look at the element's xsi:type and hand it to one
 * of two concrete readers, either the DetA or the DetB variant. The twelve concrete readers each
 * create their object, reject stray attributes and then walk the child elements. They fill one
 * value: Wavelength as a double, or XeLamp as an int. All methods share the inherited Reader
 * cursor and leave it after the element they consumed, so callers must invoke them with the reader
 * on that element's start tag.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml.Serialization;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Reads one FLD_DetA_Command_EmissionWavelength2 element. The result is null for a nil
        /// element, and an object with at most one Wavelength taken from the first matching child
        /// for any other element. Read70_Item calls it with checkType false once it has matched
        /// id170_Item; other callers may pass true to have the xsi:type checked here.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 Read71_Item(bool isNullable, bool checkType) {

            // xsi:type is only read when checkType is true. With false, any xsi:type present is
            // ignored, which is how the dispatchers avoid checking it twice.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            // ReadNull runs only for nullable positions, so a nil marker on a non-nullable
            // position does not produce null here and the element is read as a normal object.
            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                // The names are compared by reference, not by value, so the id fields must be the
                // same string instances the reader's name table hands out. A type with an equal
                // name held in a different string object would be rejected. Any xsi:type other
                // than this exact name and namespace pair throws.
                if (((object)(xsiType.Name) != (object)id170_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            // The null return comes after the type check, so a nil element that also carries a
            // wrong xsi:type still throws instead of yielding null.
            if (isNull) return null;

            // The object is created before any content is read. Every non-nil path from here
            // returns it, even when no Wavelength child is present.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2();
            // One flag per readable member. Here there is a single slot, guarding Wavelength.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            // The attribute loop leaves the cursor on the last attribute. Moving back to the
            // element is needed before IsEmptyElement and ReadStartElement, which both act on the
            // element node.
            this.Reader.MoveToElement();
            // For a self-closing element, Skip consumes the whole element. The method must return
            // here, because ReadEndElement below would otherwise consume the parent's closing tag.
            // Wavelength keeps whatever value the constructor gave it.
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            // Consumes the start tag. MoveToContent then skips whitespace, comments and processing
            // instructions, so the loop starts on a real node.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            // These two counters feed CheckReaderCount, which guards against a loop pass in which
            // the reader does not advance.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // The loop stops at this element's end tag, or at None when the input runs out.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Only the first Wavelength in the expected namespace is taken. The local name
                    // and the namespace must both match by reference.
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        // XmlConvert parses in the invariant XML format. For example, the text
                        // 350.5 gives 350.5, while a comma decimal such as 350,5 throws a
                        // FormatException, which stops the whole read.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        // Setting the flag sends a second Wavelength child to UnknownNode instead
                        // of overwriting the first value.
                        paramsRead[0] = true;
                    }
                    else {
                        // Any other child element, or a repeated Wavelength, is reported with the
                        // expected name list and then passed over.
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    // Non-element content, such as text directly inside the command element, is
                    // also handed to UnknownNode.
                    this.UnknownNode((object)o, ":Wavelength");
                }
                // This repositions the reader onto the next meaningful node before the loop
                // condition is tested again.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            // Consumes the closing tag that stopped the loop, leaving the reader on whatever
            // follows this element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one FLD_DetB_Command_EmissionWavelength2 element. It follows the same steps as
        /// Read71_Item, but the accepted xsi:type is id169_Item, which is also the name Read70_Item
        /// matches to route here.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 Read103_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                // Only the id169_Item name in the id2_Item namespace passes. A DetA type name
                // arriving here throws rather than being redirected.
                if (((object)(xsiType.Name) != (object)id169_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            // A self-closing DetB element yields a non-null object with no Wavelength read from
            // the XML.
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            // This counter pair is separate from the one in Read71_Item, so each call tracks its
            // own progress.
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The Wavelength child uses the same id248_Wavelength name as the DetA
                    // variants, so both detectors share one element name.
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract FLD_Command_EmissionWavelength2 to a concrete reader. Only an
        /// element whose xsi:type names a concrete subtype produces an object. For example,
        /// xsi:type id169_Item in namespace id2_Item goes to Read103_Item (DetB), and id170_Item
        /// goes to Read71_Item (DetA).
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2 Read70_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            // ReadNull runs here before dispatch, and the chosen concrete reader receives the same
            // isNullable value and calls ReadNull again on the same element.
            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                // This branch is entered only when xsi:type differs from the base type id168_Item.
                // A base-type xsi:type falls through to the nil check and the abstract-type
                // exception.
                if (((object)(xsiType.Name) != (object)id168_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) {
                    // Passing checkType false stops the subtype reader from re-checking the
                    // xsi:type that was just matched here.
                    if (((object)(xsiType.Name) == (object)id169_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read103_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id170_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read71_Item(isNullable, false);
                    // An xsi:type that names neither the base nor either subtype throws an
                    // unknown-type exception.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element with no xsi:type, or with the base xsi:type, returns null.
            if (isNull) return null;

            // Reached when the element is not nil and has no concrete xsi:type, whether xsi:type
            // is missing, names the base, or checkType was false. The abstract type cannot be
            // created, so the read fails.
            throw CreateAbstractTypeException("FLD_Command_EmissionWavelength2", "");
        }

        /// <summary>
        /// Reads one FLD_DetA_Command_ExcitationWavelength3 element and accepts only xsi:type
        /// id167_Item. Read72_Item routes that name here with checkType false. The body fills
        /// Wavelength exactly as the emission readers do.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 Read73_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            // With isNullable false, a nil marker is not checked here and the element is parsed as
            // content.
            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id167_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            // A self-closing element returns an object whose Wavelength was never set from XML.
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A Wavelength child in a different namespace fails the check and ends up in
                    // UnknownNode.
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                // A pass that consumes nothing is caught here instead of looping forever on the
                // same node.
                this.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one FLD_DetB_Command_ExcitationWavelength3 element, accepting xsi:type id166_Item.
        /// Read72_Item sends that name here, and the body mirrors Read73_Item.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 Read104_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id166_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            // The nil result is returned only after the type check has passed or been skipped.
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations3 = 0;
            int readerCount3 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        // Only the first Wavelength is parsed. Values outside the double range
                        // follow XmlConvert's rules, and malformed text throws.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations3, ref readerCount3);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract FLD_Command_ExcitationWavelength3. xsi:type id166_Item goes to
        /// Read104_Item (DetB) and id167_Item goes to Read73_Item (DetA). The base name id165_Item,
        /// a missing xsi:type or checkType false on a non-nil element all end in the abstract-type
        /// exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3 Read72_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                // The subtypes are tested in a fixed order, DetB first. Since the names differ,
                // the order does not change the result.
                if (((object)(xsiType.Name) != (object)id165_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) {
                    if (((object)(xsiType.Name) == (object)id166_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read104_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id167_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read73_Item(isNullable, false);
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;

            // The message names the abstract type, so a caller sees which base could not be
            // created.
            throw CreateAbstractTypeException("FLD_Command_ExcitationWavelength3", "");
        }

        /// <summary>
        /// Reads one FLD_DetA_Command_EmissionWavelength3 element and accepts only xsi:type
        /// id164_Item. Read74_Item routes that name here.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 Read75_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id164_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            // The empty-element shortcut returns before ReadStartElement, so no end tag is
            // expected afterwards.
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations4 = 0;
            int readerCount4 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        // For example, a child containing 0 yields Wavelength 0.0, and text with
                        // surrounding whitespace is trimmed by XmlConvert before parsing.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations4, ref readerCount4);
            }

            // This is reached only after the loop has seen this element's end tag or the end of
            // input.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one FLD_DetB_Command_EmissionWavelength3 element, accepting xsi:type id163_Item,
        /// which Read74_Item sends here.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 Read105_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id163_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            // The attribute scan has already passed over every attribute before this check.
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations5 = 0;
            int readerCount5 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        // The flag stays set for the rest of this element, so any later Wavelength
                        // children are reported, not parsed.
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations5, ref readerCount5);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract FLD_Command_EmissionWavelength3. xsi:type id163_Item goes to
        /// Read105_Item (DetB) and id164_Item goes to Read75_Item (DetA). Anything else that is not
        /// nil either throws unknown-type or, for the base id162_Item, abstract-type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3 Read74_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id162_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) {
                    if (((object)(xsiType.Name) == (object)id163_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read105_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id164_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read75_Item(isNullable, false);
                    // Reached only when the name or namespace differs from every accepted pair,
                    // for example the right name under another namespace.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;

            throw CreateAbstractTypeException("FLD_Command_EmissionWavelength3", "");
        }

        /// <summary>
        /// Reads one FLD_DetA_Command_ExcitationWavelength4 element, accepting xsi:type id161_Item.
        /// Read76_Item dispatches that name here.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 Read77_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id161_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            // A self-closing element is valid and gives an object with an unread Wavelength.
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations6 = 0;
            int readerCount6 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        // The first matching Wavelength wins, and duplicates are not merged.
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations6, ref readerCount6);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one FLD_DetB_Command_ExcitationWavelength4 element, accepting xsi:type id160_Item,
        /// as routed by Read76_Item.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 Read106_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                // A mismatched xsi:type throws before the nil check, so a typed nil must still
                // name id160_Item.
                if (((object)(xsiType.Name) != (object)id160_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations7 = 0;
            int readerCount7 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        // A parse failure here throws out of the whole read, leaving the reader
                        // inside this element.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations7, ref readerCount7);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract FLD_Command_ExcitationWavelength4. xsi:type id160_Item goes to
        /// Read106_Item (DetB) and id161_Item goes to Read77_Item (DetA). Only nil input returns
        /// null without a concrete xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4 Read76_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id159_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) {
                    if (((object)(xsiType.Name) == (object)id160_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read106_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id161_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read77_Item(isNullable, false);
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;

            // A non-nil element lacking a concrete xsi:type always ends here, because the abstract
            // type has no reader of its own.
            throw CreateAbstractTypeException("FLD_Command_ExcitationWavelength4", "");
        }

        /// <summary>
        /// Reads one FLD_DetA_Command_EmissionWavelength4 element, accepting xsi:type id158_Item,
        /// which Read78_Item routes here.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 Read79_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id158_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            // Skip moves past the empty element, and returning at once keeps the reader aligned
            // for the caller.
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations8 = 0;
            int readerCount8 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        // The Wavelength text is read as the element string and then converted.
                        // Mixed child markup inside Wavelength makes ReadElementString throw.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations8, ref readerCount8);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one FLD_DetB_Command_EmissionWavelength4 element, accepting xsi:type id157_Item,
        /// as dispatched by Read78_Item.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 Read107_Item(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id157_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations9 = 0;
            int readerCount9 = this.ReaderCount;
            // Ends on this element's end tag, so child elements nested under unknown nodes are
            // consumed by UnknownNode, not by this loop.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id248_Wavelength) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations9, ref readerCount9);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract FLD_Command_EmissionWavelength4. xsi:type id157_Item goes to
        /// Read107_Item (DetB) and id158_Item goes to Read79_Item (DetA), while the base name
        /// id156_Item leads to the abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4 Read78_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id156_Item) || ((object)(xsiType.Namespace) != (object)id2_Item)) {
                    if (((object)(xsiType.Name) == (object)id157_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read107_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id158_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read79_Item(isNullable, false);
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;

            throw CreateAbstractTypeException("FLD_Command_EmissionWavelength4", "");
        }

        /// <summary>
        /// Reads one FLD_DetA_Command_Lamp element, accepting xsi:type id155_FLD_DetA_Command_Lamp.
        /// Unlike the wavelength readers, it fills the integer XeLamp from the first XeLamp child.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp Read81_FLD_DetA_Command_Lamp(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id155_FLD_DetA_Command_Lamp) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            // A self-closing lamp element returns an object whose XeLamp was never set from XML.
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations10 = 0;
            int readerCount10 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Only the first XeLamp child in the id2_Item namespace is accepted.
                    // Wavelength children are unknown here.
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id249_XeLamp) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        // ToInt32 accepts only integer text. For example, 1 gives 1, while 1.0
                        // throws a FormatException and 3000000000 throws an OverflowException.
                        o.XeLamp = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // The expected-name list passed on is XeLamp, matching the only member
                        // this reader fills.
                        this.UnknownNode((object)o, ":XeLamp");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":XeLamp");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations10, ref readerCount10);
            }

            ReadEndElement();
            return o;
        }
		
        /// <summary>
        /// Reads one FLD_DetB_Command_Lamp element, accepting xsi:type id154_FLD_DetB_Command_Lamp,
        /// and fills XeLamp the same way Read81_FLD_DetA_Command_Lamp does.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp Read108_FLD_DetB_Command_Lamp(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                // A DetA lamp xsi:type arriving here throws, because only the abstract reader
                // redirects between variants.
                if (((object)(xsiType.Name) != (object)id154_FLD_DetB_Command_Lamp) || ((object)(xsiType.Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode(o);

            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) { this.Reader.Skip(); return o; }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();

            int whileIterations11 = 0;
            int readerCount11 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)id249_XeLamp) && ((object)(this.Reader.NamespaceURI) == (object)id2_Item)) {
                        // As in the DetA lamp reader, a second XeLamp does not overwrite the
                        // first.
                        o.XeLamp = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode((object)o, ":XeLamp");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":XeLamp");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations11, ref readerCount11);
            }

            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Resolves the abstract FLD_Command_Lamp. xsi:type id154_FLD_DetB_Command_Lamp goes to
        /// Read108_FLD_DetB_Command_Lamp, and id155_FLD_DetA_Command_Lamp goes to
        /// Read81_FLD_DetA_Command_Lamp. Nil gives null, and every other non-nil case throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp Read80_FLD_Command_Lamp(bool isNullable, bool checkType) {

            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;

            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null)) {
                // The base name id153_FLD_Command_Lamp skips this branch and, unless nil, reaches
                // the abstract-type exception.
                if (((object)(xsiType.Name) != (object)id153_FLD_Command_Lamp) || ((object)(xsiType.Namespace) != (object)id2_Item)) {
                    if (((object)(xsiType.Name) == (object)id154_FLD_DetB_Command_Lamp) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read108_FLD_DetB_Command_Lamp(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id155_FLD_DetA_Command_Lamp) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read81_FLD_DetA_Command_Lamp(isNullable, false);
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;

            // The lamp base type is abstract, so a non-nil element without a concrete xsi:type
            // cannot be created.
            throw CreateAbstractTypeException("FLD_Command_Lamp", "");
        }

	}
}
