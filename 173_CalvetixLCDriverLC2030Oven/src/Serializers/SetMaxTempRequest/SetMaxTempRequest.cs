/*
 * Converts a SetMaxTempRequest to and from XML of the form
 * <SetMaxTempRequest><MaxTemp>n</MaxTemp></SetMaxTempRequest>, with no namespace. The writer and
 * reader classes do the element-level work. XmlSerializer1 plugs them into XmlSerializer through
 * CreateReader and CreateWriter, and SetMaxTempRequestSerializer routes Serialize and Deserialize
 * into their entry methods. XmlSerializerContract offers the same pieces as lookup tables keyed by
 * type name. The reader's name checks compare string references, so InitIDs must have filled the
 * id fields from the reader's name table before any read.
 */
namespace Calvetix.LCDriver.LC2030.Oven.Serializers.SetMaxTempRequest {
    using System.Xml.Serialization;
    
    
    #pragma warning disable 1591

    public class XmlSerializationWriterSetMaxTempRequest : global::System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point for writing. A null object becomes a single nil-marked SetMaxTempRequest
        /// element; otherwise the object is written as the nullable top-level element, with no
        /// xsi:type.
        /// </summary>
        public void Write3_SetMaxTempRequest(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"SetMaxTempRequest", @"");
                return;
            }
            TopLevelElement();
            Write2_SetMaxTempRequest(@"SetMaxTempRequest", @"", ((global::Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest)o), true, false);
        }
        
        /// <summary>
        /// isNullable decides whether null writes a nil tag or nothing at all. With needType false
        /// the runtime type must be exactly SetMaxTempRequest, so a derived instance throws instead
        /// of being written without its extra data.
        /// </summary>
        void Write2_SetMaxTempRequest(string n, string ns, global::Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SetMaxTempRequest", @"");
            // MaxTemp is cast to Int32 and written with XmlConvert, giving culture-independent
            // text, for example 250 becomes <MaxTemp>250</MaxTemp>.
            WriteElementStringRaw(@"MaxTemp", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@MaxTemp)));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }

    public class XmlSerializationReaderSetMaxTempRequest : global::System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Expects the first content node to be a SetMaxTempRequest element in the empty namespace.
        /// A different element throws, while a non-element node goes to UnknownNode and null is
        /// returned.
        /// </summary>
        public object Read3_SetMaxTempRequest() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == global::System.Xml.XmlNodeType.Element) {
                // Reference comparison works because the reader's NameTable hands back the same
                // string instances that InitIDs stored.
                if (((object) Reader.LocalName == (object)id1_SetMaxTempRequest) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read2_SetMaxTempRequest(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":SetMaxTempRequest");
            }
            return (object)o;
        }
        
        global::Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest Read2_SetMaxTempRequest(bool isNullable, bool checkType) {
            // With checkType, an xsi:type attribute is accepted only if it names SetMaxTempRequest
            // in the empty namespace; any other type name throws.
            global::System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((global::System.Xml.XmlQualifiedName)xsiType).Name == (object)id1_SetMaxTempRequest && (object) ((global::System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
            }
            else
                throw CreateUnknownTypeException((global::System.Xml.XmlQualifiedName)xsiType);
            }
            // A nil-marked element yields null rather than an object with a default MaxTemp.
            if (isNull) return null;
            global::Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest o = new global::Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest();
            // paramsRead records that MaxTemp was already read, so a second MaxTemp element goes
            // to UnknownNode instead of overwriting the first.
            bool[] paramsRead = new bool[1];
            // Attributes other than xmlns declarations are reported through UnknownNode; none of
            // them set anything on the object.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element such as <SetMaxTempRequest/> returns an object whose MaxTemp keeps
            // its constructor value.
            if (Reader.IsEmptyElement) { 
                Reader.Skip(); 
                return o; 
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Walks the child nodes until the closing tag or the end of input. Text, comments and
            // unexpected elements go to UnknownNode, and the loop carries on with the next content
            // node.
            while (Reader.NodeType != global::System.Xml.XmlNodeType.EndElement && Reader.NodeType != global::System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == global::System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_MaxTemp) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToInt32 throws on text that is not an integer, such as 12.5,
                        // so a malformed value aborts the read.
                        o.@MaxTemp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":MaxTemp");
                    }
                }
                else {
                    UnknownNode((object)o, @":MaxTemp");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// These hold the name-table copies of the element names and stay null until InitIDs runs.
        /// </summary>
        string id3_MaxTemp;
        string id2_Item;
        string id1_SetMaxTempRequest;
        
        protected override void InitIDs() {
            id3_MaxTemp = Reader.NameTable.Add(@"MaxTemp");
            id2_Item = Reader.NameTable.Add(@"");
            id1_SetMaxTempRequest = Reader.NameTable.Add(@"SetMaxTempRequest");
        }
    }

    /// <summary>
    /// Supplies a new reader and a new writer for each operation, so XmlSerializer never shares
    /// their state between calls.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override global::System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSetMaxTempRequest();
        }
        protected override global::System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSetMaxTempRequest();
        }
    }

    public sealed class SetMaxTempRequestSerializer : XmlSerializer1 {

        /// <summary>
        /// Checks only the root element name and its empty namespace; the content is not examined
        /// here.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"SetMaxTempRequest", @"");
        }

        /// <summary>
        /// The casts assume the writer and reader came from XmlSerializer1's factory methods; any
        /// other type would throw InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, global::System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSetMaxTempRequest)writer).Write3_SetMaxTempRequest(objectToSerialize);
        }

        protected override object Deserialize(global::System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSetMaxTempRequest)reader).Read3_SetMaxTempRequest();
        }
    }

    /// <summary>
    /// Exposes the same reader, writer and serializer through the XmlSerializerImplementation
    /// tables, each keyed by the type's full name followed by "::".
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {

#region Implementation of abstract methods

        /// <summary>
        /// Each get returns a fresh instance rather than a cached one.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderSetMaxTempRequest(); } }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterSetMaxTempRequest(); } }

        System.Collections.Hashtable readMethods = null;
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // Built on first access and then cached; the table is filled in a local before it
                // is stored in the field.
                if (readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value is the name of the reader's entry method as a string, not a
                    // delegate.
                    _tmp[@"Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest::"] = @"Read3_SetMaxTempRequest";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        System.Collections.Hashtable writeMethods = null;
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest::"] = @"Write3_SetMaxTempRequest";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        System.Collections.Hashtable typedSerializers = null;
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Unlike the method-name tables, this one holds a serializer instance that
                    // every later lookup reuses.
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest::", new SetMaxTempRequestSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Matches only the exact type, so subclasses and other types return false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(global::Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest)) return true;
            return false;
        }

        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Returns a new serializer on each call, and null for any type it does not handle.
            if (type == typeof(global::Calvetix.LCDriver.LC2030.Oven.SetMaxTempRequest)) return new SetMaxTempRequestSerializer();
            return null;
        }

#endregion
    }
    #pragma warning restore 1591
}
