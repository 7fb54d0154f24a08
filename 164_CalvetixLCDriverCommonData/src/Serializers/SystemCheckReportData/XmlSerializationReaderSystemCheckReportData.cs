/*
 * Turns a system check report XML stream into a SystemCheckReportData object graph in one forward
 * pass over the reader. Read11_SystemCheckReport accepts the SystemCheckReport root and passes it
 * to Read10, which reads one CheckSummary through Read2 and an array of CheckResult elements
 * through Read9. Read9 dispatches to Read3, Read4, Read6 (which calls Read5), Read7 and Read8 for
 * its nested parts. Every name test compares against the strings InitIDs stores in the id fields,
 * so InitIDs must have run before any Read method. Attributes and elements that match no member go
 * to UnknownNode rather than failing the read.
 */
namespace Calvetix.LCDriver.CommonData.Serializers.SystemCheckReportData {
    using System.Xml.Serialization;

    
    /// <summary>
    /// Each private Read method builds one object from the element the reader is positioned on. It
    /// returns with the reader just past that element's end tag, so the caller's loop can continue
    /// with the next sibling. The methods keep no state between calls except the name fields, and
    /// all of them read and advance the shared Reader.
    /// </summary>
    public class XmlSerializationReaderSystemCheckReportData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each name field holds the instance that the reader's NameTable returned for one element
        /// or type name, assigned in InitIDs. Until InitIDs runs they are null. Any LocalName or
        /// xsi:type comparison against a null field is false, so every element would be treated as
        /// unknown.
        /// </summary>
        private string id9_CheckItems;
        
        private string id26_Value;
        
        private string id30_WavelengthCheckItem;
        
        private string id15_ValidationLog;
        
        private string id35_CriterionValue;
        
        private string id31_ResultValue;
        
        private string id13_FlowCellInfo;
        
        private string id3_SystemCheckReportData;
        
        private string id8_Info;
        
        private string id48_SoftwareVersion;
        
        private string id29_WavelengthCheckItems;
        
        private string id4_CheckSummary;
        
        private string id45_SystemName;
        
        private string id18_OperationLog;
        
        private string id11_WavelengthCheckData;
        
        private string id42_UnitID;
        
        private string id39_Model;
        
        private string id21_Date;
        
        private string id37_Result;
        
        private string id7_SystemCheckResult;
        
        private string id41_ROMVersion;
        
        private string id16_LogItem;
        
        private string id10_CheckItem;
        
        /// <summary>
        /// Every local-name test and every xsi:type check pairs with this value as the required
        /// namespace URI. An element with the right local name but a different namespace therefore
        /// matches no branch and goes to UnknownNode.
        /// </summary>
        private string id2_Item;
        
        private string id36_Percentage;
        
        private string id20_SystemCheckResultLogItem;
        
        private string id46_Performer;
        
        private string id40_SerialNumber;
        
        private string id33_SystemCheckResultItem;
        
        private string id14_InfoItem;
        
        private string id27_Title;
        
        private string id44_SystemCheckSummary;
        
        private string id25_Name;
        
        private string id34_DateChecked;
        
        private string id38_SystemCheckResultInfo;
        
        private string id24_Key;
        
        private string id43_LinkAddress;
        
        private string id23_SystemCheckResultInfoItem;
        
        private string id1_SystemCheckReport;
        
        private string id6_CheckResult;
        
        private string id32_Graph;
        
        private string id17_MaintenanceLog;
        
        private string id22_Message;
        
        private string id19_ErrorLog;
        
        private string id47_SoftwareName;
        
        private string id12_WavelengthCheckDataList;
        
        private string id28_Unit;
        
        private string id5_CheckResults;

