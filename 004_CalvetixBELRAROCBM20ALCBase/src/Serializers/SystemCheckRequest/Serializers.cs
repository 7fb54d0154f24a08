namespace Calvetix.BELRARO.CBM20A.LCBase.Serializers.SystemCheckRequest {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Deserializes SystemCheckRequest objects. This class is used when the XmlSerializer class is created and cached as an assembly.
    /// </summary>
    public class XmlSerializationReaderSystemCheckRequest : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Name strings are atomized through the reader's NameTable in InitIDs, so the reader
        /// compares them by reference rather than by string content.
        /// </summary>
        private string id3_CheckMode;
        
        private string id1_SystemCheckRequest;
        
        private string id4_ReportType;
        
        private string id2_Item;

        /// <summary>
        /// Reads a SystemCheckRequest element from the XML document.
        /// </summary>
        /// <returns>The deserialized SystemCheckRequest object, or null if no element was read.</returns>
        public object Read3_SystemCheckRequest() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // The reference comparisons only work because LocalName and NamespaceURI come from
                // the same NameTable that InitIDs filled; a reader with a different name table
                // would never match.
                if (((object)Reader.LocalName == (object)id1_SystemCheckRequest) 
                            && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read2_SystemCheckRequest(true, true);
                }
                else {
                    // A start element with any other name or namespace is rejected outright rather
                    // than skipped.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // A document whose first content node is not an element is reported through
                // UnknownNode and the method returns null.
                UnknownNode(null, ":SystemCheckRequest");
            }
            return ((object)(o));
        }
        
        private Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest Read2_SystemCheckRequest(bool isNullable, bool checkType) {
            // The type check runs before the null check, so an xsi:type naming another type is
            // rejected even on a nil element.
            System.Xml.XmlQualifiedName xsiType_0 = checkType ? GetXsiType() : null;
            bool isNull_0 = false;
            if (isNullable) {
                isNull_0 = ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType_0 != null))) {
                // Only an xsi:type of SystemCheckRequest in the empty namespace is accepted; a
                // derived or foreign type throws.
                if (((object)xsiType_0.Name != (object)id1_SystemCheckRequest) 
                            || ((object)xsiType_0.Namespace != (object)id2_Item)) {
                    throw CreateUnknownTypeException(xsiType_0);
                }
            }
            if (isNull_0) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest o = new Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest();
            // Each flag marks a child as already read, so a second CheckMode or ReportType element
            // falls through to UnknownNode instead of overwriting the first value.
            bool[] paramsRead = new bool[2];
            // Attributes other than xmlns declarations are handed to UnknownNode; none map to
            // properties.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty element yields an object that still holds its constructor defaults, so
            // CheckMode stays "Normal" and ReportType stays 0.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These counters feed CheckReaderCount so the loop stops with an error if the reader
            // stops advancing.
            int whileIterations_0 = 0;
            int readerCount_0 = base.ReaderCount;
            // Child elements may come in any order; the loop ends at the parent's end tag or at
            // the end of input.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)Reader.LocalName == (object)id3_CheckMode)) 
                                && ((object)Reader.NamespaceURI == (object)id2_Item))) {
                        o.CheckMode = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)Reader.LocalName == (object)id4_ReportType)) 
                                && ((object)Reader.NamespaceURI == (object)id2_Item))) {
                        // XmlConvert.ToInt32 throws on text that is not an integer, so a malformed
                        // ReportType fails the whole read.
                        o.ReportType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":CheckMode, :ReportType");
                    }
                }
                else {
                    // Text, comments and other non-element nodes inside the element are passed to
                    // UnknownNode.
                    UnknownNode(((object)(o)), ":CheckMode, :ReportType");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations_0, ref readerCount_0);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        protected override void InitIDs() {
            id3_CheckMode = Reader.NameTable.Add("CheckMode");
            id1_SystemCheckRequest = Reader.NameTable.Add("SystemCheckRequest");
            id4_ReportType = Reader.NameTable.Add("ReportType");
            // The empty namespace is stored under the id2_Item name, and every element match uses
            // it.
            id2_Item = Reader.NameTable.Add("");
        }
    }

    /// <summary>
    /// Base class that is derived from the abstract XmlSerializer class.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckRequest();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckRequest();
        }
    }

    /// <summary>
    /// A concrete subclass of XmlSerializer that is bound to a specific type.
    /// </summary>
    public sealed class SystemCheckRequestSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Gets a value indicating whether this XmlSerializer can deserialize the specified XML document.
        /// </summary>
        /// <param name="xmlReader">The System.Xml.XmlReader that points to the document to deserialize. </param>
        /// <returns>True if this XmlSerializer can deserialize the object that the System.Xml.XmlReader points to; otherwise, false.</returns>
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("SystemCheckRequest", "");
        }
        
        /// <summary>
        /// The cast assumes the writer came from CreateWriter in the base class.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckRequest)(writer)).Write3_SystemCheckRequest(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemCheckRequest)(reader)).Read3_SystemCheckRequest();
        }
    }

    /// <summary>
    /// A class that is used internally to serialize and deserialize Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest.
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {

        private System.Collections.Hashtable readMethods;

        private System.Collections.Hashtable writeMethods;

        private System.Collections.Hashtable typedSerializers;
        
        /// <summary>
        /// Gets the System.Xml.Serialization.XmlSerializationReader that this XmlSerializer contract uses.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSystemCheckRequest();
            }
        }
        
        /// <summary>
        /// Gets the System.Xml.Serialization.XmlSerializationWriter that this XmlSerializer contract uses.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSystemCheckRequest();
            }
        }
        
        /// <summary>
        /// Gets the mapping between type identifiers and their corresponding deserialization methods.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The cache is checked twice without a lock; concurrent callers may each build a
                // table, but only one table is kept.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key is the type's full name followed by "::", meaning no root element
                    // name and an empty namespace.
                    _tmp["Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest::"] = "Read3_SystemCheckRequest";
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                return readMethods;
            }
        }
        
        /// <summary>
        /// Gets the mapping between type identifiers and their corresponding serialization methods.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest::"] = "Write3_SystemCheckRequest";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return writeMethods;
            }
        }
        
        /// <summary>
        /// Gets the mapping between class type names and their corresponding XmlSerializer objects.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // A new serializer is created once and cached; GetSerializer, in contrast,
                    // returns a new one on every call.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest::", new SystemCheckRequestSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether this XML serializer contract can serialize the specified object type.
        /// </summary>
        /// <param name="type">The object type to consider for serialization.</param>
        /// <returns>True if this XmlSerializer contract can serialize the specified object type; otherwise, false.</returns>
        public override bool CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Gets a new XmlSerializer object for the given type to use to serialize or deserialize this type.
        /// </summary>
        /// <param name="type">The object type for which to return the serializer.</param>
        /// <returns>An XmlSerializer for the given type.</returns>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest))) {
                return new SystemCheckRequestSerializer();
            }
            // Types other than SystemCheckRequest get null rather than an exception.
            return null;
        }
    }
}
