/*
 * Serializes VPStrTbl objects to and from XML and back, using a prebuilt reader and writer pair.
 * The root element is VPStrTbl in the empty namespace. It holds an optional Desc wrapper that
 * contains VPStrDesc items, and each item has Key, Name, Type and Attr child elements. The reader
 * compares element names by reference against strings atomized in the reader's NameTable by
 * InitIDs, so InitIDs must run before any Read method. VPStrTblSerializer and
 * XmlSerializerContract connect the reader and writer to XmlSerializer. They route through
 * Write4_VPStrTbl and Read4_VPStrTbl.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet.Serializers.VPStrTbl {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml;
    
    
    /// <remarks/>
    public class XmlSerializationWriterVPStrTbl : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point for writing. A null object still produces a document, made of a single nil
        /// VPStrTbl element.
        /// </summary>
        public void Write4_VPStrTbl(object o) {
            WriteStartDocument();
            if ((o == null)) {
                WriteNullTagLiteral(@"VPStrTbl", @"");
                return;
            }
            TopLevelElement();
            // The root is written as nullable and without an xsi:type attribute, so only an exact
            // VPStrTbl is accepted.
            this.Write3_VPStrTbl(@"VPStrTbl", @"", ((global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl)o), true, false);
        }
        
        private void Write3_VPStrTbl(string n, string ns, global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // When no xsi:type is written, a subclass instance cannot be told apart on reading, so
            // any other runtime type throws.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"VPStrTbl", @"");
            global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc[] a = ((global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc[])o.@Desc);
            // The Desc wrapper is written only for a non-null array. A null array leaves Desc out
            // entirely, while an empty array gives an empty Desc element. The reader maps these
            // two cases back to null and to an empty array.
            if (((global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc[])o.@Desc) != null) {
                WriteStartElement(@"Desc", @"", null, false);
                if (((global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc[])o.@Desc) != null) {
                    for (int ia = 0; ia < a.Length; ia++) {
                        // Each item is written as nullable, so a null array slot becomes a nil
                        // VPStrDesc element and keeps its position.
                        this.Write2_VPStrDesc(@"VPStrDesc", @"", ((global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc)a[ia]), true, false);
                    }
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        private void Write2_VPStrDesc(string n, string ns, global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"VPStrDesc", @"");
            // Key and Name are written as text elements in this fixed order, followed by Type and
            // Attr.
            WriteElementString(@"Key", @"", ((string)o.@Key));
            WriteElementString(@"Name", @"", ((string)o.@Name));
            // The integers are written in invariant culture. For example, -5 becomes "-5" whatever
            // the thread culture is.
            WriteElementStringRaw(@"Type", @"", System.Xml.XmlConvert.ToString(((int)o.@Type)));
            WriteElementStringRaw(@"Attr", @"", System.Xml.XmlConvert.ToString(((int)o.@Attr)));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
    
    /// <remarks/>
    public class XmlSerializationReaderVPStrTbl : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Atomized name strings from InitIDs. Comparing Reader.LocalName to these by reference
        /// works only because both come from the same NameTable.
        /// </summary>
        string id6_Name;
        string id1_VPStrTbl;
        string id3_Desc;
        string id4_VPStrDesc;
        string id7_Type;
        string id5_Key;
        string id2_Item;
        string id8_Attr;
        
        /// <summary>
        /// Reads the root element. Any other element name or namespace throws, while a non-element
        /// node is passed to UnknownNode and the result is null.
        /// </summary>
        public object Read4_VPStrTbl() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)Reader.LocalName == (object)id1_VPStrTbl) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read3_VPStrTbl(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":VPStrTbl");
            }
            return (object)o;
        }
        
        private global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl Read3_VPStrTbl(bool isNullable, bool checkType) {
            // An xsi:type is optional. When present, it must name VPStrTbl in the empty namespace
            // or the read throws.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (!(xsiType == null)) {if (((object)xsiType.Name != (object)id1_VPStrTbl) || ((object)xsiType.Namespace != (object)id2_Item)) throw CreateUnknownTypeException(xsiType);}
            }
            // An xsi:nil root yields null rather than an empty table.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl o;
            o = new global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl();
            // Attributes other than namespace declarations are reported through UnknownNode and do
            // not stop the read.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)o));
                }
            }
            Reader.MoveToElement();
            // A self-closing VPStrTbl element yields a table whose Desc is still null.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Reads children until the closing tag or the end of input. Anything other than Desc
            // goes to UnknownNode.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (((object)Reader.LocalName == (object)id3_Desc) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // A nil Desc element leaves Desc unchanged, which is null on a fresh
                        // object.
                        if (!ReadNull()) {
                            global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc[] a_0_0 = null;
                            int ca_0_0 = 0;
                            // An empty Desc element skips the loop, so ShrinkArray gets a null
                            // array with count 0 and stores an empty array.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object)Reader.LocalName == (object)id4_VPStrDesc) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                            // EnsureArrayIndex grows the buffer when the count
                                            // reaches its length. The count then gives the next
                                            // free slot for the item just read.
                                            a_0_0 = (global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc[])EnsureArrayIndex(a_0_0, ca_0_0, typeof(global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc)); a_0_0[ca_0_0++] = Read2_VPStrDesc(true, true);
                                        }
                                        else {
                                            UnknownNode(null, @":VPStrDesc");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":VPStrDesc");
                                    }
                                    Reader.MoveToContent();
                                    // Throws if the loop makes no progress through the reader,
                                    // which keeps malformed input from looping forever.
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            // Trims the buffer to the item count. For example, 3 items in a larger
                            // buffer give a 3-element array. If several Desc elements appear, the
                            // last one replaces the earlier ones.
                            o.@Desc = (global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc[])ShrinkArray(a_0_0, ca_0_0, typeof(global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc), false);
                        }
                    }
                    else {
                        UnknownNode((object)o, @":Desc");
                    }
                }
                else {
                    UnknownNode((object)o, @":Desc");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds one item. Child elements may come in any order, and fields whose elements are
        /// missing keep their defaults: null strings and 0 integers.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc Read2_VPStrDesc(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (!(xsiType == null)) {if (((object)xsiType.Name != (object)id4_VPStrDesc) || ((object)xsiType.Namespace != (object)id2_Item)) throw CreateUnknownTypeException(xsiType);}
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc o;
            o = new global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrDesc();
            // One flag each for Key, Name, Type and Attr, in that order. After a field is read, a
            // repeat of its element goes to UnknownNode instead of overwriting it.
            Boolean[] paramsRead = new Boolean[4];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)o));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id5_Key) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Key = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id6_Name) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Name = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id7_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToInt32 parses invariant integer text. Non-numeric or
                        // out-of-range text throws and ends the read.
                        o.@Type = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id8_Attr) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Attr = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Key, :Name, :Type, :Attr");
                    }
                }
                else {
                    UnknownNode((object)o, @":Key, :Name, :Type, :Attr");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds every element name, and the empty namespace, to the reader's NameTable. This makes
        /// the reference comparisons above match real input.
        /// </summary>
        protected override void InitIDs() {
            id6_Name = Reader.NameTable.Add(@"Name");
            id1_VPStrTbl = Reader.NameTable.Add(@"VPStrTbl");
            id3_Desc = Reader.NameTable.Add(@"Desc");
            id4_VPStrDesc = Reader.NameTable.Add(@"VPStrDesc");
            id7_Type = Reader.NameTable.Add(@"Type");
            id5_Key = Reader.NameTable.Add(@"Key");
            // The empty namespace string. Every element comparison requires NamespaceURI to be
            // this same reference.
            id2_Item = Reader.NameTable.Add(@"");
            id8_Attr = Reader.NameTable.Add(@"Attr");
        }
    }

    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// A new reader is created on each call, so parsing state and buffers are not shared.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderVPStrTbl();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterVPStrTbl();
        }
    }
    
    /// <remarks/>
    public sealed class VPStrTblSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Accepts only a VPStrTbl start element in the empty namespace.
            return xmlReader.IsStartElement(@"VPStrTbl", @"");
        }
        
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterVPStrTbl)writer).Write4_VPStrTbl(objectToSerialize);
        }
        
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // Can return null for a nil root, or for input whose first node is not an element.
            return ((XmlSerializationReaderVPStrTbl)reader).Read4_VPStrTbl();
        }
    }
    
    /// <remarks/>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// These three caches are built on first access and then reused.
        /// </summary>
        private Hashtable readMethods = null;
        
        private Hashtable writeMethods = null;
        
        private Hashtable typedSerializers = null;
        
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderVPStrTbl();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterVPStrTbl();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is built before it is stored, and the second check keeps a table that
                // is already present. The key is the type's full name followed by "::".
                if ((this.readMethods == null)) {
                    Hashtable _tmp = new Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl::"] = @"Read4_VPStrTbl";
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
                    Hashtable _tmp = new Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl::"] = @"Write4_VPStrTbl";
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
                    Hashtable _tmp = new Hashtable();
                    // Add would throw on a duplicate key, but only one entry is ever added.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl::", new VPStrTblSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            // Claims only the exact VPStrTbl type, not subclasses.
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CbmNet.VPStrTbl))) {
                // A fresh serializer is created per call. Any other type returns null.
                return new VPStrTblSerializer();
            }
            return null;
        }
    }
}
