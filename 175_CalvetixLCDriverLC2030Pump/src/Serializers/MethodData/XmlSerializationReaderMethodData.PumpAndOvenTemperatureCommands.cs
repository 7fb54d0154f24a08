/*
 * Turns XML elements into pump and oven command objects for a time program, one private Read
 * method per command type, all reading from the shared Reader cursor of this partial reader class.
 * Each concrete reader follows the same path: check the xsi:type and xsi:nil markers, build an
 * empty object, pass stray attributes to UnknownNode, then read at most one known child element
 * until the closing tag. Read27, Read28 and Read30 stand for abstract bases, so they never build
 * an object. They pick a concrete reader from the xsi:type name and call it with type checking
 * off, because the marker has already been read. Every method expects the reader to sit on the
 * start tag of its element and leaves it just past that element's end.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads a pump port command whose only field, Port, is kept as raw text. isNullable lets
        /// an xsi:nil element come back as null, and checkType makes the method validate xsi:type.
        /// Read27 calls it with checkType false after it has already matched the type name itself.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port Read25_Integrated_Pump_Command_Port(bool isNullable, bool checkType) {
            // GetXsiType only runs when type checking is wanted, so a null xsiType means either
            // checking was off or the element carried no xsi:type. Both cases skip the validation
            // below.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // When the element is nil, ReadNull also consumes it. That is why the null return
            // further down can leave without touching the reader again.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // An xsi:type is accepted only when both its name and its namespace match the
            // id266_Integrated_Pump_Command_Port and id2_Item fields. This check comes before the
            // null test, so a nil element with a foreign type still throws.
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id266_Integrated_Pump_Command_Port) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Returning null here happens only after the type check has passed. The caller then
            // gets null rather than an object with default fields.
            if (isNull) {
                return null;
            }
            // The object is created before the attributes and children are read, so UnknownNode
            // can be told which object each stray node belongs to.
            global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port();
            // Each slot records whether a known child has already been read. This type has one
            // child, so a second Port element is not read into the object; it falls through to
            // UnknownNode, and the first value stays.
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Namespace declarations are expected on any element and are passed over quietly. Any
            // other attribute is reported, because this type has no attribute members.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            // Walking the attributes leaves the cursor on the last attribute. It must go back to
            // the element, or IsEmptyElement and ReadStartElement would act on the wrong node.
            this.Reader.MoveToElement();
            // A self-closing element such as <x/> has no content to read. Skip moves past it and
            // the object is returned with Port as the constructor left it.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // This consumes the start tag. MoveToContent then steps over whitespace, comments and
            // processing instructions so the loop starts on a child element, on text, or on the
            // closing tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // These counters feed CheckReaderCount. It checks that the loop keeps moving the
            // reader forward, so that a pass which consumes nothing throws instead of spinning
            // forever.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop stops at this element's end tag, or at None, which marks the end of the
            // input. For a truncated document the loop therefore ends and ReadEndElement below
            // reports the missing tag.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A child is taken as Port only on its first appearance, with the matching
                    // local name and the id2_Item namespace. A Port element in another namespace
                    // counts as unknown.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id287_Port) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        // ReadElementString returns the element's text and moves past its end tag.
                        // For <Port>COM3</Port> the field becomes "COM3", with no trimming or
                        // parsing.
                        o.Port = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        // The ":Port" argument names the element that was expected. It goes into
                        // the unknown-node report, and UnknownNode also moves the reader past the
                        // unexpected element.
                        UnknownNode(((object)(o)), ":Port");
                    }
                }
                else {
                    // A non-element node at this level, such as loose text between children, is
                    // reported the same way. The object's fields stay untouched.
                    UnknownNode(((object)(o)), ":Port");
                }
                // This re-aligns on the next meaningful node after whichever branch ran, so the
                // loop condition sees a child, text or the end tag rather than whitespace.
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // This consumes the closing tag of the command element. The caller's reader then
            // stands on whatever follows.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the pump command whose one child, DegassingUnit, holds an integer. Its xsi:type
        /// name is held in id265_Item. It otherwise follows the same steps as Read25, with the same
        /// handling of nil, empty, duplicate and unknown input.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit Read26_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id265_Item) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // As with Port, only the first DegassingUnit in the id2_Item namespace is
                    // read. A repeat is reported as unknown and the first value wins.
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id288_DegassingUnit) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        // XmlConvert.ToInt32 parses the text with invariant rules: "3" gives 3 and
                        // " 3 " also gives 3 once trimmed. Text such as "three" throws a
                        // FormatException, and a value like "2147483648" is too large for an int
                        // and throws an OverflowException. Either error leaves the deserialization
                        // unfinished.
                        o.DegassingUnit = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // The expected-name string here is ":DegassingUnit". It ends up in the
                        // unknown-node report for any child that is not the first DegassingUnit.
                        UnknownNode(((object)(o)), ":DegassingUnit");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":DegassingUnit");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract pump command type. It cannot create that type,
        /// so it uses the xsi:type attribute to pick a concrete reader and returns that reader's
        /// result.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command Read27_Integrated_Pump_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Matching the abstract name itself, or having no xsi:type at all, skips the dispatch.
            // Control then falls through to the null test and the abstract-type exception.
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id264_Integrated_Pump_Command) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    // Each branch compares name and namespace together. The concrete reader is
                    // called with checkType false because xsiType has already been read and
                    // matched here, and isNullable is passed on unchanged.
                    if (((xsiType.Name == this.id265_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read26_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id266_Integrated_Pump_Command_Port) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read25_Integrated_Pump_Command_Port(isNullable, false);
                    }
                    // A third candidate type, named by id267_Item, is handed to Read24_Item. The
                    // order of the branches does not matter, since each one needs an exact match
                    // on both name and namespace.
                    if (((xsiType.Name == this.id267_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read24_Item(isNullable, false);
                    }
                    // An xsi:type outside the three known names, or inside a different namespace,
                    // ends the read with an exception. No object is created for it.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // This is reached only when the xsi:type was absent or named the abstract type. A nil
            // element then yields null, which is the one result the abstract type can still
            // produce.
            if (isNull) {
                return null;
            }
            // A non-nil element with no usable xsi:type ends here. For example, a plain
            // <Integrated_Pump_Command> with no type marker always throws.
            throw this.CreateAbstractTypeException("Integrated_Pump_Command", "");
        }
        
        /// <summary>
        /// Reads a temperature command for oven A with one double child, Temperature. The same
        /// sequence repeats for ovens B, C and D; only the type name checked against xsi:type and
        /// the object created change.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature Read29_OvenA_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id263_OvenA_Command_Temperature) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id289_Temperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        o.Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the oven B temperature command. It uses the same Temperature child name as oven A,
        /// so the two can only be told apart by the surrounding element or by xsi:type.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature Read38_OvenB_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id262_OvenB_Command_Temperature) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id289_Temperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        // The parsing rules match oven A: invariant XML number format, with the
                        // first Temperature child winning over any repeat.
                        o.Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the oven C temperature command. Its handling of nil, empty, repeated and unknown
        /// content is the same as the oven A reader.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature Read43_OvenC_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id261_OvenC_Command_Temperature) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id289_Temperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        o.Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the oven D temperature command. Its xsi:type must match the
        /// id260_OvenD_Command_Temperature name in the id2_Item namespace, or the read throws.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature Read48_OvenD_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id260_OvenD_Command_Temperature) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id289_Temperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        o.Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract oven temperature command. It forwards the
        /// element to one of the four oven readers based on its xsi:type, and it never builds an
        /// object of its own.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature Read28_Oven_Command_Temperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id259_Oven_Command_Temperature) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    // The candidates are tried from oven D back to oven A. Because every branch
                    // needs an exact name and namespace match, at most one can succeed, so the
                    // order has no effect on the result.
                    if (((xsiType.Name == this.id260_OvenD_Command_Temperature) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read48_OvenD_Command_Temperature(isNullable, false);
                    }
                    if (((xsiType.Name == this.id261_OvenC_Command_Temperature) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read43_OvenC_Command_Temperature(isNullable, false);
                    }
                    if (((xsiType.Name == this.id262_OvenB_Command_Temperature) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read38_OvenB_Command_Temperature(isNullable, false);
                    }
                    if (((xsiType.Name == this.id263_OvenA_Command_Temperature) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read29_OvenA_Command_Temperature(isNullable, false);
                    }
                    // A type name that is not one of the four oven temperature types is rejected
                    // here, before any attribute or child of the element has been read.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Without an xsi:type naming a concrete oven, a non-nil element cannot be read, since
            // the abstract type has no reader of its own.
            throw this.CreateAbstractTypeException("Oven_Command_Temperature", "");
        }
        
        /// <summary>
        /// Reads a linear temperature command for oven A. Its one double child is
        /// LinearTemperature, and the structure matches the plain temperature readers.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp Read31_OvenA_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id258_OvenA_Command_LinearTemp) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id290_LinearTemperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        o.LinearTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":LinearTemperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":LinearTemperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the oven B linear temperature command. It shares the LinearTemperature child name
        /// with the other ovens and differs only in the xsi:type name it accepts and the object it
        /// builds.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp Read39_OvenB_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id257_OvenB_Command_LinearTemp) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id290_LinearTemperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        o.LinearTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":LinearTemperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":LinearTemperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the oven C linear temperature command. An empty element gives an object whose
        /// LinearTemperature is whatever its constructor set.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp Read44_OvenC_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id256_OvenC_Command_LinearTemp) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id290_LinearTemperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        o.LinearTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":LinearTemperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":LinearTemperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the oven D linear temperature command. Extra attributes are reported through
        /// UnknownNode but do not stop the read.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp Read49_OvenD_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id255_OvenD_Command_LinearTemp) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((this.Reader.LocalName == this.id290_LinearTemperature) 
                                && (this.Reader.NamespaceURI == this.id2_Item)))) {
                        o.LinearTemperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":LinearTemperature");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":LinearTemperature");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the abstract linear temperature command and sends it to the
        /// oven A to D reader that its xsi:type names.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp Read30_Oven_Command_LinearTemp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id254_Oven_Command_LinearTemp) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    // Each concrete reader is called with checkType false, so it does not try to
                    // read xsi:type a second time. A mismatch cannot occur there because the name
                    // was checked here.
                    if (((xsiType.Name == this.id255_OvenD_Command_LinearTemp) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read49_OvenD_Command_LinearTemp(isNullable, false);
                    }
                    if (((xsiType.Name == this.id256_OvenC_Command_LinearTemp) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read44_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    if (((xsiType.Name == this.id257_OvenB_Command_LinearTemp) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read39_OvenB_Command_LinearTemp(isNullable, false);
                    }
                    if (((xsiType.Name == this.id258_OvenA_Command_LinearTemp) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read31_OvenA_Command_LinearTemp(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // A non-nil element lacking a concrete xsi:type throws with the abstract type's name.
            // This keeps an unspecified oven from being turned into a command silently.
            throw this.CreateAbstractTypeException("Oven_Command_LinearTemp", "");
        }
        
        /// <summary>
        /// Reads the oven A off command, which has no fields. The element's presence and type are
        /// the whole message, so no child is ever read into the object.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off Read33_OvenA_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id253_OvenA_Command_Off) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off();
            // With no members to track, there is no paramsRead array. Attributes other than
            // namespace declarations are still reported as unknown.
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Any content inside an off command is unexpected. The loop only exists to report each
            // node and move past it until the end tag is reached.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The empty expected-name string signals that no child element is allowed.
                    // Both elements and text end up in UnknownNode, so the two branches do the
                    // same thing.
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the oven B off command. It is treated exactly like oven A: nil gives null, an
        /// empty or self-closing element gives a new object, and any content is reported.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off Read40_OvenB_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id252_OvenB_Command_Off) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off();
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the oven C off command. Its xsi:type must match the id251_OvenC_Command_Off name
        /// in the id2_Item namespace, or an exception is thrown before any object exists.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off Read45_OvenC_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id251_OvenC_Command_Off) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off();
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the oven D off command. Unlike the temperature types, no shown dispatcher routes
        /// to the off readers, so callers reach them directly.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off Read50_OvenD_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !((xsiType == null)))) {
                if (((xsiType.Name != this.id250_OvenD_Command_Off) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off();
            while (this.Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // The end tag is consumed even though nothing inside was stored. This leaves the
            // reader past the element, which the calling loop needs in order to continue.
            this.ReadEndElement();
            return o;
        }
    }
}
