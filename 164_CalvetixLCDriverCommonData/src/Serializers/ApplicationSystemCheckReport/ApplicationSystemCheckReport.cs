/*
 * Reads an ApplicationSystemCheckReport object tree from XML and plugs that reader, together with
 * the XmlSerializationWriterApplicationSystemCheckReport writer, into XmlSerializer.
 * Read6_ApplicationSystemCheckReport checks the root element, and Read5 builds the report and
 * hands its SystemInfo, CheckSummary and CBMResult children to Read2, Read3 and Read4, each of
 * which fills string properties from child element text. Element names are compared by reference
 * against strings that InitIDs puts into the reader's NameTable, so InitIDs must run on the same
 * reader before any Read method. XmlSerializer1 and ApplicationSystemCheckReportSerializer route
 * Serialize and Deserialize to these methods, and XmlSerializerContract lists them in lookup
 * tables that share one type key.
 */
using System.Xml.Serialization;
using System;
using System.Xml;
using System.Collections;
using System.Xml.Schema;
using System.CodeDom.Compiler;

namespace Calvetix.LCDriver.CommonData.Serializers.ApplicationSystemCheckReport {
    /// <summary>
    /// Turns the reader's current position into report objects, one method per XML type; each
    /// method reads its own element and leaves the reader after that element's end tag.
    /// </summary>
    public class XmlSerializationReaderApplicationSystemCheckReport : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each id field holds the atomized instance of one element or type name, set in InitIDs;
        /// until then they are null and no name comparison below can match.
        /// </summary>
        private string id9_Result;
        private string id15_DriverName;
        private string id3_SystemInfo;
        private string id11_InstrumentName;
        private string id7_ApplicationSystemCheckSummary;
        private string id4_CheckSummary;
        private string id13_ApplicationName;
        private string id8_DateChecked;
        private string id5_CBMResult;
        private string id16_DriverVersion;
        private string id10_ComputerName;
        private string id2_Item;
        private string id14_ApplicationVersion;
        private string id6_XML;
        private string id12_Performer;
        private string id1_ApplicationSystemCheckReport;

        /// <summary>
        /// Entry point used by Deserialize: returns the report, or null when the root element is
        /// xsi:nil or the reader is not positioned on an element.
        /// </summary>
        public object Read6_ApplicationSystemCheckReport() {
            object o = null;
            Reader.MoveToContent();
            // A non-element at the root, such as the end of an empty document, is passed to
            // UnknownNode and the method returns null instead of throwing.
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // The casts to object force reference comparison, which is valid only because
                // LocalName and NamespaceURI come from the same NameTable that InitIDs filled.
                if (((object)((object)Reader.LocalName) == (object)id1_ApplicationSystemCheckReport) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                    o = Read5_ApplicationSystemCheckReport(true, true);
                }
                else {
                    // Any other root element is an error rather than something to skip, so the
                    // caller gets an exception.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":ApplicationSystemCheckReport");
            }
            return (object)o;
        }

