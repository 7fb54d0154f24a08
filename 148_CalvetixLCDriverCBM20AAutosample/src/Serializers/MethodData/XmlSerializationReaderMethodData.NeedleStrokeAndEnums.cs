/*
 * Turns XML elements of the autosampler method data back into objects. Each object reader checks
 * an optional xsi:type and, when allowed, xsi:nil, then builds the object. It reads child elements
 * by local name and namespace and hands anything unexpected to UnknownNode. The two needle-stroke
 * containers read a wrapper element and add one item per child through the matching item reader.
 * The Subcon_Command readers only pick a concrete subtype reader from xsi:type, because their own
 * types are never built here. The string readers map exact enum names to values. All methods share
 * one Reader cursor, so each must leave it just past the element it consumed.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using Calvetix.LCDriver.CommonData;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Builds a SubconA_Command_DegassingUnitMode from the current element. It accepts no
        /// xsi:type, or exactly id120_Item in the id2_Item namespace. Read205_Item and
        /// Read211_Subcon_Command also call it, passing checkType false once they have matched that
        /// type themselves.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode Read206_Item(bool isNullable, bool checkType) {
            // The xsi:type attribute is looked up only when the caller asks for a type check;
            // otherwise xsiType stays null and the check below is skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // When isNullable is false, xsi:nil is never examined and a nil element is read as an
            // ordinary, empty object.
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Names are compared with (object) casts, so this is a reference comparison. It
            // matches only when the reader hands back the same string instance as the id field, as
            // happens when both come from the reader's name table.
            if (!(xsiType == null) && (((object) xsiType.Name != (object)this.id120_Item) || ((object) xsiType.Namespace != (object)this.id2_Item))) throw this.CreateUnknownTypeException(xsiType);
            }
            // The type check runs before this return, so a nil element that carries a foreign
            // xsi:type still throws instead of yielding null.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode o;
                o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode();
            // One flag for the single mapped child, so a repeated DegassingUnitState element is
            // not read twice.
            bool[] paramsRead = new bool[1];
            // This type maps no attributes. Namespace declarations pass silently, and every other
            // attribute goes to UnknownNode.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);
                }
            }
            // Moves the cursor back from the attributes to the element, so IsEmptyElement and
            // ReadStartElement below apply to the element itself.
            this.Reader.MoveToElement();
            // A self-closing element has no children. The element is skipped and the new object is
            // returned with DegassingUnitState left at its default.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // These counters feed CheckReaderCount at the bottom of the loop, which guards against
            // a loop that stops advancing the reader.
            int whileIterations7 = 0;
            int readerCount7 = this.ReaderCount;
            // The loop ends at the parent's end tag. Stopping on None as well keeps truncated
            // input from looping forever.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Only the first DegassingUnitState is taken. XmlConvert.ToInt32 parses its
                    // text, so "2" gives 2, while "abc" throws FormatException and "3000000000"
                    // throws OverflowException.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id342_DegassingUnitState) && ((object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o).DegassingUnitState = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Reached for a second DegassingUnitState as well as for any other element
                        // name. The expected-name string goes to UnknownNode for its report.
                        this.UnknownNode((object)o, ":DegassingUnitState");
                    }
                }
                else {
                    // Non-element content that MoveToContent did not skip, such as text, also goes
                    // to UnknownNode.
                    this.UnknownNode((object)o, ":DegassingUnitState");
                }
                // Skips whitespace and comments so the loop condition sees the next real node.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            // Consumes the closing tag, so the caller resumes at the next sibling.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the Subcon_Command_DegassingUnitMode level of the hierarchy. It never builds an
        /// object of this type itself: it either forwards to the subtype reader, returns null for a
        /// nil element, or throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode Read205_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Reached only when an xsi:type is present and names something other than id119_Item
            // in the id2_Item namespace.
            if (!(xsiType == null) && (((object) xsiType.Name != (object)this.id119_Item) || ((object) xsiType.Namespace != (object)this.id2_Item))) {
            // The only subtype accepted here is id120_Item. Its reader is called with checkType
            // false because the match was just made, and isNullable is passed through unchanged.
            if (((object) xsiType.Name == (object)this.id120_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read206_Item(isNullable, false);
            // Any other type name, such as one of the valve commands, is rejected here even though
            // Read211_Subcon_Command would accept it.
            throw this.CreateUnknownTypeException(xsiType);
            }
            }
            // With no xsi:type, or with id119_Item, a nil element becomes null.
            if (isNull) return null;
            // Otherwise the element has to name a concrete subtype, so an untyped non-nil element
            // always ends in this exception.
            throw this.CreateAbstractTypeException("Subcon_Command_DegassingUnitMode", "");
        }

        /// <summary>
        /// Entry reader for the whole Subcon_Command family. It compares xsi:type with sixteen
        /// subtype names in turn and returns the result of the first matching subtype reader. An
        /// untyped non-nil element throws, because no object of the base type is built here.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command Read211_Subcon_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // No dispatch happens when xsi:type is missing or names id118_Subcon_Command itself;
            // control then falls through to the null check and the abstract-type exception.
            if (!(xsiType == null) && (((object) xsiType.Name != (object)this.id118_Subcon_Command) || ((object) xsiType.Namespace != (object)this.id2_Item))) {
            // Each test requires both an exact name and the id2_Item namespace. Since no two names
            // repeat, the order of these tests does not change which reader is picked.
            if (((object) xsiType.Name == (object)this.id119_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read205_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id120_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read206_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id121_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read203_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id122_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read204_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id123_Subcon_Command_ValveD_Position) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read201_Subcon_Command_ValveD_Position(isNullable, false);
            if (((object) xsiType.Name == (object)this.id124_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read210_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id125_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read202_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id126_Subcon_Command_ValveC_Position) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read199_Subcon_Command_ValveC_Position(isNullable, false);
            if (((object) xsiType.Name == (object)this.id127_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read209_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id128_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read200_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id129_Subcon_Command_ValveB_Position) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read197_Subcon_Command_ValveB_Position(isNullable, false);
            if (((object) xsiType.Name == (object)this.id130_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read208_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id131_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read198_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id132_Subcon_Command_ValveA_Position) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read195_Subcon_Command_ValveA_Position(isNullable, false);
            if (((object) xsiType.Name == (object)this.id133_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read207_Item(isNullable, false);
            if (((object) xsiType.Name == (object)this.id134_Item) && ((object) xsiType.Namespace == (object)this.id2_Item)) return this.Read196_Item(isNullable, false);
            // A type name outside the sixteen listed, or one in another namespace, ends the read
            // with an unknown-type exception.
            throw this.CreateUnknownTypeException(xsiType);
            }
            }
            // A nil element without a concrete xsi:type yields null, but only when isNullable is
            // true.
            if (isNull) return null;
            throw this.CreateAbstractTypeException("Subcon_Command", "");
        }
        
        /// <summary>
        /// Maps element or attribute text to EnumPretreatMode by exact, case-sensitive match on the
        /// member name.
        /// </summary>
        private PretreatData.EnumPretreatMode Read9_EnumPretreatMode(string s) {
            switch (s) {
                case "Standard": return PretreatData.EnumPretreatMode.Standard;
                case "Program": return PretreatData.EnumPretreatMode.Program;
                case "Dilution": return PretreatData.EnumPretreatMode.Dilution;
                case "Reagent": return PretreatData.EnumPretreatMode.Reagent;
                // Anything else throws, including "standard" in lower case, text with surrounding
                // spaces, or an empty string. There is no fallback value.
                default: throw this.CreateUnknownConstantException(s, typeof(PretreatData.EnumPretreatMode));
            }
        }
        
        /// <summary>
        /// Maps text to EnumPretreatmentOverlapMode. Only "Off", "Automatic" and "Manual" are
        /// accepted, spelled exactly.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode Read8_EnumPretreatmentOverlapMode(string s) {
            switch (s) {
                case "Off": return Calvetix.LCDriver.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Off;
                case "Automatic": return Calvetix.LCDriver.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Automatic;
                case "Manual": return Calvetix.LCDriver.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Manual;
                // Unmatched text, such as "off" or "", ends the read with an unknown-constant
                // exception instead of defaulting to Off.
                default: throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode));
            }
        }
        
        /// <summary>
        /// Builds a NeedleStrokeStackData from a container element holding one or more
        /// NeedleStrokeData wrapper elements. Each StackNeedleStroke child of a wrapper is read by
        /// Read6_StackNeedleStroke and appended to the object's single NeedleStrokeData list.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData Read7_NeedleStrokeStackData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object) xsiType.Name != (object)this.id343_NeedleStrokeStackData) || ((object) xsiType.Namespace != (object)this.id2_Item))) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData o;
                o = new Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData();
            // The list is created before any child is read. A container with no wrapper, an empty
            // wrapper or a nil wrapper therefore still yields an empty list rather than null.
            if ((o.NeedleStrokeData == null)) {
                o.NeedleStrokeData = new System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>();
            }
            System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke> a_1_0_0 = o.NeedleStrokeData;
            bool[] paramsRead = new bool[1];
            // The container maps no attributes, so every attribute other than a namespace
            // declaration goes to UnknownNode.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // A self-closing container returns at once, with the empty list created above.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = this.ReaderCount;
            // The outer loop walks the container's children until its end tag or the end of input.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // No first-occurrence flag guards the wrapper. A second NeedleStrokeData
                    // element appends its items to the same list instead of replacing the first
                    // wrapper's items.
                    if (((object) this.Reader.LocalName == (object)this.id344_NeedleStrokeData) && ((object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        // A wrapper marked xsi:nil is consumed by ReadNull and adds nothing,
                        // leaving whatever the list already holds.
                        if (!this.ReadNull()) {
                            // Recreates the list if the property is null at this point, so the
                            // items below always have a list to go into.
                            if ((o.NeedleStrokeData == null)) {
                                o.NeedleStrokeData = new System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>();
                            }
                            System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke> a_1_0_0_0 = o.NeedleStrokeData;
                            // A self-closing wrapper adds no items.
                            if ((this.Reader.IsEmptyElement)) {
                                this.Reader.Skip();
                            }
                            else {
                                this.Reader.ReadStartElement();
                                this.Reader.MoveToContent();
                                int whileIterations6 = 0;
                                int readerCount6 = this.ReaderCount;
                                // The inner loop walks the wrapper's children and stops at the
                                // wrapper's own end tag.
                                while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        // Each StackNeedleStroke element adds exactly one entry,
                                        // in document order.
                                        if (((object) this.Reader.LocalName == (object)this.id345_StackNeedleStroke) && ((object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                                            if ((a_1_0_0_0 == null)) {
                                                this.Reader.Skip();
                                            }
                                            else {
                                                // The item is read with isNullable and checkType
                                                // both true. A child such as <StackNeedleStroke
                                                // xsi:nil="true"/> therefore adds a null entry, and
                                                // two items followed by a nil one give a list of
                                                // three with the last null.
                                                a_1_0_0_0.Add(this.Read6_StackNeedleStroke(true, true));
                                            }
                                        }
                                        else {
                                            // Unexpected children inside the wrapper are reported
                                            // with no owning object, because they belong to the
                                            // list rather than to a field of the container.
                                            this.UnknownNode(null, ":StackNeedleStroke");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":StackNeedleStroke");
                                    }
                                    this.Reader.MoveToContent();
                                    this.CheckReaderCount(ref whileIterations6, ref readerCount6);
                                }
                                // Closes the wrapper, so the outer loop continues with the
                                // container's next child.
                                this.ReadEndElement();
                                }
                            }
                        }
                    else {
                        this.UnknownNode((object)o, ":NeedleStrokeData");
                        }
                    }
                else {
                    this.UnknownNode((object)o, ":NeedleStrokeData");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations8, ref readerCount8);
                }
            // Closes the container element once all wrappers have been read.
            this.ReadEndElement();
            return o;
        }

        /// <summary>
        /// Builds one StackNeedleStroke from two integer children, RackCode and NeedleStroke. They
        /// may come in either order, and each is taken once.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke Read6_StackNeedleStroke(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object) xsiType.Name != (object)this.id345_StackNeedleStroke) || ((object) xsiType.Namespace != (object)this.id2_Item))) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke o;
                o = new Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke();
            // One flag per mapped child. A repeated RackCode or NeedleStroke element is not read
            // twice and goes to UnknownNode instead.
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // A self-closing item returns an object with both integers at their defaults.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations9 = 0;
            int readerCount9 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Order does not matter: <NeedleStroke>40</NeedleStroke><RackCode>2</RackCode>
                    // gives RackCode 2 and NeedleStroke 40. Text that is not an Int32 throws from
                    // XmlConvert.ToInt32.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id346_RackCode) && ((object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.RackCode = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) this.Reader.LocalName == (object)this.id347_NeedleStroke) && ((object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.NeedleStroke = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        // Reached for duplicates and for unknown element names alike. The listed
                        // names go to UnknownNode for its report.
                        this.UnknownNode((object)o, ":RackCode, :NeedleStroke");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":RackCode, :NeedleStroke");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            // Consumes the item's closing tag, so the wrapper loop in Read7_NeedleStrokeStackData
            // resumes at the next sibling.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds a NeedleStrokeRackData the same way Read7_NeedleStrokeStackData builds its stack
        /// data. Here each RackNeedleStroke child of every NeedleStrokeData wrapper is read by
        /// Read4_RackNeedleStroke and appended to one list.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData Read5_NeedleStrokeRackData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object) xsiType.Name != (object)this.id348_NeedleStrokeRackData) || ((object) xsiType.Namespace != (object)this.id2_Item))) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData o;
                o = new Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData();
            // Creating the list up front means a missing, empty or nil wrapper leaves an empty
            // list, never null.
            if ((o.NeedleStrokeData == null)) {
                o.NeedleStrokeData = new System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>();
            }
            System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke> a_1_0_0 = o.NeedleStrokeData;
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // A self-closing container returns immediately with the empty list.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations10 = 0;
            int readerCount10 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Repeated wrappers are all read, and their items accumulate in order in the
                    // same list.
                    if (((object) this.Reader.LocalName == (object)this.id344_NeedleStrokeData) && ((object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        // A nil wrapper is consumed by ReadNull without touching the list.
                        if (!this.ReadNull()) {
                            if ((o.NeedleStrokeData == null)) {
                                o.NeedleStrokeData = new System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>();
                            }
                            System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke> a_1_0_0_0 = o.NeedleStrokeData;
                            // A self-closing wrapper contributes no items.
                            if ((this.Reader.IsEmptyElement)) {
                                this.Reader.Skip();
                            }
                            else {
                                this.Reader.ReadStartElement();
                                this.Reader.MoveToContent();
                                int whileIterations8 = 0;
                                int readerCount8 = this.ReaderCount;
                                while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        // Each RackNeedleStroke element adds one entry. A nil item
                                        // adds a null entry, because the item reader is called
                                        // with isNullable true.
                                        if (((object) this.Reader.LocalName == (object)this.id349_RackNeedleStroke) && ((object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                                            if ((a_1_0_0_0 == null)) {
                                                this.Reader.Skip();
                                            }
                                            else {
                                                a_1_0_0_0.Add(this.Read4_RackNeedleStroke(true, true));
                                            }
                                        }
                                        else {
                                            // Other children of the wrapper are reported with a
                                            // null owner and skipped.
                                            this.UnknownNode(null, ":RackNeedleStroke");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":RackNeedleStroke");
                                    }
                                    this.Reader.MoveToContent();
                                    this.CheckReaderCount(ref whileIterations8, ref readerCount8);
                                }
                                // Closes the wrapper before the outer loop looks for further
                                // NeedleStrokeData elements.
                                this.ReadEndElement();
                                }
                            }
                        }
                    else {
                        this.UnknownNode((object)o, ":NeedleStrokeData");
                        }
                    }
                else {
                    this.UnknownNode((object)o, ":NeedleStrokeData");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations10, ref readerCount10);
                }
            // Closes the container and leaves the cursor at its next sibling.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds one RackNeedleStroke from integer children RackCode and NeedleStroke. They may
        /// come in any order, and each is taken once.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke Read4_RackNeedleStroke(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object) xsiType.Name != (object)this.id349_RackNeedleStroke) || ((object) xsiType.Namespace != (object)this.id2_Item))) throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke o;
                o = new Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke();
            // First-occurrence flags. With two RackCode elements only the first sets the value,
            // and the second goes to UnknownNode.
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // A self-closing item gives an object whose two integers keep their defaults.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations11 = 0;
            int readerCount11 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // For example, <RackCode>5</RackCode> sets RackCode to 5. Non-numeric or
                    // out-of-range text throws from XmlConvert.ToInt32.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id346_RackCode) && ((object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.RackCode = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) this.Reader.LocalName == (object)this.id347_NeedleStroke) && ((object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.NeedleStroke = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        // Reports duplicates and unrecognised element names together with the two
                        // names this type expects.
                        this.UnknownNode((object)o, ":RackCode, :NeedleStroke");
                    }
                }
                else {
                    this.UnknownNode((object)o, ":RackCode, :NeedleStroke");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations11, ref readerCount11);
            }
            // Consumes the item's end tag, so the wrapper loop in Read5_NeedleStrokeRackData can
            // continue.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps text to EnumSamplerType by exact, case-sensitive match on the member name.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSamplerType Read2_EnumSamplerType(string s) {
            switch (s) {
                case "Unknown": return Calvetix.LCDriver.CommonData.EnumSamplerType.Unknown;
                case "SIL30AC": return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC;
                case "SIL30ACMP": return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP;
                case "SIL20A": return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20A;
                case "SIL20AC": return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC;
                case "SIL20AXR": return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AXR;
                case "SIL20ACXR": return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20ACXR;
                // Any spelling outside the seven listed names, including a lower-case variant,
                // throws. Nothing maps to Unknown unless the text is exactly "Unknown".
                default: throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSamplerType));
            }
        }
        
        /// <summary>
        /// Maps text to EnumComponentID by exact, case-sensitive match on the member name.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case "Unknown": return Calvetix.LCDriver.CommonData.EnumComponentID.Unknown;
                case "SYSCON": return Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON;
                case "ISO": return Calvetix.LCDriver.CommonData.EnumComponentID.ISO;
                case "BGE": return Calvetix.LCDriver.CommonData.EnumComponentID.BGE;
                case "TGE": return Calvetix.LCDriver.CommonData.EnumComponentID.TGE;
                case "LPGE": return Calvetix.LCDriver.CommonData.EnumComponentID.LPGE;
                case "BINPUMP": return Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP;
                case "SAMPLER": return Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER;
                case "OVEN": return Calvetix.LCDriver.CommonData.EnumComponentID.OVEN;
                case "UV": return Calvetix.LCDriver.CommonData.EnumComponentID.UV;
                case "RF": return Calvetix.LCDriver.CommonData.EnumComponentID.RF;
                case "RID": return Calvetix.LCDriver.CommonData.EnumComponentID.RID;
                case "AD": return Calvetix.LCDriver.CommonData.EnumComponentID.AD;
                case "SUBCON": return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON;
                case "SUBCONB": return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB;
                case "PDA": return Calvetix.LCDriver.CommonData.EnumComponentID.PDA;
                case "IntegratedLC": return Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC;
                case "PUMP": return Calvetix.LCDriver.CommonData.EnumComponentID.PUMP;
                case "FRC": return Calvetix.LCDriver.CommonData.EnumComponentID.FRC;
                // Unmatched text throws instead of falling back to Unknown. For example, "Sampler"
                // fails even though "SAMPLER" is accepted.
                default: throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumComponentID));
            }
        }

        /// <summary>
        /// The base reader requires this override. No read callbacks are registered here, so every
        /// type in this file is read by its own method.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

#pragma warning restore 1591
