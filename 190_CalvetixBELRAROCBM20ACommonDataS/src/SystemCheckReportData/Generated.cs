/*
 * Converts three data classes to and from XML, each in its own namespace with the same set of
 * types: SystemCheckReportData, SystemCheckTimeTable and SystemInfo. For each class, a writer
 * turns an object into elements and a reader parses elements back into a new object. An abstract
 * XmlSerializer1 base tells XmlSerializer which reader or writer to create. A sealed serializer
 * sends Serialize and Deserialize to that pair's top-level Write or Read method. An
 * XmlSerializerContract exposes lookup tables and a serializer for exactly one class. Every reader
 * must have InitIDs fill its name fields before any Read method can match an element name.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckReportData {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Ties the base XmlSerializer to the report reader and writer. XmlSerializer calls
    /// CreateReader or CreateWriter on each Deserialize or Serialize call and passes the new object
    /// to the protected overrides in the sealed subclass.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckReportData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckReportData();
        }
    }

    /// <summary>
    /// Serializer for the report class. It only casts the reader or writer it is given and forwards
    /// to the matching top-level method.
    /// </summary>
    public sealed class SystemCheckReportDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // IsStartElement moves past whitespace and comments, then needs the local name
            // SystemCheckReport in no namespace. A root of <Report> or <SystemCheckReport
            // xmlns="x"> therefore gives false.
            return xmlReader.IsStartElement(@"SystemCheckReport", @"");
        }
        
        /// <summary>
        /// The cast works because XmlSerializer1.CreateWriter supplies this exact writer type. A
        /// writer of any other type would throw InvalidCastException here.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckReportData)(writer)).Write11_SystemCheckReport(objectToSerialize);
        }
        
        /// <summary>
        /// Returns whatever the top-level Read method builds, typed as object. The caller casts it
        /// back to the report class.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemCheckReportData)(reader)).Read11_SystemCheckReport();
        }
    }

    /// <summary>
    /// Lookup surface for the report class. Callers find the read or write method name, or a ready
    /// serializer, by key or by Type. The three tables use one shared key string, so their entries
    /// line up.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// The three tables stay null until their property is first read. After that, each getter
        /// returns the same stored Hashtable.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;
        
        private global::System.Collections.Hashtable writeMethods = null;
        
        private global::System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Every read of this property returns a new reader instance. No reader is shared between
        /// callers.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSystemCheckReportData();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSystemCheckReportData();
            }
        }
        
        /// <summary>
        /// Maps the report key to the name of the reader's top-level method. WriteMethods and
        /// TypedSerializers use the same key, so a lookup by key in any of the three tables finds
        /// the related entry.
        /// </summary>
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData::SystemCheckReport:True:"] = @"Read11_SystemCheckReport";
                    // The field is checked again after _tmp is built. If another table was stored
                    // in the meantime, that table is kept and _tmp is discarded.
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Same key as in ReadMethods, here mapped to the writer's top-level method
                    // name.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData::SystemCheckReport:True:"] = @"Write11_SystemCheckReport";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Add would throw on a repeated key, but _tmp is new and gets one entry, so it
                    // cannot repeat here.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData::SystemCheckReport:True:", new SystemCheckReportDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type match only. A subclass of the report class gets false, as does any other
        /// type.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer on each call for the exact report type, and null for any other
        /// type, including subclasses.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData))) {
                return new SystemCheckReportDataSerializer();
            }
            return null;
        }
    }
}
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckTimeTable {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Writes a SystemCheckTimeTable as a TimeTable root element holding an optional Components
    /// list of Component elements. Each Component carries Name and EstimatedTime.
    /// </summary>
    public class XmlSerializationWriterSystemCheckTimeTable : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Top-level entry point. It starts the document, then writes the root with isNullable true
        /// and needType false, so the root carries no xsi:type.
        /// </summary>
        public void Write4_TimeTable(object o) {
            this.WriteStartDocument();
            // A null object still gives a root: an empty TimeTable element marked xsi:nil, which
            // Read4_TimeTable turns back into null.
            if ((o == null)) {
                this.WriteNullTagLiteral(@"TimeTable", @"");
                return;
            }
            // Marks the next element as the document root before the nested writer opens it.
            this.TopLevelElement();
            this.Write3_SystemCheckTimeTable(@"TimeTable", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one time table under element name n in namespace ns. isNullable chooses between a
        /// nil element and nothing for null. needType adds an xsi:type attribute.
        /// </summary>
        private void Write3_SystemCheckTimeTable(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Without xsi:type the output cannot name a subclass, so any runtime type other than
            // SystemCheckTimeTable itself throws instead of being written as its base.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"SystemCheckTimeTable", @"");
            }
            // A null Components array writes no Components element at all. An empty array writes
            // an empty <Components/>. The reader turns these back into null and a zero-length
            // array.
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[] a_0 = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[])(o.@Components));
            if ((a_0 != null)) {
                this.WriteStartElement(@"Components", @"", null, false);
                for (int ia = 0; (ia < a_0.Length); ia++) {
                    // Each entry is written as a Component with isNullable true. A null entry
                    // becomes a nil Component and so keeps its slot in the array. For example, {A,
                    // null} writes two Component elements.
                    this.Write2_SystemCheckComponent(@"Component", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent)(a_0[ia])), true, false);
                }
                // Closes Components. This close is separate from the WriteEndElement(o) below,
                // which closes the TimeTable element itself.
                this.WriteEndElement();
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one component under element name n. The null and exact-type rules match
        /// Write3_SystemCheckTimeTable.
        /// </summary>
        private void Write2_SystemCheckComponent(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"SystemCheckComponent", @"");
            }
            // WriteElementString writes nothing when the value is null. A component with a null
            // Name therefore has no Name element, and the reader leaves Name unset.
            this.WriteElementString(@"Name", @"", ((string)(o.@Name)));
            // EstimatedTime is always written, even when zero, as invariant culture digits. For
            // example, 90 becomes <EstimatedTime>90</EstimatedTime>.
            this.WriteElementStringRaw(@"EstimatedTime", @"", System.Xml.XmlConvert.ToString(((int)(o.@EstimatedTime))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// No callbacks are registered, because this writer dispatches only through its own direct
        /// calls.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

    /// <summary>
    /// Parses a TimeTable document back into a SystemCheckTimeTable. It compares each element's
    /// local name and namespace against the name fields below.
    /// </summary>
    public class XmlSerializationReaderSystemCheckTimeTable : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// The name fields are null until InitIDs stores the reader's name table entries in them.
        /// Until then no element name matches them.
        /// </summary>
        private string id7_Name;
        
        private string id1_TimeTable;
        
        private string id8_EstimatedTime;
        
        private string id3_SystemCheckTimeTable;
        
        private string id2_Item;
        
        private string id4_Components;
        
        private string id6_SystemCheckComponent;
        
        private string id5_Component;
        
        /// <summary>
        /// Top-level entry point. MoveToContent skips the declaration, comments and whitespace. A
        /// root element other than TimeTable in no namespace throws. If no element is found at all,
        /// the node goes to UnknownNode and null is returned.
        /// </summary>
        public object Read4_TimeTable() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == id1_TimeTable) 
                            && (Reader.NamespaceURI == id2_Item))) {
                    o = this.Read3_SystemCheckTimeTable(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":TimeTable");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Reads one time table. checkType reads xsi:type first, and isNullable reads xsi:nil
        /// first, both before the element is consumed.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable Read3_SystemCheckTimeTable(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // An xsi:type attribute is allowed only when it names SystemCheckTimeTable in no
            // namespace. Any other named type throws rather than being read as a time table.
            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != id3_SystemCheckTimeTable) 
                            || (xsiType.Namespace != id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // xsi:nil="true" gives null, which is how the writer's nil element reads back.
            if ((isNull == true)) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable o = new global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable();
            // Attributes other than xmlns declarations are passed to UnknownNode instead of
            // failing the read. MoveToElement then returns the reader to the element before its
            // content is checked.
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // <TimeTable/> gives an object whose Components was never assigned here.
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The counters let CheckReaderCount detect a pass through the loop that did not move
            // the reader forward, so bad input cannot keep the loop spinning.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((Reader.LocalName == id4_Components) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // No flag guards Components here. A second Components element replaces the
                        // array read from the first one.
                        if ((ReadNull() == false)) {
                            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[] a_0_0 = null;
                            int ir = 0;
                            // An empty <Components/> leaves a_0_0 null and ir at 0. ShrinkArray
                            // with isNullable false then returns a zero-length array, not null.
                            if ((Reader.IsEmptyElement == true)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((Reader.LocalName == id5_Component) 
                                                    && (Reader.NamespaceURI == id2_Item))) {
                                            // EnsureArrayIndex grows the array when needed so that
                                            // index ir fits. ShrinkArray below trims the result to
                                            // exactly ir entries. For example, three Component
                                            // children give a length-3 array.
                                            a_0_0 = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[])(EnsureArrayIndex(a_0_0, ir, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent))));
                                            // A nil Component comes back as null and still fills a
                                            // slot, so {A, null} written by the writer reads back
                                            // as two entries.
                                            a_0_0[ir++] = this.Read2_SystemCheckComponent(true, true);
                                        }
                                        else {
                                            // A child with any other name or namespace goes to
                                            // UnknownNode and is left out of the array.
                                            UnknownNode(null, @":Component");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":Component");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consumes </Components> so the outer loop resumes at the next
                                // child of TimeTable.
                                ReadEndElement();
                            }
                            o.@Components = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[])(ShrinkArray(a_0_0, ir, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent), false)));
                        }
                    }
                    else {
                        // A child of TimeTable other than Components goes to UnknownNode, as does
                        // a non-element node.
                        UnknownNode(((object)(o)), @":Components");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Components");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </TimeTable> after the loop ends on its end tag.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one component. The xsi:type, xsi:nil, attribute and empty-element rules match
        /// Read3_SystemCheckTimeTable.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent Read2_SystemCheckComponent(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != id6_SystemCheckComponent) 
                            || (xsiType.Namespace != id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent o = new global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent();
            // Flag 0 is for Name and flag 1 is for EstimatedTime. The first occurrence of each is
            // kept. A repeat fails its flag test and goes to UnknownNode, so for two Name elements
            // only the first value stays.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == id7_Name)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // ReadElementString returns the element's text, or an empty string for
                        // <Name/>. So an empty element gives "" and a missing element gives no
                        // assignment.
                        o.@Name = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == id8_EstimatedTime)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // XmlConvert.ToInt32 throws on text that is not a whole number or does not
                        // fit in Int32, such as "1.5" or "3000000000". Order does not matter:
                        // EstimatedTime before Name is read the same way.
                        o.@EstimatedTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// No callbacks are registered, because this reader calls its own Read methods directly.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Stores each name through the reader's name table. The Read methods need this to have run
        /// before any element comparison can match.
        /// </summary>
        protected override void InitIDs() {
            this.id7_Name = Reader.NameTable.Add(@"Name");
            this.id1_TimeTable = Reader.NameTable.Add(@"TimeTable");
            this.id8_EstimatedTime = Reader.NameTable.Add(@"EstimatedTime");
            this.id3_SystemCheckTimeTable = Reader.NameTable.Add(@"SystemCheckTimeTable");
            // id2_Item holds the empty namespace. Every element and xsi:type match in this reader
            // therefore needs no namespace.
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id4_Components = Reader.NameTable.Add(@"Components");
            this.id6_SystemCheckComponent = Reader.NameTable.Add(@"SystemCheckComponent");
            this.id5_Component = Reader.NameTable.Add(@"Component");
        }
    }
    
    /// <summary>
    /// Ties the base XmlSerializer to the time table reader and writer. The sealed subclass below
    /// relies on these exact types in its casts.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckTimeTable();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckTimeTable();
        }
    }

    /// <summary>
    /// Serializer for SystemCheckTimeTable. It forwards to Write4_TimeTable and Read4_TimeTable.
    /// </summary>
    public sealed class SystemCheckTimeTableSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Accepts only a TimeTable start element in no namespace. The root name here is
            // TimeTable, not the class name.
            return xmlReader.IsStartElement(@"TimeTable", @"");
        }
        
        /// <summary>
        /// The cast depends on CreateWriter in XmlSerializer1 above returning this writer type.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckTimeTable)(writer)).Write4_TimeTable(objectToSerialize);
        }
        
        /// <summary>
        /// Returns the object built by Read4_TimeTable, which can be null for a nil root.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemCheckTimeTable)(reader)).Read4_TimeTable();
        }
    }

    /// <summary>
    /// Lookup surface for SystemCheckTimeTable, with the same lazy tables and exact-type rules as
    /// the report contract.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        private global::System.Collections.Hashtable readMethods = null;
        
        private global::System.Collections.Hashtable writeMethods = null;
        
        private global::System.Collections.Hashtable typedSerializers = null;
        
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSystemCheckTimeTable();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSystemCheckTimeTable();
            }
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // One key shared with WriteMethods and TypedSerializers. Changing it in one
                    // table alone would break lookups that go from one table to another.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable::TimeTable:True:"] = @"Read4_TimeTable";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable::TimeTable:True:"] = @"Write4_TimeTable";
                    // If another table was stored after the first null check, that table is kept
                    // and _tmp is dropped.
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The typed serializer stored here lives as long as the table. GetSerializer,
                    // in contrast, makes a new one on every call.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable::TimeTable:True:", new SystemCheckTimeTableSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Only the exact SystemCheckTimeTable type is accepted. Subclasses get false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns null for any type other than SystemCheckTimeTable, so callers must check for
        /// null.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable))) {
                return new SystemCheckTimeTableSerializer();
            }
            return null;
        }
    }
}
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemInfo {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Writes a SystemInfo as a root of the same name with seven optional text child elements.
    /// </summary>
    public class XmlSerializationWriterSystemInfo : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Top-level entry point. A null object writes a nil SystemInfo root, which reads back as
        /// null.
        /// </summary>
        public void Write3_SystemInfo(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral(@"SystemInfo", @"");
                return;
            }
            this.TopLevelElement();
            this.Write2_SystemInfo(@"SystemInfo", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one SystemInfo. Only the exact runtime type is accepted when needType is false,
        /// matching the time table writer.
        /// </summary>
        private void Write2_SystemInfo(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"SystemInfo", @"");
            }
            // The seven strings are written in a fixed order, and any null one is left out. The
            // reader accepts them in any order, so the order matters only to other consumers of
            // the XML.
            this.WriteElementString(@"ComputerName", @"", ((string)(o.@ComputerName)));
            this.WriteElementString(@"InstrumentName", @"", ((string)(o.@InstrumentName)));
            this.WriteElementString(@"Performer", @"", ((string)(o.@Performer)));
            this.WriteElementString(@"ApplicationName", @"", ((string)(o.@ApplicationName)));
            // The element name matches the ApplicatiobVersion property and the reader's
            // id7_ApplicatiobVersion exactly. Renaming one side alone would break the round trip
            // for that field.
            this.WriteElementString(@"ApplicatiobVersion", @"", ((string)(o.@ApplicatiobVersion)));
            this.WriteElementString(@"DriverName", @"", ((string)(o.@DriverName)));
            this.WriteElementString(@"DriverVersion", @"", ((string)(o.@DriverVersion)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// No callbacks are needed, because the writer only writes flat string elements.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

    /// <summary>
    /// Parses a SystemInfo document. Each child element is matched by local name in no namespace to
    /// one of seven string properties.
    /// </summary>
    public class XmlSerializationReaderSystemInfo : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Name fields filled by InitIDs. Element names are compared against them only after that
        /// has run.
        /// </summary>
        private string id8_DriverName;
        
        private string id1_SystemInfo;
        
        private string id4_InstrumentName;
        
        private string id3_ComputerName;
        
        private string id6_ApplicationName;
        
        private string id9_DriverVersion;
        
        private string id5_Performer;
        
        private string id2_Item;
        
        private string id7_ApplicatiobVersion;
        
        /// <summary>
        /// Top-level entry point. The root must be SystemInfo in no namespace, or the read throws.
        /// If no element is found, null is returned after UnknownNode.
        /// </summary>
        public object Read3_SystemInfo() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == id1_SystemInfo) 
                            && (Reader.NamespaceURI == id2_Item))) {
                    o = this.Read2_SystemInfo(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":SystemInfo");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Reads one SystemInfo. The same id1_SystemInfo string is used for the root element name
        /// and for the only xsi:type allowed.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo Read2_SystemInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != id1_SystemInfo) 
                            || (xsiType.Namespace != id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil root gives null, as written by Write3_SystemInfo for a null object.
            if ((isNull == true)) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo o = new global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo();
            // One flag per property, in the order ComputerName, InstrumentName, Performer,
            // ApplicationName, ApplicatiobVersion, DriverName, DriverVersion. Only the first
            // occurrence of each element is kept.
            bool[] paramsRead = new bool[7];
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // <SystemInfo/> gives an object with none of the seven properties assigned by this
            // method.
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == id3_ComputerName)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // ReadElementString returns "" for an empty element. So <ComputerName/>
                        // sets an empty string, while a missing element leaves the property
                        // unassigned.
                        o.@ComputerName = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == id4_InstrumentName)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@InstrumentName = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && (Reader.LocalName == id5_Performer)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@Performer = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && (Reader.LocalName == id6_ApplicationName)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@ApplicationName = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && (Reader.LocalName == id7_ApplicatiobVersion)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@ApplicatiobVersion = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && (Reader.LocalName == id8_DriverName)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@DriverName = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && (Reader.LocalName == id9_DriverVersion)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@DriverVersion = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else {
                        // Unknown children, and repeats of an already-read element, are passed to
                        // UnknownNode and skipped, so the read goes on.
                        UnknownNode(((object)(o)), @":ComputerName, :InstrumentName, :Performer, :ApplicationName, :ApplicatiobVersion, :DriverName, :DriverVersion");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":ComputerName, :InstrumentName, :Performer, :ApplicationName, :ApplicatiobVersion, :DriverName, :DriverVersion");
                }
                Reader.MoveToContent();
                // Throws if an iteration did not move the reader, so the loop cannot spin on input
                // that stops it from advancing.
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Stores all nine names through the name table. id2_Item is the empty namespace that every
        /// match here requires.
        /// </summary>
        protected override void InitIDs() {
            this.id8_DriverName = Reader.NameTable.Add(@"DriverName");
            this.id1_SystemInfo = Reader.NameTable.Add(@"SystemInfo");
            this.id4_InstrumentName = Reader.NameTable.Add(@"InstrumentName");
            this.id3_ComputerName = Reader.NameTable.Add(@"ComputerName");
            this.id6_ApplicationName = Reader.NameTable.Add(@"ApplicationName");
            this.id9_DriverVersion = Reader.NameTable.Add(@"DriverVersion");
            this.id5_Performer = Reader.NameTable.Add(@"Performer");
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id7_ApplicatiobVersion = Reader.NameTable.Add(@"ApplicatiobVersion");
        }
    }
    
    /// <summary>
    /// Ties the base XmlSerializer to the SystemInfo reader and writer.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemInfo();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemInfo();
        }
    }

    /// <summary>
    /// Serializer for SystemInfo. It forwards to Write3_SystemInfo and Read3_SystemInfo.
    /// </summary>
    public sealed class SystemInfoSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Accepts only a SystemInfo start element in no namespace.
            return xmlReader.IsStartElement(@"SystemInfo", @"");
        }
        
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemInfo)(writer)).Write3_SystemInfo(objectToSerialize);
        }
        
        /// <summary>
        /// Returns the object from Read3_SystemInfo, or null for a nil or missing root.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemInfo)(reader)).Read3_SystemInfo();
        }
    }

    /// <summary>
    /// Lookup surface for SystemInfo. Its key string has a different form from the two other
    /// contracts, but it is the same across its own three tables.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        private global::System.Collections.Hashtable readMethods = null;
        
        private global::System.Collections.Hashtable writeMethods = null;
        
        private global::System.Collections.Hashtable typedSerializers = null;
        
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSystemInfo();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSystemInfo();
            }
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Key shared with WriteMethods and TypedSerializers below. All three must use
                    // this same string for lookups to agree.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.SystemInfo::"] = @"Read3_SystemInfo";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.SystemInfo::"] = @"Write3_SystemInfo";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.SystemInfo::", new SystemInfoSerializer());
                    // Keeps any table stored after the first null check, and discards _tmp.
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Only the exact SystemInfo type is accepted. Subclasses get false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Gives a new SystemInfoSerializer for exactly SystemInfo, and null for anything else.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo))) {
                return new SystemInfoSerializer();
            }
            return null;
        }
    }
}
