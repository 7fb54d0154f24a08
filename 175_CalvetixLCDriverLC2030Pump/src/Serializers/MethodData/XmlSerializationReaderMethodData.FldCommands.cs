/*
 * Reads XML elements into FLD command objects: emission wavelength 2, 3 and 4, excitation
 * wavelength 3 and 4, and the lamp setting, each with a DetA and a DetB class that derives from a
 * shared base. Each base-type reader looks at xsi:type and passes the element to the matching DetA
 * or DetB reader with type checking turned off. The base type itself is never built, so an element
 * with no derived type is either nil (null) or an error. Each concrete reader checks its own
 * xsi:type, handles xsi:nil, skips stray attributes and reads one child element into the inherited
 * property. All readers share the base class's Reader position and compare names by reference
 * against the idNNN string fields.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Reads one DetA emission-wavelength-2 element and leaves the reader just past its end
        /// tag. It returns null for an xsi:nil element when isNullable is set. It throws when
        /// checkType is set and xsi:type names any other type. The Read72_Item dispatcher calls it
        /// with checkType false, because that caller has already matched xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 Read73_Item(bool isNullable, bool checkType) {
            // xsi:type is only looked up when checkType is true; otherwise xsiType stays null and
            // the type check below is skipped entirely.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull is only consulted for nullable callers, so for a non-nullable call an
            // xsi:nil="true" element is still built as an object.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                // An element with no xsi:type is accepted as this type; only an explicit,
                // different xsi:type is rejected.
                if (((xsiType == null) 
                            == false)) {
                    // The names are compared with object reference equality, not string equality.
                    // A match only happens when id216_Item and id2_Item hold the very string
                    // instances the reader hands back for that name and namespace.
                    if (((object)(xsiType.Name) != (object)(this.id216_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // The type check runs before the nil return, so a nil element with a wrong xsi:type
            // still throws instead of yielding null.
            if ((isNull == true)) {
                return null;
            }
            // Created with its constructor defaults; an empty element or one without a Wavelength
            // child returns it unchanged.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2();
            // One flag per readable member; here the single slot records whether Wavelength has
            // already been taken.
            bool[] paramsRead = new bool[1];
            // Every attribute other than a namespace declaration (including xsi:type and xsi:nil
            // themselves, unless IsXmlnsAttribute treats them otherwise) goes to UnknownNode,
            // which reports it through the serializer's unknown-node handling rather than failing.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // The attribute loop leaves the reader on an attribute; moving back to the element is
            // needed before IsEmptyElement and ReadStartElement, which only act on the element
            // node.
            Reader.MoveToElement();
            // For a self-closing element such as <X/>, Skip consumes it and the object comes back
            // with default property values.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag; MoveToContent then passes over whitespace, comments and
            // processing instructions so the loop starts on a real child or the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These two counters feed CheckReaderCount, which stops the loop if an iteration fails
            // to move the reader forward.
            int whileIterations0 = 0;
            int readerCount0 = base.ReaderCount;
            // Ends on this element's end tag, or on None when the input runs out before the end
            // tag appears.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        // Marks the member as read; a second Wavelength element then fails the
                        // test above and is handled as unknown.
                        paramsRead[0] = true;
                    }
                    else {
                        // Other child elements, and repeated Wavelength elements, are reported
                        // with ":Wavelength" as the expected name and then skipped.
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    // Non-element content that MoveToContent does not pass over, such as text
                    // directly inside the element, ends up here.
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                // Must stay after MoveToContent so the count it compares reflects this iteration's
                // reads.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag so the caller's reader is positioned on the following
            // sibling.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Same flow as the DetA emission-wavelength-2 reader, but for the DetB class. Its explicit
        /// xsi:type must be id215_Item in the id2_Item namespace. Read72_Item dispatches here when
        /// it sees that type name.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 Read105_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // For a nullable call, an xsi:nil element yields null, but only after the xsi:type
                // check below has passed.
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Any explicit xsi:type other than the DetB name throws
                    // CreateUnknownTypeException. This includes the base-type name id214_Item.
                    if (((object)(xsiType.Name) != (object)(this.id215_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // The DetB object is filled through the base-class cast further down, so Wavelength
            // lives on FLD_Command_EmissionWavelength2.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2();
            bool[] paramsRead = new bool[1];
            // Unexpected attributes do not stop reading; each one goes through UnknownNode before
            // the child elements are processed.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty DetB element is still returned as an object, not as null; its Wavelength
            // keeps the constructor default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Own loop-guard counters for this method, seeded from the shared base ReaderCount.
            int whileIterations1 = 0;
            int readerCount1 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The paramsRead guard lets only the first Wavelength set the value. Given
                    // <Wavelength>300</Wavelength><Wavelength>310</Wavelength>, the result is 300
                    // and the second element is reported as unknown.
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Reached for any other element name, for Wavelength in a different
                        // namespace, or for a repeat of Wavelength.
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                // Stops the loop with an exception if the reader is stuck on one node instead of
                // spinning forever.
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Reads the DetB element's end tag, so the caller continues after it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reader for the base emission-wavelength-2 type. It can only return a derived object or
        /// null, because the base is never instantiated. With checkType false, xsiType is null, so
        /// it returns null for a nil element or throws the abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2 Read72_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // This ReadNull result is only used when no derived type is chosen; the derived
                // readers get isNullable passed on and run their own nil check.
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Dispatch only happens when xsi:type differs from the base name id214_Item.
                    // An xsi:type naming the base itself falls through to the nil test and then
                    // the abstract-type exception.
                    if (((object)(xsiType.Name) != (object)(this.id214_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        // A DetB type name hands the element to Read105_Item. checkType is false
                        // because the name was just verified, and Read105_Item would otherwise
                        // read and check xsi:type a second time.
                        if (((object)(xsiType.Name) == (object)(this.id215_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read105_Item(isNullable, false);
                        }
                        // A DetA type name goes to Read73_Item in the same way. The two checks are
                        // independent, so their order does not change the result.
                        if (((object)(xsiType.Name) == (object)(this.id216_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read73_Item(isNullable, false);
                        }
                        // An xsi:type that is neither the base nor one of the two derived names is
                        // rejected here.
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Null is returned only for a nil element whose xsi:type is absent or names the base;
            // it requires isNullable to be true.
            if ((isNull == true)) {
                return null;
            }
            // Example: an element with no xsi:type that is not nil reaches this point and throws,
            // because there is no concrete class to build.
            throw base.CreateAbstractTypeException("FLD_Command_EmissionWavelength2", "");
        }
        
        /// <summary>
        /// Reads a DetA excitation-wavelength-3 element. It accepts only xsi:type id213_Item, or no
        /// xsi:type, and returns null for a nil element when nullable. The single Wavelength child
        /// is read as a double into the property on FLD_Command_ExcitationWavelength3.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 Read75_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Skipped when called from Read74_Item, which passes checkType false after matching
            // id213_Item itself.
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Both the local name and the namespace must match the expected instances;
                    // either one differing rejects the element.
                    if (((object)(xsiType.Name) != (object)(this.id213_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Nil only short-circuits here when the caller asked for nullable handling; otherwise
            // isNull is still false.
            if ((isNull == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3();
            bool[] paramsRead = new bool[1];
            // Namespace declarations are passed over silently; every other attribute is handed to
            // UnknownNode with the new object as context.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // No children to read means no loop and no end tag to consume; Skip alone moves past
            // the element.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // After the start tag, MoveToContent puts the reader on the first child element, text,
            // or end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = base.ReaderCount;
            // The loop keeps handling children until it reaches the matching end tag or the end of
            // the input.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Anything besides the first Wavelength child is routed to UnknownNode,
                        // which by default skips that node's whole subtree.
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                // Uses this method's own counter pair, so it only tracks progress inside this
                // loop.
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Leaves the reader after the DetA element's closing tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetB excitation-wavelength-3 element, with id212_Item as the only accepted
        /// explicit xsi:type. Otherwise it follows the DetA excitation reader: attributes go to
        /// UnknownNode, empty elements keep defaults, and the first Wavelength child is parsed as a
        /// double.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 Read106_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Even the base name id211_Item is refused here; only Read74_Item accepts that
                    // name, and only to raise the abstract-type error.
                    if (((object)(xsiType.Name) != (object)(this.id212_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // The nil check comes after the type check, so a bad xsi:type wins over xsi:nil.
            if ((isNull == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // Self-closing input such as <X/> returns a DetB object with Wavelength at its
            // default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = base.ReaderCount;
            // The children may arrive in any order with unknown siblings mixed in; only the first
            // matching Wavelength counts.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    // Text or CDATA content sitting directly in this element is treated as an
                    // unknown node.
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            // Consumes the DetB end tag after the loop exits on EndElement.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatcher for the base excitation-wavelength-3 type. An explicit xsi:type of id212_Item
        /// is read as DetB through Read106_Item, and id213_Item as DetA through Read75_Item. Any
        /// other explicit type throws as unknown. With no type or the base name, it returns null if
        /// nil, else throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3 Read74_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // The base name id211_Item is deliberately not routed anywhere: it skips the
                    // dispatch block.
                    if (((object)(xsiType.Name) != (object)(this.id211_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        if (((object)(xsiType.Name) == (object)(this.id212_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // isNullable is forwarded unchanged; checkType false stops the DetB
                            // reader from reading and checking xsi:type again.
                            return this.Read106_Item(isNullable, false);
                        }
                        if (((object)(xsiType.Name) == (object)(this.id213_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read75_Item(isNullable, false);
                        }
                        // Reached only for a present xsi:type that names none of the three known
                        // types.
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Null for a nil element requires isNullable; a non-nullable call reaches the
            // abstract-type exception even for nil input.
            if ((isNull == true)) {
                return null;
            }
            // The message names the base type, since there is no concrete class for it in this
            // reader.
            throw base.CreateAbstractTypeException("FLD_Command_ExcitationWavelength3", "");
        }
        
        /// <summary>
        /// Reads a DetA emission-wavelength-3 element. The accepted explicit xsi:type is
        /// id210_Item. The value goes into the Wavelength property inherited from
        /// FLD_Command_EmissionWavelength3.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 Read77_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // A foreign xsi:type such as the DetB name id209_Item throws here instead of
                    // being read as DetA.
                    if (((object)(xsiType.Name) != (object)(this.id210_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // The object is built before attributes are scanned so UnknownNode can be given it as
            // the target for any stray attribute.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // Returning to the element node matters: without it IsEmptyElement would be tested on
            // the last attribute.
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // A fresh counter pair for this method; each loop in the class keeps its own so
            // progress checks do not interfere.
            int whileIterations4 = 0;
            int readerCount4 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Wavelength sets the double value, for example 480 becomes 480.0. A
                    // missing Wavelength leaves the default.
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Keeps reading after an unexpected child instead of failing, so extra
                        // elements in the input are tolerated.
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            // Requires the reader to sit on this element's end tag; ending the loop on None
            // instead leads this call to fail on the truncated input.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetB emission-wavelength-3 element, accepting explicit xsi:type id209_Item only.
        /// The Read76_Item dispatcher reaches it when it sees that name.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 Read107_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Both halves of the qualified name are checked; the namespace must be the
                    // same id2_Item instance used for all names in this class.
                    if (((object)(xsiType.Name) != (object)(this.id209_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // The DetB instance stores its Wavelength through the FLD_Command_EmissionWavelength3
            // base type, the same property the DetA variant sets.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element is read as present with defaults, unlike a nil element, which
            // yields null for nullable callers.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations5 = 0;
            int readerCount5 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Element names are matched by reference against id294_Wavelength, the same
                    // name every wavelength reader in this class uses.
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    // Non-element nodes, such as stray text, are reported as unknown while
                    // Wavelength is still expected.
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                // Stops the loop if UnknownNode or MoveToContent ever leave the reader on the same
                // node.
                CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatcher for the base emission-wavelength-3 type: id209_Item goes to Read107_Item
        /// (DetB) and id210_Item goes to Read77_Item (DetA). Absent or base-named types give null
        /// for nil, else an abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3 Read76_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Only a type name different from the base id208_Item enters the dispatch
                    // checks.
                    if (((object)(xsiType.Name) != (object)(this.id208_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        if (((object)(xsiType.Name) == (object)(this.id209_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // The DetB reader returns its own type, which converts to the base
                            // return type because it derives from FLD_Command_EmissionWavelength3.
                            return this.Read107_Item(isNullable, false);
                        }
                        if (((object)(xsiType.Name) == (object)(this.id210_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read77_Item(isNullable, false);
                        }
                        // An unrecognised explicit type fails at once; nothing is read from the
                        // element first.
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // Reached when the xsi:type is absent or names the base and the element is not nil.
            throw base.CreateAbstractTypeException("FLD_Command_EmissionWavelength3", "");
        }
        
        /// <summary>
        /// Reads a DetA excitation-wavelength-4 element, with id207_Item as its accepted explicit
        /// xsi:type. The single Wavelength child is read as a double into the
        /// FLD_Command_ExcitationWavelength4 property.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 Read79_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // A type name other than id207_Item throws before any nil check or object
                    // creation.
                    if (((object)(xsiType.Name) != (object)(this.id207_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // Attributes are reported against this new instance; the object itself is not changed
            // by them.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // For <X/> no start or end tag is read separately; Skip moves past the whole element.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations6 = 0;
            int readerCount6 = base.ReaderCount;
            // Loop guard counters were just captured; the condition stops at the end tag or at the
            // end of the input.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    // Anything that is not an element, after MoveToContent has skipped ignorable
                    // nodes, is treated as unknown.
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            // The end tag is consumed only for non-empty elements; the empty case returned
            // earlier.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetB excitation-wavelength-4 element, accepting explicit xsi:type id206_Item
        /// only. It sets Wavelength on the FLD_Command_ExcitationWavelength4 base from the first
        /// matching child.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 Read108_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Both the DetA name and the base name are refused here, so callers holding a
                    // base-typed element must go through Read78_Item.
                    if (((object)(xsiType.Name) != (object)(this.id206_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // Reached only when the element is not nil or the caller did not ask for nil handling.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // With no content, the object keeps its constructor default Wavelength.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations7 = 0;
            int readerCount7 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Later Wavelength siblings are ignored once paramsRead[0] is set. With values
                    // 200 then 210, the object keeps 200.
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    // Mixed text between child elements is reported as unknown content.
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            // Leaves the reader on the node after the DetB element for the caller.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatcher for the base excitation-wavelength-4 type: id206_Item goes to Read108_Item
        /// and id207_Item goes to Read79_Item. An explicit base name id205_Item, or no type, gives
        /// null for a nil nullable element and otherwise the abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4 Read78_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // The dispatch branch only runs when checkType was true and a type name other
                    // than the base was found.
                    if (((object)(xsiType.Name) != (object)(this.id205_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        if (((object)(xsiType.Name) == (object)(this.id206_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // checkType false prevents a second xsi:type read; isNullable passes
                            // through so the DetB reader applies its own nil handling.
                            return this.Read108_Item(isNullable, false);
                        }
                        if (((object)(xsiType.Name) == (object)(this.id207_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read79_Item(isNullable, false);
                        }
                        // Any other explicit type, even a valid type from elsewhere in the schema,
                        // is unknown to this reader.
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // The abstract base cannot be created, so a non-nil element without a derived type is
            // an error.
            throw base.CreateAbstractTypeException("FLD_Command_ExcitationWavelength4", "");
        }
        
        /// <summary>
        /// Reads a DetA emission-wavelength-4 element, with id204_Item as its accepted explicit
        /// xsi:type. The first Wavelength child becomes the double stored through
        /// FLD_Command_EmissionWavelength4.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 Read81_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Only an explicit mismatch is an error; no xsi:type at all is accepted.
                    if (((object)(xsiType.Name) != (object)(this.id204_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // The instance is returned even if no child sets it, so callers cannot tell a missing
            // Wavelength from a default one.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element takes the same early return as in the other readers, with no loop
            // and no ReadEndElement.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A Wavelength in a different namespace fails the namespace reference test and
                    // goes to UnknownNode instead.
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    // Such non-element nodes are reported but do not end the loop.
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            // The loop left the reader on the end tag; this consumes it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetB emission-wavelength-4 element, accepting explicit xsi:type id203_Item only.
        /// Read80_Item routes here when it sees that name.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 Read109_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Because the names are compared by reference, a name string that was not
                    // taken from the reader's own name table fails this test even when the text is
                    // equal.
                    if (((object)(xsiType.Name) != (object)(this.id203_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // Default-constructed, then filled only from child elements; no attribute sets any
            // property.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                // An empty DetB element comes back as an object, not null, even for a nullable
                // call.
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations9 = 0;
            int readerCount9 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Example: <Wavelength>520.25</Wavelength> stores 520.25; a second Wavelength
                    // child is reported as unknown.
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id294_Wavelength))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    // Other node kinds, such as text, are reported with the expected name list
                    // ":Wavelength".
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            // The reader ends just past the DetB element's end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatcher for the base emission-wavelength-4 type: id203_Item goes to Read109_Item and
        /// id204_Item goes to Read81_Item. Any other explicit type is unknown. An absent or
        /// base-named type gives null only for a nil nullable element.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4 Read80_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // The base name id202_Item counts as a match and so skips the dispatch.
                    if (((object)(xsiType.Name) != (object)(this.id202_Item)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        if (((object)(xsiType.Name) == (object)(this.id203_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // The derived reader gets checkType false, so it goes straight to nil
                            // handling and reading.
                            return this.Read109_Item(isNullable, false);
                        }
                        if (((object)(xsiType.Name) == (object)(this.id204_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read81_Item(isNullable, false);
                        }
                        // Thrown before any content is consumed, with the reader still on the
                        // element.
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // Thrown for any non-nil element that did not name a derived type.
            throw base.CreateAbstractTypeException("FLD_Command_EmissionWavelength4", "");
        }
        
        /// <summary>
        /// Reads a DetA lamp element, with id201_FLD_DetA_Command_Lamp as its accepted explicit
        /// xsi:type. Its one child, XeLamp, is parsed as an int into the property on
        /// FLD_Command_Lamp.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp Read83_FLD_DetA_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // Any explicit type name other than the DetA lamp name is rejected before the
                    // object is created.
                    if (((object)(xsiType.Name) != (object)(this.id201_FLD_DetA_Command_Lamp)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // XeLamp keeps its constructor default when the element is empty or has no XeLamp
            // child.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp();
            bool[] paramsRead = new bool[1];
            // Stray attributes go to UnknownNode; namespace declarations are not reported.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing lamp element is returned with default values after Skip.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations10 = 0;
            int readerCount10 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first XeLamp child is parsed. XmlConvert.ToInt32 accepts text such
                    // as 1 or -1. It throws FormatException for 1.0 and OverflowException for
                    // 2147483648, which exceeds the int range.
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id295_XeLamp))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)).XeLamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Other child elements, or a repeated XeLamp, are reported with ":XeLamp"
                        // as the expected name.
                        UnknownNode((object)o, ":XeLamp");
                    }
                }
                else {
                    UnknownNode((object)o, ":XeLamp");
                }
                Reader.MoveToContent();
                // Checks that this loop iteration moved the reader forward.
                CheckReaderCount(ref whileIterations10, ref readerCount10);
            }
            // Consumes the lamp element's end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a DetB lamp element, accepting explicit xsi:type id200_FLD_DetB_Command_Lamp only.
        /// It sets XeLamp on the FLD_Command_Lamp base from the first XeLamp child.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp Read110_FLD_DetB_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // The DetA lamp name and the base lamp name are both rejected here; base-typed
                    // input goes through Read82_FLD_Command_Lamp.
                    if (((object)(xsiType.Name) != (object)(this.id200_FLD_DetB_Command_Lamp)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // The DetB instance is only ever filled through its FLD_Command_Lamp base members.
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // Empty input returns the object with default values rather than null.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations11 = 0;
            int readerCount11 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The value must be integer text within the int range; surrounding whitespace
                    // such as " 2 " is accepted by XmlConvert.ToInt32 and gives 2.
                    if ((((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id295_XeLamp))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)).XeLamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":XeLamp");
                    }
                }
                else {
                    // Non-element content inside the lamp element is reported as unknown.
                    UnknownNode((object)o, ":XeLamp");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations11, ref readerCount11);
            }
            // After this the caller's reader sits on the node after the DetB lamp element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatcher for the base lamp type: id200_FLD_DetB_Command_Lamp goes to
        /// Read110_FLD_DetB_Command_Lamp and id201_FLD_DetA_Command_Lamp goes to
        /// Read83_FLD_DetA_Command_Lamp. With no type or the base name, a nil nullable element
        /// gives null; anything else throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp Read82_FLD_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            == false)) {
                    // An xsi:type of id199_FLD_Command_Lamp, the base itself, skips dispatch and
                    // leads to the abstract-type exception unless the element is nil.
                    if (((object)(xsiType.Name) != (object)(this.id199_FLD_Command_Lamp)) 
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        if (((object)(xsiType.Name) == (object)(this.id200_FLD_DetB_Command_Lamp)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // The type was matched here, so the DetB reader runs with checkType
                            // false and only its nil handling and content reading apply.
                            return this.Read110_FLD_DetB_Command_Lamp(isNullable, false);
                        }
                        if (((object)(xsiType.Name) == (object)(this.id201_FLD_DetA_Command_Lamp)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read83_FLD_DetA_Command_Lamp(isNullable, false);
                        }
                        // A present xsi:type outside these three names throws before anything is
                        // read.
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Null needs both isNullable and an xsi:nil element.
            if ((isNull == true)) {
                return null;
            }
            // FLD_Command_Lamp is never created directly; input must name the DetA or DetB lamp
            // type.
            throw base.CreateAbstractTypeException("FLD_Command_Lamp", "");
        }
    }
}
