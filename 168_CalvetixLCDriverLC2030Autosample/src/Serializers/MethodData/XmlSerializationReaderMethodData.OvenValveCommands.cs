/*
 * Turns XML elements into oven command objects of the TimeProgramData types, using the Reader that
 * this XmlSerializationReader subclass shares across all its methods. The readers for abstract
 * command kinds (Oven_Command, and the Off, ValveL and ValveR branches beneath it) read the
 * xsi:type attribute and pass the element to the matching concrete reader with checkType false, so
 * the type is tested only once. Each concrete reader creates a new object, reports stray
 * attributes and children through UnknownNode, parses the one value child it expects with
 * XmlConvert, and consumes the element up to its end tag. Every name test compares string
 * references against id fields and the id2_Item namespace, so those fields must hold strings
 * atomized in the same name table the Reader uses.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    
    
    /// <remarks/>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Reads an element whose declared type is the abstract Oven_Command_Off, which can only
        /// come back as an OvenA, OvenB, OvenC or OvenD variant or as null.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off Read29_Oven_Command_Off(bool isNullable, bool checkType) {
            // The xsi:type is taken before ReadNull runs because ReadNull can consume a nil
            // element, after which its attributes are no longer reachable.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // The dispatch runs only for an xsi:type other than Oven_Command_Off in id2_Item; a
            // missing xsi:type, or the abstract name itself, falls through to the null check at
            // the end.
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id251_Oven_Command_Off) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    if ((((object)xsiType.Name == (object)this.id252_OvenD_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        // The chosen reader gets checkType false, so it skips a second GetXsiType
                        // and type test and goes straight to its own nil handling. For example,
                        // xsi:type="OvenC_Command_Off" fails this test, matches the next one and
                        // is read by Read42.
                        return this.Read47_OvenD_Command_Off(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id253_OvenC_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read42_OvenC_Command_Off(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id254_OvenB_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read37_OvenB_Command_Off(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id255_OvenA_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read30_OvenA_Command_Off(isNullable, false);
                    }
                    else {
                        // Any other name, or a matching name in a namespace other than id2_Item,
                        // stops deserialization here instead of being ignored.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Reaching this point means no concrete type was chosen, so only a nil element gives a
            // result; a non-nil element throws because the abstract type cannot be instantiated.
            if (isNull) return null;
            throw this.CreateAbstractTypeException("Oven_Command_Off", "");
        }
        /// <summary>
        /// Builds an OvenA_Command_ValveL_Position from an element with at most one Rvl child.
        /// Unlike the abstract readers it dispatches nowhere and accepts only its own xsi:type, or
        /// none.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position Read32_OvenA_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Any other xsi:type throws, even a base name such as Oven_Command_ValveL_Position,
            // because the test allows this one name and nothing else.
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id250_OvenA_Command_ValveL_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element returns null before any object is created, so an empty command object
            // and a missing one stay distinct.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position();
            // paramsRead[0] records that Rvl has been read; once it is set, a later Rvl element no
            // longer matches and goes to UnknownNode instead of overwriting the first value.
            bool[] paramsRead = new bool[1];
            // Every attribute except a namespace declaration is reported to UnknownNode, so an Rvl
            // given as an attribute instead of a child element is not read into the object.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // MoveToElement brings the reader back from the last attribute to the element node,
            // which IsEmptyElement and ReadStartElement need to inspect correctly.
            Reader.MoveToElement();
            // A self-closing element produces an object whose Rvl stays as the constructor left
            // it; Skip moves past the element so the caller resumes at the next sibling.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations0 and readerCount0 are handed to CheckReaderCount on each pass,
            // letting the base class detect a pass that did not advance the reader.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop ends at this element's end tag, or at None when the input runs out before
            // one.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The reference tests on LocalName and NamespaceURI mean an Rvl in another
                    // namespace or in different letter case is treated as unknown. A match is
                    // parsed with XmlConvert.ToInt32 as culture-invariant xsd:int text:
                    // <Rvl>12</Rvl> gives 12, "abc" throws FormatException and 2147483648 throws
                    // OverflowException.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id293_Rvl) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Elements other than the first Rvl, a duplicate Rvl among them, reach
                        // UnknownNode with ":Rvl" as the list of expected names for its report.
                        UnknownNode((object)o, ":Rvl");
                    }
                }
                else {
                    // Non-element content still present after MoveToContent, such as text directly
                    // inside the element, is also passed to UnknownNode.
                    UnknownNode((object)o, ":Rvl");
                }
                // MoveToContent skips whitespace, comments and processing instructions, so the
                // loop test sees the next element, text node or end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes this element's closing tag, leaving the reader on whatever follows it so
            // the calling reader can continue.
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Same parse as Read32 for the OvenB variant. Only the accepted xsi:type (id249) and the
        /// class created differ, and Rvl is still assigned through the Oven_Command_ValveL_Position
        /// base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position Read38_OvenB_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id249_OvenB_Command_ValveL_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // The cast applied when Rvl is assigned is an upcast to the base type that declares
            // Rvl, so the parsed value is stored on this OvenB object.
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element still yields a non-null OvenB object with no Rvl assigned, unlike a
            // nil element, which returned null above.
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
                    // For <Rvl>5</Rvl><Rvl>6</Rvl> the first element sets Rvl to 5 and flips
                    // paramsRead[0]; the second then fails the !paramsRead[0] test and is reported
                    // as unknown, so Rvl stays 5.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id293_Rvl) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Rvl");
                    }
                }
                else {
                    UnknownNode((object)o, ":Rvl");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// OvenC counterpart of Read32, accepting only xsi:type id248; Read31 and Read50 reach it
        /// with checkType false after they have matched that name.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position Read43_OvenC_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id248_OvenC_Command_ValveL_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing element ends the read here, without ReadStartElement or
            // ReadEndElement, since there is no separate end tag to consume.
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
                    // Only a child named Rvl in the id2_Item namespace sets the value; the same
                    // parse and duplicate handling apply as in the OvenA and OvenB readers.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id293_Rvl) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Rvl");
                    }
                }
                else {
                    UnknownNode((object)o, ":Rvl");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// OvenD counterpart of Read32, accepting only xsi:type id247; it is the first target
        /// tested in the dispatch chains of Read31 and Read50.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position Read48_OvenD_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id247_OvenD_Command_ValveL_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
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
            // Rvl need not be the first child: unknown siblings before or after it are passed to
            // UnknownNode, and the single allowed Rvl is read wherever it appears.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id293_Rvl) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Rvl");
                    }
                }
                else {
                    UnknownNode((object)o, ":Rvl");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Resolves an abstract Oven_Command_ValveL_Position element by xsi:type to Read48, Read43,
        /// Read38 or Read32 for OvenD, C, B and A, with the same fall-through rules as Read29.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position Read31_Oven_Command_ValveL_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id246_Oven_Command_ValveL_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    // For <Cmd xsi:type="OvenB_Command_ValveL_Position"><Rvl>3</Rvl></Cmd>, the
                    // tests for id247 and id248 fail, id249 matches, and Read38 returns an OvenB
                    // object with Rvl 3.
                    if ((((object)xsiType.Name == (object)this.id247_OvenD_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read48_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id248_OvenC_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read43_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id249_OvenB_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read38_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id250_OvenA_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read32_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    else {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Without a matching concrete name, only a nil element is accepted and returns null.
            if (isNull) return null;
            throw this.CreateAbstractTypeException("Oven_Command_ValveL_Position", "");
        }
        /// <summary>
        /// Builds an OvenA_Command_ValveR_Position. The structure matches the ValveL readers, but
        /// the one child read is Rvr (id294), stored as Int32 on the Oven_Command_ValveR_Position
        /// base.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position Read34_OvenA_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Only xsi:type id245 passes; reaching this reader through Read33 or Read50 sets
            // checkType false, so the test is skipped there.
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id245_OvenA_Command_ValveR_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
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
                    // An Rvl child, which the ValveL readers accept, does not match here and goes
                    // to UnknownNode, so a ValveL payload under a ValveR type leaves Rvr
                    // unassigned.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id294_Rvr) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // The expected-name list passed to UnknownNode is ":Rvr", naming the one
                        // child this reader accepts.
                        UnknownNode((object)o, ":Rvr");
                    }
                }
                else {
                    UnknownNode((object)o, ":Rvr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// OvenB counterpart of Read34, accepting only xsi:type id244 and reading one Rvr child as
        /// Int32.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position Read39_OvenB_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id244_OvenB_Command_ValveR_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position();
            // As in the other single-value readers, one flag is enough because Rvr is the only
            // member read; a repeated Rvr is reported, not applied.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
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
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id294_Rvr) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Rvr");
                    }
                }
                else {
                    UnknownNode((object)o, ":Rvr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// OvenC counterpart of Read34, accepting only xsi:type id243.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position Read44_OvenC_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id243_OvenC_Command_ValveR_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // Empty-element case: the object returns with Rvr unassigned, and Skip advances past
            // the element.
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
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id294_Rvr) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Rvr");
                    }
                }
                else {
                    UnknownNode((object)o, ":Rvr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// OvenD counterpart of Read34, accepting only xsi:type id242; Read33 and Read50 test this
        /// name first in their ValveR branches.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position Read49_OvenD_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id242_OvenD_Command_ValveR_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position o = new Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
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
                    // <Rvr>-4</Rvr> parses to -4, since XmlConvert.ToInt32 accepts a leading sign;
                    // text with surrounding non-digits throws instead of being truncated.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id294_Rvr) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Rvr");
                    }
                }
                else {
                    UnknownNode((object)o, ":Rvr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Resolves an abstract Oven_Command_ValveR_Position element by xsi:type to Read49, Read44,
        /// Read39 or Read34 for OvenD, C, B and A, with the same fall-through rules as Read29.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position Read33_Oven_Command_ValveR_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // A missing xsi:type, or this abstract name, leaves no object to build and ends at the
            // null check.
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id241_Oven_Command_ValveR_Position) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    if ((((object)xsiType.Name == (object)this.id242_OvenD_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read49_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id243_OvenC_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read44_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id244_OvenB_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read39_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id245_OvenA_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read34_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    else {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // A non-nil element that named no concrete ValveR type ends here with the
            // abstract-type exception.
            if (isNull) return null;
            throw this.CreateAbstractTypeException("Oven_Command_ValveR_Position", "");
        }
        /// <summary>
        /// Root reader for any oven command. It tests xsi:type against 25 names, id241 through
        /// id265, covering the ValveR, ValveL, Off, LinearTemp and Temperature families, each as a
        /// family name or as an OvenA to OvenD variant, and returns whatever the matched reader
        /// builds.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command Read50_Oven_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // A missing xsi:type, or Oven_Command itself, bypasses dispatch, so the element yields
            // null if nil and otherwise throws the abstract-type exception.
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id240_Oven_Command) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    if ((((object)xsiType.Name == (object)this.id241_Oven_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        // A family name such as Oven_Command_ValveR_Position goes to Read33 with
                        // checkType false, so Read33 does no dispatching of its own and, as its
                        // code shows, that path builds no object.
                        return this.Read33_Oven_Command_ValveR_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id242_OvenD_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        // Concrete variants are also matched directly here, so Read50 reaches
                        // Read49 without passing through Read33.
                        return this.Read49_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id243_OvenC_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read44_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id244_OvenB_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read39_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id245_OvenA_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read34_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id246_Oven_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read31_Oven_Command_ValveL_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id247_OvenD_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read48_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id248_OvenC_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read43_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id249_OvenB_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read38_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id250_OvenA_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read32_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id251_Oven_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read29_Oven_Command_Off(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id252_OvenD_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read47_OvenD_Command_Off(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id253_OvenC_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read42_OvenC_Command_Off(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id254_OvenB_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read37_OvenB_Command_Off(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id255_OvenA_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read30_OvenA_Command_Off(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id256_Oven_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read27_Oven_Command_LinearTemp(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id257_OvenD_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read46_OvenD_Command_LinearTemp(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id258_OvenC_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read41_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id259_OvenB_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read36_OvenB_Command_LinearTemp(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id260_OvenA_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read28_OvenA_Command_LinearTemp(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id261_Oven_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read25_Oven_Command_Temperature(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id262_OvenD_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read45_OvenD_Command_Temperature(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id263_OvenC_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read40_OvenC_Command_Temperature(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id264_OvenB_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read35_OvenB_Command_Temperature(isNullable, false);
                    }
                    else if ((((object)xsiType.Name == (object)this.id265_OvenA_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
                        return this.Read26_OvenA_Command_Temperature(isNullable, false);
                    }
                    else {
                        // An xsi:type outside these 25 names, such as a misspelled variant, stops
                        // deserialization with CreateUnknownTypeException.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) return null;
            throw this.CreateAbstractTypeException("Oven_Command", "");
        }
        /// <summary>
        /// Builds an Integrated_Oven_Command_Temperature from an element that accepts only its own
        /// xsi:type (id239_Item), or none, and has at most one Temperature child parsed as double.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature Read51_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id239_Item) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element returns the object with Temperature unassigned; a nil element
            // already returned null above.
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
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id291_Temperature) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.Temperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A repeated Temperature, or any other child element, is reported with
                        // ":Temperature" as the expected name.
                        UnknownNode((object)o, ":Temperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":Temperature");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Builds an Integrated_Oven_Command_Off, which has no members to read; the element carries
        /// meaning only through its type, and any xsi:type other than id238 throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off Read52_Integrated_Oven_Command_Off(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (!(xsiType == null) && (((object)xsiType.Name != (object)this.id238_Integrated_Oven_Command_Off) || ((object)xsiType.Namespace != (object)this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off o = new Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off();
            // No paramsRead array is declared because there is no member to track, though stray
            // attributes are still reported.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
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
            // Every child element and every non-element node is passed to UnknownNode with an
            // empty expected list, so content is consumed and reported but never stored on o.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    UnknownNode((object)o, "");
                }
                else {
                    UnknownNode((object)o, "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // The closing tag is consumed even though nothing was read, keeping the reader aligned
            // for the caller.
            ReadEndElement();
            return o;
        }
    }
}

#pragma warning restore 1591