        /// <summary>
        /// Registers no callbacks. Every type in this graph is read by an explicit Read method
        /// below, so the base class has nothing to dispatch by type.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Public entry point. The result is boxed as object and is null when the document has no
        /// element where content starts, or when the root carries xsi:nil. A root element with any
        /// other name throws instead of returning.
        /// </summary>
        public object Read11_SystemCheckReport() {
            object o = null;
            // Skips the XML declaration, whitespace, comments and processing instructions, so that
            // NodeType reflects the first real content node before the root test.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == this.id1_SystemCheckReport) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    // The root is read as nullable and type-checked. xsi:nil="true" on
                    // SystemCheckReport yields null, and an xsi:type naming anything other than
                    // SystemCheckReportData throws inside Read10.
                    o = this.Read10_SystemCheckReportData(true, true);
                }
                else {
                    // The root is strict. For example, a document whose first element is
                    // CheckSummary stops here with an exception; it is not skipped and searched
                    // for a later SystemCheckReport.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // Reached when the content node is not an element, such as an end of stream after
                // only a declaration. The node goes to UnknownNode with the expected-name hint, o
                // stays null, and the caller receives null.
                this.UnknownNode(null, @":SystemCheckReport");
            }
            return ((object)(o));
        }


        /// <summary>
        /// isNullable lets an xsi:nil element become null, and checkType enables the xsi:type test.
        /// The order is: read xsi:type, test xsi:nil, validate the type, then return null or build
        /// the object. A nil element with a wrong xsi:type therefore still throws rather than
        /// returning null.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckReportData Read10_SystemCheckReportData(bool isNullable, bool checkType) {
            // The type name is read before ReadNull, so the check at the next step sees the
            // element's own xsi:type attribute. An absent xsi:type gives null here and skips
            // validation entirely.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id3_SystemCheckReportData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckReportData o = new Calvetix.LCDriver.CommonData.SystemCheckReportData();
            // paramsRead[0] marks CheckSummary as taken. If a document has two CheckSummary
            // children, the first fills the member. The second fails the paramsRead test, also
            // fails the CheckResults test, and ends in UnknownNode, so the first summary wins.
            bool[] paramsRead = new bool[2];
            // Walks every attribute on the element. Anything other than a namespace declaration is
            // reported to UnknownNode with the new object, because this type maps no members to
            // attributes.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            // Returns from the last attribute to the element node. IsEmptyElement and
            // ReadStartElement must see the element itself, not an attribute.
            Reader.MoveToElement();
            // A self-closing <SystemCheckReport/> is consumed whole. The new object is returned
            // with CheckSummary and CheckResults still at their constructor defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The iteration counter and the snapshot of base.ReaderCount feed CheckReaderCount at
            // the end of each pass. It checks that the reader keeps advancing, so a malformed
            // document cannot keep this loop spinning on one node.
            int whileIterations2 = 0;
            int readerCount5 = base.ReaderCount;
            // The loop stops at this element's end tag. NodeType None covers a stream that ends
            // early, so truncated input leaves the loop instead of reading past the end, and
            // ReadEndElement then reports the missing end tag.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id4_CheckSummary) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        // CheckSummary is read as non-nullable. xsi:nil on it is not turned into
                        // null; the element's content is still read into a SystemCheckSummary
                        // object, with its xsi:type checked.
                        o.CheckSummary = this.Read2_SystemCheckSummary(false, true);
                        paramsRead[0] = true;
                    }
                    else {
                        // The CheckResults wrapper has no paramsRead guard. A second wrapper is
                        // read in full and its array replaces the first. For example, wrappers
                        // holding 2 and then 3 CheckResult items leave CheckResults with 3
                        // entries.
                        if (((Reader.LocalName == this.id5_CheckResults) 
                                    && (Reader.NamespaceURI == this.id2_Item))) {
                            // A wrapper marked xsi:nil skips the whole block, so CheckResults
                            // keeps whatever value it had before, which for the first wrapper is
                            // the constructor default.
                            if (!ReadNull()) {
                                // The array and its fill count live only for this wrapper. The
                                // count is the number of slots actually used, and the array may be
                                // longer until ShrinkArray trims it.
                                Calvetix.LCDriver.CommonData.SystemCheckResult[] a7_CheckResults_ = null;
                                int n7_CheckResults_ = 0;
                                // An empty <CheckResults/> is skipped with no items read. The null
                                // array then reaches ShrinkArray with a count of zero.
                                if (Reader.IsEmptyElement) {
                                    Reader.Skip();
                                }
                                else {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations4 = 0;
                                    int readerCount7 = base.ReaderCount;
                                    while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            if (((Reader.LocalName == this.id6_CheckResult) 
                                                        && (Reader.NamespaceURI == this.id2_Item))) {
                                                // EnsureArrayIndex creates the array on first use,
                                                // or returns a larger copy when the count has
                                                // reached its length, so the store on the next line
                                                // never runs past the end.
                                                a7_CheckResults_ = ((Calvetix.LCDriver.CommonData.SystemCheckResult[])(EnsureArrayIndex(a7_CheckResults_, n7_CheckResults_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResult))));
                                                // Items are read as nullable. <CheckResult
                                                // xsi:nil="true"/> stores a null slot in the array
                                                // instead of an empty SystemCheckResult, and the
                                                // count still grows by one.
                                                a7_CheckResults_[n7_CheckResults_++] = this.Read9_SystemCheckResult(true, true);
                                            }
                                            else {
                                                // Inside the wrapper, a child other than CheckResult
                                                // goes to UnknownNode with no owning object and only
                                                // the CheckResult name as the hint. Wrapper-level
                                                // strays are not attributed to the report object.
                                                UnknownNode(null, @":CheckResult");
                                            }
                                        }
                                        else {
                                            UnknownNode(null, @":CheckResult");
                                        }
                                        Reader.MoveToContent();
                                        // Same progress check as the outer loop, with its own
                                        // counter pair, so each nesting level tracks its own
                                        // advance.
                                        CheckReaderCount(ref whileIterations4, ref readerCount7);
                                    }
                                    // Consumes the wrapper's end tag. The outer loop then resumes
                                    // at the wrapper's next sibling.
                                    ReadEndElement();
                                }
                                // ShrinkArray trims the array to the count. Because isNullable is
                                // false, a wrapper with no CheckResult items yields a zero-length
                                // array rather than null. For example, 3 items read into a larger
                                // buffer become an array of length 3.
                                o.CheckResults = ((Calvetix.LCDriver.CommonData.SystemCheckResult[])(ShrinkArray(a7_CheckResults_, n7_CheckResults_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResult), false)));
                            }
                        }
                        else {
                            // An element that is neither a first CheckSummary nor a CheckResults
                            // wrapper is handed to UnknownNode along with the report object and
                            // the list of expected names.
                            UnknownNode(((object)(o)), @":CheckSummary, :CheckResults");
                        }
                    }
                }
                else {
                    // Text and other non-element content between children also goes to
                    // UnknownNode, so stray character data does not end the loop.
                    UnknownNode(((object)(o)), @":CheckSummary, :CheckResults");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount5);
            }
            // Closes the SystemCheckReport element, which leaves the reader after the root when
            // control returns to Read11.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds one SystemCheckResult and follows the same order of steps as Read10. It
        /// recognizes two single children, Info and WavelengthCheckData, and seven array wrappers
        /// whose items it reads through Read4, Read6, Read7 and Read8.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckResult Read9_SystemCheckResult(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id7_SystemCheckResult) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckResult o = new Calvetix.LCDriver.CommonData.SystemCheckResult();
            // Only slot 0 (Info) and slot 2 (WavelengthCheckData) are set below. The array
            // wrappers are unguarded, so a repeated wrapper replaces the earlier array, while a
            // repeated Info or WavelengthCheckData element falls through to UnknownNode.
            bool[] paramsRead = new bool[9];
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
            int whileIterations6 = 0;
            int readerCount9 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id8_Info) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        // Info is read as non-nullable, so an Info element always becomes a
                        // SystemCheckResultInfo object, even if it is marked xsi:nil.
                        o.Info = this.Read3_SystemCheckResultInfo(false, true);
                        paramsRead[0] = true;
                    }
                    else {
                        // CheckItems is a wrapper of CheckItem elements. Each one is read by Read4
                        // into a SystemCheckResultItem slot.
                        if (((Reader.LocalName == this.id9_CheckItems) 
                                    && (Reader.NamespaceURI == this.id2_Item))) {
                            if (!ReadNull()) {
                                Calvetix.LCDriver.CommonData.SystemCheckResultItem[] a2_CheckItems_56 = null;
                                int n2_CheckItems_56 = 0;
                                if (Reader.IsEmptyElement) {
                                    Reader.Skip();
                                }
                                else {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations12 = 0;
                                    int readerCount13 = base.ReaderCount;
                                    while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            if (((Reader.LocalName == this.id10_CheckItem) 
                                                        && (Reader.NamespaceURI == this.id2_Item))) {
                                                a2_CheckItems_56 = ((Calvetix.LCDriver.CommonData.SystemCheckResultItem[])(EnsureArrayIndex(a2_CheckItems_56, n2_CheckItems_56, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultItem))));
                                                // Each CheckItem is nullable, so a nil CheckItem
                                                // leaves a null entry at its position in CheckItems.
                                                a2_CheckItems_56[n2_CheckItems_56++] = this.Read4_SystemCheckResultItem(true, true);
                                            }
                                            else {
                                                UnknownNode(null, @":CheckItem");
                                            }
                                        }
                                        else {
                                            UnknownNode(null, @":CheckItem");
                                        }
                                        Reader.MoveToContent();
                                        CheckReaderCount(ref whileIterations12, ref readerCount13);
                                    }
                                    ReadEndElement();
                                }
                                // A wrapper with no CheckItem children gives a zero-length
                                // CheckItems array, not null. This is because ShrinkArray is
                                // called with isNullable false.
                                o.CheckItems = ((Calvetix.LCDriver.CommonData.SystemCheckResultItem[])(ShrinkArray(a2_CheckItems_56, n2_CheckItems_56, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultItem), false)));
                            }
                        }
                        else {
                            // The lone WavelengthCheckData element uses the same local name as the
                            // items inside WavelengthCheckDataList. Only the first direct child
                            // with that name is taken. A second direct one fails here and every
                            // test below it, and ends in UnknownNode.
                            if (((paramsRead[2] == false) 
                                        && ((Reader.LocalName == this.id11_WavelengthCheckData) 
                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                // The direct child is read as non-nullable. The items inside the
                                // list at Read6's other call site are nullable, so xsi:nil
                                // produces null only inside the list.
                                o.WavelengthCheckData = this.Read6_WavelengthCheckData(false, true);
                                paramsRead[2] = true;
                            }
                            else {
                                // WavelengthCheckDataList is a wrapper of WavelengthCheckData
                                // elements, each read by Read6 into its own array slot.
                                if (((Reader.LocalName == this.id12_WavelengthCheckDataList) 
                                            && (Reader.NamespaceURI == this.id2_Item))) {
                                    if (!ReadNull()) {
                                        Calvetix.LCDriver.CommonData.WavelengthCheckData[] a11_WavelengthCheckDataList_ = null;
                                        int n11_WavelengthCheckDataList_ = 0;
                                        if (Reader.IsEmptyElement) {
                                            Reader.Skip();
                                        }
                                        else {
                                            Reader.ReadStartElement();
                                            Reader.MoveToContent();
                                            int whileIterations14 = 0;
                                            int readerCount15 = base.ReaderCount;
                                            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                    if (((Reader.LocalName == this.id11_WavelengthCheckData) 
                                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                                        a11_WavelengthCheckDataList_ = ((Calvetix.LCDriver.CommonData.WavelengthCheckData[])(EnsureArrayIndex(a11_WavelengthCheckDataList_, n11_WavelengthCheckDataList_, typeof(Calvetix.LCDriver.CommonData.WavelengthCheckData))));
                                                        // A nil WavelengthCheckData inside the list stores
                                                        // null at that index.
                                                        a11_WavelengthCheckDataList_[n11_WavelengthCheckDataList_++] = this.Read6_WavelengthCheckData(true, true);
                                                    }
                                                    else {
                                                        UnknownNode(null, @":WavelengthCheckData");
                                                    }
                                                }
                                                else {
                                                    UnknownNode(null, @":WavelengthCheckData");
                                                }
                                                Reader.MoveToContent();
                                                CheckReaderCount(ref whileIterations14, ref readerCount15);
                                            }
                                            ReadEndElement();
                                        }
                                        o.WavelengthCheckDataList = ((Calvetix.LCDriver.CommonData.WavelengthCheckData[])(ShrinkArray(a11_WavelengthCheckDataList_, n11_WavelengthCheckDataList_, typeof(Calvetix.LCDriver.CommonData.WavelengthCheckData), false)));
                                    }
                                }
                                else {
                                    // FlowCellInfo is a wrapper of InfoItem elements. Read7 turns
                                    // each one into a SystemCheckResultInfoItem with Key, Name and
                                    // Value strings.
                                    if (((Reader.LocalName == this.id13_FlowCellInfo) 
                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                        if (!ReadNull()) {
                                            Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem[] a14_FlowCellInfo_ = null;
                                            int n14_FlowCellInfo_ = 0;
                                            if (Reader.IsEmptyElement) {
                                                Reader.Skip();
                                            }
                                            else {
                                                Reader.ReadStartElement();
                                                Reader.MoveToContent();
                                                int whileIterations15 = 0;
                                                int readerCount16 = base.ReaderCount;
                                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                        if (((Reader.LocalName == this.id14_InfoItem) 
                                                                    && (Reader.NamespaceURI == this.id2_Item))) {
                                                            a14_FlowCellInfo_ = ((Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem[])(EnsureArrayIndex(a14_FlowCellInfo_, n14_FlowCellInfo_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem))));
                                                            a14_FlowCellInfo_[n14_FlowCellInfo_++] = this.Read7_SystemCheckResultInfoItem(true, true);
                                                        }
                                                        else {
                                                            UnknownNode(null, @":InfoItem");
                                                        }
                                                    }
                                                    else {
                                                        UnknownNode(null, @":InfoItem");
                                                    }
                                                    Reader.MoveToContent();
                                                    CheckReaderCount(ref whileIterations15, ref readerCount16);
                                                }
                                                ReadEndElement();
                                            }
                                            // An empty FlowCellInfo wrapper leaves a zero-length
                                            // array. A nil FlowCellInfo wrapper leaves the member
                                            // untouched.
                                            o.FlowCellInfo = ((Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem[])(ShrinkArray(a14_FlowCellInfo_, n14_FlowCellInfo_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem), false)));
                                        }
                                    }
                                    else {
                                        // ValidationLog and the three log wrappers after it share
                                        // one item element name, LogItem, and one item reader,
                                        // Read8. Only the wrapper name decides which member
                                        // receives the entries.
                                        if (((Reader.LocalName == this.id15_ValidationLog) 
                                                    && (Reader.NamespaceURI == this.id2_Item))) {
                                            if (!ReadNull()) {
                                                Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[] a15_ValidationLog_ = null;
                                                int n15_ValidationLog_ = 0;
                                                if (Reader.IsEmptyElement) {
                                                    Reader.Skip();
                                                }
                                                else {
                                                    Reader.ReadStartElement();
                                                    Reader.MoveToContent();
                                                    int whileIterations16 = 0;
                                                    int readerCount17 = base.ReaderCount;
                                                    while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                        if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                            if (((Reader.LocalName == this.id16_LogItem) 
                                                                        && (Reader.NamespaceURI == this.id2_Item))) {
                                                                a15_ValidationLog_ = ((Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(EnsureArrayIndex(a15_ValidationLog_, n15_ValidationLog_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultLogItem))));
                                                                a15_ValidationLog_[n15_ValidationLog_++] = this.Read8_SystemCheckResultLogItem(true, true);
                                                            }
                                                            else {
                                                                UnknownNode(null, @":LogItem");
                                                            }
                                                        }
                                                        else {
                                                            UnknownNode(null, @":LogItem");
                                                        }
                                                        Reader.MoveToContent();
                                                        CheckReaderCount(ref whileIterations16, ref readerCount17);
                                                    }
                                                    ReadEndElement();
                                                }
                                                o.ValidationLog = ((Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(ShrinkArray(a15_ValidationLog_, n15_ValidationLog_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultLogItem), false)));
                                            }
                                        }
                                        else {
                                            // Same LogItem handling as ValidationLog, but the
                                            // result lands in MaintenanceLog.
                                            if (((Reader.LocalName == this.id17_MaintenanceLog) 
                                                        && (Reader.NamespaceURI == this.id2_Item))) {
                                                if (!ReadNull()) {
                                                    Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[] a17_MaintenanceLog_ = null;
                                                    int n17_MaintenanceLog_ = 0;
                                                    if (Reader.IsEmptyElement) {
                                                        Reader.Skip();
                                                    }
                                                    else {
                                                        Reader.ReadStartElement();
                                                        Reader.MoveToContent();
                                                        int whileIterations17 = 0;
                                                        int readerCount18 = base.ReaderCount;
                                                        while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                    && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                                if (((Reader.LocalName == this.id16_LogItem) 
                                                                            && (Reader.NamespaceURI == this.id2_Item))) {
                                                                    a17_MaintenanceLog_ = ((Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(EnsureArrayIndex(a17_MaintenanceLog_, n17_MaintenanceLog_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultLogItem))));
                                                                    a17_MaintenanceLog_[n17_MaintenanceLog_++] = this.Read8_SystemCheckResultLogItem(true, true);
                                                                }
                                                                else {
                                                                    UnknownNode(null, @":LogItem");
                                                                }
                                                            }
                                                            else {
                                                                UnknownNode(null, @":LogItem");
                                                            }
                                                            Reader.MoveToContent();
                                                            CheckReaderCount(ref whileIterations17, ref readerCount18);
                                                        }
                                                        ReadEndElement();
                                                    }
                                                    o.MaintenanceLog = ((Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(ShrinkArray(a17_MaintenanceLog_, n17_MaintenanceLog_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultLogItem), false)));
                                                }
                                            }
                                            else {
                                                // Same LogItem handling again, stored in
                                                // OperationLog.
                                                if (((Reader.LocalName == this.id18_OperationLog) 
                                                            && (Reader.NamespaceURI == this.id2_Item))) {
                                                    if (!ReadNull()) {
                                                        Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[] a18_OperationLog_ = null;
                                                        int n18_OperationLog_ = 0;
                                                        if (Reader.IsEmptyElement) {
                                                            Reader.Skip();
                                                        }
                                                        else {
                                                            Reader.ReadStartElement();
                                                            Reader.MoveToContent();
                                                            int whileIterations18 = 0;
                                                            int readerCount19 = base.ReaderCount;
                                                            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                                    if (((Reader.LocalName == this.id16_LogItem) 
                                                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                                                        a18_OperationLog_ = ((Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(EnsureArrayIndex(a18_OperationLog_, n18_OperationLog_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultLogItem))));
                                                                        a18_OperationLog_[n18_OperationLog_++] = this.Read8_SystemCheckResultLogItem(true, true);
                                                                    }
                                                                    else {
                                                                        UnknownNode(null, @":LogItem");
                                                                    }
                                                                }
                                                                else {
                                                                    UnknownNode(null, @":LogItem");
                                                                }
                                                                Reader.MoveToContent();
                                                                CheckReaderCount(ref whileIterations18, ref readerCount19);
                                                            }
                                                            ReadEndElement();
                                                        }
                                                        o.OperationLog = ((Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(ShrinkArray(a18_OperationLog_, n18_OperationLog_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultLogItem), false)));
                                                    }
                                                }
                                                else {
                                                    // Last branch of the chain. ErrorLog collects
                                                    // LogItem entries exactly as the other log wrappers
                                                    // do.
                                                    if (((Reader.LocalName == this.id19_ErrorLog) 
                                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                                        if (!ReadNull()) {
                                                            Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[] a19_ErrorLog_ = null;
                                                            int n19_ErrorLog_ = 0;
                                                            if (Reader.IsEmptyElement) {
                                                                Reader.Skip();
                                                            }
                                                            else {
                                                                Reader.ReadStartElement();
                                                                Reader.MoveToContent();
                                                                int whileIterations19 = 0;
                                                                int readerCount20 = base.ReaderCount;
                                                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                                        if (((Reader.LocalName == this.id16_LogItem) 
                                                                                    && (Reader.NamespaceURI == this.id2_Item))) {
                                                                            a19_ErrorLog_ = ((Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(EnsureArrayIndex(a19_ErrorLog_, n19_ErrorLog_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultLogItem))));
                                                                            a19_ErrorLog_[n19_ErrorLog_++] = this.Read8_SystemCheckResultLogItem(true, true);
                                                                        }
                                                                        else {
                                                                            UnknownNode(null, @":LogItem");
                                                                        }
                                                                    }
                                                                    else {
                                                                        UnknownNode(null, @":LogItem");
                                                                    }
                                                                    Reader.MoveToContent();
                                                                    CheckReaderCount(ref whileIterations19, ref readerCount20);
                                                                }
                                                                ReadEndElement();
                                                            }
                                                            o.ErrorLog = ((Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(ShrinkArray(a19_ErrorLog_, n19_ErrorLog_, typeof(Calvetix.LCDriver.CommonData.SystemCheckResultLogItem), false)));
                                                        }
                                                    }
                                                    else {
                                                        // Reached for an unrecognized element, or for a
                                                        // second Info or WavelengthCheckData, once every
                                                        // branch above has failed. The hint lists all nine
                                                        // expected child names.
                                                        UnknownNode(((object)(o)), @":Info, :CheckItems, :WavelengthCheckData, :WavelengthCheckDataList, :FlowCellInfo, :ValidationLog, :MaintenanceLog, :OperationLog, :ErrorLog");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Non-element content inside a SystemCheckResult is reported to UnknownNode
                    // the same way, with the same list of expected names.
                    UnknownNode(((object)(o)), @":Info, :CheckItems, :WavelengthCheckData, :WavelengthCheckDataList, :FlowCellInfo, :ValidationLog, :MaintenanceLog, :OperationLog, :ErrorLog");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations6, ref readerCount9);
            }
            // Closes the SystemCheckResult, or CheckResult, element. The caller's wrapper loop can
            // then read the next item.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one log entry with a Date and a Message child, both as plain strings. It is called
        /// for LogItem elements from all four log wrappers in Read9.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckResultLogItem Read8_SystemCheckResultLogItem(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id20_SystemCheckResultLogItem) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckResultLogItem o = new Calvetix.LCDriver.CommonData.SystemCheckResultLogItem();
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
            int whileIterations21 = 0;
            int readerCount22 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id21_Date) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        // ReadElementString returns the element's text and moves past it. Date is
                        // therefore stored exactly as written, with no date parsing, and an
                        // element holding child elements raises an XmlException.
                        o.Date = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == this.id22_Message) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                            o.Message = Reader.ReadElementString();
                            // Marks Message as taken, so a repeated Message element is routed to
                            // UnknownNode and the first value is kept.
                            paramsRead[1] = true;
                        }
                        else {
                            // Elements other than a first Date or first Message are reported with
                            // the log item and the expected names.
                            UnknownNode(((object)(o)), @":Date, :Message");
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Date, :Message");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations21, ref readerCount22);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one InfoItem into a SystemCheckResultInfoItem with three string members: Key, Name
        /// and Value. Each is accepted once, in any order among the siblings.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem Read7_SystemCheckResultInfoItem(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id23_SystemCheckResultInfoItem) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem o = new Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem();
            bool[] paramsRead = new bool[3];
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
            int whileIterations23 = 0;
            int readerCount24 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id24_Key) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        // Key is taken as raw text. An empty <Key/> gives whatever
                        // ReadElementString returns for empty content, and no further conversion
                        // follows.
                        o.Key = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == this.id25_Name) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                            o.Name = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if (((paramsRead[2] == false) 
                                        && ((Reader.LocalName == this.id26_Value) 
                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                // Value stays a string whatever its text looks like. Any numeric
                                // meaning has to be parsed by whoever uses the item.
                                o.Value = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
                                // A repeated Key, Name or Value element, or any other element,
                                // goes to UnknownNode, and the first occurrence keeps its value.
                                UnknownNode(((object)(o)), @":Key, :Name, :Value");
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Key, :Name, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations23, ref readerCount24);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a WavelengthCheckData element: single Title and Unit strings plus an array of
        /// WavelengthCheckItem entries read through Read5. It is called from Read9 both for the
        /// direct child and for items inside WavelengthCheckDataList.
        /// </summary>
        private Calvetix.LCDriver.CommonData.WavelengthCheckData Read6_WavelengthCheckData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                // The xsi:type check reuses the WavelengthCheckData name field because the element
                // name and the type name are the same string.
                if (((xsiType.Name != this.id11_WavelengthCheckData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.WavelengthCheckData o = new Calvetix.LCDriver.CommonData.WavelengthCheckData();
            bool[] paramsRead = new bool[3];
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
            int whileIterations25 = 0;
            int readerCount26 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id27_Title) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        o.Title = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == this.id28_Unit) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                            o.Unit = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            // The WavelengthCheckItems wrapper is unguarded, so a later wrapper
                            // replaces the earlier array. For example, wrappers with 4 and then 1
                            // items leave one entry.
                            if (((Reader.LocalName == this.id29_WavelengthCheckItems) 
                                        && (Reader.NamespaceURI == this.id2_Item))) {
                                if (!ReadNull()) {
                                    Calvetix.LCDriver.CommonData.WavelengthCheckItem[] a29_WavelengthCheckItems_ = null;
                                    int n29_WavelengthCheckItems_ = 0;
                                    if (Reader.IsEmptyElement) {
                                        Reader.Skip();
                                    }
                                    else {
                                        Reader.ReadStartElement();
                                        Reader.MoveToContent();
                                        int whileIterations27 = 0;
                                        int readerCount28 = base.ReaderCount;
                                        while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                    && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                if (((Reader.LocalName == this.id30_WavelengthCheckItem) 
                                                            && (Reader.NamespaceURI == this.id2_Item))) {
                                                    a29_WavelengthCheckItems_ = ((Calvetix.LCDriver.CommonData.WavelengthCheckItem[])(EnsureArrayIndex(a29_WavelengthCheckItems_, n29_WavelengthCheckItems_, typeof(Calvetix.LCDriver.CommonData.WavelengthCheckItem))));
                                                    // Each WavelengthCheckItem is nullable and may store
                                                    // null in the array.
                                                    a29_WavelengthCheckItems_[n29_WavelengthCheckItems_++] = this.Read5_WavelengthCheckItem(true, true);
                                                }
                                                else {
                                                    UnknownNode(null, @":WavelengthCheckItem");
                                                }
                                            }
                                            else {
                                                UnknownNode(null, @":WavelengthCheckItem");
                                            }
                                            Reader.MoveToContent();
                                            CheckReaderCount(ref whileIterations27, ref readerCount28);
                                        }
                                        ReadEndElement();
                                    }
                                    // A wrapper with no WavelengthCheckItem children produces an
                                    // empty array, not null.
                                    o.WavelengthCheckItems = ((Calvetix.LCDriver.CommonData.WavelengthCheckItem[])(ShrinkArray(a29_WavelengthCheckItems_, n29_WavelengthCheckItems_, typeof(Calvetix.LCDriver.CommonData.WavelengthCheckItem), false)));
                                }
                            }
                            else {
                                // Anything other than a first Title, a first Unit or a
                                // WavelengthCheckItems wrapper is reported with the expected
                                // names.
                                UnknownNode(((object)(o)), @":Title, :Unit, :WavelengthCheckItems");
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Title, :Unit, :WavelengthCheckItems");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations25, ref readerCount26);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one WavelengthCheckItem with Name, ResultValue and Graph, all kept as strings and
        /// each accepted once.
        /// </summary>
        private Calvetix.LCDriver.CommonData.WavelengthCheckItem Read5_WavelengthCheckItem(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id30_WavelengthCheckItem) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.WavelengthCheckItem o = new Calvetix.LCDriver.CommonData.WavelengthCheckItem();
            bool[] paramsRead = new bool[3];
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
            int whileIterations29 = 0;
            int readerCount30 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id25_Name) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        // Name here shares its name field with the Name members of Read7 and
                        // Read4. The match depends only on the local name and namespace, never on
                        // the parent type.
                        o.Name = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == this.id31_ResultValue) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                            o.ResultValue = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if (((paramsRead[2] == false) 
                                        && ((Reader.LocalName == this.id32_Graph) 
                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                // Graph is read as element text through ReadElementString. Content
                                // containing child elements raises an XmlException rather than
                                // being kept as markup.
                                o.Graph = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
                                // Duplicates and unexpected elements go to UnknownNode with the
                                // three expected names.
                                UnknownNode(((object)(o)), @":Name, :ResultValue, :Graph");
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Name, :ResultValue, :Graph");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations29, ref readerCount30);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one CheckItem into a SystemCheckResultItem with seven string members. Every pass
        /// tests all seven names, so child order in the document does not matter. For example,
        /// Result followed by Key fills both members.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckResultItem Read4_SystemCheckResultItem(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id33_SystemCheckResultItem) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckResultItem o = new Calvetix.LCDriver.CommonData.SystemCheckResultItem();
            bool[] paramsRead = new bool[7];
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
            int whileIterations31 = 0;
            int readerCount32 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id24_Key) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        o.Key = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == this.id25_Name) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                            o.Name = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if (((paramsRead[2] == false) 
                                        && ((Reader.LocalName == this.id34_DateChecked) 
                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                // DateChecked is stored as raw text here and in Read3 and Read2.
                                // No format is checked or converted.
                                o.DateChecked = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
                                if (((paramsRead[3] == false) 
                                            && ((Reader.LocalName == this.id31_ResultValue) 
                                            && (Reader.NamespaceURI == this.id2_Item)))) {
                                    o.ResultValue = Reader.ReadElementString();
                                    paramsRead[3] = true;
                                }
                                else {
                                    if (((paramsRead[4] == false) 
                                                && ((Reader.LocalName == this.id35_CriterionValue) 
                                                && (Reader.NamespaceURI == this.id2_Item)))) {
                                        // CriterionValue and Percentage on the next branch are
                                        // strings like the rest, so a value such as a number with
                                        // a percent sign is kept as written.
                                        o.CriterionValue = Reader.ReadElementString();
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        if (((paramsRead[5] == false) 
                                                    && ((Reader.LocalName == this.id36_Percentage) 
                                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                                            o.Percentage = Reader.ReadElementString();
                                            paramsRead[5] = true;
                                        }
                                        else {
                                            if (((paramsRead[6] == false) 
                                                        && ((Reader.LocalName == this.id37_Result) 
                                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                                // paramsRead[6] guards Result. Each of the seven
                                                // slots ensures the first occurrence of its element
                                                // wins.
                                                o.Result = Reader.ReadElementString();
                                                paramsRead[6] = true;
                                            }
                                            else {
                                                // Reached when an element matches none of the seven
                                                // names or repeats one that is already set.
                                                UnknownNode(((object)(o)), @":Key, :Name, :DateChecked, :ResultValue, :CriterionValue, :Percentage, :Result");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Key, :Name, :DateChecked, :ResultValue, :CriterionValue, :Percentage, :Result");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations31, ref readerCount32);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the Info element of a SystemCheckResult into a SystemCheckResultInfo with six
        /// single string members, each taken once in any order.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckResultInfo Read3_SystemCheckResultInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id38_SystemCheckResultInfo) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckResultInfo o = new Calvetix.LCDriver.CommonData.SystemCheckResultInfo();
            bool[] paramsRead = new bool[6];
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
            int whileIterations33 = 0;
            int readerCount34 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id39_Model) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        o.Model = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == this.id40_SerialNumber) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                            o.SerialNumber = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if (((paramsRead[2] == false) 
                                        && ((Reader.LocalName == this.id41_ROMVersion) 
                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                // ROMVersion is kept verbatim as text. Nothing here compares or
                                // parses it.
                                o.ROMVersion = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
                                if (((paramsRead[3] == false) 
                                            && ((Reader.LocalName == this.id42_UnitID) 
                                            && (Reader.NamespaceURI == this.id2_Item)))) {
                                    o.UnitID = Reader.ReadElementString();
                                    paramsRead[3] = true;
                                }
                                else {
                                    if (((paramsRead[4] == false) 
                                                && ((Reader.LocalName == this.id43_LinkAddress) 
                                                && (Reader.NamespaceURI == this.id2_Item)))) {
                                        // LinkAddress is read like the other members, as the
                                        // element's text content, with no validation of its form.
                                        o.LinkAddress = Reader.ReadElementString();
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        if (((paramsRead[5] == false) 
                                                    && ((Reader.LocalName == this.id34_DateChecked) 
                                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                                            o.DateChecked = Reader.ReadElementString();
                                            paramsRead[5] = true;
                                        }
                                        else {
                                            // Unrecognized or repeated children of Info are
                                            // reported with the six expected names.
                                            UnknownNode(((object)(o)), @":Model, :SerialNumber, :ROMVersion, :UnitID, :LinkAddress, :DateChecked");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Model, :SerialNumber, :ROMVersion, :UnitID, :LinkAddress, :DateChecked");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations33, ref readerCount34);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the CheckSummary element of the report into a SystemCheckSummary with six single
        /// string members. Read10 calls it as non-nullable, so the object is always built.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckSummary Read2_SystemCheckSummary(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id44_SystemCheckSummary) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckSummary o = new Calvetix.LCDriver.CommonData.SystemCheckSummary();
            bool[] paramsRead = new bool[6];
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
            int whileIterations35 = 0;
            int readerCount36 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id45_SystemName) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        // SystemName is the first of six guarded slots. Each slot flips to true
                        // after its element is read, so a later duplicate is reported instead of
                        // overwriting.
                        o.SystemName = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == this.id34_DateChecked) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                            o.DateChecked = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if (((paramsRead[2] == false) 
                                        && ((Reader.LocalName == this.id37_Result) 
                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                o.Result = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
                                if (((paramsRead[3] == false) 
                                            && ((Reader.LocalName == this.id46_Performer) 
                                            && (Reader.NamespaceURI == this.id2_Item)))) {
                                    o.Performer = Reader.ReadElementString();
                                    paramsRead[3] = true;
                                }
                                else {
                                    if (((paramsRead[4] == false) 
                                                && ((Reader.LocalName == this.id47_SoftwareName) 
                                                && (Reader.NamespaceURI == this.id2_Item)))) {
                                        o.SoftwareName = Reader.ReadElementString();
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        if (((paramsRead[5] == false) 
                                                    && ((Reader.LocalName == this.id48_SoftwareVersion) 
                                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                                            // SoftwareVersion is the last guarded slot. Its text
                                            // is stored unparsed, like every other summary member.
                                            o.SoftwareVersion = Reader.ReadElementString();
                                            paramsRead[5] = true;
                                        }
                                        else {
                                            // Duplicates and unknown elements in the summary go to
                                            // UnknownNode with the six expected names.
                                            UnknownNode(((object)(o)), @":SystemName, :DateChecked, :Result, :Performer, :SoftwareName, :SoftwareVersion");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":SystemName, :DateChecked, :Result, :Performer, :SoftwareName, :SoftwareVersion");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations35, ref readerCount36);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Adds every element and type name to the reader's NameTable and keeps the returned
        /// instances in the id fields. Because Add returns the table's stored instance for equal
        /// text, the names the reader reports for elements share those instances, which keeps the
        /// many LocalName comparisons cheap. The order of the additions has no effect.
        /// </summary>
        protected override void InitIDs() {
            this.id9_CheckItems = Reader.NameTable.Add("CheckItems");
            this.id26_Value = Reader.NameTable.Add("Value");
            this.id30_WavelengthCheckItem = Reader.NameTable.Add("WavelengthCheckItem");
            this.id15_ValidationLog = Reader.NameTable.Add("ValidationLog");
            this.id35_CriterionValue = Reader.NameTable.Add("CriterionValue");
            this.id31_ResultValue = Reader.NameTable.Add("ResultValue");
            this.id13_FlowCellInfo = Reader.NameTable.Add("FlowCellInfo");
            this.id3_SystemCheckReportData = Reader.NameTable.Add("SystemCheckReportData");
            this.id8_Info = Reader.NameTable.Add("Info");
            this.id48_SoftwareVersion = Reader.NameTable.Add("SoftwareVersion");
            this.id29_WavelengthCheckItems = Reader.NameTable.Add("WavelengthCheckItems");
            this.id4_CheckSummary = Reader.NameTable.Add("CheckSummary");
            this.id45_SystemName = Reader.NameTable.Add("SystemName");
            this.id18_OperationLog = Reader.NameTable.Add("OperationLog");
            this.id11_WavelengthCheckData = Reader.NameTable.Add("WavelengthCheckData");
            this.id42_UnitID = Reader.NameTable.Add("UnitID");
            this.id39_Model = Reader.NameTable.Add("Model");
            this.id21_Date = Reader.NameTable.Add("Date");
            this.id37_Result = Reader.NameTable.Add("Result");
            this.id7_SystemCheckResult = Reader.NameTable.Add("SystemCheckResult");
            this.id41_ROMVersion = Reader.NameTable.Add("ROMVersion");
            this.id16_LogItem = Reader.NameTable.Add("LogItem");
            this.id10_CheckItem = Reader.NameTable.Add("CheckItem");
            // This entry fills the field used as the required namespace URI for all name tests and
            // xsi:type checks in the Read methods.
            this.id2_Item = Reader.NameTable.Add("");
            this.id36_Percentage = Reader.NameTable.Add("Percentage");
            this.id20_SystemCheckResultLogItem = Reader.NameTable.Add("SystemCheckResultLogItem");
            this.id46_Performer = Reader.NameTable.Add("Performer");
            this.id40_SerialNumber = Reader.NameTable.Add("SerialNumber");
            this.id33_SystemCheckResultItem = Reader.NameTable.Add("SystemCheckResultItem");
            this.id14_InfoItem = Reader.NameTable.Add("InfoItem");
            this.id27_Title = Reader.NameTable.Add("Title");
            this.id44_SystemCheckSummary = Reader.NameTable.Add("SystemCheckSummary");
            this.id25_Name = Reader.NameTable.Add("Name");
            this.id34_DateChecked = Reader.NameTable.Add("DateChecked");
            this.id38_SystemCheckResultInfo = Reader.NameTable.Add("SystemCheckResultInfo");
            this.id24_Key = Reader.NameTable.Add("Key");
            this.id43_LinkAddress = Reader.NameTable.Add("LinkAddress");
            this.id23_SystemCheckResultInfoItem = Reader.NameTable.Add("SystemCheckResultInfoItem");
            this.id1_SystemCheckReport = Reader.NameTable.Add("SystemCheckReport");
            this.id6_CheckResult = Reader.NameTable.Add("CheckResult");
            this.id32_Graph = Reader.NameTable.Add("Graph");
            this.id17_MaintenanceLog = Reader.NameTable.Add("MaintenanceLog");
            this.id22_Message = Reader.NameTable.Add("Message");
            this.id19_ErrorLog = Reader.NameTable.Add("ErrorLog");
            this.id47_SoftwareName = Reader.NameTable.Add("SoftwareName");
            this.id12_WavelengthCheckDataList = Reader.NameTable.Add("WavelengthCheckDataList");
            this.id28_Unit = Reader.NameTable.Add("Unit");
            this.id5_CheckResults = Reader.NameTable.Add("CheckResults");
        }

    }
}
