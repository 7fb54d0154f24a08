/*
 * Reads time-program command objects from XML and picks each object's concrete class from the
 * element's xsi:type attribute. The base-type readers cover RID_Command, the four Subcon valve
 * position bases and the solenoid valve base. They compare the xsi:type name and namespace with
 * stored names and hand off to a concrete reader, passing checkType as false so that reader does
 * not inspect the type again. The concrete Subcon readers build the object, report stray
 * attributes and child elements, and fill its single Valve or SolenoidValve member. Every reader
 * takes the same two flags: isNullable turns on xsi:nil handling and checkType turns on xsi:type
 * inspection.
 */
using System.Xml.Serialization;
using System.Xml;
using static Calvetix.LCDriver.CommonData.TimeProgramData;

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Resolves a RID_Command from its xsi:type by delegating to one of 30 concrete readers. It
        /// never builds a RID_Command itself: it returns null for a nil element and throws in every
        /// other case that no branch handles.
        /// </summary>
        private RID_Command Read193_RID_Command(bool isNullable, bool checkType) {
            // GetXsiType is called only when checkType is set. With checkType false the caller has
            // already settled the type, and xsiType stays null.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // With isNullable false the nil marker is never looked at, so isNull stays false and a
            // nil element is treated like any other.
            if (isNullable) isNull = ReadNull();

            // If there is no xsi:type attribute, or checkType is false, the whole dispatch is
            // skipped and control drops to the null test at the end.
            if (checkType && !(xsiType == null)) {
                // Names are compared as object references, not by string content, so a match needs
                // the very same string instance the field holds. Name and namespace must both
                // match. An xsi:type naming RID_Command itself passes this test, skips the branch
                // block, and ends in the abstract-type exception below.
                if (((object)(xsiType.Name) != (object)id98_RID_Command) || ((object)(xsiType.Namespace) != (object)id2_Item))
                {
                    // Each branch passes isNullable through unchanged and checkType as false, so
                    // the chosen reader neither reads nor checks xsi:type a second time. A nil
                    // element that carries a derived xsi:type is therefore passed on to that
                    // reader rather than returning null here.
                    if (((object)(xsiType.Name) == (object)id99_RID_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read181_RID_Command_Mark(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id100_RID_DetB_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read192_RID_DetB_Command_Mark(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id101_RID_DetA_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read182_RID_DetA_Command_Mark(isNullable, false);
                    // The branches come in threes for each command kind: the plain name, then the
                    // DetB name, then the DetA name. The first pair that matches wins and returns
                    // at once.
                    if (((object)(xsiType.Name) == (object)id102_RID_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read179_RID_Command_Zero(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id103_RID_DetB_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read191_RID_DetB_Command_Zero(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id104_RID_DetA_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read180_RID_DetA_Command_Zero(isNullable, false);
                    // For example, an element typed as RID_DetB_Command_PurgeEnd fails the plain
                    // PurgeEnd test on this line, matches on the next, and is read by Read190 with
                    // checkType false.
                    if (((object)(xsiType.Name) == (object)id105_RID_Command_PurgeEnd) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read177_RID_Command_PurgeEnd(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id106_RID_DetB_Command_PurgeEnd) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read190_RID_DetB_Command_PurgeEnd(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id107_RID_DetA_Command_PurgeEnd) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read178_RID_DetA_Command_PurgeEnd(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id108_RID_Command_PurgeStart) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read175_RID_Command_PurgeStart(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id109_RID_DetB_Command_PurgeStart) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read189_RID_DetB_Command_PurgeStart(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id110_RID_DetA_Command_PurgeStart) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read176_RID_DetA_Command_PurgeStart(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id111_RID_Command_Balance) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read173_RID_Command_Balance(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id112_RID_DetB_Command_Balance) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read188_RID_DetB_Command_Balance(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id113_RID_DetA_Command_Balance) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read174_RID_DetA_Command_Balance(isNullable, false);
                    // These fields have generic names, so the derived type a branch handles is
                    // known only from the reader it calls; here that is whatever Read171_Item
                    // returns.
                    if (((object)(xsiType.Name) == (object)id114_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read171_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id115_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read187_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id116_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read172_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id117_RID_Command_CellTemperature) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read169_RID_Command_CellTemperature(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id118_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read186_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id119_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read170_Item(isNullable, false);
                    // Each kind keeps its own reader numbers. ThresholdLevel goes to Read167 for
                    // the plain name, and to Read185 and Read168 through the two generically named
                    // fields after it.
                    if (((object)(xsiType.Name) == (object)id120_RID_Command_ThresholdLevel) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read167_RID_Command_ThresholdLevel(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id121_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read185_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id122_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read168_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id123_RID_Command_PolarityType) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read165_RID_Command_PolarityType(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id124_RID_DetB_Command_PolarityType) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read184_RID_DetB_Command_PolarityType(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id125_RID_DetA_Command_PolarityType) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read166_RID_DetA_Command_PolarityType(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id126_RID_Command_Response) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read163_RID_Command_Response(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id127_RID_DetB_Command_Response) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read183_RID_DetB_Command_Response(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id128_RID_DetA_Command_Response) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read164_RID_DetA_Command_Response(isNullable, false);
                    // An xsi:type in this namespace with a name not listed above, or in any other
                    // namespace, ends here with the base class's unknown-type exception.
                    throw CreateUnknownTypeException(xsiType);
                }
            }

            // A nil element yields null even though the type is abstract. This is the only way the
            // method returns without a concrete xsi:type.
            if (isNull) return null;
            // Reached on a non-nil element that has no usable xsi:type: the attribute is absent,
            // checkType is false, or it names RID_Command itself. An abstract type cannot be
            // instantiated, so reading fails.
            throw CreateAbstractTypeException("RID_Command", "");
        }

        /// <summary>
        /// Builds a SubconA_Command_ValveA_Position from an element whose only expected child is
        /// Valve, parsed as an int. It is reached directly, or through Read194 when xsi:type
        /// matches id97_Item, and in that case it gets checkType false.
        /// </summary>
        private SubconA_Command_ValveA_Position Read195_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            // When the type is checked, xsi:type must name exactly this type. This reader has no
            // dispatch table, so it accepts no derived names.
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id97_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            // Nil is tested after the type check, so a nil element whose xsi:type names another
            // type still throws.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position();
            // One flag per expected member. paramsRead[0] becomes true after the first Valve, so a
            // repeated Valve element goes to UnknownNode and cannot overwrite the value already
            // read.
            bool[] paramsRead = new bool[1];
            // This type maps no attributes, so every attribute except xmlns declarations is
            // reported as unknown against the new object.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            }
            // Moves back from the last attribute to the element itself. IsEmptyElement and
            // ReadStartElement below need the reader on the element node, not on an attribute.
            Reader.MoveToElement();
            // A self-closing element has no content. Skip consumes it, and the object is returned
            // with Valve left at whatever the constructor sets.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then passes over whitespace, comments and
            // processing instructions, so the loop first sees a child element, text or the end
            // tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations0 and readerCount0 feed CheckReaderCount, which compares the reader's
            // progress from one pass to the next. A pass that consumes nothing therefore cannot
            // loop forever.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop stops at this element's end tag or at end of input. If the input ends
            // early, the reader is left at None and ReadEndElement below fails.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Matches a child named Valve in the same namespace as the type names, again
                    // by reference, and sets Valve through the Subcon_Command_ValveA_Position
                    // base. For example, <Valve>3</Valve> gives Valve 3. XmlConvert.ToInt32 throws
                    // on text that is not an integer, such as 3.5, and on values beyond the int
                    // range, such as 2147483648.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id304_Valve) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // Set only after the conversion succeeds, so a failed parse leaves the
                        // flag false, although the exception ends reading anyway.
                        paramsRead[0] = true;
                    }
                    else {
                        // Any other element, including a second Valve, goes to UnknownNode, with
                        // :Valve naming the member that was expected at this point.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Text or other non-element content placed directly inside this element is
                    // also treated as unknown.
                    UnknownNode((object)o, ":Valve");
                }
                // Passes over whitespace and similar nodes, so the loop condition and the element
                // test always see a meaningful node.
                Reader.MoveToContent();
                // Called at the end of every pass, after the reader has had the chance to advance.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes this element's end tag, leaving the caller's reader on the node after it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Has the same shape as Read195 but builds a SubconB_Command_ValveA_Position and accepts
        /// only id96_Item as its xsi:type. Read194 sends that name here.
        /// </summary>
        private SubconB_Command_ValveA_Position Read206_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                // An xsi:type naming the SubconA variant or the abstract base is rejected here,
                // because only Read194 may choose between them.
                if (((object)(xsiType.Name) != (object)id96_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            // With isNullable set, a nil element returns before any object is created.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position();
            // The single flag again guards against a duplicate Valve child.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            }
            Reader.MoveToElement();
            // <X/> returns a SubconB object with Valve at its constructor value.
            if (Reader.IsEmptyElement){
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Valve is declared on the shared Subcon_Command_ValveA_Position base, which
                    // is why the assignment casts there; the SubconA and SubconB readers fill it
                    // the same way.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id304_Valve) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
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
            // The end tag is consumed only after the loop has stopped on it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract Subcon_Command_ValveA_Position by its xsi:type. For example, with
        /// checkType true and xsi:type matching id97_Item, the name differs from id95, the id96
        /// test fails, the id97 test matches, and Read195 runs with checkType false.
        /// </summary>
        private Subcon_Command_ValveA_Position Read194_Subcon_Command_ValveA_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                // As in Read193, an xsi:type naming the base type itself passes this test, skips
                // dispatch and reaches the abstract-type exception.
                if (((object)(xsiType.Name) != (object)id95_Subcon_Command_ValveA_Position) || ((object)(xsiType.Namespace) != (object)id2_Item))
                {
                    // The SubconB name is tested before the SubconA name. The two names differ, so
                    // this order does not change the result.
                    if (((object)(xsiType.Name) == (object)id96_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read206_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id97_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read195_Item(isNullable, false);
                    // Any other name in any namespace is rejected as an unknown type.
                    throw CreateUnknownTypeException(xsiType);
                }
            }

            // Without a usable xsi:type, only a nil element gives a result, and that result is
            // null.
            if (isNull) return null;
            throw CreateAbstractTypeException("Subcon_Command_ValveA_Position", "");
        }

        /// <summary>
        /// Builds a SubconA_Command_ValveB_Position. It accepts only id94_Item as its xsi:type and
        /// fills Valve through the Subcon_Command_ValveB_Position base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position  Read197_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                // Rejects every other type name, including the SubconB variant id93_Item.
                if (((object)(xsiType.Name) != (object)id94_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position();
            // Tracks whether the single Valve child has already been read.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            }
            Reader.MoveToElement();
            // An empty element returns the object with Valve untouched.
            if (Reader.IsEmptyElement){
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Valve text is parsed with XmlConvert.ToInt32, so a malformed or out-of-range
                    // value stops reading with an exception.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id304_Valve) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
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
                // Guards the loop against a pass that leaves the reader where it was.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Builds a SubconB_Command_ValveB_Position. It accepts only id93_Item as its xsi:type and
        /// otherwise reads exactly as Read197 does.
        /// </summary>
        private SubconB_Command_ValveB_Position Read207_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                // A mismatched xsi:type throws before any object exists.
                if (((object)(xsiType.Name) != (object)id93_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement){
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A second Valve child is not assigned again; it falls to UnknownNode because
                    // paramsRead[0] is already true.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id304_Valve) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Non-element nodes inside the element are reported as unknown.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract Subcon_Command_ValveB_Position: id93_Item leads to the SubconB
        /// reader Read207, and id94_Item leads to the SubconA reader Read197.
        /// </summary>
        private Subcon_Command_ValveB_Position Read196_Subcon_Command_ValveB_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                // Matching the base name id92 itself skips dispatch and leads to the abstract-type
                // exception unless the element is nil.
                if (((object)(xsiType.Name) != (object)id92_Subcon_Command_ValveB_Position) || ((object)(xsiType.Namespace) != (object)id2_Item))
                {
                    if (((object)(xsiType.Name) == (object)id93_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read207_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id94_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read197_Item(isNullable, false);
                    // An unlisted xsi:type fails here before any nil check is made.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Thrown for a non-nil element without a usable xsi:type.
            throw CreateAbstractTypeException("Subcon_Command_ValveB_Position", "");
        }

        /// <summary>
        /// Builds a SubconA_Command_ValveC_Position. It accepts only id91_Item as its xsi:type and
        /// fills Valve through the Subcon_Command_ValveC_Position base.
        /// </summary>
        private SubconA_Command_ValveC_Position Read199_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id91_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position();
            // One flag for the single Valve member.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            }
            Reader.MoveToElement();
            // An empty element skips the child loop entirely.
            if (Reader.IsEmptyElement){
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Both the local name and the namespace must be the stored instances; a Valve
                    // child in another namespace is treated as unknown.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id304_Valve) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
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
            // Ends with the reader past this element's end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Builds a SubconB_Command_ValveC_Position. It accepts only id90_Item as its xsi:type and
        /// otherwise mirrors Read199.
        /// </summary>
        private SubconB_Command_ValveC_Position Read208_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                // The SubconA variant and the abstract base are both rejected here.
                if (((object)(xsiType.Name) != (object)id90_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement){
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // For example, <Valve>-2</Valve> gives Valve -2, since ToInt32 accepts a
                    // leading sign.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id304_Valve) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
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
        /// Resolves the abstract Subcon_Command_ValveC_Position: id90_Item goes to Read208
        /// (SubconB) and id91_Item goes to Read199 (SubconA). Nil gives null, and every other case
        /// throws.
        /// </summary>
        private Subcon_Command_ValveC_Position Read198_Subcon_Command_ValveC_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                // The base name id89 itself is not dispatched and ends in the abstract-type
                // exception.
                if (((object)(xsiType.Name) != (object)id89_Subcon_Command_ValveC_Position) || ((object)(xsiType.Namespace) != (object)id2_Item))
                {
                    if (((object)(xsiType.Name) == (object)id90_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read208_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id91_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read199_Item(isNullable, false);
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            throw CreateAbstractTypeException("Subcon_Command_ValveC_Position", "");
        }

        /// <summary>
        /// Builds a SubconA_Command_ValveD_Position. It accepts only id88_Item as its xsi:type and
        /// fills Valve through the Subcon_Command_ValveD_Position base.
        /// </summary>
        private SubconA_Command_ValveD_Position  Read201_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id88_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position();
            bool[] paramsRead = new bool[1];
            // Non-xmlns attributes are passed to UnknownNode; they are not stored on the object.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement){
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The first matching Valve sets the value and the flag together.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id304_Valve) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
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
        /// Builds a SubconB_Command_ValveD_Position. It accepts only id87_Item as its xsi:type and
        /// otherwise reads exactly as Read201 does.
        /// </summary>
        private SubconB_Command_ValveD_Position Read209_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)id87_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement){
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // After a Valve has been read, any further Valve element is treated as
                    // unknown.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id304_Valve) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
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
        /// Resolves the abstract Subcon_Command_ValveD_Position: id87_Item goes to Read209
        /// (SubconB) and id88_Item goes to Read201 (SubconA), following the same order as the other
        /// valve bases.
        /// </summary>
        private Subcon_Command_ValveD_Position Read200_Subcon_Command_ValveD_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                // The base name id86 on its own does not select a reader.
                if (((object)(xsiType.Name) != (object)id86_Subcon_Command_ValveD_Position) || ((object)(xsiType.Namespace) != (object)id2_Item))
                {
                    if (((object)(xsiType.Name) == (object)id87_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read209_Item(isNullable, false);
                    if (((object)(xsiType.Name) == (object)id88_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read201_Item(isNullable, false);
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            throw CreateAbstractTypeException("Subcon_Command_ValveD_Position", "");
        }

        /// <summary>
        /// Builds a SubconA_Command_SolenoidValve_Position. It accepts only id85_Item as its
        /// xsi:type and expects a single SolenoidValve child, kept as text.
        /// </summary>
        private SubconA_Command_SolenoidValve_Position Read203_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)){
                if (((object)(xsiType.Name) != (object)id85_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            // The concrete type is created here, and its SolenoidValve member lives on the
            // Subcon_Command_SolenoidValve_Position base.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position  o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position ();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement){
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The element's text is stored with no conversion, so unlike the Valve readers
                    // this one cannot raise a number-format error. A second SolenoidValve child
                    // goes to UnknownNode.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id286_SolenoidValve) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).SolenoidValve = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else  {
                        // Unmatched elements are reported with :SolenoidValve as the expected
                        // member.
                        UnknownNode((object)o, ":SolenoidValve");
                    }
                }
                else  {
                    UnknownNode((object)o, ":SolenoidValve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            // Consumes the end tag of the command element itself.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract Subcon_Command_SolenoidValve_Position. Only one derived name is
        /// listed, id85_Item, and it leads to Read203.
        /// </summary>
        private Subcon_Command_SolenoidValve_Position Read202_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                // The base name id84 itself skips dispatch and, on a non-nil element, reaches the
                // abstract-type exception.
                if (((object)(xsiType.Name) != (object)id84_Item) || ((object)(xsiType.Namespace) != (object)id2_Item))
                {
                    if (((object)(xsiType.Name) == (object)id85_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                        return Read203_Item(isNullable, false);
                    // Any other xsi:type, including a name that is not in this namespace, is
                    // rejected here.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element returns null only when isNullable was passed in as true.
            if (isNull) return null;
            throw CreateAbstractTypeException("Subcon_Command_SolenoidValve_Position", "");
        }
    }
}
