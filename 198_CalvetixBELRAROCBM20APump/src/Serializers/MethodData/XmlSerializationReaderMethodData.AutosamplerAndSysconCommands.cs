/*
 * Turns XML elements from a method's time program into oven, autosampler, system-controller and UV
 * detector command objects, with one private reader per command type. Each reader follows the same
 * path. When asked, it reads xsi:type, and a base-type reader hands a recognized derived type to
 * that type's reader with checkType false. It then builds the object, routes stray attributes and
 * child nodes to UnknownNode, and consumes the element through its end tag. All names are compared
 * by reference against the class's id fields, and in this file the only members filled from
 * content are the integer Event, Power and Purge values.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads one Oven_Command element. When checkType is set and xsi:type names one of the oven
        /// command subtypes, it returns that subtype reader's result instead. The base type maps no
        /// attributes or child elements here. A plain Oven_Command therefore comes back as a newly
        /// constructed object whose members keep their constructor values.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command Read108_Oven_Command(bool isNullable, bool checkType) {
            // When checkType is false, the caller has already settled the type, so xsi:type is not
            // read and the whole dispatch block below is skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull runs only when the caller allows null. A nil result is noted here but not
            // returned until after the type check, so a nil element whose xsi:type is unrecognized
            // still throws.
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                // The object casts make these reference comparisons, not string equality. They
                // match only when the name and namespace are the very string instances held in the
                // id fields. A type equal to Oven_Command in the id2_Item namespace falls through
                // to the base-type read below.
                if ((((object)(xsiType.Name) != (object)(this.id118_Oven_Command)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    // Each candidate subtype is tested in turn and the first match returns at
                    // once. The subtype reader gets checkType false, so it does not look up
                    // xsi:type again, and it gets the same isNullable. For example, a type name
                    // equal to the id119_Oven_Command_LinearTemp string goes to Read93, and that
                    // object is returned as the Oven_Command result.
                    if ((((object)(xsiType.Name) == (object)(this.id119_Oven_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read93_Oven_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id120_OvenA_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read105_OvenA_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id121_OvenB_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read103_OvenB_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id122_OvenD_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read99_OvenD_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id123_OvenC_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read94_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    // A subtype must have both an id string and a branch in this chain to be read.
                    // A name missing from the chain reaches the exception at the end.
                    if ((((object)(xsiType.Name) == (object)(this.id124_Oven_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read90_Oven_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id125_OvenD_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read102_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id126_OvenC_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read97_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id127_OvenA_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read92_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id128_OvenB_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read91_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id129_Oven_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read87_Oven_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id130_OvenA_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read107_OvenA_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id131_OvenD_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read100_OvenD_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id132_OvenC_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read95_OvenC_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id133_OvenB_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read88_OvenB_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id134_Oven_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read85_Oven_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id135_OvenC_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read106_OvenC_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id136_OvenD_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read98_OvenD_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id137_OvenA_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read89_OvenA_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id138_OvenB_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read86_OvenB_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id139_Oven_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read83_Oven_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id140_OvenA_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read104_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id141_OvenD_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read101_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id142_OvenC_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read96_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id143_OvenB_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read84_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    // Any xsi:type other than the base type or the twenty-five subtypes tested
                    // above ends the read with an exception rather than being read as the base
                    // type. This includes a correct name in a different namespace.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // ReadNull has already consumed the nil element when it reported true, so returning
            // null here leaves the reader past that element.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command();
            // Attribute pass: every attribute of the start tag is visited. Namespace declarations
            // are passed over, and any other attribute goes to UnknownNode with the new object as
            // context, because this type maps none.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // MoveToNextAttribute leaves the reader on the last attribute. It must return to the
            // element node before IsEmptyElement or ReadStartElement, both of which inspect the
            // element itself.
            this.Reader.MoveToElement();
            // A self-closing element has no end tag, so Skip consumes it whole and the object is
            // returned without a content pass.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // After the start tag, MoveToContent skips whitespace, comments and processing
            // instructions, so the loop begins on a child element, text or the end tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // whileIterations and readerCount feed CheckReaderCount. It fails the read if a loop
            // pass leaves the reader where it was, so a node that is never consumed cannot spin
            // the loop forever.
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            // The loop stops at this element's end tag, or at None if the input runs out before
            // that tag.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Oven_Command has no mapped child elements, so elements and every other content
                // node alike go to UnknownNode with an empty list of expected names. UnknownNode
                // consumes the node, which lets the loop advance.
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the closing tag, leaving the reader on whatever follows this element for
            // the caller.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an Autosampler_Command_Rinse element. Read112 also calls it, with checkType false,
        /// when xsi:type names Rinse, and then the check below is skipped. Rinse has no subtypes,
        /// so any other xsi:type, or the right name in another namespace, is an error.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse Read109_Autosampler_Command_Rinse(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id117_Autosampler_Command_Rinse)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse();
            // Attributes on a Rinse element are not mapped. Apart from xmlns declarations, each
            // one is reported through UnknownNode and its value is not stored on the object.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                // For an empty tag such as a self-closing Rinse element, the default object is the
                // whole result, since nothing in this method assigns its members.
                this.Reader.Skip();
                return o;
            }
            // ReadStartElement is reached only for a non-empty element, because the empty case has
            // already returned. It moves past the opening tag so the loop sees the children.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads Autosampler_Command_Spurge the same way as the Rinse reader: a strict single-type
        /// check, then an object with no attributes or child elements mapped. Read112 reaches it
        /// with checkType false when xsi:type matches.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge Read110_Autosampler_Command_Spurge(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id116_Autosampler_Command_Spurge)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    // Unlike the base-type readers, this one has no fallback. The only accepted
                    // xsi:type is the one held in id116_Autosampler_Command_Spurge, and anything
                    // else throws before an object is created.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge();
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
            // Once past the opening tag, the children of a Spurge element are walked only to
            // discard them through UnknownNode.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Every pass calls this after MoveToContent, so an unknown node that left the
                // reader in place is caught on that same pass.
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads Autosampler_Command_Inject. Only the object's constructor sets its members, since
        /// this reader maps no attributes or children and passes everything it meets to
        /// UnknownNode.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject Read111_Autosampler_Command_Inject(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id115_Autosampler_Command_Inject)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil Inject element with nullable allowed yields null. A caller passing isNullable
            // false gets either an object or an exception from this method.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject();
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
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Child content of an Inject element is not mapped here. UnknownNode reports
                    // and consumes it, so reading continues with the next sibling inside the
                    // element.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the Autosampler_Command base type and dispatches to the Inject, Spurge or Rinse
        /// reader when xsi:type names one of them. Without xsi:type, or with checkType false, it
        /// builds a plain Autosampler_Command and passes all content to UnknownNode.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command Read112_Autosampler_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id114_Autosampler_Command)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    // Subtypes are tried in the order Inject, Spurge, Rinse, and the first match
                    // returns at once. For example, an xsi:type name equal to the
                    // id117_Autosampler_Command_Rinse string fails the first two tests and returns
                    // Read109's object.
                    if ((((object)(xsiType.Name) == (object)(this.id115_Autosampler_Command_Inject)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read111_Autosampler_Command_Inject(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id116_Autosampler_Command_Spurge)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read110_Autosampler_Command_Spurge(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id117_Autosampler_Command_Rinse)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read109_Autosampler_Command_Rinse(isNullable, false);
                    }
                    // An xsi:type that is neither Autosampler_Command nor one of its three
                    // subtypes in the id2_Item namespace throws here. An element tagged with
                    // another command kind is rejected rather than read as the base type.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // The null check comes only after dispatch, so a dispatched subtype reader performs
            // its own nil handling with the same isNullable value.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command();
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
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads Syscon_Command_Event, the first reader in this file that maps content: a single
        /// Event child element is parsed as an int. Attributes are still all unmapped.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event Read113_Syscon_Command_Event(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id113_Syscon_Command_Event)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event();
            // paramsRead has one slot, for Event. Once it is set, a repeated Event element no
            // longer matches and goes to UnknownNode, so the first occurrence wins. For example,
            // two Event children with text 4 and 9 leave Event at 4.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns before the content loop, so Event keeps whatever
            // value the constructor gave it. The same holds when the element has content but no
            // Event child.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The child must match both the local name in id235_Event and the namespace in
                    // id2_Item by reference. A same-named element in another namespace is treated
                    // as unknown.
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id235_Event)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // ReadElementString reads the child's text and moves past its end tag.
                        // XmlConvert.ToInt32 accepts surrounding whitespace and a sign, so " -3 "
                        // becomes -3. Text of "3.0" throws a FormatException and "2147483648"
                        // throws an OverflowException, and either one ends this read.
                        o.Event = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // The ":Event" argument names the expected element in UnknownNode's
                        // report, so a handler can tell which child was wanted.
                        this.UnknownNode(((object)(o)), ":Event");
                    }
                }
                else {
                    // Text or other non-element content directly inside the element is not taken
                    // as the Event value. Only a matching child element carries it.
                    this.UnknownNode(((object)(o)), ":Event");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads Syscon_Command_Power with the same single-int pattern as the Event reader, here
        /// mapping one Power child element.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power Read114_Syscon_Command_Power(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id112_Syscon_Command_Power)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power();
            // The one-slot flag array keeps Power from being assigned twice. Without it, a later
            // Power child would overwrite the first value.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns here, and an element lacking a Power child runs the loop
            // without assigning Power. In both cases Power is left as constructed.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The paramsRead test is evaluated first. After one Power has been read, every
                    // further child element, Power or not, goes straight to UnknownNode.
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id236_Power)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // Conversion failures from XmlConvert.ToInt32 are not caught in this
                        // method, so one malformed Power value propagates out to whatever called
                        // this reader.
                        o.Power = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unknown elements, including a second Power child, are reported with
                        // ":Power" as the expected name.
                        this.UnknownNode(((object)(o)), ":Power");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Power");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads Syscon_Command_Start, which maps no content. It checks the type, creates the
        /// object and consumes the element, sending any attributes and children to UnknownNode.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start Read115_Syscon_Command_Start(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id111_Syscon_Command_Start)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // This point is reached only after the type check has passed or been skipped, so a nil
            // Start element gives null only when its xsi:type, if checked, was acceptable.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start();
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
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A non-empty Start element is accepted, but everything inside it is discarded
                    // through UnknownNode, so data placed there does not reach the object.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads Syscon_Command_Purge, mapping one Purge child element to an int in the same way as
        /// the Event and Power readers.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge Read116_Syscon_Command_Purge(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id110_Syscon_Command_Purge)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge();
            // One flag per mapped member; Purge is the only member mapped here, so the array has a
            // single slot.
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
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Matching uses only the local name and namespace, not position. A Purge child
                    // that follows unknown siblings is still read, because those siblings are
                    // consumed by UnknownNode first.
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id237_Purge)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // For example, a Purge child with text 12 sets Purge to 12 and leaves the
                        // reader after its end tag. MoveToContent then finds the next child or the
                        // parent's end tag.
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
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads Syscon_Command_Stop. Like Start, it maps nothing from the element, so its result
        /// depends only on the constructor and on whether the element is nil.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop Read117_Syscon_Command_Stop(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id109_Syscon_Command_Stop)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop();
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty Stop element needs no further reading. Skip consumes it and the constructed
            // object is returned.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the Syscon_Command base type and returns a subtype reader's result when xsi:type
        /// names Stop, Purge, Start, Power or Event. For example, with checkType true and an
        /// xsi:type equal to the id112_Syscon_Command_Power name, Read114 is called with checkType
        /// false, reads the Power child, and its object is returned from here.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command Read118_Syscon_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id108_Syscon_Command)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    if ((((object)(xsiType.Name) == (object)(this.id109_Syscon_Command_Stop)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read117_Syscon_Command_Stop(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id110_Syscon_Command_Purge)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read116_Syscon_Command_Purge(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id111_Syscon_Command_Start)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read115_Syscon_Command_Start(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id112_Syscon_Command_Power)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read114_Syscon_Command_Power(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id113_Syscon_Command_Event)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read113_Syscon_Command_Event(isNullable, false);
                    }
                    // Only these five subtypes are accepted. A name matching one of them in a
                    // namespace other than id2_Item still throws, because each test needs both the
                    // name and the namespace to match.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // This base object is built only when xsi:type is absent, equals Syscon_Command, or
            // was not checked. Any content inside the element is unmapped.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command();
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
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads UVD_DetA_Command_SPD_Plot, either directly or from Read119 when xsi:type names it.
        /// It maps no attributes or child elements.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot Read120_UVD_DetA_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id107_UVD_DetA_Command_SPD_Plot)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    // CreateUnknownTypeException receives the unmatched qualified name, so the
                    // failing xsi:type can appear in the error it produces.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot();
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
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads UVD_DetB_Command_SPD_Plot with the same steps as the DetA reader, checking against
        /// its own type name in id106_UVD_DetB_Command_SPD_Plot.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot Read136_UVD_DetB_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id106_UVD_DetB_Command_SPD_Plot)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot();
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
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Children of a DetB element are not mapped to any member. Each is reported
                    // and consumed, and the loop continues until the end tag.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the UVD_Command_SPD_Plot base type and dispatches to the DetB or DetA reader when
        /// xsi:type names either one. DetB is tested first, and whichever matches returns at once.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot Read119_UVD_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType && (xsiType != null))) {
                if ((((object)(xsiType.Name) != (object)(this.id105_UVD_Command_SPD_Plot)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                    if ((((object)(xsiType.Name) == (object)(this.id106_UVD_DetB_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read136_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(this.id107_UVD_DetA_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                        return this.Read120_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    }
                    // Any other xsi:type throws; an unrecognized detector type name does not fall
                    // back to the base type.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Only a base element without a recognized subtype name reaches this point. It is
            // filled from nothing in the XML, and all of its content goes to UnknownNode.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot();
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
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // The loop stops on this element's end tag. ReadEndElement consumes it, leaving the
            // reader positioned for the caller's next sibling or the parent's end tag.
            this.ReadEndElement();
            return o;
        }
    }
}
