/*
 * Builds time-program command objects from XML for syscon, integrated syscon and pump commands,
 * reading through the XmlReader held by the XmlSerializationReader base. Each concrete reader
 * checks an optional xsi:type against its own type and honours xsi:nil when allowed. It then
 * reports stray attributes and walks the child elements once, setting at most one value, before
 * consuming the end tag. The readers for Syscon_Command, Integrated_Syscon_Command and
 * Pump_Command never build an object: they inspect xsi:type and hand the element to the matching
 * subtype reader with type checking off, or they throw. Pump_Command_SolenoidValve is both a
 * concrete type and a dispatcher for its A to D subtypes, which share its SolenoidValve string.
 * All name tests compare string references, and every child loop relies on CheckReaderCount to
 * stop when the reader fails to advance.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml.Serialization;
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Reads one Syscon_Command_Power element whose single child Power holds an integer, so
        /// &lt;Power&gt;150&lt;/Power&gt; gives Power = 150. isNullable lets xsi:nil yield null,
        /// and checkType makes the method validate xsi:type; Read11_Syscon_Command passes false
        /// because it has already matched the type. The reader must start on the element's start
        /// tag and ends just past its end tag.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power Read7_Syscon_Command_Power(bool isNullable, bool checkType) {
            // xsi:type is taken before ReadNull because ReadNull moves past an element marked nil,
            // after which its attributes can no longer be read.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // The nil marker is only consulted when the caller allows a null result.
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                // With no xsi:type the element is taken to be the declared type, so nothing needs
                // checking.
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Casting to object makes == a reference comparison, so this matches only when
                    // both sides are the same string instance, not merely equal text. An xsi:type
                    // naming any other type, even a related one, throws.
                    if (((object)(xsiType.Name) == (object)(this.id236_Syscon_Command_Power)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null is returned only after the type check, so a nil element with a wrong xsi:type
            // still fails instead of quietly becoming null.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power();
            // One flag per known child element; the flag keeps a repeated Power element from
            // overwriting the first value.
            bool[] paramsRead = new bool[1];
            // Any attribute other than a namespace declaration goes to UnknownNode; the object
            // takes no value from attributes.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                    }
                }
            // Returns from the attributes to the element node so the empty test and
            // ReadStartElement act on the element itself.
            this.Reader.MoveToElement();
            // <Syscon_Command_Power/> has no content and no separate end tag, so Skip consumes it
            // and the object comes back with Power as the constructor left it.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
                }
            // MoveToContent after the start tag skips whitespace, comments and processing
            // instructions, so the loop starts on a real node.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // whileIterations and readerCount feed CheckReaderCount. It throws if a pass leaves
            // the reader where it was, so a node that nothing consumed cannot loop forever.
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            // Stops at this element's end tag, or when the input runs out first.
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Accepts Power only the first time, and only when both the local name and the
                    // namespace match by reference. A second Power goes to UnknownNode and the
                    // first value stays.
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id237_Power))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // XmlConvert.ToInt32 allows surrounding whitespace and a sign. It throws
                        // FormatException on empty or non-numeric text, as with <Power/>, and
                        // OverflowException past the Int32 range, as with 2147483648.
                        o.Power = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                        }
                    else {
                        // ":Power" names the element that was expected here, for the unknown-node
                        // report.
                        this.UnknownNode(((object)(o)), ":Power");
                        }
                    }
                else {
                    // Text or other non-element content between children is passed to UnknownNode
                    // as well.
                    this.UnknownNode(((object)(o)), ":Power");
                    }
                // Moves past whitespace so the loop test sees the next element or the end tag.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes this element's end tag, leaving the reader on whatever follows for the
            // caller.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Reads a Syscon_Command_Event element the same way Read7_Syscon_Command_Power reads
        /// Power, with one integer child Event; &lt;Event&gt;3&lt;/Event&gt; gives Event = 3.
        /// Read11_Syscon_Command calls it with checkType false once xsi:type has named
        /// Syscon_Command_Event.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event Read8_Syscon_Command_Event(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // The reference test accepts only this exact type name in the id2_Item
                    // namespace; anything else throws.
                    if (((object)(xsiType.Name) == (object)(this.id235_Syscon_Command_Event)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element yields null only when isNullable let ReadNull see it.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event();
            // A single flag guards the one mapped child, Event.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                    }
                }
            this.Reader.MoveToElement();
            // An empty element returns an object with Event not set by this method.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
                }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first Event element is taken; later ones are reported and ignored.
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id238_Event))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Non-numeric or out-of-range text throws, as with Power, and the partly
                        // built object is lost.
                        o.Event = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":Event");
                        }
                    }
                else {
                    // Non-element content is reported with Event as the expected name.
                    this.UnknownNode(((object)(o)), ":Event");
                    }
                this.Reader.MoveToContent();
                // Throws if this pass did not move the reader, stopping an endless loop.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // After this the reader is past the element, which the dispatching caller relies on
            // when it returns this result directly.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Reads a Syscon_Command_Start element, which carries no data. After the type and nil
        /// checks it only consumes the element, so &lt;Syscon_Command_Start/&gt; and a start tag
        /// with children both give a fresh object.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start Read9_Syscon_Command_Start(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Accepts only its own type name; Read11_Syscon_Command skips this by passing
                    // checkType false.
                    if (((object)(xsiType.Name) == (object)(this.id234_Syscon_Command_Start)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start();
            // Zero flags, because the type has no mapped child elements.
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                    }
                }
            this.Reader.MoveToElement();
            // The empty form is the usual case here and needs no end-tag handling.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
                }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                // Every child element counts as unknown; the empty string means no element was
                // expected.
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                    }
                else {
                    // Non-element content is reported in the same way.
                    this.UnknownNode(((object)(o)), "");
                    }
                this.Reader.MoveToContent();
                // UnknownNode is expected to move past the node; if it does not, this call throws
                // instead of spinning.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Reads a Syscon_Command_Purge element with one integer child Purge;
        /// &lt;Purge&gt;2&lt;/Purge&gt; gives Purge = 2. Apart from the element name, the steps
        /// match Read7_Syscon_Command_Power.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge Read10_Syscon_Command_Purge(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Only this type name passes; Read11_Syscon_Command reaches here with
                    // checkType false after making the same match.
                    if (((object)(xsiType.Name) == (object)(this.id233_Syscon_Command_Purge)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge();
            // The single flag keeps the first Purge value if the element repeats.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                    }
                }
            this.Reader.MoveToElement();
            // An empty element leaves Purge unset by this method.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
                }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Name and namespace are compared by reference against the stored names.
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id239_Purge))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Empty or non-integer text throws FormatException; values past Int32
                        // throw OverflowException.
                        o.Purge = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":Purge");
                        }
                    }
                else {
                    // Anything that is not an element is reported with Purge as the expected name.
                    this.UnknownNode(((object)(o)), ":Purge");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes the end tag so the reader sits on the next sibling.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Chooses the concrete reader for an element declared as Syscon_Command, using only
        /// xsi:type. A type naming Purge, Start, Event or Power hands the element to Read10, Read9,
        /// Read8 or Read7 with checkType false. No xsi:type, or one naming Syscon_Command itself,
        /// ends in null when nil or in an exception, since the base type is never created. For
        /// example, xsi:type="Syscon_Command_Event" returns what Read8_Syscon_Command_Event reads.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command Read11_Syscon_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                // Without xsi:type the base type is assumed, which falls through to the
                // abstract-type exception below.
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Naming the base type explicitly passes this test but leads to the same
                    // exception.
                    if (((object)(xsiType.Name) == (object)(this.id232_Syscon_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else {
                        // Each test is an exact match, so their order does not change which reader
                        // is chosen.
                        if (((object)(xsiType.Name) == (object)(this.id233_Syscon_Command_Purge)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // checkType false keeps the subtype reader from reading and checking
                            // xsi:type a second time; isNullable is passed on unchanged.
                            return this.Read10_Syscon_Command_Purge(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id234_Syscon_Command_Start)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read9_Syscon_Command_Start(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id235_Syscon_Command_Event)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read8_Syscon_Command_Event(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id236_Syscon_Command_Power)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read7_Syscon_Command_Power(isNullable, false);
                            }
                        // Any other xsi:type, including a known name in a different namespace, is
                        // rejected.
                        throw this.CreateUnknownTypeException(xsiType);
                        }
                    }
                }
            // A nil element is the only way to get a result without naming a subtype.
            if (isNull) return null;
            // Reached when no subtype was named; CreateAbstractTypeException reports that
            // Syscon_Command cannot be built directly.
            throw this.CreateAbstractTypeException("Syscon_Command", "");
            }
        
        /// <summary>
        /// Reads an Integrated_Syscon_Command_Event element with one integer child Event, as
        /// Read8_Syscon_Command_Event does. The xsi:type it accepts is the name in id231_Item,
        /// which Read15_Integrated_Syscon_Command tests before calling here with checkType false.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event Read12_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // The accepted name must be the same string instance as id231_Item, in the
                    // id2_Item namespace.
                    if (((object)(xsiType.Name) == (object)(this.id231_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event();
            // One flag for the Event child; a duplicate Event is reported and ignored.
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
            // Past the start tag the loop reads children until this element's end tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id238_Event))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // The text goes through XmlConvert.ToInt32, so " 7 " gives 7 while "x"
                        // throws FormatException.
                        o.Event = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":Event");
                        }
                    }
                else {
                    // Non-element content is reported with Event as the expected name.
                    this.UnknownNode(((object)(o)), ":Event");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes the end tag before returning the object.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Reads an Integrated_Syscon_Command_Start element, which has no mapped content; like
        /// Read9_Syscon_Command_Start it validates, then consumes the element and returns a new
        /// object.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start Read13_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Accepts only the name in id230_Item, which Read15_Integrated_Syscon_Command
                    // matches before delegating here.
                    if (((object)(xsiType.Name) == (object)(this.id230_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start();
            // No flags are needed, since no child element maps to a property.
            bool[] paramsRead = new bool[0];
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
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Every child element is reported as unknown, with no expected names listed.
                    this.UnknownNode(((object)(o)), "");
                    }
                else {
                    this.UnknownNode(((object)(o)), "");
                    }
                this.Reader.MoveToContent();
                // Guards the loop in case UnknownNode leaves the reader in place.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Reads an Integrated_Syscon_Command_Purge element whose one integer child Purge is stored
        /// on the object; the steps match Read10_Syscon_Command_Purge, with the accepted xsi:type
        /// taken from id229_Item.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge Read14_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Only the id229_Item name in the id2_Item namespace passes.
                    if (((object)(xsiType.Name) == (object)(this.id229_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge();
            // The flag lets only the first Purge child set the value.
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
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A Purge element in any other namespace fails the reference test and goes to
                    // UnknownNode.
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id239_Purge))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Empty or non-integer text throws; an element with no Purge child leaves
                        // the property unset by this method.
                        o.Purge = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":Purge");
                        }
                    }
                else {
                    this.UnknownNode(((object)(o)), ":Purge");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes the end tag, leaving the reader on the next sibling.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Chooses the concrete reader for an element declared as Integrated_Syscon_Command: the
        /// names in id229_Item, id230_Item and id231_Item lead to Read14, Read13 and Read12, each
        /// with checkType false. Without a matching subtype the result is null for a nil element,
        /// or an abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command Read15_Integrated_Syscon_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Naming the base type itself passes this test but still ends in the exception
                    // below.
                    if (((object)(xsiType.Name) == (object)(this.id228_Integrated_Syscon_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else {
                        if (((object)(xsiType.Name) == (object)(this.id229_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // checkType false stops the subtype reader from checking xsi:type
                            // again.
                            return this.Read14_Item(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id230_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read13_Item(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id231_Item)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read12_Item(isNullable, false);
                            }
                        // An xsi:type outside these three names is rejected here.
                        throw this.CreateUnknownTypeException(xsiType);
                        }
                    }
                }
            // Null comes back only when ReadNull found a nil marker.
            if (isNull) return null;
            // The base type is never created, so an element without a subtype cannot produce an
            // object.
            throw this.CreateAbstractTypeException("Integrated_Syscon_Command", "");
            }
        
        /// <summary>
        /// Reads a Pump_Command_SolenoidValveA element whose one child SolenoidValve is kept as a
        /// string. The value is written through a cast to Pump_Command_SolenoidValve, the type that
        /// owns the property and that the A to D types share. Read16 and Read21 call it with
        /// checkType false after matching the type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA Read17_Pump_Command_SolenoidValveA(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Only the SolenoidValveA name passes; the parent types' readers are the ones
                    // that accept several names.
                    if (((object)(xsiType.Name) == (object)(this.id227_Pump_Command_SolenoidValveA)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA();
            // A single flag guards the SolenoidValve child.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                    }
                }
            this.Reader.MoveToElement();
            // An empty element leaves SolenoidValve as the constructor set it.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
                }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The text is stored as is: ReadElementString returns "" for <SolenoidValve/>
                    // and does not trim whitespace, so nothing here throws on odd content.
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id240_SolenoidValve))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)(o)).SolenoidValve = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":SolenoidValve");
                        }
                    }
                else {
                    // Non-element content is reported with SolenoidValve as the expected name.
                    this.UnknownNode(((object)(o)), ":SolenoidValve");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes the end tag so the dispatching caller can return straight away.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Reads a Pump_Command_SolenoidValveB element exactly as Read17 reads the A form,
        /// accepting only the SolenoidValveB type name and storing the SolenoidValve string through
        /// the shared base type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB Read18_Pump_Command_SolenoidValveB(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Any other xsi:type, including the A, C or D names, throws here.
                    if (((object)(xsiType.Name) == (object)(this.id226_Pump_Command_SolenoidValveB)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB();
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
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only the first SolenoidValve child is taken; repeats go to UnknownNode.
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id240_SolenoidValve))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)(o)).SolenoidValve = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":SolenoidValve");
                        }
                    }
                else {
                    this.UnknownNode(((object)(o)), ":SolenoidValve");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes the end tag before returning.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Reads a Pump_Command_SolenoidValveC element in the same way as the A and B forms, with
        /// its own accepted type name and the shared SolenoidValve string.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC Read19_Pump_Command_SolenoidValveC(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    if (((object)(xsiType.Name) == (object)(this.id225_Pump_Command_SolenoidValveC)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC();
            // The flag keeps the first SolenoidValve value when the child repeats.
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
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Both name and namespace must match by reference before the text is stored.
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id240_SolenoidValve))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)(o)).SolenoidValve = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":SolenoidValve");
                        }
                    }
                else {
                    this.UnknownNode(((object)(o)), ":SolenoidValve");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes the end tag, leaving the reader on the next sibling.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Reads a Pump_Command_SolenoidValveD element in the same way as the A to C forms, storing
        /// the SolenoidValve string through the shared base type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD Read20_Pump_Command_SolenoidValveD(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Only the SolenoidValveD name in the id2_Item namespace passes.
                    if (((object)(xsiType.Name) == (object)(this.id224_Pump_Command_SolenoidValveD)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD();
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
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A second SolenoidValve child fails this test because the flag is already
                    // set.
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id240_SolenoidValve))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)(o)).SolenoidValve = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":SolenoidValve");
                        }
                    }
                else {
                    this.UnknownNode(((object)(o)), ":SolenoidValve");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes the end tag before returning.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Reads an element declared as Pump_Command_SolenoidValve. An xsi:type naming D, C, B or A
        /// hands it to Read20, Read19, Read18 or Read17. No xsi:type, or the type's own name,
        /// builds a Pump_Command_SolenoidValve here with its SolenoidValve string. Unlike the
        /// abstract dispatchers, this one returns a real object when no subtype is named.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve Read16_Pump_Command_SolenoidValve(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Matching its own name falls through to the object-building code below rather
                    // than throwing.
                    if (((object)(xsiType.Name) == (object)(this.id223_Pump_Command_SolenoidValve)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else {
                        // The subtype tests are exact matches, so their order does not affect the
                        // result.
                        if (((object)(xsiType.Name) == (object)(this.id224_Pump_Command_SolenoidValveD)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // checkType false makes the subtype reader skip its own xsi:type
                            // check.
                            return this.Read20_Pump_Command_SolenoidValveD(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id225_Pump_Command_SolenoidValveC)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read19_Pump_Command_SolenoidValveC(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id226_Pump_Command_SolenoidValveB)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read18_Pump_Command_SolenoidValveB(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id227_Pump_Command_SolenoidValveA)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read17_Pump_Command_SolenoidValveA(isNullable, false);
                            }
                        // An unknown xsi:type is rejected before any object is created.
                        throw this.CreateUnknownTypeException(xsiType);
                        }
                    }
                }
            // Null is returned only for a nil element that the caller allowed.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve();
            // One flag for the SolenoidValve child, as in the subtype readers.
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
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id240_SolenoidValve))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // The property is set directly, with no cast, because the object is
                        // already Pump_Command_SolenoidValve; the text is kept untrimmed.
                        o.SolenoidValve = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":SolenoidValve");
                        }
                    }
                else {
                    // Non-element content is reported with SolenoidValve as the expected name.
                    this.UnknownNode(((object)(o)), ":SolenoidValve");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes the end tag before returning.
            this.ReadEndElement();
            return o;
            }
        
        /// <summary>
        /// Chooses the reader for an element declared as Pump_Command. xsi:type naming
        /// Pump_Command_SolenoidValve goes to Read16, and the D, C, B and A names go straight to
        /// Read20 to Read17, all with checkType false. With no subtype, only a nil element gives a
        /// result (null); otherwise an abstract-type exception is thrown.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command Read21_Pump_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Naming Pump_Command itself passes but ends in the exception below, because
                    // the base type is never created.
                    if (((object)(xsiType.Name) == (object)(this.id222_Pump_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else {
                        if (((object)(xsiType.Name) == (object)(this.id223_Pump_Command_SolenoidValve)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            // Read16 gets checkType false, so it builds a
                            // Pump_Command_SolenoidValve without dispatching again.
                            return this.Read16_Pump_Command_SolenoidValve(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id224_Pump_Command_SolenoidValveD)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read20_Pump_Command_SolenoidValveD(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id225_Pump_Command_SolenoidValveC)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read19_Pump_Command_SolenoidValveC(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id226_Pump_Command_SolenoidValveB)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read18_Pump_Command_SolenoidValveB(isNullable, false);
                            }
                        if (((object)(xsiType.Name) == (object)(this.id227_Pump_Command_SolenoidValveA)) 
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                            return this.Read17_Pump_Command_SolenoidValveA(isNullable, false);
                            }
                        // Any xsi:type outside these five names is rejected.
                        throw this.CreateUnknownTypeException(xsiType);
                        }
                    }
                }
            if (isNull) return null;
            // Reached when no subtype was named and the element was not nil.
            throw this.CreateAbstractTypeException("Pump_Command", "");
            }
        
        /// <summary>
        /// Reads an Integrated_Pump_Command_SolenoidValve element whose one child SolenoidValve is
        /// stored as a string on the object. The only xsi:type accepted is the name in id221_Item,
        /// and this method does no subtype dispatch.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve Read22_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
                if (((object)(xsiType) == null)) {
                    }
                else {
                    // Any xsi:type other than the id221_Item name in the id2_Item namespace
                    // throws.
                    if (((object)(xsiType.Name) == (object)(this.id221_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))
                        ;
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve();
            // The flag lets only the first SolenoidValve child set the value.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                    }
                }
            this.Reader.MoveToElement();
            // An empty element returns the object with SolenoidValve not set here.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
                }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((System.Xml.XmlNodeType.EndElement != this.Reader.NodeType) 
                        && (System.Xml.XmlNodeType.None != this.Reader.NodeType))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id240_SolenoidValve))) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // The text is kept exactly as read, including surrounding whitespace; an
                        // empty child gives "".
                        o.SolenoidValve = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                        }
                    else {
                        this.UnknownNode(((object)(o)), ":SolenoidValve");
                        }
                    }
                else {
                    // Non-element content is reported with SolenoidValve as the expected name.
                    this.UnknownNode(((object)(o)), ":SolenoidValve");
                    }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
                }
            // Consumes the end tag, leaving the reader on the next sibling for the caller.
            this.ReadEndElement();
            return o;
            }
    }
}

#pragma warning restore 1591
