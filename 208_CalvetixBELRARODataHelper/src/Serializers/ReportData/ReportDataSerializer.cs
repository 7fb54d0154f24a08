/*
 * Reads a ReportType XML document into a ReportData object tree and plugs that reader, with a
 * matching writer, into XmlSerializer. Read8_ReportType checks the root and hands it to
 * Read7_ReportData, which reads the report fields and sends each Section, Parameter and Table
 * child to Read6_SectionData, Read3_ParameterData and Read5_TableData; tables read each Row
 * through Read4_RowData, and sections recurse into further sections. Every name check compares
 * string references against names InitIDs adds to the reader's NameTable, so InitIDs must run on
 * the same reader before any Read method. XmlSerializerContract offers ReportDataSerializer as the
 * serializer for ReportData.
 */
namespace Calvetix.BELRARO.DataHelper.Serializers.ReportData {
    using System.Xml.Serialization;


    /// <summary>
    /// Holds the state of one document read: the atomized names below are filled by InitIDs, and
    /// each ReadN method moves the shared XmlReader forward, leaving it just after the element it
    /// consumed.
    /// </summary>
    public class XmlSerializationReaderReportData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each idN field holds the NameTable instance of the element, attribute or type name it is
        /// named after; the Read methods compare them with == on object references, which matches
        /// only strings that come from that same NameTable.
        /// </summary>
        private string id18_Value;
        
        private string id16_ParameterData;
        
        private string id8_Parameter;
        
        private string id11_ModuleType;
        
        private string id15_RowIndex;
        
        private string id9_Table;
        
        private string id4_schemaVersion;
        
        private string id6_ID;
        
        private string id10_ModuleDisplayName;
        
        private string id3_ReportData;
        
        private string id7_Section;
        
        private string id12_TableData;
        
        private string id14_RowData;
        
        private string id1_ReportType;
        
        private string id17_Unit;
        
        private string id2_Item;
        
        private string id5_Name;
        
        private string id13_Row;
        
        private string id19_SectionData;
        
