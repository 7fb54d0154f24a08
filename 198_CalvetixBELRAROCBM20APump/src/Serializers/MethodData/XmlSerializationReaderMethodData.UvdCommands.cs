/*
 * Builds UVD time-program command objects from XML, one element at a time, for the Lamp, Mark,
 * Waste, Wavelength2, CellTemperature and Zero command families. Each family has a base reader
 * that checks xsi:type and, for a DetA or DetB type name, hands the same element to that variant's
 * reader with type checking switched off. Every reader then follows the same steps: return null
 * for a nil element, report stray attributes, return defaults for a self-closing element, and read
 * at most one scalar child element through XmlConvert. Anything else is passed to UnknownNode. All
 * methods share the base class's Reader cursor: each expects to start on its element's start tag
 * and leaves the cursor just past that element's end tag.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;


    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Returns a UVD_Command_Lamp, or one of its DetA or DetB forms when xsi:type names them.
        /// Returns null when isNullable is set and the element is nil. Only the first Lamp child
        /// element is mapped, as an Int32. When checkType is true, a missing xsi:type or the base
        /// Lamp name both lead to a plain UVD_Command_Lamp. Any type name not handled below throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp Read130_UVD_Command_Lamp(bool isNullable, bool checkType) {
            // The type is read only when the caller asks for it. The variant readers below are
            // called with checkType false because the type has already been decided here.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull tests the element for xsi:nil set to true. When it is, ReadNull
                // consumes the element, and the method returns null after the type check.
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // Name and namespace are compared as object references, not by string content,
                    // so only the exact string instances held in the id fields match. If either
                    // part differs, the element goes to the variant checks. If both match, the
                    // method goes on to build the base object.
                    if ((((object)(xsiType.Name) != (object)(this.id90_UVD_Command_Lamp))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        if ((((object)(xsiType.Name) == (object)(this.id91_UVD_DetB_Command_Lamp))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            // Example: xsi:type UVD_DetB_Command_Lamp in the id2_Item namespace
                            // returns whatever the DetB reader builds. isNullable is passed
                            // through unchanged.
                            return this.Read148_UVD_DetB_Command_Lamp(isNullable, false);
                        }
                        if ((((object)(xsiType.Name) == (object)(this.id92_UVD_DetA_Command_Lamp))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            return this.Read131_UVD_DetA_Command_Lamp(isNullable, false);
                        }
                        // A name outside the three Lamp names, or one of them in another
                        // namespace, stops the read with an exception instead of falling back to
                        // the base type.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // The nil result is applied only after the type test, so a nil element with an unknown
            // xsi:type still throws rather than yielding null.
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp();
            // One flag per mapped child element. Index 0 tracks Lamp, so only its first occurrence
            // is stored.
            System.Boolean[] paramsRead = new System.Boolean[1];
            // Every attribute except xmlns declarations goes to UnknownNode. The object takes no
            // values from attributes.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves the cursor from the last attribute back to the element node. The
            // IsEmptyElement test and ReadStartElement both need it there.
            this.Reader.MoveToElement();
            // A self-closing element has no children. Skip steps past it, and the object keeps its
            // default Lamp value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            // Skips whitespace, comments and processing instructions so the loop starts on the
            // first child element or on the end tag.
            this.Reader.MoveToContent();
            int whileIterations15 = 0;
            // The pass counter and the starting ReaderCount are the state CheckReaderCount uses to
            // catch a pass that fails to advance the reader.
            int readerCount16 = this.ReaderCount;
            // Runs until this element's end tag, or until NodeType None if the input ends first.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A Lamp element in the id2_Item namespace is taken only while the flag is
                    // unset. A second Lamp goes to UnknownNode, so the first value wins.
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id239_Lamp))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        // ReadElementString consumes the whole child element. ToInt32 turns the
                        // text 3 into 3, and throws for text such as 2.5, an empty element, or a
                        // value beyond the Int32 range.
                        o.Lamp = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Other elements go to UnknownNode with :Lamp as the expected-element
                        // list. UnknownNode consumes them so the loop can move on.
                        this.UnknownNode(((object)(o)), ":Lamp");
                    }
                }
                else {
                    // Text and other non-element nodes inside the command are reported and
                    // consumed the same way.
                    this.UnknownNode(((object)(o)), ":Lamp");
                }
                this.Reader.MoveToContent();
                // Called once per pass, after the cursor has moved to the next content node.
                this.CheckReaderCount(ref whileIterations15, ref readerCount16);
            }
            // Consumes the end tag, leaving the caller's cursor after this command.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB Mark command, which maps no attributes and no child elements. The result is
        /// a default object, or null for a nil element, and any content is consumed without setting
        /// anything. With checkType, only the exact DetB Mark name is accepted and everything else
        /// throws, because there are no further variants to hand off to.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark Read133_UVD_DetB_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // Only the name in id89_UVD_DetB_Command_Mark paired with the id2_Item
                    // namespace passes. A base Mark or DetA Mark type name here throws.
                    if ((((object)(xsiType.Name) != (object)(this.id89_UVD_DetB_Command_Mark))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Nil is honoured only after the type test has passed.
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark();
            // Mark objects have no attribute members, so each non-xmlns attribute is only
            // reported.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing Mark element is the usual case with no content. It is skipped and a
            // new object is returned.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations21 = 0;
            int readerCount22 = this.ReaderCount;
            // No child is known, so every node inside goes to UnknownNode with an empty expected
            // list. A Mark element that wraps an unexpected child still yields a default object
            // once that child is consumed.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Each pass must move the reader forward, because UnknownNode is the only call
                // here that consumes content.
                this.CheckReaderCount(ref whileIterations21, ref readerCount22);
            }
            // Leaves the cursor after the Mark element's end tag.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetA Mark command in the same way as the DetB Mark reader. The difference is
        /// that the only accepted xsi:type is the name in id88_UVD_DetA_Command_Mark. No value is
        /// read: the object is new, or null when isNullable is set and the element is nil.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark Read146_UVD_DetA_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // Any other type name, including the base Mark name, throws here rather than
                    // being read as a DetA Mark.
                    if ((((object)(xsiType.Name) != (object)(this.id88_UVD_DetA_Command_Mark))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // A nil element returns null only after its type has been accepted.
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark();
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns at once with default state.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations27 = 0;
            int readerCount28 = this.ReaderCount;
            // Every child node is consumed through UnknownNode, because a DetA Mark maps no
            // elements.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Each pass must move the reader forward, because UnknownNode is the only call
                // here that consumes content.
                this.CheckReaderCount(ref whileIterations27, ref readerCount28);
            }
            // Consumes the end tag and returns the object unchanged apart from construction.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Entry reader for the Mark family. A base Mark type, or no xsi:type, yields a plain
        /// UVD_Command_Mark with no values read. The DetA and DetB names are handed to their own
        /// readers, and any other name throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark Read132_UVD_Command_Mark(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // Both name and namespace must be the same instances as id87_UVD_Command_Mark
                    // and id2_Item to stay on the base path.
                    if ((((object)(xsiType.Name) != (object)(this.id87_UVD_Command_Mark))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        // DetA is tested before DetB here, while the Lamp reader tests DetB first.
                        // The names differ, so the order never changes the result.
                        if ((((object)(xsiType.Name) == (object)(this.id88_UVD_DetA_Command_Mark))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            // Returns the DetA reader's object as a UVD_Command_Mark. checkType
                            // false stops it from testing xsi:type a second time.
                            return this.Read146_UVD_DetA_Command_Mark(isNullable, false);
                        }
                        if ((((object)(xsiType.Name) == (object)(this.id89_UVD_DetB_Command_Mark))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            // Example: xsi:type naming UVD_DetB_Command_Mark in id2_Item yields
                            // the DetB object, or null when that reader finds the element nil.
                            return this.Read133_UVD_DetB_Command_Mark(isNullable, false);
                        }
                        // A type from outside the Mark family stops the read here.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark();
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing base Mark element returns a new object at once.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations33 = 0;
            int readerCount34 = this.ReaderCount;
            // Base Mark objects also map no children. Every node inside is handed to UnknownNode
            // with an empty expected list.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations33, ref readerCount34);
            }
            // Consumes the closing tag before returning.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetA Waste command: xsi:type must be exactly the DetA Waste name, nil gives
        /// null, and the only mapped child is an Int32 Waste element. The object is returned
        /// through UVD_Command_Waste by the base Waste reader, so a DetA Waste is usable wherever a
        /// UVD_Command_Waste is expected.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste Read135_UVD_DetA_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // Only id86_UVD_DetA_Command_Waste in the id2_Item namespace passes. Any other
                    // name throws.
                    if ((((object)(xsiType.Name) != (object)(this.id86_UVD_DetA_Command_Waste))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste();
            // Index 0 records whether Waste has been stored, so a repeated Waste element cannot
            // overwrite the first value.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Example: a self-closing DetA Waste element returns an object whose Waste keeps its
            // default value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations39 = 0;
            int readerCount40 = this.ReaderCount;
            // Loops over child nodes until the end tag, or until the input runs out.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The value is assigned through the UVD_Command_Waste view of the object. Text
                    // 0 gives 0 and -2 gives -2. An empty Waste element yields an empty string,
                    // which ToInt32 rejects with a FormatException.
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id240_Waste))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)(o)).Waste = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unmatched elements, including a second Waste, are consumed through
                        // UnknownNode with :Waste listed as expected.
                        this.UnknownNode(((object)(o)), ":Waste");
                    }
                }
                else {
                    // Text directly inside the command is also passed to UnknownNode rather than
                    // read as a value.
                    this.UnknownNode(((object)(o)), ":Waste");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations39, ref readerCount40);
            }
            // Consumes the end tag, leaving the cursor after this command.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB Waste command. It works like the DetA Waste reader but accepts only the
        /// name in id85_UVD_DetB_Command_Waste. It maps at most one Int32 Waste child and returns
        /// null for a nil element when isNullable is set.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste Read150_UVD_DetB_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // A DetA or base Waste type name reaching this reader throws, because this
                    // reader accepts exactly one type.
                    if ((((object)(xsiType.Name) != (object)(this.id85_UVD_DetB_Command_Waste))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns with Waste left at its default.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations45 = 0;
            int readerCount46 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Waste child in id2_Item is converted with XmlConvert.ToInt32. Text
                    // 12 becomes 12, and text 12.0 throws because ToInt32 accepts only integer
                    // text.
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id240_Waste))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)(o)).Waste = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Once the flag is set, a further Waste element lands here and is consumed
                        // without changing the stored value.
                        this.UnknownNode(((object)(o)), ":Waste");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Waste");
                }
                this.Reader.MoveToContent();
                // Each pass must move the reader forward, because ReadElementString and
                // UnknownNode are the only calls here that consume content.
                this.CheckReaderCount(ref whileIterations45, ref readerCount46);
            }
            // Consumes the closing tag of the DetB Waste element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Entry reader for the Waste family. It reads xsi:type when checkType is set and hands the
        /// DetB and DetA names to their readers. A missing type or the base Waste name builds a
        /// UVD_Command_Waste directly, and any other name throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste Read134_UVD_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    if ((((object)(xsiType.Name) != (object)(this.id84_UVD_Command_Waste))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        // Example: xsi:type UVD_DetB_Command_Waste in id2_Item returns the DetB
                        // reader's object, with that reader doing all remaining parsing.
                        if ((((object)(xsiType.Name) == (object)(this.id85_UVD_DetB_Command_Waste))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            return this.Read150_UVD_DetB_Command_Waste(isNullable, false);
                        }
                        if ((((object)(xsiType.Name) == (object)(this.id86_UVD_DetA_Command_Waste))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            return this.Read135_UVD_DetA_Command_Waste(isNullable, false);
                        }
                        // A name outside the Waste family raises an exception, even if the element
                        // is also marked nil.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste();
            // Tracks the single Waste child, so the first occurrence is the one kept.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                // Skip steps past a self-closing element so the caller continues at the next
                // sibling.
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations51 = 0;
            int readerCount52 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id240_Waste))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        // Assigns directly, because o is already typed as UVD_Command_Waste.
                        // Integer text is required, so 5 is accepted and five throws.
                        o.Waste = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unknown or repeated child elements are consumed through UnknownNode with
                        // :Waste as the expected list.
                        this.UnknownNode(((object)(o)), ":Waste");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Waste");
                }
                this.Reader.MoveToContent();
                // Each pass must move the reader forward, because ReadElementString and
                // UnknownNode are the only calls here that consume content.
                this.CheckReaderCount(ref whileIterations51, ref readerCount52);
            }
            // Consumes the end tag, leaving the cursor after the base Waste element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetA Wavelength2 command. The xsi:type must be the exact DetA name, nil yields
        /// null, and a single Wavelength child is parsed as a double. The value is stored through
        /// the UVD_Command_Wavelength2 view of the object, matching how the base reader returns
        /// this type.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2 Read139_UVD_DetA_Command_Wavelength2(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // Only id83_UVD_DetA_Command_Wavelength2 in id2_Item is accepted here.
                    if ((((object)(xsiType.Name) != (object)(this.id83_UVD_DetA_Command_Wavelength2))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2 o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2();
            // Index 0 marks Wavelength as read, so duplicates cannot replace it.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns with Wavelength at its default value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations57 = 0;
            int readerCount58 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id222_Wavelength))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Other elements, or a second Wavelength, go to UnknownNode with
                        // :Wavelength expected.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    // Non-element content inside the command is reported and consumed rather than
                    // parsed.
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations57, ref readerCount58);
            }
            // Consumes the closing tag before returning the object.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB Wavelength2 command. It matches the DetA reader except that the only
        /// accepted type name is id82_UVD_DetB_Command_Wavelength2. At most one Wavelength double
        /// is mapped, and null is returned for a nil element when isNullable is set.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2 Read142_UVD_DetB_Command_Wavelength2(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // A mismatch in either the name or the namespace reference throws.
                    if ((((object)(xsiType.Name) != (object)(this.id82_UVD_DetB_Command_Wavelength2))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2 o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element skips straight to return with defaults.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations63 = 0;
            int readerCount64 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Example: a Wavelength element containing 220 sets Wavelength to 220.0 and
                    // sets the flag. A later Wavelength sibling is then treated as unknown.
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id222_Wavelength))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unmatched children are consumed here so that the loop always makes
                        // progress.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                // Each pass must move the reader forward, because ReadElementString and
                // UnknownNode are the only calls here that consume content.
                this.CheckReaderCount(ref whileIterations63, ref readerCount64);
            }
            // Consumes the end tag and returns the filled object.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Entry reader for the Wavelength2 family. With checkType, the DetB and DetA type names
        /// are handed to their readers and unknown names throw. Otherwise a UVD_Command_Wavelength2
        /// is built whose Wavelength comes from the first matching child element.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2 Read138_UVD_Command_Wavelength2(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    if ((((object)(xsiType.Name) != (object)(this.id81_UVD_Command_Wavelength2))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        // DetB is tested before DetA. Each test needs both the name and the
                        // namespace to be the same instances as the id fields.
                        if ((((object)(xsiType.Name) == (object)(this.id82_UVD_DetB_Command_Wavelength2))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            return this.Read142_UVD_DetB_Command_Wavelength2(isNullable, false);
                        }
                        if ((((object)(xsiType.Name) == (object)(this.id83_UVD_DetA_Command_Wavelength2))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            return this.Read139_UVD_DetA_Command_Wavelength2(isNullable, false);
                        }
                        // Type names outside this family end the read with an exception.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2 o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                // A self-closing element yields an object with the default Wavelength.
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations69 = 0;
            int readerCount70 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id222_Wavelength))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        // Direct assignment, because o has the base type. Exponent forms such as
                        // 2.5E2 also parse, giving 250.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Repeated Wavelength elements and any other element are consumed through
                        // UnknownNode.
                        this.UnknownNode(((object)(o)), ":Wavelength");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Wavelength");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations69, ref readerCount70);
            }
            // Consumes the end tag of the base Wavelength2 element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetA CellTemperature command; the method and its type-name field carry the plain
        /// names Read141_Item and id80_Item. Nil yields null, and a single Temperature child is
        /// parsed as a double and stored through UVD_Command_CellTemperature.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature Read141_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // Only id80_Item in the id2_Item namespace is accepted. Any other type throws.
                    if ((((object)(xsiType.Name) != (object)(this.id80_Item))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature();
            // Flag index 0 keeps Temperature to its first occurrence.
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns an object with the default Temperature.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations75 = 0;
            int readerCount76 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id226_Temperature))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)(o)).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Other elements, and any repeat of Temperature, go to UnknownNode with
                        // :Temperature expected.
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations75, ref readerCount76);
            }
            // Consumes the closing tag so the caller resumes after this command.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB CellTemperature command under the name Read149_Item. Its only accepted
        /// xsi:type is id79_Item. Otherwise it follows the DetA CellTemperature reader step for
        /// step, mapping one Temperature double.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature Read149_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // A mismatch on either the name or the namespace reference throws, even for
                    // the DetA or base CellTemperature names.
                    if ((((object)(xsiType.Name) != (object)(this.id79_Item))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Empty elements return immediately with defaults.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations81 = 0;
            int readerCount82 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The first Temperature in id2_Item is converted and flagged. Without the flag
                    // check, a later Temperature would overwrite it.
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id226_Temperature))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)(o)).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unmatched elements are consumed through UnknownNode.
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                // Each pass must move the reader forward, because ReadElementString and
                // UnknownNode are the only calls here that consume content.
                this.CheckReaderCount(ref whileIterations81, ref readerCount82);
            }
            // Consumes the end tag before returning.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Entry reader for the CellTemperature family. When checkType is set, id79_Item goes to
        /// Read149_Item, id80_Item goes to Read141_Item, and an unknown type name throws. A missing
        /// type or the base name builds a UVD_Command_CellTemperature with at most one Temperature
        /// value.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature Read140_UVD_Command_CellTemperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    if ((((object)(xsiType.Name) != (object)(this.id78_UVD_Command_CellTemperature))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        // Example: xsi:type matching id79_Item returns the DetB CellTemperature
                        // object from Read149_Item.
                        if ((((object)(xsiType.Name) == (object)(this.id79_Item))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            return this.Read149_Item(isNullable, false);
                        }
                        if ((((object)(xsiType.Name) == (object)(this.id80_Item))
                                    && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
                            return this.Read141_Item(isNullable, false);
                        }
                        // A type outside these three names stops the read.
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature();
            System.Boolean[] paramsRead = new System.Boolean[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                // A self-closing element yields default state without entering the loop.
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations87 = 0;
            int readerCount88 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]
                                && (((object)(this.Reader.LocalName) == (object)(this.id226_Temperature))
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))))) {
                        // Direct assignment on the base type. A value such as 1E400 overflows the
                        // double range; .NET Core 3.0 and later return infinity, while .NET
                        // Framework throws an OverflowException.
                        o.Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Other child elements are reported with :Temperature as the expected
                        // name.
                        this.UnknownNode(((object)(o)), ":Temperature");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Temperature");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations87, ref readerCount88);
            }
            // Consumes the end tag of the base CellTemperature element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB Zero command, which, like the Mark commands, maps no values. The reader
        /// checks that xsi:type is exactly id77_UVD_DetB_Command_Zero, returns null for a nil
        /// element when isNullable is set, and otherwise returns a new object after consuming any
        /// content.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero Read144_UVD_DetB_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // Any other type name throws, because this reader has no variants of its own.
                    if ((((object)(xsiType.Name) != (object)(this.id77_UVD_DetB_Command_Zero))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero();
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                // A self-closing Zero element is skipped and returned as constructed.
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations93 = 0;
            int readerCount94 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                // Every element and every other node inside is unknown here and is consumed
                // through UnknownNode.
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations93, ref readerCount94);
            }
            // Consumes the end tag, leaving the cursor after the DetB Zero element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetA Zero command. It matches the DetB Zero reader except that the only accepted
        /// type name is id76_UVD_DetA_Command_Zero. No member is set: the result is a new object or
        /// null.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero Read145_UVD_DetA_Command_Zero(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    // The type must match both the name and the namespace reference, or the read
                    // throws.
                    if ((((object)(xsiType.Name) != (object)(this.id76_UVD_DetA_Command_Zero))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item)))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero();
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Empty elements return at once, which is the normal shape for a command with no
            // values.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations99 = 0;
            int readerCount100 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        && ((System.Xml.XmlNodeType)(this.Reader.NodeType) != System.Xml.XmlNodeType.None))) {
                // Any content inside the Zero element is reported and skipped without changing the
                // object.
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Each pass must move the reader forward, because UnknownNode is the only call
                // here that consumes content.
                this.CheckReaderCount(ref whileIterations99, ref readerCount100);
            }
            // Consumes the closing tag before returning the DetA Zero object.
            this.ReadEndElement();
            return o;
        }
    }
}

#pragma warning restore 1591
