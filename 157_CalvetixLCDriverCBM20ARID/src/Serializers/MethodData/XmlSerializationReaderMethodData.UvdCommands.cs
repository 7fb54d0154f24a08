/*
 * Turns XML elements into detector time-program command objects for six command kinds: wavelength,
 * lamp, response, polarity, cell temperature and waste. Each kind has a dispatcher method that
 * reads the element's xsi:type and hands off to a DetA or DetB reader. It throws when the type is
 * unknown, or when only the abstract base is named on an element that is not nil. Each subtype
 * reader builds a new object, reads at most one named child element, converts its text with
 * XmlConvert and stores it through the base command type. Everything else goes to UnknownNode. All
 * methods share the class's Reader, entered on the element's start tag and left just past its end.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;
    
    /// <remarks/>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Reads one DetB wavelength element. When called from the Read121 dispatcher, checkType is
        /// false because the xsi:type there has already picked this subtype. Called directly with
        /// checkType true, it accepts only no xsi:type or id120 in the id2_Item namespace.
        /// </summary>
        private UVD_DetB_Command_Wavelength2 Read142_UVD_DetB_Command_Wavelength2(bool isNullable, bool checkType) {
            // GetXsiType reads the xsi:type attribute of the element the reader is on and gives
            // null when it is absent, so a plain untyped element passes the check below.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull must run before the type check and before any attributes are walked,
            // because it consumes the xsi:nil marker. A nil element still has its xsi:type
            // validated before null is returned.
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Names are compared by reference rather than by value. This relies on the id fields
            // and the reader's names coming from the same XmlNameTable, so a name built any other
            // way would never match and would raise an unknown-type exception.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id120_UVD_DetB_Command_Wavelength2) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2 o;
            // Each property whose child element never appears keeps the value the constructor gave
            // it. A missing Wavelength child is therefore not an error, and the caller cannot tell
            // it apart from a document that sets the default explicitly.
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2();
            // This tracks whether the single child element has been read. A second Wavelength
            // element is passed to UnknownNode instead of overwriting the first value.
            bool[] paramsRead = new bool[1];
            // Any attribute other than an xmlns declaration is reported through UnknownNode, and
            // the object is still built. Reading then continues with the child elements.
            while (Reader.MoveToNextAttribute()) {
                // Namespace declarations are the only attributes skipped silently. Even an
                // xsi:type attribute that was already checked above reaches UnknownNode here,
                // along with any other attribute.
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);}
            }
            // The attribute loop leaves the reader on the last attribute. MoveToElement returns it
            // to the element node, which IsEmptyElement and ReadStartElement below need.
            Reader.MoveToElement();
            // An empty element such as <X/> has no end tag, so Skip is used instead of
            // ReadStartElement and ReadEndElement. The object comes back with its constructor
            // defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            // MoveToContent skips whitespace, comments and processing instructions. Only elements,
            // text, CDATA and the end tag ever reach the loop's branches.
            Reader.MoveToContent();
            int whileIterations0 = 0;
            // These two locals are the state that CheckReaderCount updates on each pass. The
            // snapshot is taken after the start tag is consumed, so the first pass compares
            // against the position inside the element.
            int readerCount0 = base.ReaderCount;
            // The loop stops at the end tag, or at None when the input ends early. It does not
            // throw on a truncated document; ReadEndElement after the loop is what reports that
            // case.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A match needs the local name and the namespace together, so a Wavelength
                    // element in another namespace goes to UnknownNode. For example,
                    // <Wavelength>254</Wavelength> in the id2_Item namespace passes this test
                    // once, and the cast to UVD_Command_Wavelength2 is an upcast to the base type
                    // that declares the property.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id248_Wavelength) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)(o)).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // An unexpected child element, or a repeated Wavelength, is passed to
                        // UnknownNode and does not stop the read. The string names the only
                        // element this type expects.
                        UnknownNode((object)o, @":Wavelength");
                    }
                }
                else {
                    // Text, comments and other non-element nodes inside the element are reported
                    // the same way as unknown elements.
                    UnknownNode((object)o, @":Wavelength");
                }
                // ReadElementString and UnknownNode leave the reader just past the node they
                // handled. MoveToContent then moves it to the next content node, so the loop
                // condition sees either a sibling or the closing tag.
                Reader.MoveToContent();
                // CheckReaderCount guards against a loop that never moves the reader forward. An
                // UnknownNode handler that does not advance would otherwise make this loop spin
                // forever.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // This consumes the closing tag, so the caller's reader is left on the node after this
            // element.
            ReadEndElement();
            // The reader now sits after this element's end tag, which is where the calling reader
            // expects it to be.
            return o;
        }
        
        /// <summary>
        /// Dispatcher for the wavelength command family. The result is never a bare base-type
        /// object. It is either a DetA or DetB subtype, null for a nil element, or an exception.
        /// </summary>
        private UVD_Command_Wavelength2 Read121_UVD_Command_Wavelength2(bool isNullable, bool checkType) {
            // With checkType false, xsiType stays null, the type switch is skipped, and the method
            // can only return null for a nil element or throw the abstract-type exception.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // An element with no xsi:type, or one naming the base id119, takes the empty branch
            // and falls through to the nil test. Only the two subtype names return an object.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id119_UVD_Command_Wavelength2) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else if (((object)xsiType.Name == (object)this.id120_UVD_DetB_Command_Wavelength2) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                // The subtype reader is called with checkType false because the xsi:type has
                // already been matched here. Passing isNullable on keeps the nil handling in one
                // place, since ReadNull has not yet been called on this path when checkType is
                // true.
                return this.Read142_UVD_DetB_Command_Wavelength2(isNullable, false);
            }
            else if (((object)xsiType.Name == (object)this.id121_UVD_DetA_Command_Wavelength2) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                // This branch mirrors the DetB one. The DetA reader gets checkType false for the
                // same reason, so it never re-reads the xsi:type.
                return this.Read122_UVD_DetA_Command_Wavelength2(isNullable, false);
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            // This is reached only when there was no xsi:type, when the base name was given, or
            // when checkType was false. In each of these cases no concrete type is known.
            if (isNull) return null;
            // The abstract base type cannot be instantiated, so an element with no xsi:type, or
            // one naming the base type itself, is rejected unless it was marked nil. Only the DetA
            // and DetB subtypes above yield an object.
            throw this.CreateAbstractTypeException(@"UVD_Command_Wavelength2", @"");
        }
        
        /// <summary>
        /// Reads a DetA lamp element into UVD_DetA_Command_Lamp. It follows the same sequence as
        /// the wavelength reader: type check, nil check, attributes, an empty-element shortcut,
        /// then a loop over children. The only difference is that it looks for a Lamp child holding
        /// an integer.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp Read124_UVD_DetA_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // This reader accepts only its own name, id118, or no xsi:type. It does not dispatch,
            // so a DetB lamp name reaching it directly throws.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id118_UVD_DetA_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp o;
            // Lamp keeps its constructor value when the element is empty, as in <X/>, or has no
            // Lamp child.
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp();
            // Only one flag is needed because the type has a single element to read. A second Lamp
            // child is sent to UnknownNode instead of replacing the first value.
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
            // The start tag is consumed here only for a non-empty element, because the empty case
            // has already returned after Skip.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Lamp is matched by reference against id252_Lamp in the id2_Item namespace.
                    // The value is stored through the UVD_Command_Lamp base type, which declares
                    // the property.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id252_Lamp) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)(o)).Lamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // XmlConvert.ToInt32 takes a plain integer, so "3" gives 3. "3.0" throws a
                        // FormatException and "2147483648" throws an OverflowException, and either
                        // one aborts the read before this flag is set.
                        paramsRead[0] = true;
                    }
                    else {
                        // A repeated Lamp, or any other element, is reported with ":Lamp" as the
                        // expected name and then passed over, so reading continues with the next
                        // sibling.
                        UnknownNode((object)o, @":Lamp");
                    }
                }
                else {
                    // Stray text, for example "abc" placed directly inside the element, reaches
                    // this branch and is reported the same way as an unknown element.
                    UnknownNode((object)o, @":Lamp");
                }
                Reader.MoveToContent();
                // This runs after every branch, including the UnknownNode ones, so every path
                // through the loop is covered by the no-progress check.
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // This consumes the closing tag. With a truncated document the loop exits on None, and
            // this call is where the failure surfaces.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB lamp element. Its body matches the DetA reader line for line, differing
        /// only in the created type and the accepted name id117.
        /// </summary>
        private UVD_DetB_Command_Lamp Read143_UVD_DetB_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Only id117 or no xsi:type is accepted here. A DetA name throws the unknown-type
            // exception, because dispatching happens only in Read123.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id117_UVD_DetB_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp o;
            // The new DetB object receives the Lamp value through the shared base type, so both
            // detector variants carry it in the same property.
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp();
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
            int whileIterations2 = 0;
            int readerCount2 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The same element name, id252_Lamp, is used as in the DetA reader, so both
                    // lamp subtypes serialize their value under an identical child element.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id252_Lamp) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)(o)).Lamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Lamp");
                    }
                }
                else {
                    UnknownNode((object)o, @":Lamp");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for the lamp family. It selects Read143 for id117 and Read124 for id118, and
        /// rejects any other named type.
        /// </summary>
        private UVD_Command_Lamp Read123_UVD_Command_Lamp(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // If no xsi:type is given, the check falls through to the abstract-type exception
            // below, not to either detector subtype. Saved data must therefore always name DetA or
            // DetB explicitly.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id116_UVD_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else if (((object)xsiType.Name == (object)this.id117_UVD_DetB_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                // The DetB branch is tested before DetA. The order has no effect, because the two
                // names are distinct.
                return this.Read143_UVD_DetB_Command_Lamp(isNullable, false);
            }
            else if (((object)xsiType.Name == (object)this.id118_UVD_DetA_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                // The DetA reader runs with checkType false, so it skips its own xsi:type test and
                // starts at the nil check.
                return this.Read124_UVD_DetA_Command_Lamp(isNullable, false);
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element with no type, or with the base type, yields null instead of the
            // abstract-type exception, so an explicit nil is the only way to get an empty lamp
            // command.
            if (isNull) return null;
            throw this.CreateAbstractTypeException(@"UVD_Command_Lamp", @"");
        }
        
        /// <summary>
        /// Reads a DetA response element into UVD_DetA_Command_Response. It accepts only the
        /// xsi:type id115, or none, and reads one integer Response child.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response Read126_UVD_DetA_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id115_UVD_DetA_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response o;
            // Response keeps its constructor default when the element is empty or has no Response
            // child.
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response();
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
            int whileIterations3 = 0;
            int readerCount3 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The Response element is matched by the shared id14 name, the same one the
                    // base command type uses, so both detector variants read the same element
                    // name.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id14_Response) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)(o)).Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // Response is parsed as a 32-bit integer, so "10" gives 10, while text
                        // such as "1e1" or a value outside the int range throws before the flag is
                        // set.
                        paramsRead[0] = true;
                    }
                    else {
                        // The expected-name string passed here is ":Response", matching the only
                        // child this type reads.
                        UnknownNode((object)o, @":Response");
                    }
                }
                else {
                    // This branch receives non-element content such as text directly inside the
                    // element.
                    UnknownNode((object)o, @":Response");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            // After this call the reader is past the response element, ready for the caller's next
            // sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB response element. It differs from the DetA reader only in the created type
        /// and the accepted name id114, and it reads the same id14_Response child.
        /// </summary>
        private UVD_DetB_Command_Response Read144_UVD_DetB_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Only id114 or no xsi:type passes. A DetA response name reaching this method directly
            // throws the unknown-type exception.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id114_UVD_DetB_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response o;
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response();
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
            int whileIterations4 = 0;
            int readerCount4 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id14_Response) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)(o)).Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // Once set, the flag sends any later Response element to UnknownNode, so
                        // the first value in document order is the one kept.
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Response");
                    }
                }
                else {
                    UnknownNode((object)o, @":Response");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            // This consumes the DetB element's closing tag, so the reader ends past the element as
            // in every other reader here.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for the response family. It selects Read144 for id114 and Read126 for id115,
        /// in the id2_Item namespace.
        /// </summary>
        private UVD_Command_Response Read125_UVD_Command_Response(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // The base name, id113, or a missing xsi:type falls through without choosing a reader,
            // so an untyped non-nil response element always throws below.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id113_UVD_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else if (((object)xsiType.Name == (object)this.id114_UVD_DetB_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                return this.Read144_UVD_DetB_Command_Response(isNullable, false);
            }
            else if (((object)xsiType.Name == (object)this.id115_UVD_DetA_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                return this.Read126_UVD_DetA_Command_Response(isNullable, false);
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            // This returns null only when ReadNull found xsi:nil. Otherwise the abstract-type
            // exception is thrown.
            if (isNull) return null;
            throw this.CreateAbstractTypeException(@"UVD_Command_Response", @"");
        }
        
        /// <summary>
        /// Reads a DetA polarity element into UVD_DetA_Command_PolarityType. It accepts the
        /// xsi:type id112, or none, and reads one integer Polarity child.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType Read128_UVD_DetA_Command_PolarityType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id112_UVD_DetA_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType o;
            // Polarity keeps its constructor value if the element is empty or no Polarity child
            // appears.
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType();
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
            int whileIterations5 = 0;
            int readerCount5 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Polarity is matched with id16_Polarity in the id2_Item namespace and stored
                    // through the UVD_Command_PolarityType base type.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id16_Polarity) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)(o)).Polarity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // The value is parsed with XmlConvert.ToInt32, so "1" gives 1 and "-1"
                        // gives -1. Non-integer text throws and ends the read.
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Polarity");
                    }
                }
                else {
                    // Non-element nodes inside the polarity element are reported here with
                    // ":Polarity" as the expected element.
                    UnknownNode((object)o, @":Polarity");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB polarity element with the same steps as the DetA reader, accepting the
        /// xsi:type id111.
        /// </summary>
        private UVD_DetB_Command_PolarityType Read145_UVD_DetB_Command_PolarityType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // The DetB reader accepts id111 or no xsi:type. Any other name, including the DetA
            // one, throws.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id111_UVD_DetB_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType o;
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType();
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
            int whileIterations6 = 0;
            int readerCount6 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id16_Polarity) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)(o)).Polarity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // The first Polarity child wins. Later ones are reported through
                        // UnknownNode.
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Polarity");
                    }
                }
                else {
                    UnknownNode((object)o, @":Polarity");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            // This consumes the closing tag and returns the reader to the caller positioned after
            // the element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for the polarity family. It selects Read145 for id111 and Read128 for id112,
        /// and treats a missing type or the base name id110 as abstract.
        /// </summary>
        private UVD_Command_PolarityType Read127_UVD_Command_PolarityType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // A null xsiType is accepted only so the nil test can run. Without nil, this path ends
            // in the abstract-type exception below.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id110_UVD_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else if (((object)xsiType.Name == (object)this.id111_UVD_DetB_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                return this.Read145_UVD_DetB_Command_PolarityType(isNullable, false);
            }
            else if (((object)xsiType.Name == (object)this.id112_UVD_DetA_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                return this.Read128_UVD_DetA_Command_PolarityType(isNullable, false);
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil polarity element returns null. A non-nil one that reached this point has no
            // concrete type to build.
            if (isNull) return null;
            throw this.CreateAbstractTypeException(@"UVD_Command_PolarityType", @"");
        }
        
        /// <summary>
        /// Read130_Item reads the detector A cell-temperature command. Its method and id names are
        /// plain Item variants rather than type names, and id109 is the xsi:type it accepts.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature Read130_Item(bool isNullable, bool checkType) {
            // The xsi:type is read before ReadNull, so it is already known even for an element
            // marked nil.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id109_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature o;
            // Temperature keeps its constructor default when the element is empty or lacks a
            // Temperature child.
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature();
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
            int whileIterations7 = 0;
            int readerCount7 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Temperature is matched by reference with id243_Temperature and stored as a
                    // double through the UVD_Command_CellTemperature base type.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id243_Temperature) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)(o)).Temperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Temperature");
                    }
                }
                else {
                    // Text placed directly inside the cell-temperature element is reported here
                    // instead of being parsed.
                    UnknownNode((object)o, @":Temperature");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB cell-temperature element. It accepts the xsi:type id108, or none, and reads
        /// one double Temperature child.
        /// </summary>
        private UVD_DetB_Command_CellTemperature Read146_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Only id108 or no xsi:type passes. The DetA name id109 throws here, because this
            // reader does not dispatch.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id108_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature o;
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature();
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
            int whileIterations8 = 0;
            int readerCount8 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id243_Temperature) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)(o)).Temperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        // The flag makes the first Temperature child the one kept. Any repeat is
                        // sent to UnknownNode.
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
                CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            // This consumes the closing tag so the caller's reader sits after the DetB
            // cell-temperature element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Dispatcher for the cell-temperature family. Its subtype readers are named Read146_Item
        /// and Read130_Item rather than by type.
        /// </summary>
        private UVD_Command_CellTemperature Read129_UVD_Command_CellTemperature(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // The base name id107, or no xsi:type, selects no reader and leads to either null for
            // nil or the abstract-type exception.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id107_UVD_Command_CellTemperature) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else if (((object)xsiType.Name == (object)this.id108_Item) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                // id108 selects the detector B cell-temperature reader, and id109 selects the
                // detector A one.
                return this.Read146_Item(isNullable, false);
            }
            else if (((object)xsiType.Name == (object)this.id109_Item) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                return this.Read130_Item(isNullable, false);
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null. Otherwise the abstract type cannot be built and the
            // exception below is thrown.
            if (isNull) return null;
            throw this.CreateAbstractTypeException(@"UVD_Command_CellTemperature", @"");
        }
        
        /// <summary>
        /// Reads a DetA waste element into UVD_DetA_Command_Waste. It accepts the xsi:type id106,
        /// or none, and reads one integer Waste child.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste Read132_UVD_DetA_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id106_UVD_DetA_Command_Waste) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste o;
            // Waste keeps its constructor default when the element is empty or has no Waste child.
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste();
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
            int whileIterations9 = 0;
            int readerCount9 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Waste is matched with id253_Waste in the id2_Item namespace and stored
                    // through the UVD_Command_Waste base type.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id253_Waste) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)(o)).Waste = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // XmlConvert.ToInt32 parses the child text, so "0" gives 0. Non-integer or
                        // out-of-range text throws and ends the whole read.
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Waste");
                    }
                }
                else {
                    // Non-element content inside the waste element is reported with ":Waste" as
                    // the expected child.
                    UnknownNode((object)o, @":Waste");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a DetB waste element with the same steps as the DetA reader, accepting the
        /// xsi:type id105.
        /// </summary>
        private UVD_DetB_Command_Waste Read147_UVD_DetB_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // Only id105 or no xsi:type passes. A DetA waste name reaching this method directly
            // throws the unknown-type exception.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id105_UVD_DetB_Command_Waste) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste o;
            o = new global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste();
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
            int whileIterations10 = 0;
            int readerCount10 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)this.id253_Waste) && ((object)Reader.NamespaceURI == (object)this.id2_Item)) {
                        ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)(o)).Waste = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // The first Waste child sets the value. Later ones go to UnknownNode
                        // instead of overwriting it.
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Waste");
                    }
                }
                else {
                    UnknownNode((object)o, @":Waste");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations10, ref readerCount10);
            }
            // This consumes the closing tag and leaves the reader after the DetB waste element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// This dispatches a waste command to the DetA or DetB reader by its xsi:type. Every other
        /// type name throws an unknown-type exception.
        /// </summary>
        private UVD_Command_Waste Read131_UVD_Command_Waste(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // The base name id104, or no xsi:type, chooses no subtype and falls through to the nil
            // test.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)this.id104_UVD_Command_Waste) && ((object)xsiType.Namespace == (object)this.id2_Item))) {
            }
            else if (((object)xsiType.Name == (object)this.id105_UVD_DetB_Command_Waste) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                // The DetB reader is given checkType false, so it starts at the nil check without
                // reading the xsi:type again.
                return this.Read147_UVD_DetB_Command_Waste(isNullable, false);
            }
            else if (((object)xsiType.Name == (object)this.id106_UVD_DetA_Command_Waste) && ((object)xsiType.Namespace == (object)this.id2_Item)) {
                return this.Read132_UVD_DetA_Command_Waste(isNullable, false);
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Only a nil element gets past this point as null. Any other element that reached here
            // has no concrete type and throws.
            if (isNull) return null;
            throw this.CreateAbstractTypeException(@"UVD_Command_Waste", @"");
        }
    }
}
