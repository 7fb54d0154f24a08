/*
 * Builds time-program command objects from the XML elements of a method file, with one reader
 * method per command type. Readers for abstract base types (the RID command, the four
 * valve-position commands and the solenoid-valve command) look at the element's xsi:type and pass
 * control to the concrete reader for a known derived type. For a nil element they return null;
 * otherwise they throw, because the base type cannot be created. Each concrete reader creates its
 * object, reports stray attributes through UnknownNode, reads at most one child (Valve as an
 * integer or SolenoidValve as text) and then consumes the end tag. Every name check compares the
 * reader's strings with the shared idN fields by reference, so those fields must be the same
 * string instances the reader hands back.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads an element declared as the abstract RID_Command and returns the concrete command
        /// chosen by its xsi:type. The base type itself is never built here, so the only results
        /// are a derived command, null for a nil element, or an exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command Read190_RID_Command(bool isNullable, bool checkType) {
            // The xsi:type attribute is read only when checkType is true. With checkType false,
            // xsiType stays null and the dispatch block below is skipped, so the call ends in
            // either the null return or the abstract-type exception.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull checks for xsi:nil only when the element may be null. Its result is not
            // used until after dispatch, so a typed element is handed on before the nil flag
            // matters here.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // This is true only when an xsi:type is present and names something other than
            // RID_Command in the id2 namespace. A missing xsi:type, or one naming the base type
            // exactly, falls through to the null check.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id100_RID_Command)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                // Each branch tests the local name and the namespace by reference. On a match it
                // calls the derived reader with checkType false, because the type is already
                // settled. It passes isNullable on, so that reader runs its own nil check.
                if ((object.ReferenceEquals(xsiType.Name, this.id101_RID_Command_Mark)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read178_RID_Command_Mark(isNullable, false);
                }
                // The branches come in groups of three per command kind: the plain RID name, then
                // DetB, then DetA. The reader numbers do not follow that order; for example, id102
                // leads to Read189 while id103 leads to Read179.
                if ((object.ReferenceEquals(xsiType.Name, this.id102_RID_DetB_Command_Mark)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read189_RID_DetB_Command_Mark(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id103_RID_DetA_Command_Mark)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read179_RID_DetA_Command_Mark(isNullable, false);
                }
                // The Zero group follows the same pattern: id104 goes to Read176, id105 to Read188
                // and id106 to Read177. Example: xsi:type equal to id105 in the id2 namespace
                // returns whatever Read188_RID_DetB_Command_Zero builds.
                if ((object.ReferenceEquals(xsiType.Name, this.id104_RID_Command_Zero)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read176_RID_Command_Zero(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id105_RID_DetB_Command_Zero)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read188_RID_DetB_Command_Zero(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id106_RID_DetA_Command_Zero)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read177_RID_DetA_Command_Zero(isNullable, false);
                }
                // The PurgeEnd and PurgeStart groups map each name to its own reader in the same
                // way. Each test matches one name, so the order of the branches does not change
                // which reader is picked.
                if ((object.ReferenceEquals(xsiType.Name, this.id107_RID_Command_PurgeEnd)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read174_RID_Command_PurgeEnd(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id108_RID_DetB_Command_PurgeEnd)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read187_RID_DetB_Command_PurgeEnd(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id109_RID_DetA_Command_PurgeEnd)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read175_RID_DetA_Command_PurgeEnd(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id110_RID_Command_PurgeStart)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read172_RID_Command_PurgeStart(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id111_RID_DetB_Command_PurgeStart)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read186_RID_DetB_Command_PurgeStart(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id112_RID_DetA_Command_PurgeStart)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read173_RID_DetA_Command_PurgeStart(isNullable, false);
                }
                // Balance commands are dispatched like the other groups, through id113, id114 and
                // id115.
                if ((object.ReferenceEquals(xsiType.Name, this.id113_RID_Command_Balance)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read170_RID_Command_Balance(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id114_RID_DetB_Command_Balance)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read185_RID_DetB_Command_Balance(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id115_RID_DetA_Command_Balance)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read171_RID_DetA_Command_Balance(isNullable, false);
                }
                // The names held in id116, id117 and id118 map to Read168, Read184 and Read169.
                // They are compared exactly like the named ones; only the field names differ in
                // form.
                if ((object.ReferenceEquals(xsiType.Name, this.id116_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read168_Item(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id117_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read184_Item(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id118_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read169_Item(isNullable, false);
                }
                // The CellTemperature group mixes one named field (id119) with two Item fields
                // (id120, id121), dispatching to Read166, Read183 and Read167.
                if ((object.ReferenceEquals(xsiType.Name, this.id119_RID_Command_CellTemperature)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read166_RID_Command_CellTemperature(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id120_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read183_Item(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id121_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read167_Item(isNullable, false);
                }
                // The ThresholdLevel group works the same way: id122, id123 and id124 lead to
                // Read164, Read182 and Read165.
                if ((object.ReferenceEquals(xsiType.Name, this.id122_RID_Command_ThresholdLevel)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read164_RID_Command_ThresholdLevel(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id123_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read182_Item(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id124_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read165_Item(isNullable, false);
                }
                // The PolarityType group is id125, id126 and id127, read by Read162, Read181 and
                // Read163.
                if ((object.ReferenceEquals(xsiType.Name, this.id125_RID_Command_PolarityType)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read162_RID_Command_PolarityType(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id126_RID_DetB_Command_PolarityType)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read181_RID_DetB_Command_PolarityType(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id127_RID_DetA_Command_PolarityType)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read163_RID_DetA_Command_PolarityType(isNullable, false);
                }
                // Response is the last group checked: id128, id129 and id130 go to Read160,
                // Read180 and Read161.
                if ((object.ReferenceEquals(xsiType.Name, this.id128_RID_Command_Response)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read160_RID_Command_Response(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id129_RID_DetB_Command_Response)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read180_RID_DetB_Command_Response(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id130_RID_DetA_Command_Response)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read161_RID_DetA_Command_Response(isNullable, false);
                }
                // This is reached when xsi:type matches none of the 30 derived names listed above,
                // or matches a name but in another namespace. No fallback reader is tried.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Here there is either no xsi:type, or it names RID_Command itself, or type checking
            // was off. A nil element is the only accepted case.
            if (isNull) {
                return null;
            }
            // A non-nil element without a derived xsi:type cannot become an object, because
            // RID_Command has no concrete reader. For example, a plain command element with no
            // xsi:type and no xsi:nil throws here.
            throw this.CreateAbstractTypeException("RID_Command", "");
        }
        
        /// <summary>
        /// Reads the SubconA variant of the ValveA position command and returns it with its Valve
        /// number filled in when a Valve child is present. The ValveA dispatcher calls it when
        /// xsi:type matches id99, and it can also be called directly with checkType true.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position Read192_Item(bool isNullable, bool checkType) {
            // When type checking is on, the only xsi:type allowed is this type's own name, id99.
            // This reader has no subtypes to fall back on.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id99_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                // Any other xsi:type, including the abstract base name, is rejected here rather
                // than read as this type.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null before any object is made, so callers must expect null
            // whenever they pass isNullable true.
            if (isNull) {
                return null;
            }
            // The object is created before the children are read. That way, UnknownNode reports
            // can refer to it, and an empty element still returns an instance whose Valve keeps
            // its default value.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position();
            // paramsRead[0] records whether Valve has already been taken. A second Valve element
            // goes to UnknownNode instead of overwriting the first value.
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Walks the element's attributes. Namespace declarations are skipped silently; every
            // other attribute is reported as unknown, because this type has no attribute members.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // After the attribute walk the reader sits on an attribute. MoveToElement puts it back
            // on the element so that IsEmptyElement and ReadStartElement act on the element
            // itself.
            this.Reader.MoveToElement();
            // An element written as a self-closing tag has no children and no end tag. Skip moves
            // past it, and returning early avoids calling ReadEndElement on a tag that does not
            // exist.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // ReadStartElement steps inside the element, and MoveToContent then skips whitespace,
            // comments and processing instructions to reach the first child or the end tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // The iteration counter and the snapshot of the base ReaderCount are handed to
            // CheckReaderCount on each pass. This lets the base class detect a loop that no longer
            // moves the reader.
            int whileIterations78 = 0;
            int readerCount78 = base.ReaderCount;
            // The loop stops at this element's end tag. It also stops on None, which the reader
            // reports at the end of input, so truncated XML cannot loop forever.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A Valve child in the id2 namespace is converted with XmlConvert.ToInt32 and
                    // stored through the base ValveA type. For example, a Valve of 3 gives 3,
                    // while text such as "x", or 2147483648 (past Int32.MaxValue), throws from the
                    // conversion.
                    if (((paramsRead[0] == false)
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id306_Valve)
                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Marking the slot as read means later Valve siblings fail the first test
                        // and are treated as unknown.
                        paramsRead[0] = true;
                    }
                    else {
                        // This handles a repeated Valve or any other child element. The ":Valve"
                        // argument names the element that was expected, for use in the
                        // unknown-node report.
                        this.UnknownNode(((object)(o)), @":Valve");
                    }
                }
                else {
                    // Text or other non-element content directly inside the command goes to
                    // UnknownNode as well.
                    this.UnknownNode(((object)(o)), @":Valve");
                }
                // Repositions on the next meaningful node before the loop condition is tested
                // again.
                this.Reader.MoveToContent();
                // Updates the progress counters. The base class uses them to catch a pass that
                // failed to consume any input.
                this.CheckReaderCount(ref whileIterations78, ref readerCount78);
            }
            // Consumes this element's closing tag, leaving the reader on whatever follows it for
            // the caller.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the SubconB variant of the ValveA position command, following the same steps as
        /// the SubconA reader. The differences are that it accepts only xsi:type id98 and creates a
        /// SubconB object; its Valve is still stored through the shared ValveA base type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position Read203_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Only the id98 name passes. Giving it id99 (the SubconA name) with type checking on
            // throws, rather than producing the other variant.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id98_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null before any attribute or child is inspected.
            if (isNull) {
                return null;
            }
            // As in the SubconA reader, the instance exists before parsing, so an empty element
            // yields an object with an unset Valve.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position();
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Attributes other than namespace declarations are reported as unknown; there are no
            // attribute members to fill.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns from the attributes to the element so that the empty-element test looks at
            // the right node.
            this.Reader.MoveToElement();
            // A self-closing element is skipped and returned without reading children or an end
            // tag.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Enters the children and skips ignorable nodes before the loop begins.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations79 = 0;
            int readerCount79 = base.ReaderCount;
            // Processes children until this element's end tag, or until the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Valve child is converted to Int32; a non-numeric or
                    // out-of-range value throws.
                    if (((paramsRead[0] == false)
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id306_Valve)
                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A duplicate Valve or an unexpected element is reported with ":Valve" as
                        // the expected name.
                        this.UnknownNode(((object)(o)), @":Valve");
                    }
                }
                else {
                    // Non-element content is also reported rather than silently dropped.
                    this.UnknownNode(((object)(o)), @":Valve");
                }
                this.Reader.MoveToContent();
                // Guards the loop against making no progress through the input.
                this.CheckReaderCount(ref whileIterations79, ref readerCount79);
            }
            // Consumes the closing tag so the caller continues after this command.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract ValveA position command. The result is always
        /// one of its two concrete variants chosen by xsi:type, null for a nil element, or an
        /// exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position Read191_Subcon_Command_ValveA_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Dispatch happens only for an xsi:type that is present and is not the base name id97
            // in the id2 namespace.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id97_Subcon_Command_ValveA_Position)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                // id98 selects the SubconB reader and id99 the SubconA reader. Each is called with
                // type checking off, since the type has just been matched here.
                if ((object.ReferenceEquals(xsiType.Name, this.id98_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read203_Item(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id99_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read192_Item(isNullable, false);
                }
                // Any other xsi:type, or a known name in the wrong namespace, ends reading with an
                // unknown-type error.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Without a usable derived xsi:type, the element can only be accepted if it is nil.
            if (isNull) {
                return null;
            }
            // A non-nil element typed as the base, or carrying no xsi:type, cannot be created and
            // throws with the base type's name.
            throw this.CreateAbstractTypeException("Subcon_Command_ValveA_Position", "");
        }
        
        /// <summary>
        /// Reads the SubconA variant of the ValveB position command, accepting only xsi:type id96.
        /// Its Valve value is stored through the ValveB base type rather than the ValveA one.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position Read194_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The type check is exact. A derived or base name other than id96 is refused when
            // checkType is true.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id96_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null, and no object is created.
            if (isNull) {
                return null;
            }
            // The new instance is what an empty element returns, with Valve left at its default.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position();
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Stray attributes are reported; xmlns declarations are ignored.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves back to the element after the attribute scan so the following checks see the
            // element.
            this.Reader.MoveToElement();
            // A self-closing element has nothing to read and is skipped whole.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Steps into the content and skips to the first meaningful node.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations80 = 0;
            int readerCount80 = base.ReaderCount;
            // Reads until the element's end tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Valve child in the id2 namespace is parsed as an Int32 and
                    // assigned through the ValveB base type.
                    if (((paramsRead[0] == false)
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id306_Valve)
                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A second Valve or any other element is reported with ":Valve" as the
                        // expected name.
                        this.UnknownNode(((object)(o)), @":Valve");
                    }
                }
                else {
                    // Text or other non-element nodes inside the command are reported as well.
                    this.UnknownNode(((object)(o)), @":Valve");
                }
                this.Reader.MoveToContent();
                // Progress check for this loop, using its own pair of counters.
                this.CheckReaderCount(ref whileIterations80, ref readerCount80);
            }
            // Leaves the reader just past this element's end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the SubconB variant of the ValveB position command, accepting only xsi:type id95
        /// and otherwise working like the SubconA ValveB reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position Read204_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // With type checking on, only id95 in the id2 namespace is accepted; anything else
            // throws.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id95_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null at once.
            if (isNull) {
                return null;
            }
            // The instance is created first so an empty element can be returned as-is.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position();
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Attributes other than namespace declarations are treated as unknown content.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns to the element node before testing whether it is empty.
            this.Reader.MoveToElement();
            // A self-closing element is skipped, giving an object with no Valve read.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Moves into the content and past ignorable nodes.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations81 = 0;
            int readerCount81 = base.ReaderCount;
            // Loops over the children until the closing tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Parses the first matching Valve as an Int32; a malformed or oversized number
                    // throws from XmlConvert.
                    if (((paramsRead[0] == false)
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id306_Valve)
                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Duplicate or unexpected elements go to UnknownNode.
                        this.UnknownNode(((object)(o)), @":Valve");
                    }
                }
                else {
                    // Non-element content is reported the same way.
                    this.UnknownNode(((object)(o)), @":Valve");
                }
                this.Reader.MoveToContent();
                // Lets the base class detect a loop that is no longer advancing.
                this.CheckReaderCount(ref whileIterations81, ref readerCount81);
            }
            // Consumes the end tag before the object is returned.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract ValveB position command and dispatches on
        /// xsi:type to its SubconB (id95) or SubconA (id96) reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position Read193_Subcon_Command_ValveB_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The base name id94 does not trigger dispatch; it falls through to the null check and
            // then to the abstract-type error.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id94_Subcon_Command_ValveB_Position)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                // The derived readers get checkType false and the caller's isNullable value.
                if ((object.ReferenceEquals(xsiType.Name, this.id95_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read204_Item(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id96_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read194_Item(isNullable, false);
                }
                // An xsi:type outside these two names stops reading with an unknown-type error.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Only a nil element is accepted without a derived type.
            if (isNull) {
                return null;
            }
            // Otherwise the abstract ValveB base cannot be created, and the error names it.
            throw this.CreateAbstractTypeException("Subcon_Command_ValveB_Position", "");
        }
        
        /// <summary>
        /// Reads the SubconA variant of the ValveC position command, tied to xsi:type id93. Valve
        /// is stored through the ValveC base type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position Read196_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The type check accepts id93 only.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id93_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element gives null before any parsing.
            if (isNull) {
                return null;
            }
            // The instance returned for an empty element, with Valve at its default.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position();
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Non-xmlns attributes are reported as unknown.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns to the element so the empty test is correct.
            this.Reader.MoveToElement();
            // Skips a self-closing element and returns the fresh object.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Enters the element's content.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations82 = 0;
            int readerCount82 = base.ReaderCount;
            // Runs until the end tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Takes the first Valve as an Int32; a later one is reported instead.
                    if (((paramsRead[0] == false)
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id306_Valve)
                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unexpected or repeated child elements are reported with ":Valve" as the
                        // expected name.
                        this.UnknownNode(((object)(o)), @":Valve");
                    }
                }
                else {
                    // Non-element nodes are reported too.
                    this.UnknownNode(((object)(o)), @":Valve");
                }
                this.Reader.MoveToContent();
                // Progress guard for this loop.
                this.CheckReaderCount(ref whileIterations82, ref readerCount82);
            }
            // Consumes the closing tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the SubconB variant of the ValveC position command, accepting xsi:type id92 and
        /// otherwise matching the SubconA ValveC reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position Read205_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The type check accepts only id92.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id92_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null.
            if (isNull) {
                return null;
            }
            // Created first so that an empty element still yields an object.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position();
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Attribute scan; only namespace declarations pass silently.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Back on the element before the empty test.
            this.Reader.MoveToElement();
            // A self-closing element is skipped and the object returned.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Steps into the content and past ignorable nodes.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations83 = 0;
            int readerCount83 = base.ReaderCount;
            // Child loop, ending at the end tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Valve child is converted to Int32; a bad number throws.
                    if (((paramsRead[0] == false)
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id306_Valve)
                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Other or repeated elements are reported as unknown.
                        this.UnknownNode(((object)(o)), @":Valve");
                    }
                }
                else {
                    // Non-element content is reported as well.
                    this.UnknownNode(((object)(o)), @":Valve");
                }
                this.Reader.MoveToContent();
                // Loop progress check.
                this.CheckReaderCount(ref whileIterations83, ref readerCount83);
            }
            // Consumes the end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract ValveC position command, choosing the SubconB
        /// (id92) or SubconA (id93) reader from its xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position Read195_Subcon_Command_ValveC_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Dispatch happens only when xsi:type differs from the base name id91.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id91_Subcon_Command_ValveC_Position)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                // Each match delegates with type checking turned off.
                if ((object.ReferenceEquals(xsiType.Name, this.id92_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read205_Item(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id93_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read196_Item(isNullable, false);
                }
                // Unknown derived names fail here.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Only a nil element is accepted as the base type.
            if (isNull) {
                return null;
            }
            // A non-nil base-typed element throws with the ValveC base name.
            throw this.CreateAbstractTypeException("Subcon_Command_ValveC_Position", "");
        }
        
        /// <summary>
        /// Reads the SubconA variant of the ValveD position command, accepting xsi:type id90 and
        /// storing Valve through the ValveD base type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position Read198_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Only id90 passes the exact type check.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id90_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null.
            if (isNull) {
                return null;
            }
            // Created before parsing, so an empty element returns it unchanged.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position();
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Non-namespace attributes are reported as unknown.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns to the element before the empty test.
            this.Reader.MoveToElement();
            // Skips a self-closing element.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Moves into the content.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations84 = 0;
            int readerCount84 = base.ReaderCount;
            // Reads children until the end tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Valve in the id2 namespace is parsed as an Int32.
                    if (((paramsRead[0] == false)
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id306_Valve)
                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Repeated or unexpected child elements are reported.
                        this.UnknownNode(((object)(o)), @":Valve");
                    }
                }
                else {
                    // Non-element nodes are reported as well.
                    this.UnknownNode(((object)(o)), @":Valve");
                }
                this.Reader.MoveToContent();
                // Progress check for this loop.
                this.CheckReaderCount(ref whileIterations84, ref readerCount84);
            }
            // Consumes the closing tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the SubconB variant of the ValveD position command, accepting xsi:type id89 and
        /// otherwise working like the SubconA ValveD reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position Read206_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The exact type check accepts only id89.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id89_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null.
            if (isNull) {
                return null;
            }
            // Returned as-is for an empty element.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position();
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Unknown attributes are reported; xmlns declarations are ignored.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Back on the element before the empty test.
            this.Reader.MoveToElement();
            // A self-closing element is skipped.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Enters the content.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations85 = 0;
            int readerCount85 = base.ReaderCount;
            // Child loop until the end tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Takes the first Valve as an Int32; a non-numeric or out-of-range value
                    // throws.
                    if (((paramsRead[0] == false)
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id306_Valve)
                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A duplicate Valve or an unexpected element is reported.
                        this.UnknownNode(((object)(o)), @":Valve");
                    }
                }
                else {
                    // Non-element content is reported.
                    this.UnknownNode(((object)(o)), @":Valve");
                }
                this.Reader.MoveToContent();
                // Progress guard.
                this.CheckReaderCount(ref whileIterations85, ref readerCount85);
            }
            // Consumes the closing tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract ValveD position command, choosing the SubconB
        /// (id89) or SubconA (id90) reader by xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position Read197_Subcon_Command_ValveD_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The base name id88 is not dispatched.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id88_Subcon_Command_ValveD_Position)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                // Delegates with type checking off once a derived name matches.
                if ((object.ReferenceEquals(xsiType.Name, this.id89_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read206_Item(isNullable, false);
                }
                if ((object.ReferenceEquals(xsiType.Name, this.id90_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read198_Item(isNullable, false);
                }
                // Any other derived name throws.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element is the only accepted base-typed case.
            if (isNull) {
                return null;
            }
            // A non-nil element of the abstract ValveD type throws.
            throw this.CreateAbstractTypeException("Subcon_Command_ValveD_Position", "");
        }
        
        /// <summary>
        /// Reads the SubconA solenoid-valve position command, accepting xsi:type id87. Unlike the
        /// valve readers, it keeps its single child as text.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position Read200_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Only id87 passes the exact type check.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id87_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null.
            if (isNull) {
                return null;
            }
            // Created first, so an empty element yields an object whose SolenoidValve is left
            // unset.
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position();
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Non-namespace attributes are reported as unknown.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns to the element before the empty test.
            this.Reader.MoveToElement();
            // A self-closing element is skipped, leaving SolenoidValve unread.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Steps into the content.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations86 = 0;
            int readerCount86 = base.ReaderCount;
            // Reads children until the end tag or the end of input.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first SolenoidValve child is stored as its text without any conversion,
                    // so no numeric format error can occur here. A SolenoidValve element with no
                    // content gives an empty string, not null.
                    if (((paramsRead[0] == false)
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id288_SolenoidValve)
                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)(o)).SolenoidValve = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        // Repeated or unexpected elements are reported with ":SolenoidValve" as
                        // the expected name.
                        this.UnknownNode(((object)(o)), @":SolenoidValve");
                    }
                }
                else {
                    // Non-element content is reported as well.
                    this.UnknownNode(((object)(o)), @":SolenoidValve");
                }
                this.Reader.MoveToContent();
                // Progress check for this loop.
                this.CheckReaderCount(ref whileIterations86, ref readerCount86);
            }
            // Consumes the closing tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract solenoid-valve position command. Only one
        /// derived type, id87, is known here, so the result is the SubconA command, null for a nil
        /// element, or an exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position Read199_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Dispatch is skipped when xsi:type is missing or equals the base name id86.
            if (((checkType
                        && (xsiType != null))
                        && ((object.ReferenceEquals(xsiType.Name, this.id86_Item)
                                    && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))
                                == false))) {
                // id87 is the only name forwarded, with type checking off.
                if ((object.ReferenceEquals(xsiType.Name, this.id87_Item)
                            && object.ReferenceEquals(xsiType.Namespace, this.id2_Item))) {
                    return this.Read200_Item(isNullable, false);
                }
                // Any other xsi:type throws as unknown.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element is accepted and returns null.
            if (isNull) {
                return null;
            }
            // A non-nil element typed as the abstract base throws with the solenoid-valve base
            // name.
            throw this.CreateAbstractTypeException("Subcon_Command_SolenoidValve_Position", "");
        }
    }
}
