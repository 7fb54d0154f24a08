/*
 * Turns a SystemCheckRequest XML document into a SystemCheckRequest object and connects the reader
 * and writer to the XmlSerializer infrastructure. Read3_SystemCheckRequest checks the root element
 * and calls Read2_SystemCheckRequest. That method fills in CheckMode and ReportType from child
 * elements in the empty namespace. XmlSerializer1 and SystemCheckRequestSerializer route Serialize
 * and Deserialize to this reader and its matching writer. XmlSerializerContract tells the
 * framework which type is handled and which serializer to use for it.
 */
namespace Calvetix.LCDriver.CommonData.Serializers.SystemCheckRequest {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationReaderSystemCheckRequest : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// These id fields hold name-table copies of the element names, filled in by InitIDs. Names
        /// read from the same table can then be compared by reference instead of by characters.
        /// </summary>
        private string id3_CheckMode;
        
        private string id1_SystemCheckRequest;
        
        private string id4_ReportType;
        
        private string id2_Item;
        
        /// <summary>
        /// Returns null when the first content node is not an element, for example in an empty
        /// document. It throws when the root element is anything other than SystemCheckRequest in
        /// the empty namespace.
        /// </summary>
        public object Read3_SystemCheckRequest() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Comparing with object casts tests reference equality. This works because the
                // reader hands out the same atomized name strings that InitIDs added to
                // Reader.NameTable.
                if (((object)(Reader.LocalName) == (object)(this.id1_SystemCheckRequest) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    o = this.Read2_SystemCheckRequest(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, @":SystemCheckRequest");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Reads one SystemCheckRequest element. It returns null for xsi:nil, and an object with
        /// constructor defaults for an empty element.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.SystemCheckRequest Read2_SystemCheckRequest(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // An xsi:type attribute, if present, must name SystemCheckRequest in the empty
            // namespace; any other type throws. If the attribute is absent, no check is made.
            if ((checkType && !(xsiType == null))) {
                if (((object)(xsiType.Name) != (object)(this.id1_SystemCheckRequest) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.SystemCheckRequest o = new global::Calvetix.LCDriver.CommonData.SystemCheckRequest();
            // paramsRead[0] and paramsRead[1] record whether CheckMode and ReportType have already
            // been read. A second occurrence of either one goes to UnknownNode instead of
            // overwriting the first value.
            bool[] paramsRead = new bool[2];
            // Non-xmlns attributes on the element are reported through UnknownNode and otherwise
            // ignored.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing element has no children to read, so it is skipped whole and the
            // default-valued object is returned.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Child elements may appear in any order. The loop ends at the parent's end tag or
            // when the input runs out.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id3_CheckMode) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.@CheckMode = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id4_ReportType) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // ReportType text is parsed with XmlConvert. For example, "3" becomes 3,
                        // while "3.0", an empty value or an out-of-range number throws.
                        o.@ReportType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        // Unrecognised or repeated child elements are passed to UnknownNode along
                        // with the list of expected names, and then the loop continues.
                        UnknownNode(((object)(o)), @":CheckMode, :ReportType");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":CheckMode, :ReportType");
                }
                Reader.MoveToContent();
                // Lets the base class detect a loop in which the reader has stopped advancing.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing SystemCheckRequest tag so the reader ends up after this
            // element.
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Must run before any read. The reference comparisons above only match names that were
        /// added to this reader's name table.
        /// </summary>
        protected override void InitIDs() {
            this.id3_CheckMode = Reader.NameTable.Add(@"CheckMode");
            this.id1_SystemCheckRequest = Reader.NameTable.Add(@"SystemCheckRequest");
            this.id4_ReportType = Reader.NameTable.Add(@"ReportType");
            this.id2_Item = Reader.NameTable.Add(@"");
        }
    }
    
    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// Each call creates a new reader and writer pair, so no parsing state is carried over
        /// between calls.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckRequest();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckRequest();
        }
    }
    
    /// <remarks/>
    public sealed class SystemCheckRequestSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Checks only the name and empty namespace of the current start element; no attributes or
        /// content are validated.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"SystemCheckRequest", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckRequest)(writer)).Write3_SystemCheckRequest(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemCheckRequest)(reader)).Read3_SystemCheckRequest();
        }
    }
    
    /// <remarks/>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Each table starts null and is built on its first access.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Returns a new reader on every access rather than a shared one.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSystemCheckRequest();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSystemCheckRequest();
            }
        }
        
        /// <summary>
        /// Builds the map in a local and stores it only if the field is still null. Every caller
        /// after the first store receives that same table. The value is the name of the public read
        /// method on the reader.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.SystemCheckRequest::"] = @"Read3_SystemCheckRequest";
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
                    System.Collections.Hashtable _tmp_0 = new System.Collections.Hashtable();
                    _tmp_0[@"Calvetix.LCDriver.CommonData.SystemCheckRequest::"] = @"Write3_SystemCheckRequest";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp_0;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp_1 = new System.Collections.Hashtable();
                    _tmp_1.Add(@"Calvetix.LCDriver.CommonData.SystemCheckRequest::", new SystemCheckRequestSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp_1;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Returns true only for exactly SystemCheckRequest; subclasses and other types get false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.SystemCheckRequest))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer for SystemCheckRequest and null for any other type.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.SystemCheckRequest))) {
                return new SystemCheckRequestSerializer();
            }
            return null;
        }
    }
}
