/*
 * Turns a TimeTable XML document into a SystemCheckTimeTable object and connects this reader and
 * its writer to XmlSerializer. Read4_TimeTable checks the root element and calls
 * Read3_SystemCheckTimeTable. That method collects Component elements inside Components into an
 * array, calling Read2_SystemCheckComponent for each to read its Name and EstimatedTime. Every
 * name comparison is a reference comparison against strings that InitIDs has atomized in the
 * reader's name table, so InitIDs must run first. SystemCheckTimeTableSerializer and
 * XmlSerializerContract expose this pair for the SystemCheckTimeTable type only.
 */
namespace Calvetix.LCDriver.CommonData.Serializers.SystemCheckTimeTable {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationReaderSystemCheckTimeTable : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Atomized element and type names, filled in by InitIDs. id2_Item is the empty namespace
        /// that all names here are matched against.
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
        /// The root element must be TimeTable in the empty namespace, or an exception is thrown. A
        /// non-element first node is reported as unknown and the method returns null.
        /// </summary>
        public object Read4_TimeTable() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Reference equality works because LocalName and NamespaceURI are taken from the
                // same name table that holds the id strings.
                if (((object)(Reader.LocalName) == (object)(this.id1_TimeTable) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    o = this.Read3_SystemCheckTimeTable(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, @":TimeTable");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Reads the TimeTable element into a SystemCheckTimeTable. It returns null for xsi:nil,
        /// and a default object for an empty element or one whose only content is unknown nodes.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable Read3_SystemCheckTimeTable(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !(xsiType == null))) {
                // The xsi:type check expects the type name SystemCheckTimeTable, which differs
                // from the root element name TimeTable. A document carrying xsi:type="TimeTable"
                // throws here.
                if (((object)(xsiType.Name) != (object)(this.id3_SystemCheckTimeTable) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable o = new global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable();
            bool[] paramsRead = new bool[1];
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
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Components has no read-once flag. If it appears twice, the second array
                    // replaces the first.
                    if (((object)(Reader.LocalName) == (object)(this.id4_Components) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // A nil Components element is consumed without assigning anything, so
                        // Components keeps whatever value the constructor gave it.
                        if (!ReadNull()) {
                            global::Calvetix.LCDriver.CommonData.SystemCheckComponent[] a_0 = null;
                            int ca_0 = 0;
                            // An empty Components element leaves a_0 null and ca_0 at 0, and
                            // ShrinkArray below still produces an array from them.
                            if (Reader.IsEmptyElement) {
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
                                        if (((object)(Reader.LocalName) == (object)(this.id5_Component) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            // EnsureArrayIndex grows a_0 as needed so that index
                                            // ca_0 is valid. a_0 can therefore have spare slots
                                            // beyond the real count.
                                            a_0 = ((global::Calvetix.LCDriver.CommonData.SystemCheckComponent[])(EnsureArrayIndex(a_0, ca_0, typeof(global::Calvetix.LCDriver.CommonData.SystemCheckComponent))));
                                            // A nil Component comes back as null and is stored as
                                            // a null entry rather than being skipped.
                                            a_0[ca_0++] = this.Read2_SystemCheckComponent(true, true);
                                        }
                                        else {
                                            // Any child other than Component, including text, is
                                            // reported and ignored, and does not add an array
                                            // entry.
                                            this.UnknownNode(null, @":Component");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, @":Component");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            // Trims the array to the ca_0 entries actually read. For example,
                            // three Component elements give an array of length 3. With isNullable
                            // false, an empty Components element gives an empty array rather than
                            // null.
                            o.Components = ((global::Calvetix.LCDriver.CommonData.SystemCheckComponent[])(ShrinkArray(a_0, ca_0, typeof(global::Calvetix.LCDriver.CommonData.SystemCheckComponent), false)));
                        }
                    }
                    else {
                        UnknownNode(((object)(o)), @":Components");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Components");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one Component element. xsi:type, if present, must be SystemCheckComponent. Name
        /// and EstimatedTime may appear in either order, and each is taken only once.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.SystemCheckComponent Read2_SystemCheckComponent(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && !(xsiType == null))) {
                if (((object)(xsiType.Name) != (object)(this.id6_SystemCheckComponent) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.LCDriver.CommonData.SystemCheckComponent o = new global::Calvetix.LCDriver.CommonData.SystemCheckComponent();
            bool[] paramsRead = new bool[2];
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
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Once paramsRead[0] is set, a second Name element fails this test and falls
                    // through to UnknownNode.
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id7_Name) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.Name = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id8_EstimatedTime) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // EstimatedTime must be a plain integer string. For example, "120" becomes
                        // 120, while "" or "1.5" makes XmlConvert.ToInt32 throw and stops the
                        // whole read.
                        o.EstimatedTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        // Unexpected or repeated children are passed to UnknownNode together with
                        // the expected names, and reading continues.
                        UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                }
                Reader.MoveToContent();
                // Lets the base class stop a loop in which the reader has stopped advancing.
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds each name to the reader's name table and keeps the returned instance, which the
        /// reference comparisons above depend on.
        /// </summary>
        protected override void InitIDs() {
            this.id7_Name = Reader.NameTable.Add(@"Name");
            this.id1_TimeTable = Reader.NameTable.Add(@"TimeTable");
            this.id8_EstimatedTime = Reader.NameTable.Add(@"EstimatedTime");
            this.id3_SystemCheckTimeTable = Reader.NameTable.Add(@"SystemCheckTimeTable");
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id4_Components = Reader.NameTable.Add(@"Components");
            this.id6_SystemCheckComponent = Reader.NameTable.Add(@"SystemCheckComponent");
            this.id5_Component = Reader.NameTable.Add(@"Component");
        }
    }
    
    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// A new reader or writer is created per call, so no state is shared between operations.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckTimeTable();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckTimeTable();
        }
    }
    
    /// <remarks/>
    public sealed class SystemCheckTimeTableSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Accepts any start element named TimeTable in the empty namespace without looking at
            // its content.
            return xmlReader.IsStartElement(@"TimeTable", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckTimeTable)(writer)).Write4_TimeTable(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemCheckTimeTable)(reader)).Read4_TimeTable();
        }
    }
    
    /// <remarks/>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Filled in lazily by the property getters below, and kept once assigned.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSystemCheckTimeTable();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSystemCheckTimeTable();
            }
        }
        
        /// <summary>
        /// Builds the map in a local and assigns it only if the field is still null, so later
        /// callers all see the first table that was stored.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.SystemCheckTimeTable::TimeTable:True:"] = @"Read4_TimeTable";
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
                    _tmp_0[@"Calvetix.LCDriver.CommonData.SystemCheckTimeTable::TimeTable:True:"] = @"Write4_TimeTable";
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
                    _tmp_1.Add(@"Calvetix.LCDriver.CommonData.SystemCheckTimeTable::TimeTable:True:", new SystemCheckTimeTableSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp_1;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Only exactly SystemCheckTimeTable is served; every other type, subclasses included, gets
        /// null.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable))) {
                return new SystemCheckTimeTableSerializer();
            }
            return null;
        }
    }
}