        /// <summary>
        /// Builds one report from the current element; isNullable lets xsi:nil produce null, and
        /// checkType rejects an xsi:type naming another type.
        /// </summary>
        Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport Read5_ApplicationSystemCheckReport(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull is checked before the type test, but the null result is returned only after
            // an xsi:type that does not match has already thrown.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // No xsi:type, or one naming ApplicationSystemCheckReport in the id2_Item
                // namespace, is accepted; anything else throws CreateUnknownTypeException.
                if (((object)xsiType == (object)null) || ((object)xsiType.Name == (object)id1_ApplicationSystemCheckReport && (object)xsiType.Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport o = new Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport();
            // One flag per child (SystemInfo, CheckSummary, CBMResult) so each is taken at most
            // once; a second SystemInfo, for example, falls to UnknownNode and the first value
            // stays.
            bool[] paramsRead = new bool[3];
            // The report has no attributes to map, so every attribute other than a namespace
            // declaration is passed to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element such as <ApplicationSystemCheckReport/> yields a report whose three
            // properties keep their constructor values.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Children may appear in any order; the loop runs until the parent's end tag or the
            // end of input.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)((object)Reader.LocalName) == (object)id3_SystemInfo) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        // The children are read with isNullable false, so an xsi:nil on them is
                        // not treated as null here.
                        o.SystemInfo = Read2_SystemInfo(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)((object)Reader.LocalName) == (object)id4_CheckSummary) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        o.CheckSummary = Read3_ApplicationSystemCheckSummary(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)((object)Reader.LocalName) == (object)id5_CBMResult) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        o.CBMResult = Read4_CBMResult(false, true);
                        paramsRead[2] = true;
                    }
                    else {
                        UnknownNode((object)o, @":SystemInfo, :CheckSummary, :CBMResult");
                    }
                }
                else {
                    // Text, CDATA and other non-element nodes between children are also handed to
                    // UnknownNode.
                    UnknownNode((object)o, @":SystemInfo, :CheckSummary, :CBMResult");
                }
                Reader.MoveToContent();
                // CheckReaderCount compares ReaderCount with its value on the last pass, which
                // guards against a loop that stops advancing the reader.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the report's end tag so the caller resumes after it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a CBMResult element whose only mapped child is XML; a missing XML child leaves
        /// that property at its constructor value.
        /// </summary>
        Calvetix.LCDriver.CommonData.CBMResult Read4_CBMResult(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == (object)null) || ((object)xsiType.Name == (object)id5_CBMResult && (object)xsiType.Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.CBMResult o = new Calvetix.LCDriver.CommonData.CBMResult();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)((object)Reader.LocalName) == (object)id6_XML) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            // ReadElementString returns the element's text and moves past it;
                            // child elements inside XML make XmlReader throw rather than being
                            // kept as markup.
                            o.XML = Reader.ReadElementString();
                        }
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":XML");
                    }
                }
                else {
                    UnknownNode((object)o, @":XML");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads the check summary: DateChecked and Result are both kept as the raw element text,
        /// with no date or value parsing.
        /// </summary>
        Calvetix.LCDriver.CommonData.ApplicationSystemCheckSummary Read3_ApplicationSystemCheckSummary(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == (object)null) || ((object)xsiType.Name == (object)id7_ApplicationSystemCheckSummary && (object)xsiType.Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.ApplicationSystemCheckSummary o = new Calvetix.LCDriver.CommonData.ApplicationSystemCheckSummary();
            // Index 0 tracks DateChecked and index 1 tracks Result.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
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
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Each branch tests its flag first, so a repeated DateChecked goes to
                    // UnknownNode instead of overwriting the earlier value.
                    if (!paramsRead[0] && ((object)((object)Reader.LocalName) == (object)id8_DateChecked) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.DateChecked = Reader.ReadElementString();
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)((object)Reader.LocalName) == (object)id9_Result) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.Result = Reader.ReadElementString();
                        }
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, @":DateChecked, :Result");
                    }
                }
                else {
                    UnknownNode((object)o, @":DateChecked, :Result");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads SystemInfo, mapping seven text children to string properties; the flag array below
        /// follows the order of the branches in the loop.
        /// </summary>
        Calvetix.LCDriver.CommonData.SystemInfo Read2_SystemInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == (object)null) || ((object)xsiType.Name == (object)id3_SystemInfo && (object)xsiType.Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.SystemInfo o = new Calvetix.LCDriver.CommonData.SystemInfo();
            // Seven flags, indexed 0 through 6 for ComputerName, InstrumentName, Performer,
            // ApplicationName, ApplicationVersion, DriverName and DriverVersion.
            bool[] paramsRead = new bool[7];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)((object)Reader.LocalName) == (object)id10_ComputerName) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            // An empty element such as <ComputerName/> yields an empty string.
                            o.ComputerName = Reader.ReadElementString();
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)((object)Reader.LocalName) == (object)id11_InstrumentName) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.InstrumentName = Reader.ReadElementString();
                        }
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)((object)Reader.LocalName) == (object)id12_Performer) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.Performer = Reader.ReadElementString();
                        }
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)((object)Reader.LocalName) == (object)id13_ApplicationName) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.ApplicationName = Reader.ReadElementString();
                        }
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)((object)Reader.LocalName) == (object)id14_ApplicationVersion) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.ApplicationVersion = Reader.ReadElementString();
                        }
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)((object)Reader.LocalName) == (object)id15_DriverName) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.DriverName = Reader.ReadElementString();
                        }
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)((object)Reader.LocalName) == (object)id16_DriverVersion) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.DriverVersion = Reader.ReadElementString();
                        }
                        paramsRead[6] = true;
                    }
                    else {
                        // The expected-names list passed to UnknownNode covers all seven children
                        // whether or not each has already been read.
                        UnknownNode((object)o, @":ComputerName, :InstrumentName, :Performer, :ApplicationName, :ApplicationVersion, :DriverName, :DriverVersion");
                    }
                }
                else {
                    UnknownNode((object)o, @":ComputerName, :InstrumentName, :Performer, :ApplicationName, :ApplicationVersion, :DriverName, :DriverVersion");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// No callbacks are registered because none of these types need custom read handlers.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Adding each name to the reader's NameTable returns its shared atom, which is what makes
        /// the reference comparisons in the Read methods work.
        /// </summary>
        protected override void InitIDs() {
            id9_Result = Reader.NameTable.Add(@"Result");
            id15_DriverName = Reader.NameTable.Add(@"DriverName");
            id3_SystemInfo = Reader.NameTable.Add(@"SystemInfo");
            id11_InstrumentName = Reader.NameTable.Add(@"InstrumentName");
            id7_ApplicationSystemCheckSummary = Reader.NameTable.Add(@"ApplicationSystemCheckSummary");
            id4_CheckSummary = Reader.NameTable.Add(@"CheckSummary");
            id13_ApplicationName = Reader.NameTable.Add(@"ApplicationName");
            id8_DateChecked = Reader.NameTable.Add(@"DateChecked");
            id5_CBMResult = Reader.NameTable.Add(@"CBMResult");
            id16_DriverVersion = Reader.NameTable.Add(@"DriverVersion");
            id10_ComputerName = Reader.NameTable.Add(@"ComputerName");
            // id2_Item is used as the namespace in every name and xsi:type check above.
            id2_Item = Reader.NameTable.Add(@"");
            id14_ApplicationVersion = Reader.NameTable.Add(@"ApplicationVersion");
            id6_XML = Reader.NameTable.Add(@"XML");
            id12_Performer = Reader.NameTable.Add(@"Performer");
            id1_ApplicationSystemCheckReport = Reader.NameTable.Add(@"ApplicationSystemCheckReport");
        }
    }

    /// <summary>
    /// Base for the typed serializer: it pairs this reader with the
    /// XmlSerializationWriterApplicationSystemCheckReport writer each time XmlSerializer asks for
    /// one.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderApplicationSystemCheckReport();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterApplicationSystemCheckReport();
        }
    }

    /// <summary>
    /// Serializer for the report type alone; any other object passed to Serialize fails inside the
    /// writer method it calls.
    /// </summary>
    public sealed class ApplicationSystemCheckReportSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Tests only the root element's name and namespace, so a true result does not promise
            // the rest of the document will read without error.
            return xmlReader.IsStartElement(@"ApplicationSystemCheckReport", @"");
        }

        /// <summary>
        /// The cast works only with a writer from CreateWriter, which is the
        /// XmlSerializationWriterApplicationSystemCheckReport type.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterApplicationSystemCheckReport)writer).Write6_ApplicationSystemCheckReport(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // Returns null for a nil or missing root, as Read6 does.
            return ((XmlSerializationReaderApplicationSystemCheckReport)reader).Read6_ApplicationSystemCheckReport();
        }
    }

    /// <summary>
    /// Lets XmlSerializer find this reader, writer and serializer for ApplicationSystemCheckReport
    /// without building its own.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Each get creates a new reader, and the writer below does the same, so no reader or
        /// writer state is shared between calls.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderApplicationSystemCheckReport(); } }
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterApplicationSystemCheckReport(); } }
        /// <summary>
        /// Built on first use and cached; like writeMethods and typedSerializers, it stays null
        /// until its property is read.
        /// </summary>
        System.Collections.Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key string names the mapped type and root element; the same key is used
                    // in ReadMethods, WriteMethods and TypedSerializers.
                    _tmp[@"Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport::ApplicationSystemCheckReport:True:"] = @"Read6_ApplicationSystemCheckReport";
                    // The second null check keeps a table that another call assigned in the
                    // meantime, so the cached table is never replaced once set.
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        System.Collections.Hashtable writeMethods = null;
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Maps the same key to the write method the writer class uses for the root
                    // element.
                    _tmp[@"Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport::ApplicationSystemCheckReport:True:"] = @"Write6_ApplicationSystemCheckReport";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        System.Collections.Hashtable typedSerializers = null;
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Stores one serializer instance per key, and callers that use this table
                    // share it.
                    _tmp.Add(@"Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport::ApplicationSystemCheckReport:True:", new ApplicationSystemCheckReportSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Exact type equality, so a class derived from ApplicationSystemCheckReport is reported as
        /// not serializable here.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport)) return true;
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Unlike TypedSerializers, this returns a new serializer on each call, and null for
            // any other type.
            if (type == typeof(Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport)) return new ApplicationSystemCheckReportSerializer();
            return null;
        }
    }
}
