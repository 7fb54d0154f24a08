/*
 * Turns XML whose root is a ResourceResponse element in the empty namespace into a
 * ResourceResponse object, and hooks that reader and the matching writer into the XmlSerializer
 * infrastructure. Read10_ResourceResponse checks the root element. Read9_ResourceResponse then
 * fills the object, handing each child to the readers for the ResultData list and the four
 * property element kinds, which all share one pattern of xsi:type and xsi:nil handling. Every
 * element name test compares by reference against strings that InitIDs adds to the reader's name
 * table, so InitIDs must have run before any Read call. ResourceResponseSerializer and
 * XmlSerializerContract expose this reader and the writer from the same namespace for the
 * ResourceResponse type only.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.ResourceResponse {
    using System.Xml;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Holds one interned string per recognized element name; each field is set only in InitIDs and
    /// then compared by reference with Reader.LocalName and Reader.NamespaceURI.
    /// </summary>
    public class XmlSerializationReaderResourceResponse : System.Xml.Serialization.XmlSerializationReader {
        
        private string id4_Result;
        
        private string id10_ID;
        
        private string id7_PropertyInt;
        
        private string id1_ResourceResponse;
        
        private string id11_Value;
        
        private string id9_PropertyString;
        
        private string id13_ResultString;
        
        private string id5_ResultData;
        
        private string id8_PropertyBool;
        
        private string id12_ResourceResult;
        
        /// <summary>
        /// id2_Item is the interned empty string and serves as the namespace in every test below,
        /// so elements match only when they carry no namespace.
        /// </summary>
        private string id2_Item;
        
        private string id3_ResourceID;
        
        private string id6_PropertyDouble;
        
        /// <summary>
        /// Public entry point. MoveToContent skips the XML declaration, comments and whitespace so
        /// the test sees the root. A root element with another name or any namespace throws. A
        /// non-element node is handed to UnknownNode, and the method then returns null.
        /// </summary>
        public object Read10_ResourceResponse() {
            object o = null;
            this.Reader.MoveToContent();
            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // The casts to object force reference equality. This works because the reader
                // returns names from the same name table that InitIDs filled; an equal string
                // built elsewhere would not match.
                if ((((object)(this.Reader.LocalName) == (object)(this.id1_ResourceResponse)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    // Both flags are true, so a root with xsi:nil="true" yields null and a root
                    // whose xsi:type is not ResourceResponse throws.
                    o = this.Read9_ResourceResponse(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, ":ResourceResponse");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Reads one ResourceResponse element. ResourceID comes from its first occurrence only.
        /// Each Result element replaces o.Result with the ResultData items it contains. Each
        /// PropertyDouble, PropertyInt, PropertyBool or PropertyString element appends one object
        /// to a value buffer and the matching EnumPropertyType to a parallel choice buffer, so
        /// PropertyValue[i] and PropertyTypes[i] describe the same element, in document order.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse Read9_ResourceResponse(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Here != compares string values, unlike the reference tests on element names. Only
            // the exact name ResourceResponse in the empty namespace is accepted as xsi:type.
            if ((checkType 
                        && (!(xsiType == null)))) {
                if (((xsiType.Name != this.id1_ResourceResponse) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // The xsi:type check above runs before a nil element returns null, so a nil element
            // with a wrong xsi:type still throws.
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse o = new Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse();
            // The growable buffers and their fill counts stay null and zero until the first
            // property element is seen.
            PropertyBase[] a1_PropertyValue = null;
            int ca1_PropertyValue = 0;
            EnumPropertyType[] a1_PropertyValue_choices = null;
            int ca1_PropertyValue_choices = 0;
            bool[] paramsRead = new bool[3];
            // Every attribute other than an xmlns declaration is reported to UnknownNode; no
            // attribute maps to a member.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns from the last attribute to the element node, so that IsEmptyElement and
            // ReadStartElement act on the element itself.
            this.Reader.MoveToElement();
            // For <ResourceResponse/>, ShrinkArray with isNullable true turns the untouched null
            // buffers into null. PropertyValue and PropertyTypes therefore become null rather than
            // empty arrays, while ResourceID and Result keep whatever the constructor set.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                o.PropertyValue = ((PropertyBase[])(this.ShrinkArray(a1_PropertyValue, ca1_PropertyValue, typeof(PropertyBase), true)));
                o.PropertyTypes = ((EnumPropertyType[])(this.ShrinkArray(a1_PropertyValue_choices, ca1_PropertyValue_choices, typeof(EnumPropertyType), true)));
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // These two counters feed CheckReaderCount at the end of the loop, which throws if an
            // iteration stops advancing the reader instead of letting the loop spin forever.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // The loop stops at the parent's end tag or at end of input; the None test keeps a
            // truncated document from looping.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // A second ResourceID fails this test because paramsRead[0] is already set. It
                    // falls through every other name test and ends at UnknownNode, so the first
                    // value wins.
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id3_ResourceID)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // ReadElementString accepts only text content; a ResourceID with child
                        // elements throws.
                        o.ResourceID = ((string)(this.Reader.ReadElementString()));
                        paramsRead[0] = true;
                    }
                    else {
                        // Result has no paramsRead guard, so a repeated Result element is read
                        // again and its array replaces the earlier one.
                        if (((object)(this.Reader.LocalName) == (object)(this.id4_Result)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            // If Result carries xsi:nil="true", ReadNull consumes it and o.Result
                            // is left as it was.
                            if (!this.ReadNull()) {
                                Calvetix.BELRARO.CBM20A.CommonData.ResultData[] a200_Result = null;
                                int ca200_Result = 0;
                                // An empty <Result/> leaves the buffer null. ShrinkArray with
                                // isNullable false then yields an empty array, so an empty Result
                                // and a nil Result produce different values.
                                if (this.Reader.IsEmptyElement) {
                                    this.Reader.Skip();
                                }
                                else {
                                    this.Reader.ReadStartElement();
                                    this.Reader.MoveToContent();
                                    int whileIterations1 = 0;
                                    int readerCount1 = this.ReaderCount;
                                    while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            if (((object)(this.Reader.LocalName) == (object)(this.id5_ResultData)) 
                                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                // EnsureArrayIndex returns the same array while
                                                // index ca200_Result fits and a larger copy
                                                // otherwise, so the next line can always store at
                                                // that index.
                                                a200_Result = ((Calvetix.BELRARO.CBM20A.CommonData.ResultData[])(this.EnsureArrayIndex(a200_Result, ca200_Result, typeof(Calvetix.BELRARO.CBM20A.CommonData.ResultData))));
                                                // Items are read as nullable, so <ResultData
                                                // xsi:nil="true"/> stores a null entry and still
                                                // advances the count.
                                                a200_Result[ca200_Result++] = this.Read2_ResultData(true, true);
                                            }
                                            else {
                                                // Any other element inside Result is skipped through
                                                // UnknownNode; text and other non-element nodes are
                                                // handled the same way below.
                                                this.UnknownNode(null, ":ResultData");
                                            }
                                        }
                                        else {
                                            this.UnknownNode(null, ":ResultData");
                                        }
                                        this.Reader.MoveToContent();
                                        this.CheckReaderCount(ref whileIterations1, ref readerCount1);
                                    }
                                    // Consumes the Result end tag so that the outer loop continues
                                    // with the next sibling.
                                    this.ReadEndElement();
                                }
                                // Trims the buffer to the item count; for example, three
                                // ResultData children give an array of exactly three entries.
                                o.Result = ((Calvetix.BELRARO.CBM20A.CommonData.ResultData[])(this.ShrinkArray(a200_Result, ca200_Result, typeof(Calvetix.BELRARO.CBM20A.CommonData.ResultData), false)));
                            }
                        }
                        else {
                            if (((object)(this.Reader.LocalName) == (object)(this.id6_PropertyDouble)) 
                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                // Appends the value, then its choice tag at the same index; both
                                // counters advance together, so the two arrays end with equal
                                // lengths. Property readers are called with isNullable false, so
                                // xsi:nil on a property element is not checked and an object is
                                // always produced.
                                a1_PropertyValue = ((PropertyBase[])(this.EnsureArrayIndex(a1_PropertyValue, ca1_PropertyValue, typeof(PropertyBase))));
                                a1_PropertyValue[ca1_PropertyValue++] = this.Read5_PropertyDouble(false, true);
                                a1_PropertyValue_choices = ((EnumPropertyType[])(this.EnsureArrayIndex(a1_PropertyValue_choices, ca1_PropertyValue_choices, typeof(EnumPropertyType))));
                                a1_PropertyValue_choices[ca1_PropertyValue_choices++] = EnumPropertyType.PropertyDouble;
                            }
                            else {
                                if (((object)(this.Reader.LocalName) == (object)(this.id7_PropertyInt)) 
                                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                    a1_PropertyValue = ((PropertyBase[])(this.EnsureArrayIndex(a1_PropertyValue, ca1_PropertyValue, typeof(PropertyBase))));
                                    a1_PropertyValue[ca1_PropertyValue++] = this.Read6_PropertyInt(false, true);
                                    a1_PropertyValue_choices = ((EnumPropertyType[])(this.EnsureArrayIndex(a1_PropertyValue_choices, ca1_PropertyValue_choices, typeof(EnumPropertyType))));
                                    a1_PropertyValue_choices[ca1_PropertyValue_choices++] = EnumPropertyType.PropertyInt;
                                }
                                else {
                                    if (((object)(this.Reader.LocalName) == (object)(this.id8_PropertyBool)) 
                                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                        a1_PropertyValue = ((PropertyBase[])(this.EnsureArrayIndex(a1_PropertyValue, ca1_PropertyValue, typeof(PropertyBase))));
                                        a1_PropertyValue[ca1_PropertyValue++] = this.Read7_PropertyBool(false, true);
                                        a1_PropertyValue_choices = ((EnumPropertyType[])(this.EnsureArrayIndex(a1_PropertyValue_choices, ca1_PropertyValue_choices, typeof(EnumPropertyType))));
                                        a1_PropertyValue_choices[ca1_PropertyValue_choices++] = EnumPropertyType.PropertyBool;
                                    }
                                    else {
                                        if (((object)(this.Reader.LocalName) == (object)(this.id9_PropertyString)) 
                                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            a1_PropertyValue = ((PropertyBase[])(this.EnsureArrayIndex(a1_PropertyValue, ca1_PropertyValue, typeof(PropertyBase))));
                                            a1_PropertyValue[ca1_PropertyValue++] = this.Read8_PropertyString(false, true);
                                            a1_PropertyValue_choices = ((EnumPropertyType[])(this.EnsureArrayIndex(a1_PropertyValue_choices, ca1_PropertyValue_choices, typeof(EnumPropertyType))));
                                            a1_PropertyValue_choices[ca1_PropertyValue_choices++] = EnumPropertyType.PropertyString;
                                        }
                                        else {
                                            // Unmatched names, including a repeated ResourceID,
                                            // are passed to UnknownNode along with the list of
                                            // expected names for its diagnostics.
                                            this.UnknownNode(((object)(o)), ":ResourceID, :Result, :PropertyDouble, :PropertyInt, :PropertyBool, :PropertyString");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ResourceID, :Result, :PropertyDouble, :PropertyInt, :PropertyBool, :PropertyString");
                }
                // Skips whitespace and comments so that the loop test examines the next meaningful
                // node.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Both buffers are trimmed to their counts. Example: a PropertyInt followed by a
            // PropertyString gives a PropertyValue of length 2 and PropertyTypes {PropertyInt,
            // PropertyString}; with no property elements, both members become null.
            o.PropertyValue = ((PropertyBase[])(this.ShrinkArray(a1_PropertyValue, ca1_PropertyValue, typeof(PropertyBase), true)));
            o.PropertyTypes = ((EnumPropertyType[])(this.ShrinkArray(a1_PropertyValue_choices, ca1_PropertyValue_choices, typeof(EnumPropertyType), true)));
            // Consumes the ResourceResponse end tag so that the caller resumes after this element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one PropertyString. ID and Value are plain strings taken from their first
        /// occurrence; a repeated ID or Value, and any other child, goes to UnknownNode. The Bool,
        /// Int, Double and ResultData readers below repeat this skeleton and differ only in names
        /// and in how Value is converted.
        /// </summary>
        private PropertyString Read8_PropertyString(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (!(xsiType == null)))) {
                if (((xsiType.Name != this.id9_PropertyString) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            PropertyString o = new PropertyString();
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty <PropertyString/> returns an object whose ID and Value keep their
            // constructor defaults.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id10_ID)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.ID = ((string)(this.Reader.ReadElementString()));
                        paramsRead[0] = true;
                    }
                    else {
                        // Because each member has its own paramsRead flag, ID and Value may appear
                        // in either order.
                        if (((paramsRead[1] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id11_Value)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            o.@Value = ((string)(this.Reader.ReadElementString()));
                            paramsRead[1] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), ":ID, :Value");
                        }
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :Value");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one PropertyBool. XmlConvert.ToBoolean accepts true, false, 1 and 0 after trimming
        /// whitespace. It is case-sensitive, so "True" or "yes" throws a FormatException.
        /// </summary>
        private PropertyBool Read7_PropertyBool(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (!(xsiType == null)))) {
                if (((xsiType.Name != this.id8_PropertyBool) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            PropertyBool o = new PropertyBool();
            bool[] paramsRead = new bool[2];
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
            int whileIterations3 = 0;
            int readerCount3 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id10_ID)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.ID = ((string)(this.Reader.ReadElementString()));
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id11_Value)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            // If the Value element is absent, the constructor default stays in
                            // place and no error is raised.
                            o.@Value = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), ":ID, :Value");
                        }
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :Value");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one PropertyInt. XmlConvert.ToInt32 allows surrounding whitespace and a leading
        /// sign, so " -7 " gives -7. Non-integer text throws a FormatException, and a value out of
        /// Int32 range, such as 2147483648, throws an OverflowException.
        /// </summary>
        private PropertyInt Read6_PropertyInt(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (!(xsiType == null)))) {
                if (((xsiType.Name != this.id7_PropertyInt) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            PropertyInt o = new PropertyInt();
            bool[] paramsRead = new bool[2];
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
            int whileIterations4 = 0;
            int readerCount4 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id10_ID)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.ID = ((string)(this.Reader.ReadElementString()));
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id11_Value)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            o.@Value = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), ":ID, :Value");
                        }
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :Value");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            this.ReadEndElement();
            return o;
        }
        
        private PropertyDouble Read5_PropertyDouble(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (!(xsiType == null)))) {
                if (((xsiType.Name != this.id6_PropertyDouble) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            PropertyDouble o = new PropertyDouble();
            bool[] paramsRead = new bool[2];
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
            int whileIterations5 = 0;
            int readerCount5 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id10_ID)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.ID = ((string)(this.Reader.ReadElementString()));
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id11_Value)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            o.@Value = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), ":ID, :Value");
                        }
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :Value");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one ResultData item inside a Result wrapper. ResourceResult and ResultString are
        /// strings taken from their first occurrence. Because the caller passes isNullable true, a
        /// nil item returns null.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.ResultData Read2_ResultData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (!(xsiType == null)))) {
                if (((xsiType.Name != this.id5_ResultData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.ResultData o = new Calvetix.BELRARO.CBM20A.CommonData.ResultData();
            bool[] paramsRead = new bool[2];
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
            int whileIterations6 = 0;
            int readerCount6 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id12_ResourceResult)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.ResourceResult = ((string)(this.Reader.ReadElementString()));
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id13_ResultString)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            o.ResultString = ((string)(this.Reader.ReadElementString()));
                            paramsRead[1] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), ":ResourceResult, :ResultString");
                        }
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ResourceResult, :ResultString");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// No callbacks are registered; every type is handled by the Read methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds each element name and the empty namespace to the reader's name table, giving the
        /// exact instances the Read methods compare against by reference. The base class calls this
        /// while it initializes the reader, before any Read method runs.
        /// </summary>
        protected override void InitIDs() {
            this.id4_Result = Reader.NameTable.Add("Result");
            this.id10_ID = Reader.NameTable.Add("ID");
            this.id7_PropertyInt = Reader.NameTable.Add("PropertyInt");
            this.id1_ResourceResponse = Reader.NameTable.Add("ResourceResponse");
            this.id11_Value = Reader.NameTable.Add("Value");
            this.id9_PropertyString = Reader.NameTable.Add("PropertyString");
            this.id13_ResultString = Reader.NameTable.Add("ResultString");
            this.id5_ResultData = Reader.NameTable.Add("ResultData");
            this.id8_PropertyBool = Reader.NameTable.Add("PropertyBool");
            this.id12_ResourceResult = Reader.NameTable.Add("ResourceResult");
            this.id2_Item = Reader.NameTable.Add("");
            this.id3_ResourceID = Reader.NameTable.Add("ResourceID");
            this.id6_PropertyDouble = Reader.NameTable.Add("PropertyDouble");
        }
    }
    
    /// <summary>
    /// Base class for the typed serializer; it pairs this file's reader with
    /// XmlSerializationWriterResourceResponse and creates a new instance on each call.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderResourceResponse();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterResourceResponse();
        }
    }
    
    /// <summary>
    /// Serializer for ResourceResponse. Serialize and Deserialize cast the supplied writer and
    /// reader to the concrete classes, so they work only with instances from CreateWriter and
    /// CreateReader.
    /// </summary>
    public sealed class ResourceResponseSerializer : XmlSerializer1 {
        
        /// <summary>
        /// IsStartElement first moves past non-content nodes, then checks for a start tag named
        /// ResourceResponse with no namespace.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("ResourceResponse", "");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterResourceResponse)(writer)).Write10_ResourceResponse(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderResourceResponse)(reader)).Read10_ResourceResponse();
        }
    }
    
    /// <summary>
    /// Registry that the XmlSerializer infrastructure queries for readers, writers, entry-point
    /// names and typed serializers. It covers the ResourceResponse type only, and each lookup table
    /// holds a single entry.
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Returns a fresh reader on each access; nothing is shared between calls.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderResourceResponse();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterResourceResponse();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local variable and stored only if the field is still
                // null, so the field never refers to a partly filled table.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The value names the reader's public entry point, which takes no arguments
                    // and returns the root object.
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse::"] = "Read10_ResourceResponse";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse::"] = "Write10_ResourceResponse";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add, unlike the indexer used in the other tables, throws on a duplicate key;
                    // that cannot happen in a fresh table with one entry.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse::", new ResourceResponseSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type match only; a subclass of ResourceResponse returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer on each call for ResourceResponse and null for any other type,
        /// including subclasses.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse))) {
                return new ResourceResponseSerializer();
            }
            return null;
        }
    }
}
