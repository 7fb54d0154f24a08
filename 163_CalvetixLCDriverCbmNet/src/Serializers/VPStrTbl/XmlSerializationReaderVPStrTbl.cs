/*
 * Reads a VPStrTbl document into a VPStrTbl object whose Desc array holds VPStrDesc entries with
 * Key, Name, Type and Attr values. Read4_VPStrTbl checks the root, Read3_VPStrTbl finds the Desc
 * wrapper element and collects the VPStrDesc elements inside it, and Read2_VPStrDesc fills one
 * entry from its child elements. Unlike the ErrorList reader, entries sit one level deeper inside
 * a wrapper and may each be nil. Names are compared by reference against strings interned in
 * InitIDs, so InitIDs must run on the same reader's NameTable before reading. Unmatched nodes go
 * to UnknownNode.
 */
namespace Calvetix.LCDriver.CbmNet.Serializers.VPStrTbl {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationReaderVPStrTbl : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Interned name strings set by InitIDs; id2_Item is the interned empty string used as the
        /// expected namespace.
        /// </summary>
        private string id1_VPStrTbl;
        
        private string id2_Item;
        
        private string id3_Desc;
        
        private string id4_VPStrDesc;
        
        private string id5_Key;
        
        private string id6_Name;
        
        private string id7_Type;
        
        private string id8_Attr;
        
