/*
 * Reads a SystemCheckReport XML document into a SystemCheckReportData object graph.
 * Read11_SystemCheckReport checks the root element and passes it to Read10_SystemCheckReportData,
 * which fills CheckSummary and a CheckResults array. Each CheckResult goes to
 * Read9_SystemCheckResult, which in turn calls the reader for every nested type: info, check
 * items, wavelength data, flow-cell info items and three log lists. Every Read method follows the
 * same steps: check the optional xsi:type, honour xsi:nil when the caller allows it, send stray
 * attributes to UnknownNode, then loop over child elements, matching each by name against atoms
 * that InitIDs stores.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckReportData {
    using System.Xml.Serialization;

    
    /// <summary>
    /// All element and type names are held as name-table strings in the fields below, and every
    /// Read method matches the reader's LocalName and NamespaceURI against them. The methods share
    /// no other state than these fields and the base class's Reader, so one instance reads one
    /// document at a time.
    /// </summary>
    public class XmlSerializationReaderSystemCheckReportData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each field stays null until InitIDs sets it. A comparison with a null field never
        /// matches a real element name, so reading before InitIDs would send every element to
        /// UnknownNode or to the unknown-node exception.
        /// </summary>
        private string id9_CheckItems;
        
        private string id26_Value;
        
        private string id30_WavelengthCheckItem;
        
        private string id35_CriterionValue;
        
        private string id31_ResultValue;
        
        private string id13_FlowCellInfo;
        
        private string id3_SystemCheckReportData;
        
        private string id8_Info;
        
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
        /// id2_Item is the one namespace atom against which every element name and every xsi:type
        /// namespace in this class is checked.
        /// </summary>
        private string id2_Item;
        
        private string id36_Percentage;
        
        private string id20_SystemCheckResultLogItem;
        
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
        
        private string id12_WavelengthCheckDataList;
        
        private string id28_Unit;
        
        private string id5_CheckResults;

        /// <summary>
        /// No callbacks are registered, because every type is read by a direct call to its Read
        /// method.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Entry point for deserialization. It returns the SystemCheckReportData read from the root
        /// element, or null when the root is nil or the reader is not on an element.
        /// </summary>
        public object Read11_SystemCheckReport() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // These are string == comparisons, so they match by value. The root must be named
                // SystemCheckReport in the id2_Item namespace, while the xsi:type that Read10
                // accepts is SystemCheckReportData.
                if (((Reader.LocalName == this.id1_SystemCheckReport) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    o = this.Read10_SystemCheckReportData(true, true);
                }
                else {
                    // A root element with any other name or namespace stops the read with an
                    // exception, so nothing is returned for a wrong document type.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // When MoveToContent finds no element, for example at the end of an empty input,
                // the node is reported and o stays null.
                this.UnknownNode(null, @":SystemCheckReport");
            }
            return ((object)(o));
        }


        /// <summary>
        /// Both flags are true when called from the root, so xsi:nil and xsi:type are honoured
        /// here. The method returns null for a nil element, an object with default members for an
        /// empty element, and otherwise an object filled from the child elements in any order.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData Read10_SystemCheckReportData(bool isNullable, bool checkType) {
            // The xsi:type attribute is read before ReadNull, while the reader is still on the
            // start element whose attributes both calls inspect.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            // An element with no xsi:type is accepted. Only an xsi:type naming something other
            // than SystemCheckReportData in id2_Item throws; for example, xsi:type="Other" fails
            // here even when the element is nil.
            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id3_SystemCheckReportData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Returning null only after the type check means a nil element with a wrong type still
            // throws and does not quietly produce null.
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData o = new Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData();
            // Only index 0 is consulted, to let CheckSummary count once. CheckResults has no flag,
            // so a second CheckResults wrapper is read again and its array replaces the one from
            // the first.
            bool[] paramsRead = new bool[2];
            // Every attribute other than a namespace declaration goes to UnknownNode; none is
            // mapped to a member of the object.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            // Returns the reader from the last attribute to the element node, which IsEmptyElement
            // and ReadStartElement both need.
            Reader.MoveToElement();
            // A self-closing element such as <SystemCheckReport/> yields an object whose members
            // keep their constructor values. Skip consumes the element, so no ReadEndElement
            // follows on this path.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The iteration counter and the reader count let CheckReaderCount detect a pass
            // through the loop in which the reader did not advance.
            int whileIterations2 = 0;
            int readerCount5 = base.ReaderCount;
            // The loop ends at the closing tag, or at None if the input is cut off before it. In
            // that case ReadEndElement below fails on the missing end tag.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == this.id4_CheckSummary) 
                                && (Reader.NamespaceURI == this.id2_Item)))) {
                        // Called with isNullable false, so ReadNull is not used for CheckSummary;
                        // an xsi:nil attribute on it goes to UnknownNode like any other attribute,
                        // and the result is still an object, not null.
                        o.CheckSummary = this.Read2_SystemCheckSummary(false, true);
                        paramsRead[0] = true;
                    }
                    else {
                        if (((Reader.LocalName == this.id5_CheckResults) 
                                    && (Reader.NamespaceURI == this.id2_Item))) {
                            // A nil CheckResults wrapper is consumed by ReadNull and leaves
                            // o.CheckResults as the constructor set it. Only a non-nil wrapper
                            // replaces the array.
                            if (!ReadNull()) {
                                Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult[] a7_CheckResults_ = null;
                                int n7_CheckResults_ = 0;
                                // An empty wrapper leaves the buffer null, so the ShrinkArray call
                                // below turns it into a zero-length array, not null, because its
                                // isNullable argument is false.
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
                                            // Inside the wrapper only CheckResult children are
                                            // collected. Any other element or text goes to
                                            // UnknownNode without the object as context and is
                                            // skipped.
                                            if (((Reader.LocalName == this.id6_CheckResult) 
                                                        && (Reader.NamespaceURI == this.id2_Item))) {
                                                // EnsureArrayIndex grows the buffer in steps: it
                                                // creates 32 slots on first use and doubles when the
                                                // index reaches the length, so a 33rd CheckResult
                                                // moves the items into a 64-slot array.
                                                a7_CheckResults_ = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult[])(EnsureArrayIndex(a7_CheckResults_, n7_CheckResults_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult))));
                                                // Items are read with isNullable true, so
                                                // <CheckResult xsi:nil="true"/> adds a null entry
                                                // and still advances the count.
                                                a7_CheckResults_[n7_CheckResults_++] = this.Read9_SystemCheckResult(true, true);
                                            }
                                            else {
                                                UnknownNode(null, @":CheckResult");
                                            }
                                        }
                                        else {
                                            UnknownNode(null, @":CheckResult");
                                        }
                                        Reader.MoveToContent();
                                        CheckReaderCount(ref whileIterations4, ref readerCount7);
                                    }
                                    // Closes the CheckResults wrapper, so the outer loop resumes
                                    // at the next child of SystemCheckReport.
                                    ReadEndElement();
                                }
                                // ShrinkArray trims the buffer to the item count, for example from
                                // 64 slots to 33 items, so the array length always equals the
                                // number of CheckResult elements read.
                                o.CheckResults = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult[])(ShrinkArray(a7_CheckResults_, n7_CheckResults_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult), false)));
                            }
                        }
                        else {
                            // Reached for an unknown child element, or for a second CheckSummary
                            // once paramsRead[0] is set, so the first CheckSummary is the one
                            // kept.
                            UnknownNode(((object)(o)), @":CheckSummary, :CheckResults");
                        }
                    }
                }
                else {
                    // Text or other non-element content directly inside SystemCheckReport is
                    // reported here; MoveToContent has already skipped whitespace, comments and
                    // processing instructions.
                    UnknownNode(((object)(o)), @":CheckSummary, :CheckResults");
                }
                // Moves past whitespace and comments to the next child or the closing tag before
                // the loop checks NodeType again.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount5);
            }
            // Consumes the closing SystemCheckReport tag and leaves the reader after the root
            // element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one CheckResult. The flag array has nine slots, but only index 0 (Info) and index
        /// 2 (WavelengthCheckData) are used. The six list members have no flags, so a repeated
        /// wrapper for CheckItems, WavelengthCheckDataList, FlowCellInfo or any log replaces the
        /// array read earlier.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult Read9_SystemCheckResult(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                // The accepted xsi:type name is SystemCheckResult, which differs from the element
                // name CheckResult under which these objects appear.
                if (((xsiType.Name != this.id7_SystemCheckResult) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult o = new Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult();
            // Nine flags are allocated; the branches below set and test only indexes 0 and 2.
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
                        // Info is read with isNullable false, so a nil Info still yields an object
                        // with default members.
                        o.Info = this.Read3_SystemCheckResultInfo(false, true);
                        paramsRead[0] = true;
                    }
                    else {
                        // CheckItems collects CheckItem children into SystemCheckResultItem
                        // objects, following the same buffer, grow and shrink pattern as
                        // CheckResults.
                        if (((Reader.LocalName == this.id9_CheckItems) 
                                    && (Reader.NamespaceURI == this.id2_Item))) {
                            if (!ReadNull()) {
                                Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem[] a2_CheckItems_56 = null;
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
                                                // The buffer and its count are local to this
                                                // wrapper, so each CheckItems element starts again
                                                // from zero.
                                                a2_CheckItems_56 = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem[])(EnsureArrayIndex(a2_CheckItems_56, n2_CheckItems_56, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem))));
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
                                // An empty CheckItems wrapper gives a zero-length array. A nil one
                                // leaves CheckItems unchanged.
                                o.CheckItems = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem[])(ShrinkArray(a2_CheckItems_56, n2_CheckItems_56, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem), false)));
                            }
                        }
                        else {
                            // The single WavelengthCheckData member is checked before
                            // WavelengthCheckDataList, and only its first occurrence is kept;
                            // later ones go to UnknownNode.
                            if (((paramsRead[2] == false) 
                                        && ((Reader.LocalName == this.id11_WavelengthCheckData) 
                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                // Called with isNullable false here, unlike the list entries
                                // further down, so a nil single WavelengthCheckData is not turned
                                // into null.
                                o.WavelengthCheckData = this.Read6_WavelengthCheckData(false, true);
                                paramsRead[2] = true;
                            }
                            else {
                                // WavelengthCheckDataList holds WavelengthCheckData children. The
                                // same atom id11_WavelengthCheckData names both these entries and
                                // the single member above; the branch taken depends only on the
                                // parent element.
                                if (((Reader.LocalName == this.id12_WavelengthCheckDataList) 
                                            && (Reader.NamespaceURI == this.id2_Item))) {
                                    if (!ReadNull()) {
                                        Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData[] a11_WavelengthCheckDataList_ = null;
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
                                                        a11_WavelengthCheckDataList_ = ((Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData[])(EnsureArrayIndex(a11_WavelengthCheckDataList_, n11_WavelengthCheckDataList_, typeof(Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData))));
                                                        // List entries are nullable, so a nil entry stores
                                                        // null at its index.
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
                                        // The array length equals the number of
                                        // WavelengthCheckData children read; an empty wrapper
                                        // gives zero entries.
                                        o.WavelengthCheckDataList = ((Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData[])(ShrinkArray(a11_WavelengthCheckDataList_, n11_WavelengthCheckDataList_, typeof(Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData), false)));
                                    }
                                }
                                else {
                                    // FlowCellInfo children are named InfoItem and are read as
                                    // SystemCheckResultInfoItem objects with Key, Name and Value.
                                    if (((Reader.LocalName == this.id13_FlowCellInfo) 
                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                        if (!ReadNull()) {
                                            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem[] a14_FlowCellInfo_ = null;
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
                                                            a14_FlowCellInfo_ = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem[])(EnsureArrayIndex(a14_FlowCellInfo_, n14_FlowCellInfo_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem))));
                                                            // Each InfoItem is nullable, so a nil item
                                                            // contributes a null entry.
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
                                            // An empty FlowCellInfo wrapper gives a zero-length
                                            // array. A nil one leaves the member unchanged.
                                            o.FlowCellInfo = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem[])(ShrinkArray(a14_FlowCellInfo_, n14_FlowCellInfo_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem), false)));
                                        }
                                    }
                                    else {
                                        // MaintenanceLog, OperationLog and ErrorLog share the
                                        // LogItem child name and the
                                        // Read8_SystemCheckResultLogItem reader; only the wrapper
                                        // name decides which member receives the array.
                                        if (((Reader.LocalName == this.id17_MaintenanceLog) 
                                                        && (Reader.NamespaceURI == this.id2_Item))) {
                                                if (!ReadNull()) {
                                                    Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[] a17_MaintenanceLog_ = null;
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
                                                                    a17_MaintenanceLog_ = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[])(EnsureArrayIndex(a17_MaintenanceLog_, n17_MaintenanceLog_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem))));
                                                                    // Each LogItem is nullable and read in document
                                                                    // order, so the array keeps the order in which the
                                                                    // entries appear.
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
                                                    o.MaintenanceLog = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[])(ShrinkArray(a17_MaintenanceLog_, n17_MaintenanceLog_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem), false)));
                                                }
                                            }
                                            else {
                                                // OperationLog follows the same steps as
                                                // MaintenanceLog, with its own buffer and count.
                                                if (((Reader.LocalName == this.id18_OperationLog) 
                                                            && (Reader.NamespaceURI == this.id2_Item))) {
                                                    if (!ReadNull()) {
                                                        Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[] a18_OperationLog_ = null;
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
                                                                        a18_OperationLog_ = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[])(EnsureArrayIndex(a18_OperationLog_, n18_OperationLog_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem))));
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
                                                        // The array is built from the entries read and
                                                        // replaces any OperationLog array set by an earlier
                                                        // wrapper in the same CheckResult.
                                                        o.OperationLog = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[])(ShrinkArray(a18_OperationLog_, n18_OperationLog_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem), false)));
                                                    }
                                                }
                                                else {
                                                    // ErrorLog is the last named branch; any other child
                                                    // element falls through to the UnknownNode call
                                                    // below.
                                                    if (((Reader.LocalName == this.id19_ErrorLog) 
                                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                                        if (!ReadNull()) {
                                                            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[] a19_ErrorLog_ = null;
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
                                                                            a19_ErrorLog_ = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[])(EnsureArrayIndex(a19_ErrorLog_, n19_ErrorLog_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem))));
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
                                                            // As with the other lists, the array is trimmed to
                                                            // the number of LogItem elements read.
                                                            o.ErrorLog = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[])(ShrinkArray(a19_ErrorLog_, n19_ErrorLog_, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem), false)));
                                                        }
                                                    }
                                                    else {
                                                        // The reported list names the children this element
                                                        // expects, so a handler of unknown nodes can see
                                                        // what would have matched.
                                                        UnknownNode(((object)(o)), @":Info, :CheckItems, :WavelengthCheckData, :WavelengthCheckDataList, :FlowCellInfo, :MaintenanceLog, :OperationLog, :ErrorLog");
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
                    // Non-element content inside CheckResult, such as stray text, is reported with
                    // the same expected names.
                    UnknownNode(((object)(o)), @":Info, :CheckItems, :WavelengthCheckData, :WavelengthCheckDataList, :FlowCellInfo, :MaintenanceLog, :OperationLog, :ErrorLog");
                }
                Reader.MoveToContent();
                // Guards this loop as well against a node that does not move the reader.
                CheckReaderCount(ref whileIterations6, ref readerCount9);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one LogItem with a Date and a Message. Both are kept as strings with no date
        /// parsing, so any text is accepted for Date.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem Read8_SystemCheckResultLogItem(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                // The accepted xsi:type is SystemCheckResultLogItem, while the element itself is
                // named LogItem.
                if (((xsiType.Name != this.id20_SystemCheckResultLogItem) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem o = new Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem();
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
                        // ReadElementString returns the element's text and moves past it. It
                        // throws if the element contains child elements, for example
                        // <Date><b/></Date>.
                        o.Date = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == this.id22_Message) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                            // A second Message element fails the flag test and goes to
                            // UnknownNode, so the first Message is the one kept.
                            o.Message = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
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
            // Consumes the closing LogItem tag so the calling list loop finds the next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one InfoItem as Key, Name and Value strings in any order; each is taken once, and
        /// missing ones keep their constructor values.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem Read7_SystemCheckResultInfoItem(bool isNullable, bool checkType) {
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
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem o = new Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem();
            // Index 0 guards Key, index 1 Name and index 2 Value.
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
                                // Value is stored as raw text, with no numeric conversion.
                                o.Value = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
                                // Covers unknown children and repeats of Key, Name or Value after
                                // the first.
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
        /// Reads one WavelengthCheckData with Title, Unit and a WavelengthCheckItems list. It is
        /// used both for the single WavelengthCheckData member of a CheckResult and for every entry
        /// of WavelengthCheckDataList.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData Read6_WavelengthCheckData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if ((checkType 
                        && (xsiType != null))) {
                // The xsi:type name checked here is the same atom as the element name, so
                // xsi:type="WavelengthCheckData" is accepted.
                if (((xsiType.Name != this.id11_WavelengthCheckData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData o = new Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData();
            // Flags exist for three members; index 2 is never set, because the
            // WavelengthCheckItems list is handled without one.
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
                            // A second WavelengthCheckItems wrapper is read in full and its array
                            // replaces the first.
                            if (((Reader.LocalName == this.id29_WavelengthCheckItems) 
                                        && (Reader.NamespaceURI == this.id2_Item))) {
                                if (!ReadNull()) {
                                    Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem[] a29_WavelengthCheckItems_ = null;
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
                                                    a29_WavelengthCheckItems_ = ((Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem[])(EnsureArrayIndex(a29_WavelengthCheckItems_, n29_WavelengthCheckItems_, typeof(Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem))));
                                                    // Each WavelengthCheckItem is nullable and goes
                                                    // through Read5_WavelengthCheckItem.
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
                                    // An empty wrapper gives a zero-length WavelengthCheckItems
                                    // array. A nil wrapper leaves the member unchanged.
                                    o.WavelengthCheckItems = ((Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem[])(ShrinkArray(a29_WavelengthCheckItems_, n29_WavelengthCheckItems_, typeof(Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem), false)));
                                }
                            }
                            else {
                                // Repeats of Title or Unit after the first land here, as do
                                // unknown child names.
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
        /// Reads one WavelengthCheckItem as Name, ResultValue and Graph strings, each taken from
        /// its first occurrence.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem Read5_WavelengthCheckItem(bool isNullable, bool checkType) {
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
            Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem o = new Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem();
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
                        o.Name = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == this.id31_ResultValue) 
                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                            // ResultValue is kept as text, so a value such as 1.5 is not parsed
                            // into a number here.
                            o.ResultValue = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if (((paramsRead[2] == false) 
                                        && ((Reader.LocalName == this.id32_Graph) 
                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                // Graph is stored as the element's text content as it stands.
                                o.Graph = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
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
            // Closes the WavelengthCheckItem element so the list loop in Read6_WavelengthCheckData
            // can continue.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one CheckItem into a SystemCheckResultItem with seven string members, each guarded
        /// by its own flag from index 0 (Key) to index 6 (Result).
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem Read4_SystemCheckResultItem(bool isNullable, bool checkType) {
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
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem o = new Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem();
            // Seven flags match the seven members one to one, so every member is taken from its
            // first occurrence only.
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
                        // Key and Name use the same atoms as in InfoItem, but they are matched
                        // here in the CheckItem context.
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
                                // DateChecked is kept as a string, and the same atom
                                // id34_DateChecked is matched in the summary and info readers too.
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
                                        // CriterionValue, like ResultValue, stays raw text; no
                                        // comparison between the two happens while reading.
                                        o.CriterionValue = Reader.ReadElementString();
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        if (((paramsRead[5] == false) 
                                                    && ((Reader.LocalName == this.id36_Percentage) 
                                                    && (Reader.NamespaceURI == this.id2_Item)))) {
                                            // Percentage is stored as text, so a value such as
                                            // 98.5 is not converted to a number.
                                            o.Percentage = Reader.ReadElementString();
                                            paramsRead[5] = true;
                                        }
                                        else {
                                            if (((paramsRead[6] == false) 
                                                        && ((Reader.LocalName == this.id37_Result) 
                                                        && (Reader.NamespaceURI == this.id2_Item)))) {
                                                o.Result = Reader.ReadElementString();
                                                paramsRead[6] = true;
                                            }
                                            else {
                                                // Reached for unknown names and for any repeat of
                                                // the seven members.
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
            // Consumes the closing CheckItem tag, after which the CheckItems loop looks for the
            // next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the Info element of a CheckResult with six string members, Model through
        /// DateChecked, each guarded by its own flag.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfo Read3_SystemCheckResultInfo(bool isNullable, bool checkType) {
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
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfo o = new Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfo();
            // Six flags, one for each member in the branch order below.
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
                        // Each value is stored as the raw text of its element.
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
                                o.ROMVersion = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
                                if (((paramsRead[3] == false) 
                                            && ((Reader.LocalName == this.id42_UnitID) 
                                            && (Reader.NamespaceURI == this.id2_Item)))) {
                                    // UnitID is read as text with no format check.
                                    o.UnitID = Reader.ReadElementString();
                                    paramsRead[3] = true;
                                }
                                else {
                                    if (((paramsRead[4] == false) 
                                                && ((Reader.LocalName == this.id43_LinkAddress) 
                                                && (Reader.NamespaceURI == this.id2_Item)))) {
                                        // LinkAddress is stored as text only; no connection or
                                        // parsing takes place here.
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
                                            // Repeats and unknown children of Info are reported
                                            // with the expected member names.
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
        /// Reads the CheckSummary of the report: SystemName, DateChecked and Result as strings. The
        /// flag array has six slots, but only indexes 0 to 2 are used.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.SystemCheckSummary Read2_SystemCheckSummary(bool isNullable, bool checkType) {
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
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckSummary o = new Calvetix.BELRARO.CBM20A.CommonData.SystemCheckSummary();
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
                        // SystemName is taken from its first occurrence only; later ones go to
                        // UnknownNode.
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
                                // Result in the summary is a plain string, kept apart from the
                                // per-item Result in SystemCheckResultItem.
                                o.Result = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
                                UnknownNode(((object)(o)), @":SystemName, :DateChecked, :Result");
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":SystemName, :DateChecked, :Result");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations35, ref readerCount36);
            }
            // Consumes the closing CheckSummary tag so Read10_SystemCheckReportData resumes with
            // its next child.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Puts every element and type name into the reader's name table and keeps the returned
        /// strings. The order of the calls does not matter, but this must run before any Read
        /// method, or the fields stay null and nothing matches.
        /// </summary>
        protected override void InitIDs() {
            this.id9_CheckItems = Reader.NameTable.Add("CheckItems");
            this.id26_Value = Reader.NameTable.Add("Value");
            this.id30_WavelengthCheckItem = Reader.NameTable.Add("WavelengthCheckItem");
            this.id35_CriterionValue = Reader.NameTable.Add("CriterionValue");
            this.id31_ResultValue = Reader.NameTable.Add("ResultValue");
            this.id13_FlowCellInfo = Reader.NameTable.Add("FlowCellInfo");
            this.id3_SystemCheckReportData = Reader.NameTable.Add("SystemCheckReportData");
            this.id8_Info = Reader.NameTable.Add("Info");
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
            // The namespace atom id2_Item is shared by every element and xsi:type check in this
            // class.
            this.id2_Item = Reader.NameTable.Add("");
            this.id36_Percentage = Reader.NameTable.Add("Percentage");
            this.id20_SystemCheckResultLogItem = Reader.NameTable.Add("SystemCheckResultLogItem");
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
            // SystemCheckReport is the only name the root element may have, and
            // Read11_SystemCheckReport checks it before anything else is read.
            this.id1_SystemCheckReport = Reader.NameTable.Add("SystemCheckReport");
            this.id6_CheckResult = Reader.NameTable.Add("CheckResult");
            this.id32_Graph = Reader.NameTable.Add("Graph");
            this.id17_MaintenanceLog = Reader.NameTable.Add("MaintenanceLog");
            this.id22_Message = Reader.NameTable.Add("Message");
            this.id19_ErrorLog = Reader.NameTable.Add("ErrorLog");
            this.id12_WavelengthCheckDataList = Reader.NameTable.Add("WavelengthCheckDataList");
            this.id28_Unit = Reader.NameTable.Add("Unit");
            this.id5_CheckResults = Reader.NameTable.Add("CheckResults");
        }

    }
}
