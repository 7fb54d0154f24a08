/*
 * Turns XML elements for oven valve-position, off and integrated-oven commands into
 * TimeProgramData objects, as part of an XmlSerializationReader partial class that shares the
 * inherited Reader cursor and the id name fields with the rest of the class. Readers for the
 * abstract command types (Oven_Command and the Off, ValveL and ValveR families) never build an
 * object. They read xsi:type and hand the element to the reader for the named concrete type,
 * passing checkType false so the type is not checked twice. Concrete readers create the object,
 * report stray attributes, and read at most one child value (Rvl, Rvr or Temperature) before
 * consuming the end tag. Each method expects Reader on the start tag of its element with its
 * attributes still readable. On success it leaves the reader just past that element, so callers
 * can loop over sibling elements.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Xsl;


    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Resolves an element declared as the abstract Oven_Command_Off to one of the four
        /// per-oven subtypes named by its xsi:type. A name matching one of those subtypes returns
        /// that reader's result. An absent xsi:type, or one naming Oven_Command_Off itself, can
        /// only end in null for a nil element or in an abstract-type exception, because no instance
        /// of the base is ever created. Any other type name throws an unknown-type exception.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off Read32_Oven_Command_Off(bool isNullable, bool checkType) {
            // xsi:type is read first, while the reader is still on the start tag. With checkType
            // false it stays null, so only the nil test and the abstract-type throw below remain;
            // that is how Read53 reaches this method.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull looks for xsi:nil="true" and, when it finds it, consumes the element. When
            // isNullable is false, isNull stays false and a nil marker is not acted on here.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Names are compared by reference, not by string contents, so a match needs the
                // reader's name table to return the same string instances held in the id fields.
                // An equal but separately built string would fall through to the unknown-type
                // exception. The empty branch lets an untyped or base-typed element drop through
                // to the nil check below.
                if (((object)xsiType == null) || ((((object)xsiType.Name == (object)this.id249_Oven_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)))) {
                }
                else if (((object)xsiType.Name == (object)this.id250_OvenD_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    // checkType is false because the subtype has already been matched; isNullable
                    // is passed on unchanged.
                    return this.Read50_OvenD_Command_Off(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id251_OvenC_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read45_OvenC_Command_Off(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id252_OvenB_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read40_OvenB_Command_Off(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id253_OvenA_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read33_OvenA_Command_Off(isNullable, false);
                }
                else {
                    // A type name outside this family, or one whose namespace differs from
                    // id2_Item, ends parsing here.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // For a nil element ReadNull has already consumed it, so returning null leaves the
            // reader past the element.
            if (isNull) return null;
            // Reached for a non-nil element with no usable subtype name. For example,
            // <Oven_Command_Off/> without xsi:type throws here rather than returning an empty
            // object.
            throw CreateAbstractTypeException(@"Oven_Command_Off", @"");
        }
        
        /// <summary>
        /// Reads a concrete OvenA valve-left position command. After the type and nil checks it
        /// creates the object, then fills Rvl from a single child element. When that child is
        /// missing or the element is empty, Rvl keeps whatever the constructor set.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position Read35_OvenA_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Only this exact type name or no xsi:type is accepted; this reader has no
                // subtypes to dispatch to.
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id248_OvenA_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // The object is created before attributes and children are read so that UnknownNode
            // can be given it as the target of any unexpected content.
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position();
            // One flag per expected child, here only Rvl. It makes a second Rvl element count as
            // unknown instead of overwriting the first value.
            bool[] paramsRead = new bool[1];
            // Every attribute except namespace declarations is unexpected, because this type takes
            // its data only from child elements.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            // Returns the cursor from the last attribute to the element node, which the
            // IsEmptyElement test and ReadStartElement below need.
            Reader.MoveToElement();
            // A self-closing element such as <OvenA_Command_ValveL_Position/> has no children or
            // end tag. Skip moves past it and the object is returned with Rvl never assigned.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Moves inside the element, then past whitespace and comments to the first child or to
            // the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations and readerCount feed CheckReaderCount, which stops the loop with an
            // error if a pass leaves the reader where it was, so malformed input cannot make it
            // spin.
            int whileIterations = 0;
            int readerCount = ReaderCount;
            // Runs until this element's end tag. None means the input ended before that tag, and
            // ReadEndElement below then throws.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The child must be named Rvl in the id2_Item namespace and not seen yet. For
                    // example, <Rvl>3</Rvl> sets Rvl to 3, while a second <Rvl>, or an <rvl> with
                    // different case, goes to UnknownNode. The cast to
                    // Oven_Command_ValveL_Position is how Rvl is reached on the OvenA object.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id291_Rvl) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // Marks Rvl as read only after ReadElementString and XmlConvert.ToInt32 on
                        // the line above succeed. Those throw on text such as 2.5 or on a value
                        // beyond Int32 range such as 3000000000, and the whole read is aborted.
                        paramsRead[0] = true;
                    }
                    else {
                        // The ":Rvl" string is the list of expected names passed along with the
                        // report of the unknown element.
                        UnknownNode((object)o, @":Rvl");
                    }
                }
                else {
                    // Text or CDATA directly inside the element is also unexpected, since the
                    // value must sit in the Rvl child.
                    UnknownNode((object)o, @":Rvl");
                }
                // Skips whitespace and comments after each child so the loop test sees the next
                // element or the end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes this element's end tag, leaving the reader on the node after it for the
            // caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Same steps as the OvenA reader, for the OvenB valve-left type. It accepts only its own
        /// xsi:type name or none, reads one Rvl child as an Int32, and reports attributes, text and
        /// repeated or foreign children through UnknownNode.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position Read41_OvenB_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id247_OvenB_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position();
            bool[] paramsRead = new bool[1];
            // As in the OvenA reader, only xmlns declarations pass without being reported.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Matched against the same id291_Rvl name the other valve-left readers use, so
                    // all four per-oven types share one child element name.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id291_Rvl) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Rvl");
                    }
                }
                else {
                    UnknownNode((object)o, @":Rvl");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// OvenC version of the valve-left reader. Only the accepted xsi:type name and the created
        /// type differ from the OvenA and OvenB readers.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position Read46_OvenC_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id246_OvenC_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            Reader.MoveToElement();
            // An empty element yields an object whose Rvl was never assigned.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id291_Rvl) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Rvl");
                    }
                }
                else {
                    UnknownNode((object)o, @":Rvl");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// OvenD version of the valve-left reader, reached directly or from Read34 and Read53 when
        /// xsi:type names OvenD_Command_ValveL_Position.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position Read51_OvenD_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id245_OvenD_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Conversion errors from XmlConvert.ToInt32 propagate to the caller; nothing
                    // here catches them.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id291_Rvl) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Rvl");
                    }
                }
                else {
                    UnknownNode((object)o, @":Rvl");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for the abstract valve-left position type. An xsi:type naming one of the four
        /// per-oven subtypes selects that reader. No xsi:type, or the base name itself, yields null
        /// for a nil element and otherwise throws an abstract-type exception.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position Read34_Oven_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || ((((object)xsiType.Name == (object)this.id244_Oven_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)))) {
                }
                else if (((object)xsiType.Name == (object)this.id245_OvenD_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    // The subtype reader is told not to check the type again; it still makes its
                    // own nil check with the same isNullable.
                    return this.Read51_OvenD_Command_ValveL_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id246_OvenC_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read46_OvenC_Command_ValveL_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id247_OvenB_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read41_OvenB_Command_ValveL_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id248_OvenA_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read35_OvenA_Command_ValveL_Position(isNullable, false);
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // This is also where the method ends when Read53 forwards a base-named element here
            // with checkType false.
            throw CreateAbstractTypeException(@"Oven_Command_ValveL_Position", @"");
        }
        
        /// <summary>
        /// Reads an OvenA valve-right position command. It mirrors the valve-left readers but fills
        /// Rvr from an Rvr child.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position Read37_OvenA_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id243_OvenA_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Matched against id292_Rvr, so an Rvl child here is unknown and valve-left
                    // and valve-right elements cannot be swapped. A value such as <Rvr>-1</Rvr> is
                    // accepted, because no range check is made.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id292_Rvr) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Rvr");
                    }
                }
                else {
                    UnknownNode((object)o, @":Rvr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Leaves the reader after the closing tag so the caller's loop can continue with the
            // next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// OvenB valve-right reader. As in the other valve-right readers, Rvr is assigned through
        /// the Oven_Command_ValveR_Position base.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position Read42_OvenB_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id242_OvenB_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id292_Rvr) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // After this, any further Rvr child is reported rather than read.
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Rvr");
                    }
                }
                else {
                    UnknownNode((object)o, @":Rvr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// OvenC valve-right reader, selected by Read36 or Read53 from the
        /// OvenC_Command_ValveR_Position type name.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position Read47_OvenC_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id241_OvenC_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id292_Rvr) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Rvr");
                    }
                }
                else {
                    UnknownNode((object)o, @":Rvr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// OvenD valve-right reader. Like the others, it returns the object even if no Rvr child
        /// appeared.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position Read52_OvenD_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id240_OvenD_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            Reader.MoveToElement();
            // Self-closing input returns at once, skipping the child loop and the end-tag read.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id292_Rvr) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Rvr");
                    }
                }
                else {
                    UnknownNode((object)o, @":Rvr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for the abstract valve-right type, built like the valve-left one. Each
        /// per-oven subtype name maps to its reader, and the base type itself can only produce null
        /// or an abstract-type exception.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position Read36_Oven_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || ((((object)xsiType.Name == (object)this.id239_Oven_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)))) {
                }
                else if (((object)xsiType.Name == (object)this.id240_OvenD_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read52_OvenD_Command_ValveR_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id241_OvenC_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read47_OvenC_Command_ValveR_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id242_OvenB_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read42_OvenB_Command_ValveR_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id243_OvenA_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read37_OvenA_Command_ValveR_Position(isNullable, false);
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            throw CreateAbstractTypeException(@"Oven_Command_ValveR_Position", @"");
        }
        
        /// <summary>
        /// Top-level dispatcher for any oven command. It maps xsi:type names to readers for the
        /// three abstract families (ValveR, ValveL, Off), for every concrete per-oven ValveR,
        /// ValveL, Off, LinearTemp and Temperature type, and for Oven_Command_LinearTemp and
        /// Oven_Command_Temperature. An element that is untyped or typed as Oven_Command itself
        /// cannot be read. Concrete subtypes are matched directly here, so they do not pass through
        /// the intermediate dispatchers.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command Read53_Oven_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || ((((object)xsiType.Name == (object)this.id238_Oven_Command) && ((object)xsiType.Namespace == (object)this.id2_Item)))) {
                }
                else if (((object)xsiType.Name == (object)this.id239_Oven_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    // Because checkType is false, Read36 does not look at xsi:type again. For a
                    // non-nil element it throws the abstract-type exception for
                    // Oven_Command_ValveR_Position.
                    return this.Read36_Oven_Command_ValveR_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id240_OvenD_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read52_OvenD_Command_ValveR_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id241_OvenC_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read47_OvenC_Command_ValveR_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id242_OvenB_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read42_OvenB_Command_ValveR_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id243_OvenA_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read37_OvenA_Command_ValveR_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id244_Oven_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    // As with the valve-right family, forwarding the abstract valve-left name to
                    // Read34 ends in null or an abstract-type exception.
                    return this.Read34_Oven_Command_ValveL_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id245_OvenD_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read51_OvenD_Command_ValveL_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id246_OvenC_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read46_OvenC_Command_ValveL_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id247_OvenB_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read41_OvenB_Command_ValveL_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id248_OvenA_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read35_OvenA_Command_ValveL_Position(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id249_Oven_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    // The same holds for the abstract Off name and Read32.
                    return this.Read32_Oven_Command_Off(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id250_OvenD_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read50_OvenD_Command_Off(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id251_OvenC_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read45_OvenC_Command_Off(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id252_OvenB_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read40_OvenB_Command_Off(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id253_OvenA_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read33_OvenA_Command_Off(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id254_Oven_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read30_Oven_Command_LinearTemp(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id255_OvenD_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read49_OvenD_Command_LinearTemp(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id256_OvenC_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read44_OvenC_Command_LinearTemp(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id257_OvenB_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read39_OvenB_Command_LinearTemp(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id258_OvenA_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read31_OvenA_Command_LinearTemp(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id259_Oven_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    // Temperature types, like the LinearTemp ones, are matched by both name and
                    // namespace. A type from another namespace with the same local name falls
                    // through to the unknown-type exception.
                    return this.Read28_Oven_Command_Temperature(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id260_OvenD_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read48_OvenD_Command_Temperature(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id261_OvenC_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read43_OvenC_Command_Temperature(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id262_OvenB_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read38_OvenB_Command_Temperature(isNullable, false);
                }
                else if (((object)xsiType.Name == (object)this.id263_OvenA_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                    return this.Read29_OvenA_Command_Temperature(isNullable, false);
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // A non-nil Oven_Command element that is untyped or base-typed always ends here, since
            // the base type has no reader that builds it.
            throw CreateAbstractTypeException(@"Oven_Command", @"");
        }
        
        /// <summary>
        /// Reads the temperature command of an integrated oven. It accepts only its own xsi:type
        /// name or none and takes a single Temperature child as a double.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature Read54_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id237_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // The children are read with the same whitespace-skipping loop and non-advance guard
            // as the valve readers.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The first Temperature child wins; later ones are reported as unknown.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id289_Temperature) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.Temperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Temperature");
                    }
                }
                else {
                    UnknownNode((object)o, @":Temperature");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the integrated-oven off command, which carries no data. The object is created, and
        /// any attribute, child element or text is reported as unknown.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off Read55_Integrated_Oven_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == null) || (((object)xsiType.Name == (object)this.id236_Integrated_Oven_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off();
            // There are zero expected children, so the array is never indexed.
            bool[] paramsRead = new bool[0];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            // Even with no expected children, the loop still walks every node up to the end tag so
            // that unexpected content is reported and skipped.
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The empty string passed to UnknownNode means no element name was expected.
                    UnknownNode((object)o, @"");
                }
                else {
                    UnknownNode((object)o, @"");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Even when content was reported as unknown, the end tag is consumed and the empty
            // command is returned.
            ReadEndElement();
            return o;
        }
    }
}
