/*
 * Builds FLD command objects of the TimeProgramData types from XML, with one private reader method
 * per type. Five of the readers look at xsi:type and hand the element to a DetA or a DetB reader,
 * passing checkType as false so that the subtype is not tested again. The other nine readers
 * accept only their own type name. After that, every reader takes the same steps: an optional
 * xsi:nil check, creation of the object, attribute scan, early return for an empty element, then a
 * loop that reads one named child value up to the end tag. All of them share the base class's
 * Reader and the atomized name fields (id…), which they compare by reference.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Reads a FLD_DetA_Command_Gain that has one integer child, Gain. This reader has no
        /// subtype branch, so any xsi:type other than the name in id179_FLD_DetA_Command_Gain ends
        /// in CreateUnknownTypeException. isNullable allows an xsi:nil element to produce null.
        /// checkType false skips the xsi:type test, which is how the dispatching readers below call
        /// the readers that take one type.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain Read34_FLD_DetA_Command_Gain(bool isNullable, bool checkType) {

            // xsi:type is fetched before ReadNull because, for a nil element, ReadNull moves the
            // reader off the element and the attribute could no longer be read.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // Name and namespace are compared as object references, not as text. A match
                // therefore needs both strings to be the same atomized instances from the reader's
                // name table, and equal text held in a separate string falls through to the
                // exception. A missing xsi:type counts as a match, and the empty branch then goes
                // on with the normal read.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id179_FLD_DetA_Command_Gain && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            // Null is returned only after the type test, so a nil element that carries a foreign
            // xsi:type still throws instead of yielding null.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain();
            // paramsRead[0] records that Gain was taken. For example, <Gain>5</Gain><Gain>7</Gain>
            // sets Gain to 5, and the second element goes to UnknownNode, so 5 is kept.
            bool[] paramsRead = new bool[1];
            // No attribute maps to a property. Each attribute that is not an xmlns declaration is
            // passed to UnknownNode together with the object being built.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // Returns the reader from the last attribute to the element node, which IsEmptyElement
            // and ReadStartElement both need.
            Reader.MoveToElement();
            // A self-closing element such as <X/> gives back the new object with Gain left as the
            // constructor set it. Skip moves past it, so the caller sees the next sibling.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Enters the element's content, and MoveToContent then passes over whitespace,
            // comments and processing instructions, so the loop starts on a child element or on
            // the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The iteration counter and the ReaderCount snapshot feed CheckReaderCount, which
            // stops the loop when a pass leaves the reader where it was.
            int whileIterations21 = 0;
            int readerCount21 = ReaderCount;
            // The loop ends at this element's end tag, or at None if the input runs out before
            // that tag.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id227_Gain && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // XmlConvert.ToInt32 uses invariant XML number rules. "42" gives 42, while
                        // "4.2" or an empty string throws FormatException and "2147483648" throws
                        // OverflowException. ReadElementString also throws if Gain holds child
                        // elements.
                        o.Gain = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Other element names, Gain in another namespace, and a repeated Gain all
                        // end up here. ":Gain" names the expected element for the unknown-element
                        // report.
                        UnknownNode((object)o, ":Gain");
                    }
                }
                else {
                    // Non-element content, such as text placed directly inside the command
                    // element, is also handed to UnknownNode.
                    UnknownNode((object)o, ":Gain");
                }
                // Moves to the next significant node so that the loop test and the progress check
                // both see a real element or end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations21, ref readerCount21);
            }
            // Consumes the closing tag so the caller continues after this element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_Command_ExcitationWavelength4, or one of the variants chosen by xsi:type.
        /// The name in id193_Item goes to Read48_Item, and the name in id194_Item goes to
        /// Read24_Item. Any other name throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4 Read23_Item(bool isNullable, bool checkType) {
            // As in the other readers, xsi:type is taken while the reader is still on the start
            // tag, before ReadNull can move it.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // No xsi:type, or the name in id192_Item, means the element is read as the base
                // type in this method.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id192_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else if ((object)(xsiType.Name) == (object)this.id193_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read48_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id194_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read24_Item(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            // Reached only for the base type, so a nil base element returns null here while a
            // subtype's nil is left to its own reader.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4();
            // paramsRead[0] guards Wavelength, so a repeated Wavelength child is treated as
            // unknown and does not overwrite the first.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element yields an object whose Wavelength stays as the constructor left it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations22 = 0;
            // ReaderCount is sampled before the loop, so CheckReaderCount can tell whether each
            // pass consumed input.
            int readerCount22 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id222_Wavelength && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Unexpected child elements go to UnknownNode with ":Wavelength" as the
                        // expected name.
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations22, ref readerCount22);
            }
            // Consumes the end tag of the command element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_Command_EmissionWavelength4 or a variant chosen by xsi:type. The name in
        /// id190_Item goes to Read49_Item (DetB), and the name in id191_Item goes to Read26_Item
        /// (DetA). Any other name throws CreateUnknownTypeException.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4 Read25_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // No xsi:type, or the name in id189_Item, keeps the element in this method as the
                // base type.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id189_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else if ((object)(xsiType.Name) == (object)this.id190_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read49_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id191_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read26_Item(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            // The null return comes after dispatch, so it applies only to an element read as the
            // base type.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing element returns the new object with Wavelength unset by this reader.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations23 = 0;
            int readerCount23 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id222_Wavelength && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // Same parse as the excitation reader. "480" gives 480.0, and text that is
                        // not a double throws FormatException.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A second Wavelength element ends up here because paramsRead[0] is
                        // already true.
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations23, ref readerCount23);
            }
            // Leaves the reader just after the closing tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_DetA_Command_EmissionWavelength4. Read25_Item calls it when xsi:type names
        /// id191_Item, and a direct call with checkType true accepts only that name or none.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 Read26_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // Read25_Item reaches this method with checkType false, so this test runs only on
                // a direct call that passes checkType true.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id191_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            // A nil element returns null only if isNullable was true, because otherwise ReadNull
            // was never called.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    // Attributes other than xmlns declarations are reported through UnknownNode
                    // and do not fail the read.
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
            int whileIterations24 = 0;
            int readerCount24 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id222_Wavelength && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // Wavelength is parsed as a culture-independent double, so "350.5" gives
                        // 350.5 on any system locale.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                // Stops the loop if a pass did not move the reader, for example when content
                // cannot be consumed.
                CheckReaderCount(ref whileIterations24, ref readerCount24);
            }
            // Consumes this variant's end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_DetB_Command_EmissionWavelength4. Read25_Item calls it for the name in
        /// id190_Item, and its own test accepts that name or no xsi:type.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 Read49_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // Accepts only id190_Item in the id2_Item namespace, and every other xsi:type
                // throws.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id190_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            // When xsi:nil is set and isNullable is true, no object is created and null is
            // returned.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                // Skip consumes the whole empty element so that the caller's next read starts at
                // the following node.
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations25 = 0;
            int readerCount25 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id222_Wavelength && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // One Wavelength child is stored. Later ones are reported as unknown and
                        // leave the stored value unchanged.
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else {
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations25, ref readerCount25);
            }
            // Consumes the closing tag of the DetB element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_Command_Lamp or a variant chosen by xsi:type. The name in
        /// id187_FLD_DetB_Command_Lamp goes to Read50_FLD_DetB_Command_Lamp, and the name in
        /// id188_FLD_DetA_Command_Lamp goes to Read28_FLD_DetA_Command_Lamp.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp Read27_FLD_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // An absent xsi:type, or the name in id186_FLD_Command_Lamp, reads the element as
                // the base Lamp command here.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id186_FLD_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else if ((object)(xsiType.Name) == (object)this.id187_FLD_DetB_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read50_FLD_DetB_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id188_FLD_DetA_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read28_FLD_DetA_Command_Lamp(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            // Null applies only to a nil element read as the base type.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty Lamp element returns an object with XeLamp not set by this reader.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations26 = 0;
            int readerCount26 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id224_XeLamp && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // XeLamp is parsed as a 32-bit integer, so "1" gives 1, and "on" or "1.0"
                        // throws FormatException.
                        o.XeLamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Repeated or foreign child elements go to UnknownNode with ":XeLamp" as
                        // the expected name.
                        UnknownNode((object)o, ":XeLamp");
                    }
                }
                else {
                    UnknownNode((object)o, ":XeLamp");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations26, ref readerCount26);
            }
            // Consumes the Lamp element's end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_DetA_Command_Lamp, which Read27_FLD_Command_Lamp calls for the name in
        /// id188_FLD_DetA_Command_Lamp.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp Read28_FLD_DetA_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // Accepts no xsi:type or its own name, and any other xsi:type throws.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id188_FLD_DetA_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing element returns the object right away, before the child loop.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations27 = 0;
            int readerCount27 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id224_XeLamp && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // ToInt32 throws OverflowException for values outside Int32, such as
                        // "-2147483649".
                        o.XeLamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":XeLamp");
                    }
                }
                else {
                    UnknownNode((object)o, ":XeLamp");
                }
                Reader.MoveToContent();
                // The progress check compares the current ReaderCount with the value taken before
                // the loop.
                CheckReaderCount(ref whileIterations27, ref readerCount27);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_DetB_Command_Lamp, which Read27_FLD_Command_Lamp calls for the name in
        /// id187_FLD_DetB_Command_Lamp.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp Read50_FLD_DetB_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // With checkType true, only an absent xsi:type or the DetB lamp name passes.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id187_FLD_DetB_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element yields an object with XeLamp left at the constructor's value.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations28 = 0;
            int readerCount28 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id224_XeLamp && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // paramsRead[0] is set right after parsing, so a second XeLamp is treated
                        // as unknown.
                        o.XeLamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":XeLamp");
                    }
                }
                else {
                    UnknownNode((object)o, ":XeLamp");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations28, ref readerCount28);
            }
            // Leaves the reader after the DetB Lamp end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_Command_Response or a variant chosen by xsi:type. The name in
        /// id184_FLD_DetB_Command_Response goes to Read51_FLD_DetB_Command_Response, and the name
        /// in id185_FLD_DetA_Command_Response goes to Read30_FLD_DetA_Command_Response.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response Read29_FLD_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // No xsi:type, or the name in id183_FLD_Command_Response, keeps the read in this
                // method.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id183_FLD_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else if ((object)(xsiType.Name) == (object)this.id184_FLD_DetB_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read51_FLD_DetB_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id185_FLD_DetA_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read30_FLD_DetA_Command_Response(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            // Reached only for the base type, so the nil result here covers just the base Response
            // command.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response();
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
            int whileIterations29 = 0;
            int readerCount29 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id225_Response && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // Response is parsed as an Int32, so "2" gives 2, and a blank value throws
                        // FormatException.
                        o.Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Any child element other than a first Response in the id2_Item namespace
                        // is reported as unknown.
                        UnknownNode((object)o, ":Response");
                    }
                }
                else {
                    UnknownNode((object)o, ":Response");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations29, ref readerCount29);
            }
            // Consumes the Response element's closing tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_DetA_Command_Response, which Read29_FLD_Command_Response calls for the name
        /// in id185_FLD_DetA_Command_Response.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response Read30_FLD_DetA_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // With checkType true, only the DetA response name or a missing xsi:type is
                // accepted.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id185_FLD_DetA_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element returns the object without entering the child loop.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations30 = 0;
            int readerCount30 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id225_Response && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // The first Response child sets the value, and the next one goes to
                        // UnknownNode.
                        o.Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Response");
                    }
                }
                else {
                    UnknownNode((object)o, ":Response");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations30, ref readerCount30);
            }
            // Consumes the DetA Response end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_DetB_Command_Response, which Read29_FLD_Command_Response calls for the name
        /// in id184_FLD_DetB_Command_Response.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response Read51_FLD_DetB_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // Any xsi:type other than the DetB response name throws
                // CreateUnknownTypeException.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id184_FLD_DetB_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response();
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
            int whileIterations31 = 0;
            int readerCount31 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id225_Response && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // Integer parse with XML rules, where " 3 " gives 3 because surrounding
                        // whitespace is trimmed.
                        o.Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Response");
                    }
                }
                else {
                    UnknownNode((object)o, ":Response");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations31, ref readerCount31);
            }
            // Leaves the reader after the DetB Response element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_Command_UseTemperatureControl or a variant chosen by xsi:type. The name in
        /// id181_Item goes to Read52_Item (DetB), and the name in id182_Item goes to Read32_Item
        /// (DetA).
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl Read31_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // No xsi:type, or the name in id180_Item, reads the base temperature command here.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id180_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else if ((object)(xsiType.Name) == (object)this.id181_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read52_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id182_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return Read32_Item(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            // Null is returned only for a nil base-type element when isNullable is true.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl();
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
            int whileIterations32 = 0;
            int readerCount32 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id226_Temperature && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts only "true", "false", "1" and "0", with
                        // whitespace trimmed. "1" gives true, while "True" or "yes" throws
                        // FormatException.
                        o.Temperature = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // A repeated Temperature element or a foreign element goes to UnknownNode
                        // with ":Temperature" as the expected name.
                        UnknownNode((object)o, ":Temperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":Temperature");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations32, ref readerCount32);
            }
            // Consumes the closing tag of the temperature command.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_DetA_Command_UseTemperatureControl, which Read31_Item calls for the name in
        /// id182_Item.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl Read32_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // Accepts id182_Item or no xsi:type, and every other type name throws.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id182_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element leaves Temperature at the constructor's value and returns.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations34 = 0;
            int readerCount34 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id226_Temperature && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // "0" gives false and "false" gives false, and any other spelling throws
                        // FormatException.
                        o.Temperature = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Temperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":Temperature");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations34, ref readerCount34);
            }
            // Consumes the DetA temperature element's end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a FLD_DetB_Command_UseTemperatureControl, which Read31_Item calls for the name in
        /// id181_Item.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl Read52_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType) {
                // With checkType true, only id181_Item or a missing xsi:type passes.
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id181_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing element returns the object at once, and Skip moves past it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations33 = 0;
            int readerCount33 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id226_Temperature && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // Parses the first Temperature child as a boolean, and a later Temperature
                        // goes to UnknownNode.
                        o.Temperature = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Temperature");
                    }
                }
                else {
                    UnknownNode((object)o, ":Temperature");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations33, ref readerCount33);
            }
            // Consumes the DetB element's end tag, so the caller resumes at the next sibling.
            ReadEndElement();
            return o;
        }
    }
}
