 /*
  * Reads the oven and pump time-program commands from method XML and turns each element into a
  * command object. One group of readers fills concrete command types, and a second group handles
  * the abstract bases by choosing a concrete reader from the element's xsi:type. Each concrete
  * reader follows the same path: optional type check, optional nil check, rejection of stray
  * attributes, then a loop over child nodes that fills at most one known field before the end tag
  * is consumed. Every reader expects the shared Reader to be positioned on the element's start tag
  * and leaves it just past that element's end tag.
  */
 #pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Builds an Integrated_Pump_Command_Port from the current element, whose one mapped child
        /// is Port. When checkType is true, only a missing xsi:type or one naming this exact type
        /// in the id2_Item namespace is accepted; any other type throws. A nil element returns
        /// null, an empty element returns a new object with Port left as the constructor set it,
        /// and otherwise the child loop fills Port and consumes the end tag.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port Read22_Integrated_Pump_Command_Port(bool isNullable, bool checkType) {
            // The xsi:type is read only when the caller asks for a type check; dispatchers that
            // already matched the type pass false, so xsiType stays null here and the check below
            // is skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull is asked only when the caller allows null; for a non-nullable call an
            // xsi:nil marker is not consulted and the element is parsed as an ordinary object.
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // The (object) casts compare string references rather than contents, so a match
            // depends on the id fields holding the same instances the reader hands back for these
            // names. Both the local name and the namespace must match; an element typed with the
            // right name in another namespace still throws.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id268_Integrated_Pump_Command_Port && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            // The type check runs before this return, so a nil element that names a foreign
            // xsi:type throws instead of quietly yielding null.
            if (isNull) return null;
            // The object is created before attributes or children are looked at, because
            // UnknownNode below is handed this instance as the owner of each unexpected node.
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port();
            // One flag per mapped child; slot 0 belongs to Port and keeps a repeated Port element
            // from overwriting the first value.
            System.Boolean[] paramsRead = new System.Boolean[1];
            // This type maps no attributes, so every attribute except namespace declarations is
            // reported through UnknownNode; xmlns attributes are skipped because they only declare
            // prefixes.
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            // The attribute walk leaves the reader on the last attribute, and IsEmptyElement and
            // ReadStartElement need it back on the element node.
            this.Reader.MoveToElement();
            // For a self-closing element such as <X/> there is no end tag to read, so Skip moves
            // past it and the object returns with no fields set from the document.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Consumes the start tag; MoveToContent then skips whitespace, comments and processing
            // instructions so the loop begins on the first meaningful node.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // The loop runs until the parent's end tag or the end of input (NodeType None), so a
            // truncated document ends the loop and the failure surfaces in ReadEndElement instead
            // of here.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A child is taken as Port only if it is the first Port seen and its local
                    // name and namespace match by reference. Example:
                    // <Port>P1</Port><Port>P2</Port> sets Port to "P1" and sends the second
                    // element to UnknownNode.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id289_Port && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        // ReadElementString returns the text content and moves past the child's
                        // end tag, which is what lets the loop continue with the next sibling.
                        o.Port = this.Reader.ReadElementString();
                        // Marking the slot after the assignment means a failed read leaves the
                        // flag unset, although the exception ends the whole read in that case
                        // anyway.
                        paramsRead[0] = true;
                    }
                    else {
                        // Any element other than a first, correctly named Port lands here; the
                        // second argument names the expected children for whatever reports unknown
                        // nodes.
                        UnknownNode((object)o, ":Port");
                    }
                }
                else {
                    // Non-element content such as character data directly inside the command
                    // element is also treated as unknown, since Port must be wrapped in its own
                    // element.
                    UnknownNode((object)o, ":Port");
                }
                // Repositions on the next meaningful node so the loop test sees an element or the
                // end tag instead of whitespace.
                this.Reader.MoveToContent();
                // Guards the loop against spinning without progress: the counters track whether
                // the reader has moved since the last check.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the command's end tag, leaving the reader on whatever follows it for the
            // caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an Integrated_Pump_Command_DegassingUnit, with the same flow as the Port reader
        /// but with an integer child. The element name stays Read23_Item and the type id stays
        /// id267_Item; the xsi:type test accepts only that pair in the id2_Item namespace.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit Read23_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Accepting a null xsiType means an element without xsi:type is read as this type
            // whenever checkType is true.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id267_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id290_DegassingUnit && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        // XmlConvert.ToInt32 parses with invariant rules: "2" gives 2 and " -1 "
                        // gives -1, while "2.0" or an empty element throws FormatException and
                        // "3000000000" throws OverflowException, ending the whole read.
                        o.DegassingUnit = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A second DegassingUnit element, or any other element, is passed on as
                        // unknown; only the first DegassingUnit is kept.
                        UnknownNode((object)o, ":DegassingUnit");
                    }
                }
                else {
                    UnknownNode((object)o, ":DegassingUnit");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the abstract Integrated_Pump_Command by handing off to a concrete reader chosen
        /// from xsi:type. No object of this type is ever built here: every path either returns a
        /// subtype, returns null for nil, or throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command Read24_Integrated_Pump_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // An xsi:type naming the base type itself, or no xsi:type at all, falls through to the
            // null check and then to the abstract-type exception below, since the base cannot be
            // instantiated.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id266_Integrated_Pump_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else 
                if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id267_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                    // The subtype reader gets checkType false because the name and namespace were
                    // just matched; it still receives isNullable and so runs its own nil check.
                    return this.Read23_Item(isNullable, false);
                }
                else 
                    if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id268_Integrated_Pump_Command_Port && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                        return this.Read22_Integrated_Pump_Command_Port(isNullable, false);
                    }
                    else 
                        if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id269_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                            // The third accepted subtype; any xsi:type that matches none of the
                            // three names throws through CreateUnknownTypeException.
                            return this.Read21_Item(isNullable, false);
                        }
                        else
                            throw this.CreateUnknownTypeException(xsiType);
            }
            // Reached only when the element named the base type or had no xsi:type. A nil element
            // returns null; otherwise the next line throws.
            if (isNull) return null;
            // Thrown for a non-nil element typed as the base or untyped, and also whenever
            // checkType is false, because then xsiType is null and no subtype can be chosen.
            throw this.CreateAbstractTypeException("Integrated_Pump_Command", "");
        }
        
        /// <summary>
        /// Builds an OvenA_Command_Temperature, whose only mapped child is Temperature. The type
        /// check accepts a missing xsi:type or this exact name in the id2_Item namespace; a nil
        /// element returns null and a self-closing element returns a new object without a
        /// Temperature read.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature Read26_OvenA_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id265_OvenA_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Temperature is set through a cast to Oven_Command_Temperature, where the
                    // property is declared; the same id291_Temperature name is shared by all four
                    // oven temperature readers.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id291_Temperature && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Temperature");
                    }
                }
                else {
                    // Character data or other non-element nodes inside the command are reported as
                    // unknown, just like unexpected elements.
                    UnknownNode((object)o, ":Temperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an OvenB_Command_Temperature and differs from the OvenA reader only in the
        /// created type and the id264 type name it accepts; the Temperature child is parsed the
        /// same way.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature Read35_OvenB_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // A document tagging this element with the OvenA type name does not match here and
            // throws; choosing between oven types by xsi:type is the job of
            // Read25_Oven_Command_Temperature.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id264_OvenB_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id291_Temperature && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Temperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":Temperature");
                }
                this.Reader.MoveToContent();
                // The loop exits only on an end tag or end of input; each pass must consume a node
                // through ReadElementString or UnknownNode for the reader to advance.
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an OvenC_Command_Temperature; the flow matches the other oven temperature
        /// readers, with only the created type and the accepted id263 type name differing.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature Read40_OvenC_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id263_OvenC_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // A self-closing OvenC element yields an object whose Temperature was never assigned
            // from the document, so it holds whatever value the constructor left.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations4 = 0;
            int readerCount4 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Only the first Temperature child is stored; later ones go to UnknownNode, so
                    // <Temperature>30</Temperature><Temperature>35</Temperature> leaves
                    // Temperature at 30.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id291_Temperature && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Temperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":Temperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an OvenD_Command_Temperature, the fourth oven variant, accepting only the id262
        /// type name when checkType is true.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature Read45_OvenD_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // As in every concrete reader, the type test comes before the null test, so a wrong
            // xsi:type is rejected even on a nil element.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id262_OvenD_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations5 = 0;
            int readerCount5 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The cast targets the shared base type, so the stored value sits in the same
                    // base property for all four oven temperature commands.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id291_Temperature && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Temperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":Temperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            // On return the reader is past the OvenD end tag, ready for the caller to read the
            // next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the abstract Oven_Command_Temperature by choosing among the four oven temperature
        /// readers according to xsi:type. Matching follows the order D, C, B, A, but each test
        /// compares both name and namespace exactly, so at most one branch can match.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature Read25_Oven_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // An untyped element or one typed as the base name passes this first test and reaches
            // the abstract-type exception unless it is nil.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id261_Oven_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else 
                if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id262_OvenD_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                    // Example: an element with xsi:type naming OvenD_Command_Temperature in the
                    // id2_Item namespace is handed to Read45_OvenD_Command_Temperature with
                    // checkType false, which then reads its Temperature child.
                    return this.Read45_OvenD_Command_Temperature(isNullable, false);
                }
                else 
                    if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id263_OvenC_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                        return this.Read40_OvenC_Command_Temperature(isNullable, false);
                    }
                    else 
                        if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id264_OvenB_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                            return this.Read35_OvenB_Command_Temperature(isNullable, false);
                        }
                        else 
                            if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id265_OvenA_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                                return this.Read26_OvenA_Command_Temperature(isNullable, false);
                            }
                            else
                                throw this.CreateUnknownTypeException(xsiType);
            }
            // Null is returned only for a nil element whose xsi:type was absent or named the base
            // type.
            if (isNull) return null;
            // Any non-nil element that did not name a concrete oven type ends here, since
            // Oven_Command_Temperature cannot be instantiated.
            throw this.CreateAbstractTypeException("Oven_Command_Temperature", "");
        }
        
        /// <summary>
        /// Builds an OvenA_Command_LinearTemp, whose one mapped child is LinearTemperature. Flow
        /// and edge cases follow the temperature readers, but the value goes to the
        /// LinearTemperature property declared on Oven_Command_LinearTemp.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp Read28_OvenA_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id260_OvenA_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations6 = 0;
            int readerCount6 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Matched against id292_LinearTemperature; a Temperature child in a
                    // linear-temperature command is not recognized and is passed to UnknownNode.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id292_LinearTemperature && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":LinearTemperature");
                    }
                }
                else {
                    // Whitespace never reaches this branch, because MoveToContent skips it; text,
                    // CDATA or similar content does.
                    UnknownNode((object)o, ":LinearTemperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an OvenB_Command_LinearTemp; only the created type and the accepted id259 type
        /// name differ from the OvenA linear reader.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp Read36_OvenB_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id259_OvenB_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations7 = 0;
            int readerCount7 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id292_LinearTemperature && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":LinearTemperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":LinearTemperature");
                }
                this.Reader.MoveToContent();
                // Each pass through the loop is checked so that a node which is neither read nor
                // skipped cannot trap the reader in place.
                CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an OvenC_Command_LinearTemp, accepting only the id258 type name when a type check
        /// is requested.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp Read41_OvenC_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id258_OvenC_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                // Returning right after Skip means a self-closing OvenC linear element never
                // enters the child loop and never calls ReadEndElement.
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The first matching LinearTemperature child wins; a duplicate is handed to
                    // UnknownNode rather than replacing the stored value.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id292_LinearTemperature && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":LinearTemperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":LinearTemperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an OvenD_Command_LinearTemp, accepting only the id257 type name when a type check
        /// is requested.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp Read46_OvenD_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id257_OvenD_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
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
                    // The base-type cast is needed because LinearTemperature is assigned through
                    // Oven_Command_LinearTemp, shared by all four oven linear commands.
                    if (!paramsRead[0] && ((object) this.Reader.LocalName == (object)this.id292_LinearTemperature && (object) this.Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":LinearTemperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":LinearTemperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            ReadEndElement();
            // Returns the filled object once ReadEndElement has consumed the closing tag.
            return o;
        }
        
        /// <summary>
        /// Reads the abstract Oven_Command_LinearTemp by matching xsi:type against the four oven
        /// linear command names and calling the matching reader with the type check turned off.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp Read27_Oven_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // With checkType false this whole block is skipped and the method falls straight to
            // the nil test, so callers that skip the check can only get null or the abstract-type
            // exception.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id256_Oven_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else 
                if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id257_OvenD_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                    // Example: xsi:type naming OvenD_Command_LinearTemp in the id2_Item namespace
                    // routes to Read46_OvenD_Command_LinearTemp; the same name in any other
                    // namespace fails every test and throws an unknown-type exception.
                    return this.Read46_OvenD_Command_LinearTemp(isNullable, false);
                }
                else 
                    if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id258_OvenC_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                        return this.Read41_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    else 
                        if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id259_OvenB_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                            return this.Read36_OvenB_Command_LinearTemp(isNullable, false);
                        }
                        else 
                            if (((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id260_OvenA_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
                                return this.Read28_OvenA_Command_LinearTemp(isNullable, false);
                            }
                            else
                                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            // Reached for a non-nil element that is untyped or typed as the base, neither of which
            // names a concrete linear command.
            throw this.CreateAbstractTypeException("Oven_Command_LinearTemp", "");
        }
        
        /// <summary>
        /// Builds an OvenA_Command_Off, a command with no mapped attributes or children. The
        /// element is still checked for type and nil, and all of its content is passed to
        /// UnknownNode before the end tag is consumed, so the result never carries data from the
        /// document.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off Read30_OvenA_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id255_OvenA_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off();
            // A zero-length flag array, since there is no child field to guard against duplicates.
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations10 = 0;
            int readerCount10 = this.ReaderCount;
            // The loop still walks every child so the reader reaches the end tag; an empty
            // expected-name list is passed because no child is valid here.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Example:
                    // <OvenA_Command_Off><Temperature>40</Temperature></OvenA_Command_Off> still
                    // yields an Off command; the Temperature element is only reported as unknown.
                    UnknownNode((object)o, "");
                }
                else {
                    // Text inside an Off element is likewise reported and skipped, so <X>off</X>
                    // reads the same as an empty element.
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations10, ref readerCount10);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an OvenB_Command_Off with the same no-content flow as the OvenA Off reader,
        /// accepting only the id254 type name when a type check is requested.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off Read37_OvenB_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id254_OvenB_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off();
            // Unused flag array with no slots, matching the Off command's lack of fields.
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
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
                    // Every child element is unknown for an Off command and is consumed through
                    // UnknownNode.
                    UnknownNode((object)o, "");
                }
                else {
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations11, ref readerCount11);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an OvenC_Command_Off, accepting only the id253 type name when a type check is
        /// requested; all attributes and content are reported as unknown.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off Read42_OvenC_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id253_OvenC_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off();
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations12 = 0;
            int readerCount12 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Since no child is mapped, this branch and the non-element branch behave the
                    // same way.
                    UnknownNode((object)o, "");
                }
                else {
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations12, ref readerCount12);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds an OvenD_Command_Off, accepting only the id252 type name when a type check is
        /// requested; as with the other Off readers, the returned object is the freshly constructed
        /// one with nothing assigned.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off Read47_OvenD_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id252_OvenD_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off();
            System.Boolean[] paramsRead = new System.Boolean[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(this.Reader.Name)) {
                UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations13 = 0;
            int readerCount13 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Each child element is reported and consumed so the loop can reach the
                    // closing tag.
                    UnknownNode((object)o, "");
                }
                else {
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations13, ref readerCount13);
            }
            // Consumes the OvenD Off end tag; with no children this is reached right after
            // ReadStartElement and MoveToContent.
            ReadEndElement();
            return o;
        }
    }
}

#pragma warning restore 1591