        /// <summary>
        /// Returns null when the first content node is not an element or when the root carries
        /// xsi:nil; a root element with any other name or namespace throws.
        /// </summary>
        public object Read4_VPStrTbl() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(Reader.LocalName) == (object)(id1_VPStrTbl) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    o = Read3_VPStrTbl(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":VPStrTbl");
            }
            return ((object)(o));
        }
        
        private Calvetix.LCDriver.CbmNet.VPStrTbl Read3_VPStrTbl(bool isNullable, bool checkType) {
            // An xsi:type on the root must name VPStrTbl in no namespace; if it is absent, the
            // declared type is assumed.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (((!checkType 
                        || (xsiType == null)) 
                        || ((object)(xsiType.Name) == (object)(id1_VPStrTbl) 
                        && (object)(xsiType.Namespace) == (object)(id2_Item)))) {
            }
            else {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CbmNet.VPStrTbl o = new Calvetix.LCDriver.CbmNet.VPStrTbl();
            bool[] paramsRead = new bool[1];
            // Attributes other than xmlns declarations are reported as unknown.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty <VPStrTbl/> returns an object whose Desc was never assigned.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount_0 = 0;
            int whileIterations_0 = ReaderCount;
            // Children other than Desc are passed to UnknownNode with the table as the owning
            // object.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Desc is not tracked in paramsRead, so if it appears twice, the second
                    // occurrence replaces the array built from the first.
                    if (((object)(Reader.LocalName) == (object)(id3_Desc) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // A Desc with xsi:nil is consumed by ReadNull and leaves Desc unassigned.
                        // An empty Desc, by contrast, yields an empty array below.
                        if (!ReadNull()) {
                            global::Calvetix.LCDriver.CbmNet.VPStrDesc[] a_0 = null;
                            int ca_0 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int readerCount_1 = 0;
                                int whileIterations_1 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(id4_VPStrDesc) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                            // EnsureArrayIndex returns a larger copy when ca_0
                                            // reaches the array length, so a_0 always has room for
                                            // the next entry.
                                            a_0 = ((global::Calvetix.LCDriver.CbmNet.VPStrDesc[])(EnsureArrayIndex(((global::Calvetix.LCDriver.CbmNet.VPStrDesc[])(a_0)), ca_0, typeof(global::Calvetix.LCDriver.CbmNet.VPStrDesc))));
                                            // Items are read with isNullable true, so a VPStrDesc
                                            // carrying xsi:nil="true" becomes a null entry at that
                                            // position rather than being skipped. For example,
                                            // three VPStrDesc elements with the middle one nil
                                            // give an array of length 3 whose index 1 is null.
                                            a_0[ca_0++] = Read2_VPStrDesc(true, true);
                                        }
                                        else {
                                            // Unknown children inside Desc are reported with a
                                            // null owning object, since the array is not yet
                                            // attached to the table.
                                            UnknownNode(null, @":VPStrDesc");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":VPStrDesc");
                                    }
                                    Reader.MoveToContent();
                                    // Each loop has its own counter pair, and each throws if its
                                    // own loop stops advancing the reader.
                                    CheckReaderCount(ref readerCount_1, ref whileIterations_1);
                                }
                                ReadEndElement();
                            }
                            // ShrinkArray with isNullable false turns a null a_0 into an empty
                            // array, so <Desc/>, or a Desc holding only unknown children, gives a
                            // length-0 array. Otherwise the spare capacity is trimmed to ca_0
                            // entries.
                            o.@Desc = ((global::Calvetix.LCDriver.CbmNet.VPStrDesc[])(ShrinkArray(((global::Calvetix.LCDriver.CbmNet.VPStrDesc[])(a_0)), ((int)(ca_0)), typeof(global::Calvetix.LCDriver.CbmNet.VPStrDesc)
                                                , false)));
                        }
                    }
                    else {
                        UnknownNode(((object)(o)), @":Desc");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Desc");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount_0, ref whileIterations_0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Returns a new VPStrDesc. Child elements may arrive in any order, and missing ones keep
        /// the values the class gives on construction.
        /// </summary>
        private Calvetix.LCDriver.CbmNet.VPStrDesc Read2_VPStrDesc(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // The Desc loop calls this with isNullable true, so xsi:nil here returns null after
            // the type check and before any field is read.
            if (isNullable) {
                isNull = ReadNull();
            }
            if (((!checkType 
                        || (xsiType == null)) 
                        || ((object)(xsiType.Name) == (object)(id4_VPStrDesc) 
                        && (object)(xsiType.Namespace) == (object)(id2_Item)))) {
            }
            else {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CbmNet.VPStrDesc o = new Calvetix.LCDriver.CbmNet.VPStrDesc();
            // paramsRead records which of Key, Name, Type and Attr were filled; a repeated element
            // goes to UnknownNode and the first value stays.
            bool[] paramsRead = new bool[4];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount_1 = 0;
            int whileIterations_1 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(id5_Key) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // Key and Name take the element's text as is; an empty element gives an
                        // empty string.
                        o.@Key = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(id6_Name) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                            o.@Name = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(id7_Type) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                                // Type and Attr must be valid 32-bit integers, or
                                // XmlConvert.ToInt32 throws. For example, "7" gives 7, but "" or
                                // "7.0" fails the read.
                                o.@Type = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                paramsRead[2] = true;
                            }
                            else {
                                if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(id8_Attr) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                                    o.@Attr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                    paramsRead[3] = true;
                                }
                                else {
                                    UnknownNode(((object)(o)), @":Key, :Name, :Type, :Attr");
                                }
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Key, :Name, :Type, :Attr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount_1, ref whileIterations_1);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Interns each expected name in the reader's NameTable; the stored instances are what the
        /// reference comparisons above rely on.
        /// </summary>
        protected override void InitIDs() {
            id6_Name = Reader.NameTable.Add(@"Name");
            id1_VPStrTbl = Reader.NameTable.Add(@"VPStrTbl");
            id3_Desc = Reader.NameTable.Add(@"Desc");
            id4_VPStrDesc = Reader.NameTable.Add(@"VPStrDesc");
            id7_Type = Reader.NameTable.Add(@"Type");
            id5_Key = Reader.NameTable.Add(@"Key");
            id2_Item = Reader.NameTable.Add(@"");
            id8_Attr = Reader.NameTable.Add(@"Attr");
        }
    }
}
