/*
 * Reads time-program command objects from XML as part of an XmlSerializationReader subclass.
 * Dispatch readers for the base types (RID_Command, the four Subcon valve-position bases and the
 * solenoid-valve base) check the element's xsi:type and pass control to the reader for the named
 * derived type, with checkType false so the type is not tested twice. When no derived type is
 * named, a dispatch reader returns null for a nil element and throws otherwise. Each leaf reader
 * checks its own xsi:type, creates the object, sends unexpected attributes and child nodes to
 * UnknownNode, and fills its one member from a single child element. Every reader expects the
 * XmlReader to sit on the element's start tag, and a leaf reader leaves it past that element's
 * end.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Resolves an element declared as RID_Command to one of its derived command readers by
        /// xsi:type. If the type is absent, or names RID_Command itself in the id2_Item namespace,
        /// no object is built: a nil element yields null and anything else throws. An xsi:type that
        /// matches none of the listed names, or that sits in another namespace, throws an
        /// unknown-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command Read191_RID_Command(bool isNullable, bool checkType) {
            // xsi:type is read before ReadNull, and only when checkType is true. Callers that have
            // already resolved the type pass false, and xsiType then stays null, which skips the
            // whole dispatch block.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // The nil flag is recorded here but acted on only after the type checks. So a nil
            // element that carries an unrecognised xsi:type still throws rather than returning
            // null.
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                // Name and Namespace are compared by reference, so a test passes only when the id
                // field holds the same string instance the reader returned. An equal but
                // separately allocated string would not match. This outer test is false exactly
                // when the type is RID_Command itself, and in that case the chain below is
                // skipped.
                if (((object)(xsiType.Name) != (object)(this.id52_RID_Command)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id53_RID_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        // Each branch passes isNullable through unchanged and sets checkType to
                        // false, because the type test has already been passed here. Example: an
                        // xsi:type whose name is the id53_RID_Command_Mark reference in namespace
                        // id2_Item returns whatever Read179_RID_Command_Mark builds.
                        return this.Read179_RID_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id54_RID_DetB_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read190_RID_DetB_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id55_RID_DetA_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read180_RID_DetA_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id56_RID_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read177_RID_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id57_RID_DetB_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read189_RID_DetB_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id58_RID_DetA_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read178_RID_DetA_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id59_RID_Command_PurgeEnd)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read175_RID_Command_PurgeEnd(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id60_RID_DetB_Command_PurgeEnd)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read188_RID_DetB_Command_PurgeEnd(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id61_RID_DetA_Command_PurgeEnd)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read176_RID_DetA_Command_PurgeEnd(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id62_RID_Command_PurgeStart)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read173_RID_Command_PurgeStart(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id63_RID_DetB_Command_PurgeStart)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read187_RID_DetB_Command_PurgeStart(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id64_RID_DetA_Command_PurgeStart)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read174_RID_DetA_Command_PurgeStart(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id65_RID_Command_Balance)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read171_RID_Command_Balance(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id66_RID_DetB_Command_Balance)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read186_RID_DetB_Command_Balance(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id67_RID_DetA_Command_Balance)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read172_RID_DetA_Command_Balance(isNullable, false);
                    }
                    // The branches with numbered Item fields work like the named ones; only the
                    // reader each one calls fixes which derived type it yields. A full name and
                    // namespace match is needed for every branch, so the order of the branches
                    // does not change the outcome.
                    if (((object)(xsiType.Name) == (object)(this.id68_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read169_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id69_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read185_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id70_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read170_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id71_RID_Command_CellTemperature)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read167_RID_Command_CellTemperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id72_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read184_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id73_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read168_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id74_RID_Command_ThresholdLevel)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read165_RID_Command_ThresholdLevel(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id75_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read183_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id76_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read166_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id77_RID_Command_PolarityType)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read163_RID_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id78_RID_DetB_Command_PolarityType)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read182_RID_DetB_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id79_RID_DetA_Command_PolarityType)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read164_RID_DetA_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id80_RID_Command_Response)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read161_RID_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id81_RID_DetB_Command_Response)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read181_RID_DetB_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id82_RID_DetA_Command_Response)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read162_RID_DetA_Command_Response(isNullable, false);
                    }
                    // Reached only when an xsi:type was present and matched neither RID_Command
                    // nor any branch above.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            // At this point the type was absent or was RID_Command itself. A nil element is the
            // only input on this path that does not end in an exception.
            if (isNull) {
                return null;
            }
            // The base type name and an empty namespace go into the exception; the base type is
            // never instantiated here.
            throw this.CreateAbstractTypeException("RID_Command", "");
        }

        /// <summary>
        /// Reads a SubconA_Command_ValveA_Position. It has no subtypes here, so any xsi:type other
        /// than id51_Item in namespace id2_Item throws. It is called directly or from Read192 with
        /// checkType false. After nil handling it creates the object, reports attributes, and reads
        /// at most one Valve child as an Int32.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position Read193_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                // A correct name in the wrong namespace also fails this test and throws.
                if (((object)(xsiType.Name) != (object)(this.id51_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            // A nil element returns null before any object is created or any content is read.
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position();
            // paramsRead[0] records whether Valve has been taken. A second Valve element then
            // fails the match below and goes to UnknownNode instead of overwriting the first
            // value.
            bool[] paramsRead = new bool[1];
            // Walks the attributes of the start tag. xmlns declarations are expected and passed
            // over; every other attribute goes to UnknownNode with the new object as context.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object) o);
                }
            }
            // Moves back from the attribute axis to the element itself, so that IsEmptyElement and
            // ReadStartElement act on the element and not on its last attribute.
            Reader.MoveToElement();
            // A self-closing element has no content and no end tag. Skip moves past it, and the
            // returned object keeps Valve at its default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then skips whitespace, comments and processing
            // instructions, so the loop starts on a child element, on text, or on the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations0 and readerCount0 feed CheckReaderCount. It lets the base class
            // detect a loop pass in which the reader did not move forward.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop ends at this element's end tag, or at end of input when NodeType is None.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The match needs Valve not yet read, plus the local name and the namespace to
                    // be the same atomized references as id255_Valve and id2_Item.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)(this.id255_Valve) && (object) Reader.NamespaceURI == (object)(this.id2_Item))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).@Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // ReadElementString on the line above has already consumed the whole Valve
                        // element, end tag included. XmlConvert.ToInt32 turns text 12 into 12,
                        // throws FormatException for non-numeric text, and throws
                        // OverflowException for out-of-range text such as 3000000000.
                        paramsRead[0] = true;
                    }
                    else {
                        // Any other element goes here with ":Valve" as the list of expected names.
                        // That includes a repeated Valve and a Valve in another namespace.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Content that is not an element, such as text placed directly inside the
                    // command, is also reported through UnknownNode.
                    UnknownNode((object)o, ":Valve");
                }
                // Moves to the next content node so the loop condition sees an element, text or
                // the end tag, and not whitespace.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag, so the caller's reader continues at the node after this
            // command element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Works like Read193 but builds SubconB_Command_ValveA_Position and accepts only xsi:type
        /// id50_Item. Valve is assigned through a cast to Subcon_Command_ValveA_Position, so the A
        /// and B variants both store the value in the member they share from that base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position Read204_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id50_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position();
            // One flag is enough because Valve is the only child element this reader accepts.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object) o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A Valve element in a namespace other than id2_Item fails this test and is
                    // treated as unknown instead of being parsed.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)(this.id255_Valve) && (object) Reader.NamespaceURI == (object)(this.id2_Item))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).@Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                // Runs on every pass, including passes where only UnknownNode ran.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag; no check is made that Valve appeared, so a command with no
            // Valve child keeps the default value.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatch reader for the Subcon_Command_ValveA_Position base. id50_Item selects Read204
        /// (the SubconB variant) and id51_Item selects Read193 (the SubconA variant). An element
        /// with neither xsi:type nor xsi:nil throws at the end even if it holds a valid Valve
        /// child, because the variant cannot be inferred from its content.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position Read192_Subcon_Command_ValveA_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                // False only when the xsi:type names the base itself in id2_Item, which leads to
                // the nil-or-abstract handling below.
                if (((object)(xsiType.Name) != (object)(this.id49_Subcon_Command_ValveA_Position)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id50_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read204_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id51_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read193_Item(isNullable, false);
                    }
                    // Reached for an xsi:type that names neither the base nor either of its two
                    // variants.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            // No object of the base type is created; only a nil element avoids this exception.
            throw this.CreateAbstractTypeException("Subcon_Command_ValveA_Position", "");
        }

        /// <summary>
        /// Leaf reader for SubconA_Command_ValveB_Position, accepting only xsi:type id48_Item. It
        /// is reached directly or from Read194. Valve is stored through the
        /// Subcon_Command_ValveB_Position base that it shares with the SubconB variant.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position Read195_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id48_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object) o);
                }
            }
            Reader.MoveToElement();
            // An empty element skips the child loop and returns the object with Valve unset.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Only the first Valve child is used; later ones are reported as unknown.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)(this.id255_Valve) && (object) Reader.NamespaceURI == (object)(this.id2_Item))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).@Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Leaves the reader past this command's end tag for the caller.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Leaf reader for SubconB_Command_ValveB_Position, accepting only xsi:type id47_Item. It
        /// follows the same attribute, nil, empty-element and single-Valve rules as the other
        /// valve-position leaves.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position Read205_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id47_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position();
            // Tracks whether the single Valve child has been read.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object) o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A matched Valve is parsed with XmlConvert.ToInt32, so text that is not an
                    // integer or is outside the Int32 range throws out of this reader.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)(this.id255_Valve) && (object) Reader.NamespaceURI == (object)(this.id2_Item))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).@Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatch reader for Subcon_Command_ValveB_Position. id47_Item goes to Read205 and
        /// id48_Item goes to Read195. Otherwise a nil element gives null and any other element
        /// throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position Read194_Subcon_Command_ValveB_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id46_Subcon_Command_ValveB_Position)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id47_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read205_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id48_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read195_Item(isNullable, false);
                    }
                    // An xsi:type in a namespace other than id2_Item always ends here, even when
                    // its local name matches.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            // Reached when the type is absent or names the base itself and the element is not nil.
            throw this.CreateAbstractTypeException("Subcon_Command_ValveB_Position", "");
        }

        /// <summary>
        /// Leaf reader for SubconA_Command_ValveC_Position, accepting only xsi:type id45_Item. It
        /// writes Valve through the Subcon_Command_ValveC_Position base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position Read197_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id45_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position();
            // Single flag for the single accepted child.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object) o);
                }
            }
            Reader.MoveToElement();
            // An empty element returns the new object with Valve unset; no end tag is read.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The first matching Valve is taken; any later Valve falls to UnknownNode.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)(this.id255_Valve) && (object) Reader.NamespaceURI == (object)(this.id2_Item))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).@Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Leaf reader for SubconB_Command_ValveC_Position, accepting only xsi:type id44_Item.
        /// Apart from the type it builds, it behaves like Read197.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position Read206_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id44_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position();
            bool[] paramsRead = new bool[1];
            // Namespace declarations pass silently; any other attribute is reported against the
            // new object.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object) o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Both the name and the namespace must be the atomized references for the
                    // match to succeed.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)(this.id255_Valve) && (object) Reader.NamespaceURI == (object)(this.id2_Item))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).@Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag of this command element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatch reader for Subcon_Command_ValveC_Position. id44_Item goes to Read206 and
        /// id45_Item goes to Read197, each with checkType false.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position Read196_Subcon_Command_ValveC_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                // The dispatch chain below is skipped when the xsi:type names this base exactly.
                if (((object)(xsiType.Name) != (object)(this.id43_Subcon_Command_ValveC_Position)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id44_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read206_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id45_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read197_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            // Same outcome as the other bases: only a nil element yields a result, and it is null.
            throw this.CreateAbstractTypeException("Subcon_Command_ValveC_Position", "");
        }

        /// <summary>
        /// Leaf reader for SubconA_Command_ValveD_Position, accepting only xsi:type id42_Item.
        /// Valve is written through the Subcon_Command_ValveD_Position base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position Read199_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id42_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position();
            // paramsRead[0] becomes true after the first Valve, so duplicates are reported and do
            // not overwrite it.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object) o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Each pass handles one node: it parses Valve, reports the node as unknown, then
            // advances with MoveToContent.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)(this.id255_Valve) && (object) Reader.NamespaceURI == (object)(this.id2_Item))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).@Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Leaf reader for SubconB_Command_ValveD_Position, accepting only xsi:type id41_Item. Its
        /// parsing rules are the same as Read199.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position Read207_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id41_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object) o);
                }
            }
            Reader.MoveToElement();
            // A self-closing element is skipped as a whole and the object is returned without
            // reading children.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A Valve that matches is converted with XmlConvert.ToInt32 and assigned
                    // through the shared ValveD base.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)(this.id255_Valve) && (object) Reader.NamespaceURI == (object)(this.id2_Item))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).@Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Moves past the end tag so the caller sees the next sibling.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatch reader for Subcon_Command_ValveD_Position. id41_Item goes to Read207 and
        /// id42_Item goes to Read199.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position Read198_Subcon_Command_ValveD_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id40_Subcon_Command_ValveD_Position)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id41_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read207_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id42_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read199_Item(isNullable, false);
                    }
                    // Thrown for any other xsi:type, including a matching name in a different
                    // namespace.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            // No variant is named and the element is not nil, so the abstract-type exception ends
            // the read.
            throw this.CreateAbstractTypeException("Subcon_Command_ValveD_Position", "");
        }

        /// <summary>
        /// Leaf reader for SubconA_Command_SolenoidValve_Position, accepting only xsi:type
        /// id39_Item. Unlike the valve-position leaves, its one child, SolenoidValve, is kept as a
        /// string.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position Read201_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id39_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position();
            // Tracks whether SolenoidValve has been read; a repeated element goes to UnknownNode.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object) o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The match compares the reader's name and namespace references with
                    // id240_SolenoidValve and id2_Item.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)(this.id240_SolenoidValve) && (object) Reader.NamespaceURI == (object)(this.id2_Item))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).@SolenoidValve = Reader.ReadElementString();
                        // SolenoidValve was stored above as the raw element text with no
                        // conversion, so no format or range check happens here, unlike the Int32
                        // parse used for Valve.
                        paramsRead[0] = true;
                    }
                    else {
                        // The expected-name list passed to UnknownNode is ":SolenoidValve" for
                        // this type.
                        UnknownNode((object)o, ":SolenoidValve");
                    }
                }
                else {
                    UnknownNode((object)o, ":SolenoidValve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag once all children are handled.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Dispatch reader for the Subcon_Command_SolenoidValve_Position base, which has one
        /// derived reader here: id39_Item goes to Read201. Any other type throws as unknown. A
        /// missing type, or one naming the base, gives null for a nil element and throws otherwise.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position Read200_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) != null)) {
                if (((object)(xsiType.Name) != (object)(this.id38_Item)) || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id39_Item)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        // checkType false lets Read201 skip the type test this line has already
                        // passed.
                        return this.Read201_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            }
            if (isNull) {
                return null;
            }
            // Ends the read when no derived type is named and the element is not nil.
            throw this.CreateAbstractTypeException("Subcon_Command_SolenoidValve_Position", "");
        }
    }
}