        /// <summary>
        /// Entry point used by Deserialize. The root must be an element named ReportType in the
        /// namespace id2_Item; an element with any other name throws, and a non-element node is
        /// passed to UnknownNode so that null is returned.
        /// </summary>
        public object Read8_ReportType() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(Reader.LocalName) == (object)(id1_ReportType) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    // The root is read nullable and type-checked, so an xsi:nil root yields null
                    // and an xsi:type other than ReportData throws.
                    o = Read7_ReportData(true, true);
                }
                else {
                    // A wrong element at the root is an error, unlike unexpected children inside
                    // the tree, which are only passed to UnknownNode.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Non-element content where the root should be is reported together with the
                // expected name ReportType.
                UnknownNode(null, ":ReportType");
            }
            return (object)o;
        }
        
        /// <summary>
        /// Reads one ReportData element, starting with the reader on its start tag and leaving the
        /// reader after its end tag.
        /// </summary>
        private Calvetix.BELRARO.DataHelper.ReportData Read7_ReportData(bool isNullable, bool checkType) {
            // xsi:type is read only when checkType is set; Read6_SectionData passes false because
            // it has already matched the type itself.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull reports xsi:nil; the type check below still runs before a nil element
                // returns null.
                isNull = ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    if (((object)(xsiType.Name) != (object)(id3_ReportData) || (object)(xsiType.Namespace) != (object)(id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // A nil result is possible only for the root call, because every nested call passes
            // isNullable false.
            if (isNull) {
                return null;
            }
            // The three lists are created before any child is read, so a ReportData built here
            // never has a null Section, Parameter or Table, even when its element is empty.
            Calvetix.BELRARO.DataHelper.ReportData o = new Calvetix.BELRARO.DataHelper.ReportData();
            if ((o.Section == null)) {
                o.Section = new System.Collections.Generic.List<SectionData>();
            }
            System.Collections.Generic.List<SectionData> a_8_0 = o.Section;
            if ((o.Parameter == null)) {
                o.Parameter = new System.Collections.Generic.List<ParameterData>();
            }
            System.Collections.Generic.List<ParameterData> a_14_0 = o.Parameter;
            if ((o.Table == null)) {
                o.Table = new System.Collections.Generic.List<TableData>();
            }
            System.Collections.Generic.List<TableData> a_21_0 = o.Table;
            // paramsRead marks single-valued members already read: slots 0, 1, 6 and 7 for Name,
            // ID, ModuleDisplayName and ModuleType, and slot 5 for schemaVersion; list members
            // never set a slot because every occurrence is appended.
            bool[] paramsRead = new bool[8];
            // schemaVersion is the only known attribute and is taken once; namespace declarations
            // are skipped and any other attribute goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[5] && ((object)(Reader.LocalName) == (object)(id4_schemaVersion) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    o.SchemaVersion = Reader.Value;
                    paramsRead[5] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)), @":schemaVersion");
                }
            }
            // Returns from the attribute list to the element itself so IsEmptyElement and
            // ReadStartElement test the element and not an attribute.
            Reader.MoveToElement();
            // A self-closing element has no content or end tag; Skip moves past it and the object
            // keeps its defaults and empty lists.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Steps into the content; MoveToContent skips whitespace, comments and processing
            // instructions so the loop starts on a child element or the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = ReaderCount;
            // Loops over the children until the end tag, or until the reader has nothing left,
            // matching each element by local name and namespace through a fixed chain of tests;
            // the order of children in the XML does not matter.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(Reader.LocalName) == (object)(id5_Name) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // A second Name element does not overwrite the first; it is passed to
                        // UnknownNode together with the list of expected names.
                        if (!paramsRead[0]) {
                            {
                                o.Name = Reader.ReadElementString();
                            }
                            paramsRead[0] = true;
                        }
                        else {
                            UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table, :ModuleDisplayName, :ModuleType");
                        }
                    }
                    else {
                        if (((object)(Reader.LocalName) == (object)(id6_ID) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                            if (!paramsRead[1]) {
                                {
                                    o.ID = Reader.ReadElementString();
                                }
                                paramsRead[1] = true;
                            }
                            else {
                                UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table, :ModuleDisplayName, :ModuleType");
                            }
                        }
                        else {
                            if (((object)(Reader.LocalName) == (object)(id7_Section) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                if ((a_8_0 == null)) {
                                    Reader.Skip();
                                }
                                else {
                                    // Each Section element becomes a SectionData appended in
                                    // document order; nested sections are read by the same method
                                    // recursively.
                                    a_8_0.Add(Read6_SectionData(false, true));
                                }
                            }
                            else {
                                if (((object)(Reader.LocalName) == (object)(id8_Parameter) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                    if ((a_14_0 == null)) {
                                        Reader.Skip();
                                    }
                                    else {
                                        // With isNullable false xsi:nil is not checked, so each
                                        // Parameter element yields a ParameterData object or an
                                        // exception.
                                        a_14_0.Add(Read3_ParameterData(false, true));
                                    }
                                }
                                else {
                                    if (((object)(Reader.LocalName) == (object)(id9_Table) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                        if ((a_21_0 == null)) {
                                            Reader.Skip();
                                        }
                                        else {
                                            // Tables go through Read5_TableData, which in turn
                                            // reads their rows.
                                            a_21_0.Add(Read5_TableData(false, true));
                                        }
                                    }
                                    else {
                                        if (((object)(Reader.LocalName) == (object)(id10_ModuleDisplayName) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                            if (!paramsRead[6]) {
                                                {
                                                    // ModuleDisplayName and ModuleType are recognized
                                                    // only on ReportData; inside a Section they are
                                                    // unknown nodes.
                                                    o.ModuleDisplayName = Reader.ReadElementString();
                                                }
                                                paramsRead[6] = true;
                                            }
                                            else {
                                                UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table, :ModuleDisplayName, :ModuleType");
                                            }
                                        }
                                        else {
                                            if (((object)(Reader.LocalName) == (object)(id11_ModuleType) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                                if (!paramsRead[7]) {
                                                    {
                                                        o.ModuleType = Reader.ReadElementString();
                                                    }
                                                    paramsRead[7] = true;
                                                }
                                                else {
                                                    UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table, :ModuleDisplayName, :ModuleType");
                                                }
                                            }
                                            else {
                                                // Any other child element, including a known name in
                                                // a different namespace, goes to UnknownNode.
                                                UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table, :ModuleDisplayName, :ModuleType");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Text directly inside ReportData is also passed to UnknownNode rather than
                    // stored.
                    UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table, :ModuleDisplayName, :ModuleType");
                }
                Reader.MoveToContent();
                // Passes this loop's counters to CheckReaderCount, which the base reader uses to
                // detect a pass that did not move the reader forward.
                CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            // Consumes the end tag so the caller resumes on the next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one Table element: Name and ID once each, any number of Row children, and no
        /// attributes except namespace declarations.
        /// </summary>
        private TableData Read5_TableData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    if (((object)(xsiType.Name) != (object)(id12_TableData) || (object)(xsiType.Namespace) != (object)(id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            // The TableData constructor leaves Row null, so an empty list is put in here; a table
            // read from XML always has a non-null Row, and IsEmpty then depends only on the row
            // count.
            TableData o = new TableData();
            if ((o.Row == null)) {
                o.Row = new System.Collections.Generic.List<RowData>();
            }
            System.Collections.Generic.List<RowData> a_4_0 = o.Row;
            // Only slot 0 for Name and slot 1 for ID are ever set, because Row entries have no
            // limit.
            bool[] paramsRead = new bool[3];
            // Table elements have no known attributes; every attribute that is not a namespace
            // declaration goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty <Table/> still yields a TableData whose Row list exists but holds nothing.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations9 = 0;
            int readerCount9 = ReaderCount;
            // Same child loop as in Read7_ReportData, with only Name, ID and Row recognized.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(Reader.LocalName) == (object)(id5_Name) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        if (!paramsRead[0]) {
                            {
                                o.Name = Reader.ReadElementString();
                            }
                            paramsRead[0] = true;
                        }
                        else {
                            UnknownNode(((object)(o)), @":Name, :ID, :Row");
                        }
                    }
                    else {
                        if (((object)(Reader.LocalName) == (object)(id6_ID) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                            if (!paramsRead[1]) {
                                {
                                    o.ID = Reader.ReadElementString();
                                }
                                paramsRead[1] = true;
                            }
                            else {
                                UnknownNode(((object)(o)), @":Name, :ID, :Row");
                            }
                        }
                        else {
                            if (((object)(Reader.LocalName) == (object)(id13_Row) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                if ((a_4_0 == null)) {
                                    Reader.Skip();
                                }
                                else {
                                    // Each Row element is read by Read4_RowData and appended, so
                                    // rows keep their document order.
                                    a_4_0.Add(Read4_RowData(false, true));
                                }
                            }
                            else {
                                UnknownNode(((object)(o)), @":Name, :ID, :Row");
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Name, :ID, :Row");
                }
                // MoveToContent after each child skips whitespace so the loop test sees the next
                // element or the end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one Row element: at most one RowIndex and any number of Parameter children.
        /// </summary>
        private RowData Read4_RowData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    if (((object)(xsiType.Name) != (object)(id14_RowData) || (object)(xsiType.Namespace) != (object)(id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            // Parameter starts as an empty list, so a row without Parameter children has zero
            // cells rather than a null list.
            RowData o = new RowData();
            if ((o.Parameter == null)) {
                o.Parameter = new System.Collections.Generic.List<ParameterData>();
            }
            System.Collections.Generic.List<ParameterData> a_3_0 = o.Parameter;
            // Slot 0 guards RowIndex; the Parameter list takes every occurrence and needs no slot.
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
            int whileIterations10 = 0;
            int readerCount10 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(Reader.LocalName) == (object)(id15_RowIndex) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        if (!paramsRead[0]) {
                            {
                                // XmlConvert.ToInt32 parses the text as an XML integer and throws
                                // on text such as "1.5", on an empty element or on a value outside
                                // the int range, which ends the whole read.
                                o.RowIndex = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            }
                            paramsRead[0] = true;
                        }
                        else {
                            // A second RowIndex is not parsed, so the first value stays.
                            UnknownNode(((object)(o)), @":RowIndex, :Parameter");
                        }
                    }
                    else {
                        if (((object)(Reader.LocalName) == (object)(id8_Parameter) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                            if ((a_3_0 == null)) {
                                Reader.Skip();
                            }
                            else {
                                // Row parameters are read by the same method as report and section
                                // parameters.
                                a_3_0.Add(Read3_ParameterData(false, true));
                            }
                        }
                        else {
                            UnknownNode(((object)(o)), @":RowIndex, :Parameter");
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":RowIndex, :Parameter");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations10, ref readerCount10);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one Parameter element whose four text children Name, ID, Unit and Value are each
        /// taken at most once; a missing child leaves that member as the ParameterData constructor
        /// set it.
        /// </summary>
        private ParameterData Read3_ParameterData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    if (((object)(xsiType.Name) != (object)(id16_ParameterData) || (object)(xsiType.Namespace) != (object)(id2_Item))) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            // ParameterData has no list members, so nothing has to be created before its children
            // are read.
            ParameterData o = new ParameterData();
            bool[] paramsRead = new bool[4];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty <Parameter/> gives a ParameterData with no member filled from the XML.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations11 = 0;
            int readerCount11 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(Reader.LocalName) == (object)(id5_Name) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        if (!paramsRead[0]) {
                            {
                                o.Name = Reader.ReadElementString();
                            }
                            paramsRead[0] = true;
                        }
                        else {
                            UnknownNode(((object)(o)), @":Name, :ID, :Unit, :Value");
                        }
                    }
                    else {
                        if (((object)(Reader.LocalName) == (object)(id6_ID) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                            if (!paramsRead[1]) {
                                {
                                    o.ID = Reader.ReadElementString();
                                }
                                paramsRead[1] = true;
                            }
                            else {
                                UnknownNode(((object)(o)), @":Name, :ID, :Unit, :Value");
                            }
                        }
                        else {
                            if (((object)(Reader.LocalName) == (object)(id17_Unit) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                if (!paramsRead[2]) {
                                    {
                                        o.Unit = Reader.ReadElementString();
                                    }
                                    paramsRead[2] = true;
                                }
                                else {
                                    UnknownNode(((object)(o)), @":Name, :ID, :Unit, :Value");
                                }
                            }
                            else {
                                if (((object)(Reader.LocalName) == (object)(id18_Value) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                    if (!paramsRead[3]) {
                                        {
                                            // Value is stored as the raw element text, with no
                                            // conversion.
                                            o.Value = Reader.ReadElementString();
                                        }
                                        paramsRead[3] = true;
                                    }
                                    else {
                                        UnknownNode(((object)(o)), @":Name, :ID, :Unit, :Value");
                                    }
                                }
                                else {
                                    UnknownNode(((object)(o)), @":Name, :ID, :Unit, :Value");
                                }
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Name, :ID, :Unit, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations11, ref readerCount11);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one Section element, which has the same children as ReportData except the module
        /// fields, takes no schemaVersion attribute, and may contain further sections.
        /// </summary>
        private SectionData Read6_SectionData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (checkType) {
                if (!(xsiType == null)) {
                    if (((object)(xsiType.Name) != (object)(id19_SectionData) || (object)(xsiType.Namespace) != (object)(id2_Item))) {
                        // An xsi:type of ReportData is accepted here and read as a full
                        // ReportData, so ReportData has to derive from SectionData; checkType
                        // false stops Read7_ReportData from reading xsi:type a second time.
                        if (((object)(xsiType.Name) == (object)(id3_ReportData) && (object)(xsiType.Namespace) == (object)(id2_Item))) {
                            return Read7_ReportData(isNullable, false);
                        }
                        throw CreateUnknownTypeException(xsiType);
                    }
                }
            }
            if (isNull) {
                return null;
            }
            SectionData o = new SectionData();
            // As in Read7_ReportData, the three lists are always created, so code that reads a
            // section can iterate them without null checks.
            if ((o.Section == null)) {
                o.Section = new System.Collections.Generic.List<SectionData>();
            }
            System.Collections.Generic.List<SectionData> a_8_0 = o.Section;
            if ((o.Parameter == null)) {
                o.Parameter = new System.Collections.Generic.List<ParameterData>();
            }
            System.Collections.Generic.List<ParameterData> a_14_0 = o.Parameter;
            if ((o.Table == null)) {
                o.Table = new System.Collections.Generic.List<TableData>();
            }
            System.Collections.Generic.List<TableData> a_21_0 = o.Table;
            // Slots 0 and 1 guard Name and ID; the three list members need no slot.
            bool[] paramsRead = new bool[5];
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
            int whileIterations12 = 0;
            int readerCount12 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(Reader.LocalName) == (object)(id5_Name) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        if (!paramsRead[0]) {
                            {
                                o.Name = Reader.ReadElementString();
                            }
                            paramsRead[0] = true;
                        }
                        else {
                            UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table");
                        }
                    }
                    else {
                        if (((object)(Reader.LocalName) == (object)(id6_ID) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                            if (!paramsRead[1]) {
                                {
                                    o.ID = Reader.ReadElementString();
                                }
                                paramsRead[1] = true;
                            }
                            else {
                                UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table");
                            }
                        }
                        else {
                            if (((object)(Reader.LocalName) == (object)(id7_Section) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                if ((a_8_0 == null)) {
                                    Reader.Skip();
                                }
                                else {
                                    // Recursion depth follows the nesting depth of Section
                                    // elements in the document.
                                    a_8_0.Add(Read6_SectionData(false, true));
                                }
                            }
                            else {
                                if (((object)(Reader.LocalName) == (object)(id8_Parameter) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                    if ((a_14_0 == null)) {
                                        Reader.Skip();
                                    }
                                    else {
                                        a_14_0.Add(Read3_ParameterData(false, true));
                                    }
                                }
                                else {
                                    if (((object)(Reader.LocalName) == (object)(id9_Table) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                        if ((a_21_0 == null)) {
                                            Reader.Skip();
                                        }
                                        else {
                                            a_21_0.Add(Read5_TableData(false, true));
                                        }
                                    }
                                    else {
                                        UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table");
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Name, :ID, :Section, :Parameter, :Table");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations12, ref readerCount12);
            }
            // Leaves the reader after the section's end tag so the parent loop continues with the
            // next sibling.
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds every name the Read methods compare against to the reader's NameTable and keeps the
        /// returned instances; the reference comparisons depend on these being the same instances
        /// the XmlReader returns for LocalName and NamespaceURI.
        /// </summary>
        protected override void InitIDs() {
            id18_Value = Reader.NameTable.Add("Value");
            id16_ParameterData = Reader.NameTable.Add("ParameterData");
            id8_Parameter = Reader.NameTable.Add("Parameter");
            id11_ModuleType = Reader.NameTable.Add("ModuleType");
            id15_RowIndex = Reader.NameTable.Add("RowIndex");
            id9_Table = Reader.NameTable.Add("Table");
            id4_schemaVersion = Reader.NameTable.Add("schemaVersion");
            id6_ID = Reader.NameTable.Add("ID");
            id10_ModuleDisplayName = Reader.NameTable.Add("ModuleDisplayName");
            id3_ReportData = Reader.NameTable.Add("ReportData");
            id7_Section = Reader.NameTable.Add("Section");
            id12_TableData = Reader.NameTable.Add("TableData");
            id14_RowData = Reader.NameTable.Add("RowData");
            id1_ReportType = Reader.NameTable.Add("ReportType");
            id17_Unit = Reader.NameTable.Add("Unit");
            id2_Item = Reader.NameTable.Add("");
            id5_Name = Reader.NameTable.Add("Name");
            id13_Row = Reader.NameTable.Add("Row");
            id19_SectionData = Reader.NameTable.Add("SectionData");
        }
    }
    
    /// <summary>
    /// Joins the reading and writing sides: each time the base XmlSerializer asks for a reader or
    /// writer, it gets a new XmlSerializationReaderReportData or XmlSerializationWriterReportData.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderReportData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterReportData();
        }
    }
}

namespace Calvetix.BELRARO.DataHelper.Serializers.ReportData {
    public sealed class ReportDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Accepts input only when the reader is on, or can move to, a start element ReportType in
        /// the same namespace that Read8_ReportType requires.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"ReportType", @"");
        }
        
        /// <summary>
        /// The cast holds because CreateWriter in XmlSerializer1 creates exactly this writer type;
        /// Deserialize relies on CreateReader in the same way.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterReportData)(writer)).Write8_ReportType(objectToSerialize);
        }
        
        /// <summary>
        /// Returns the ReportData as object, or null for a nil root or a root that is not an
        /// element.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderReportData)(reader)).Read8_ReportType();
        }
    }
    
    /// <summary>
    /// Lets XmlSerializer use these prepared types instead of building its own: it maps ReportData
    /// to ReportDataSerializer and names the read and write entry methods by key.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private global::System.Collections.Hashtable readMethods = null;

        private global::System.Collections.Hashtable writeMethods = null;

        private global::System.Collections.Hashtable typedSerializers = null;

        /// <summary>
        /// Each access returns a new reader, so separate reads share no parse state.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get { return new XmlSerializationReaderReportData(); }
        }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new XmlSerializationWriterReportData(); }
        }

        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local and stored only if the field is still unset, so
                // the field never refers to a half-filled table.
                if (this.readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The key pairs the ReportData type with the root name ReportType; the same
                    // key is used in WriteMethods and TypedSerializers so the three tables line
                    // up.
                    _tmp[@"Calvetix.BELRARO.DataHelper.ReportData::ReportType:True:"] = @"Read8_ReportType";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }

        public override global::System.Collections.Hashtable WriteMethods {
            get {
                // Built once per contract instance with the same fill-then-store steps as
                // ReadMethods.
                if (this.writeMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.DataHelper.ReportData::ReportType:True:"] = @"Write8_ReportType";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }

        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if (this.typedSerializers == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Unlike the other two tables, this one holds a serializer instance rather
                    // than a method name.
                    _tmp.Add(@"Calvetix.BELRARO.DataHelper.ReportData::ReportType:True:", new ReportDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Only the exact ReportData type is claimed; SectionData, TableData and any other type
        /// return false.
        /// </summary>
        public override global::System.Boolean CanSerialize(global::System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.DataHelper.ReportData))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a new ReportDataSerializer for each call, and null for any other type, matching
        /// CanSerialize.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.DataHelper.ReportData))) {
                return new ReportDataSerializer();
            }
            return null;
        }
    }
}
