/*
 * Converts three CommonData types (SystemCheckReportData, SystemCheckProgress and ResultData) to
 * and from XML, each in its own namespace. In each namespace an abstract XmlSerializer1 supplies a
 * reader and a writer, a sealed serializer sends Serialize and Deserialize to one top-level write
 * or read method, and an XmlSerializerContract maps string keys to those method names and
 * serializers. On write, a top-level method handles a null root and then calls a per-type method
 * that emits child elements. On read, a top-level method checks the root name and then calls a
 * per-type method that fills a new instance child by child, comparing names against strings that
 * InitIDs stored first.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CommonData.Serializers.SystemCheckReportData {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using Calvetix.LCDriver.CommonData;
    
    
    /// <summary>
    /// Gives the base XmlSerializer a new report reader or writer on each call, so no reader or
    /// writer state carries over between calls. Each namespace declares its own XmlSerializer1, and
    /// the namespace keeps the three classes apart.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckReportData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckReportData();
        }
    }

    public sealed class SystemCheckReportDataSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // IsStartElement first moves past whitespace, comments and processing instructions, so
            // leading nodes of that kind do not make this return false; any other root element
            // name does.
            return xmlReader.IsStartElement(@"SystemCheckReport", @"");
        }

        /// <summary>
        /// The cast assumes the writer came from CreateWriter above; a writer of another class
        /// would fail with InvalidCastException here.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckReportData)writer).Write11_SystemCheckReport(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // Returns whatever the top-level read method yields, so a document whose root is not
            // an element can give null rather than an exception.
            return ((XmlSerializationReaderSystemCheckReportData)reader).Read11_SystemCheckReport();
        }
    }

    /// <summary>
    /// Lets XmlSerializer find the report serializer by type or by key string. Within this class,
    /// the same key string is used in all three tables.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// These three tables start null and are built on the first read of the matching property.
        /// </summary>
        global::System.Collections.Hashtable readMethods = null;
        global::System.Collections.Hashtable writeMethods = null;
        global::System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Each get returns a new instance, so two callers never share one reader's position or
        /// name fields.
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
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((readMethods == null)) {
                    // Builds the table in a local first and publishes it only if the field is
                    // still null, so a table that is already stored is not replaced.
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value is a method name held as text, so it must match the read method's
                    // name exactly or lookup by name finds nothing.
                    _tmp[@"Calvetix.LCDriver.CommonData.SystemCheckReportData::SystemCheckReport:True:"] = @"Read11_SystemCheckReport";
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                return readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.SystemCheckReportData::SystemCheckReport:True:"] = @"Write11_SystemCheckReport";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return writeMethods;
            }
        }
        
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Add would throw on a duplicate key; with one entry per new table that cannot
                    // happen here.
                    _tmp.Add(@"Calvetix.LCDriver.CommonData.SystemCheckReportData::SystemCheckReport:True:", new SystemCheckReportDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// Tests for exact type equality, so a class derived from SystemCheckReportData returns
        /// false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.SystemCheckReportData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Any type other than SystemCheckReportData gets null, not an exception, so callers must
        /// check the result.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.SystemCheckReportData))) {
                return new SystemCheckReportDataSerializer();
            }
            return null;
        }
    }
}

namespace Calvetix.LCDriver.CommonData.Serializers.SystemCheckProgress {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using System.Collections;
    using Calvetix.LCDriver.CommonData;
    
    
    /// <summary>
    /// Writes a SystemCheckProgress as a Progress root element with CurrentStep and CurrentElapsed
    /// children.
    /// </summary>
    public class XmlSerializationWriterSystemCheckProgress : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point for the serializer, which passes the object as a plain object and casts it
        /// here.
        /// </summary>
        public void Write3_Progress(object o) {
            WriteStartDocument();
            // A null root still yields a document: a Progress element marked with xsi:nil, which
            // the reader's ReadNull turns back into null.
            if ((o == null)) {
                WriteNullTagLiteral(@"Progress", @"");
                return;
            }
            TopLevelElement();
            // needType is false, so the object must be exactly SystemCheckProgress; a derived
            // instance throws at the type check below.
            this.Write2_SystemCheckProgress(@"Progress", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckProgress)o), true, false);
        }
        
        /// <summary>
        /// n and ns name the element; isNullable decides whether null writes a nil element or
        /// nothing at all, and needType decides whether xsi:type is written.
        /// </summary>
        void Write2_SystemCheckProgress(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckProgress o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Rejects derived types when no xsi:type will be written, since the reader could not
            // tell them apart and would build the base type.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckProgress)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SystemCheckProgress", @"");
            // XmlConvert writes the number in invariant form, for example CurrentStep 3 becomes
            // <CurrentStep>3</CurrentStep>; Raw skips escaping, which digits and a minus sign
            // never need.
            WriteElementStringRaw(@"CurrentStep", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.CurrentStep)));
            WriteElementStringRaw(@"CurrentElapsed", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.CurrentElapsed)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Left empty: nothing is written through id or href references.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

    /// <summary>
    /// Reads a Progress root back into a new SystemCheckProgress, taking each known child at most
    /// once.
    /// </summary>
    public class XmlSerializationReaderSystemCheckProgress : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Names stored in the reader's NameTable by InitIDs; the comparisons below use reference
        /// equality, which holds only because the reader returns the same atomized strings.
        /// </summary>
        System.String id5_CurrentElapsed;
        System.String id3_SystemCheckProgress;
        System.String id1_Progress;
        System.String id2_Item;
        System.String id4_CurrentStep;
        
        /// <summary>
        /// If the first content node is not an element, it goes to UnknownNode and null is
        /// returned; an element with any other name throws instead.
        /// </summary>
        public object Read3_Progress() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object) Reader.LocalName == (object)id1_Progress) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Both flags are true, so a nil root gives null and an xsi:type naming some
                    // other type throws.
                    o = Read2_SystemCheckProgress(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":Progress");
            }
            return (object)o;
        }
        
        global::Calvetix.LCDriver.CommonData.SystemCheckProgress Read2_SystemCheckProgress(bool isNullable, bool checkType) {
            // Reads the xsi:type attribute only when checkType is set, and gives null when the
            // attribute is absent.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull returns true for xsi:nil="true" and reads past that element, so nothing
            // further is read for it.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Accepts no xsi:type, or one naming SystemCheckProgress in the id2_Item
                // namespace; any other name throws, and this check runs before the null return, so
                // a nil element with a foreign type still fails.
                if (xsiType == null || ((object)((XmlQualifiedName)xsiType).Name == (object)id3_SystemCheckProgress) && ((object)((XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException((XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.SystemCheckProgress o;
            o = new global::Calvetix.LCDriver.CommonData.SystemCheckProgress();
            // One flag per child: index 0 for CurrentStep, 1 for CurrentElapsed. A second
            // CurrentStep element finds its flag set and goes to UnknownNode, so the first value
            // is kept.
            bool[] paramsRead = new bool[2];
            // Every attribute except namespace declarations is passed to UnknownNode;
            // MoveToElement then returns the reader to the element before its content is checked.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <Progress/> returns the new instance untouched, so both fields keep the
            // values the constructor gave them.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Stops at the closing tag or at end of input, whichever comes first; child order does
            // not matter, so CurrentElapsed may come before CurrentStep.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_CurrentStep) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToInt32 throws for text that is not an integer or is outside
                        // Int32, for example "3000000000", and that error ends the whole read.
                        o.CurrentStep = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id5_CurrentElapsed) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.CurrentElapsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        // Unknown elements and elements already read go through UnknownNode, which
                        // reads past them so the loop can go on.
                        UnknownNode((object)o, @":CurrentStep, :CurrentElapsed");
                    }
                }
                else {
                    // Text, CDATA and other non-element content between the children is sent to
                    // UnknownNode in the same way.
                    UnknownNode((object)o, @":CurrentStep, :CurrentElapsed");
                }
                Reader.MoveToContent();
                // Stops the loop from spinning if an iteration did not advance the reader.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing Progress tag, leaving the reader on the node after it.
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Called before reading starts, so the id fields are set before any comparison. Adding to
        /// the reader's own NameTable returns the very string instances the reader later reports.
        /// </summary>
        protected override void InitIDs() {
            id5_CurrentElapsed = Reader.NameTable.Add(@"CurrentElapsed");
            id3_SystemCheckProgress = Reader.NameTable.Add(@"SystemCheckProgress");
            id1_Progress = Reader.NameTable.Add(@"Progress");
            id2_Item = Reader.NameTable.Add(@"");
            id4_CurrentStep = Reader.NameTable.Add(@"CurrentStep");
        }
    }

    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckProgress();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckProgress();
        }
    }

    public sealed class SystemCheckProgressSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"Progress", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckProgress)writer).Write3_Progress(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemCheckProgress)reader).Read3_Progress();
        }
    }

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        global::System.Collections.Hashtable readMethods = null;
        global::System.Collections.Hashtable writeMethods = null;
        global::System.Collections.Hashtable typedSerializers = null;
        
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { 
            get { 
                return new XmlSerializationReaderSystemCheckProgress(); 
            } 
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { 
            get { 
                return new XmlSerializationWriterSystemCheckProgress(); 
            } 
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.SystemCheckProgress::Progress:True:"] = @"Read3_Progress";
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                return readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.SystemCheckProgress::Progress:True:"] = @"Write3_Progress";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return writeMethods;
            }
        }
        
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.LCDriver.CommonData.SystemCheckProgress::Progress:True:", new SystemCheckProgressSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.SystemCheckProgress))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.SystemCheckProgress))) {
                return new SystemCheckProgressSerializer();
            }
            return null;
        }
    }
}

namespace Calvetix.LCDriver.CommonData.Serializers.ResultData {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using System.Collections;
    using Calvetix.LCDriver.CommonData;
    
    
    /// <summary>
    /// Writes a ResultData as a ResultData root element with ResourceResult and ResultString text
    /// children.
    /// </summary>
    public class XmlSerializationWriterResultData : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write3_ResultData(object o) {
            WriteStartDocument();
            // A null root becomes a nil ResultData element, which Read2_ResultData maps back to
            // null.
            if ((o == null)) {
                WriteNullTagLiteral(@"ResultData", @"");
                return;
            }
            TopLevelElement();
            // needType is false, so only an exact ResultData is accepted; a derived instance
            // throws in Write2_ResultData.
            this.Write2_ResultData(@"ResultData", @"", ((global::Calvetix.LCDriver.CommonData.ResultData)o), true, false);
        }
        
        void Write2_ResultData(string n, string ns, global::Calvetix.LCDriver.CommonData.ResultData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // A derived ResultData throws here, because without xsi:type the reader would build
            // the base class and lose the subtype.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.ResultData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ResultData", @"");
            // The strings are escaped as text; a null property writes no element at all, so on
            // read that property keeps its constructor value.
            WriteElementString(@"ResourceResult", @"", ((global::System.String)o.ResourceResult));
            WriteElementString(@"ResultString", @"", ((global::System.String)o.ResultString));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Left empty: nothing is written through id or href references.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

    /// <summary>
    /// Reads a ResultData root back into a new instance, setting ResourceResult and ResultString
    /// from their child elements.
    /// </summary>
    public class XmlSerializationReaderResultData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Atomized names from InitIDs; id1_ResultData serves as both the element name and the
        /// accepted xsi:type name, since both are the same text.
        /// </summary>
        System.String id2_Item;
        System.String id4_ResultString;
        System.String id1_ResultData;
        System.String id3_ResourceResult;
        
        /// <summary>
        /// A non-element first node gives null through UnknownNode; a root element with another
        /// name throws.
        /// </summary>
        public object Read3_ResultData() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object) Reader.LocalName == (object)id1_ResultData) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Both flags are true: a nil root returns null and a foreign xsi:type throws.
                    o = Read2_ResultData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":ResultData");
            }
            return (object)o;
        }
        
        global::Calvetix.LCDriver.CommonData.ResultData Read2_ResultData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // When xsi:nil is true, ReadNull also reads past the element, so nothing more is read
            // for it.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // No xsi:type, or one naming ResultData in the id2_Item namespace, is accepted;
                // the check runs before the null return, so a nil element with another type still
                // throws.
                if (xsiType == null || ((object)((XmlQualifiedName)xsiType).Name == (object)id1_ResultData) && ((object)((XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException((XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.CommonData.ResultData o;
            o = new global::Calvetix.LCDriver.CommonData.ResultData();
            // Index 0 marks ResourceResult and index 1 ResultString; a repeat of either goes to
            // UnknownNode and the first value stays.
            bool[] paramsRead = new bool[2];
            // Attributes other than namespace declarations are reported through UnknownNode and do
            // not change the object.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <ResultData/> yields an instance whose strings keep their constructor
            // values.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Loops until the closing tag or end of input; the two children may come in either
            // order.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_ResourceResult) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the text content, for example
                        // <ResourceResult>OK</ResourceResult> gives "OK", and an empty child gives
                        // an empty string rather than null; a child holding nested elements
                        // throws.
                        o.ResourceResult = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id4_ResultString) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ResultString = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else {
                        // Unknown or repeated child elements are read past by UnknownNode so
                        // parsing can go on.
                        UnknownNode((object)o, @":ResourceResult, :ResultString");
                    }
                }
                else {
                    // Non-element content such as stray text is reported and read past the same
                    // way.
                    UnknownNode((object)o, @":ResourceResult, :ResultString");
                }
                Reader.MoveToContent();
                // Stops the loop from spinning when an iteration leaves the reader where it was.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Reads the closing ResultData tag before the filled instance is returned.
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Runs before any read method, so the reference comparisons above meet the same string
        /// instances the reader produces.
        /// </summary>
        protected override void InitIDs() {
            id2_Item = Reader.NameTable.Add(@"");
            id4_ResultString = Reader.NameTable.Add(@"ResultString");
            id1_ResultData = Reader.NameTable.Add(@"ResultData");
            id3_ResourceResult = Reader.NameTable.Add(@"ResourceResult");
        }
    }

    /// <summary>
    /// Supplies the ResultData reader and writer to the base XmlSerializer, a new one on each call.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderResultData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterResultData();
        }
    }

    public sealed class ResultDataSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // IsStartElement skips leading whitespace and comments first; any other root name
            // returns false.
            return xmlReader.IsStartElement(@"ResultData", @"");
        }

        /// <summary>
        /// Assumes the writer came from CreateWriter; another writer class would cause
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterResultData)writer).Write3_ResultData(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderResultData)reader).Read3_ResultData();
        }
    }

    /// <summary>
    /// Maps the ResultData key to its read and write method names and its serializer; all three
    /// tables share one key string.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        global::System.Collections.Hashtable readMethods = null;
        global::System.Collections.Hashtable writeMethods = null;
        global::System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// A new reader on each get, so no position or name fields are shared between reads.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { 
            get { 
                return new XmlSerializationReaderResultData(); 
            } 
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { 
            get { 
                return new XmlSerializationWriterResultData(); 
            } 
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((readMethods == null)) {
                    // The table is built in a local and stored only while the field is still null,
                    // so a stored table is never replaced.
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.ResultData::"] = @"Read3_ResultData";
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                return readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((writeMethods == null)) {
                    // The stored value is the write method's name as text and must match
                    // Write3_ResultData exactly.
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.ResultData::"] = @"Write3_ResultData";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return writeMethods;
            }
        }
        
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Add would throw on a duplicate key; a new table here holds only this one
                    // entry.
                    _tmp.Add(@"Calvetix.LCDriver.CommonData.ResultData::", new ResultDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type match only: a class derived from ResultData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.ResultData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Any other type yields null, so callers need to check the result before using it.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CommonData.ResultData))) {
                return new ResultDataSerializer();
            }
            return null;
        }
    }
}

#pragma warning restore 1591
