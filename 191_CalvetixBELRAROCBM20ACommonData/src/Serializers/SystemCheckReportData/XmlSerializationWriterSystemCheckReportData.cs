/*
 * Turns a SystemCheckReportData object graph into XML by walking it from the root down, one method
 * per type, each writing its own element and then handing each child object to the method for that
 * child's type. Write11_SystemCheckReport is the only public entry point, and the private methods
 * run in a fixed nesting: report, then summary and results; each result writes info, check items,
 * wavelength data, flow cell info and three logs. All methods share the same rules: a null object
 * becomes either a nil tag or nothing, and any runtime type other than the exact declared type
 * throws. Child elements are written in the same order as the calls, so that order sets the
 * element order of the XML.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckReportData {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Derives from the framework XmlSerializationWriter, whose writer and object-tracking state
    /// every method here shares; Write11_SystemCheckReport must be the first call for each
    /// document.
    /// </summary>
    public class XmlSerializationWriterSystemCheckReportData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a whole document whose root element is SystemCheckReport, taking the report as
        /// object so that a caller can pass it untyped.
        /// </summary>
        public void Write11_SystemCheckReport(object o) {
            WriteStartDocument();
            // A null report still yields a well-formed document: a single SystemCheckReport
            // element marked nil, with no children.
            if ((o == null)) {
                WriteNullTagLiteral(@"SystemCheckReport", @"");
                return;
            }
            // Resets the base class's set of objects currently being written, so that the
            // WriteStartElement(o)/WriteEndElement(o) pairs below can detect an object that
            // contains itself.
            TopLevelElement();
            // The root is written as nullable without xsi:type; an object of another type reaching
            // here throws InvalidOperationException from the exact-type check inside.
            Write10_SystemCheckReportData(@"SystemCheckReport", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one report element; n and ns give the element name and namespace, isNullable
        /// chooses between a nil tag and nothing for null, and needType adds xsi:type.
        /// </summary>
        private void Write10_SystemCheckReportData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Every call in this class passes false for needType, so a subclass of
            // SystemCheckReportData is rejected here instead of being written with an xsi:type.
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData)))) {
                throw CreateUnknownTypeException(o);
            }
            // Passing o registers it as in use until the matching WriteEndElement(o), so a cycle
            // in the graph throws instead of recursing forever.
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckReportData", @"");
            }
            // A single child property is written with isNullable false, so a null CheckSummary
            // leaves no element at all.
            Write2_SystemCheckSummary(@"CheckSummary", @"", o.@CheckSummary, false, false);
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult[] a0 = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult[])(o.@CheckResults));
            // A null array writes no CheckResults wrapper, while an empty array writes an empty
            // wrapper element; readers can tell these two cases apart.
            if ((a0 != null)) {
                WriteStartElement(@"CheckResults", @"", null, false);
                for (int ia0 = 0; (ia0 < a0.Length); ia0++) {
                    // Array entries are nullable, so a null entry still appears as a nil
                    // CheckResult element and keeps its position: an array of three with the
                    // middle one null gives three CheckResult elements.
                    Write9_SystemCheckResult(@"CheckResult", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult)(a0[ia0])), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one check result and all its nested collections in a fixed element order; each
        /// collection follows the same rule of no wrapper for null and nil entries for null items.
        /// </summary>
        private void Write9_SystemCheckResult(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResult)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckResult", @"");
            }
            // Info is a single object, so a null value leaves out the Info element entirely.
            Write3_SystemCheckResultInfo(@"Info", @"", o.@Info, false, false);
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem[] a0 = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem[])(o.@CheckItems));
            if ((a0 != null)) {
                WriteStartElement(@"CheckItems", @"", null, false);
                for (int ia0 = 0; (ia0 < a0.Length); ia0++) {
                    Write4_SystemCheckResultItem(@"CheckItem", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem)(a0[ia0])), true, false);
                }
                WriteEndElement();
            }
            // The single WavelengthCheckData property is written as a direct child, and the list
            // below reuses the same element name inside its own wrapper, so the two differ only by
            // their parent element.
            Write6_WavelengthCheckData(@"WavelengthCheckData", @"", o.@WavelengthCheckData, false, false);
            global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData[] a1 = ((global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData[])(o.@WavelengthCheckDataList));
            if ((a1 != null)) {
                WriteStartElement(@"WavelengthCheckDataList", @"", null, false);
                for (int ia1 = 0; (ia1 < a1.Length); ia1++) {
                    Write6_WavelengthCheckData(@"WavelengthCheckData", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData)(a1[ia1])), true, false);
                }
                WriteEndElement();
            }
            // FlowCellInfo items are written under the element name InfoItem, not under their type
            // name.
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem[] a2 = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem[])(o.@FlowCellInfo));
            if ((a2 != null)) {
                WriteStartElement(@"FlowCellInfo", @"", null, false);
                for (int ia2 = 0; (ia2 < a2.Length); ia2++) {
                    Write7_SystemCheckResultInfoItem(@"InfoItem", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem)(a2[ia2])), true, false);
                }
                WriteEndElement();
            }
            // MaintenanceLog, OperationLog and ErrorLog share one item writer and one item element
            // name, LogItem; only the wrapper name shows which log an entry belongs to.
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[] a4 = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[])(o.@MaintenanceLog));
            if ((a4 != null)) {
                WriteStartElement(@"MaintenanceLog", @"", null, false);
                for (int ia4 = 0; (ia4 < a4.Length); ia4++) {
                    Write8_SystemCheckResultLogItem(@"LogItem", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem)(a4[ia4])), true, false);
                }
                WriteEndElement();
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[] a5 = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[])(o.@OperationLog));
            if ((a5 != null)) {
                WriteStartElement(@"OperationLog", @"", null, false);
                for (int ia5 = 0; (ia5 < a5.Length); ia5++) {
                    Write8_SystemCheckResultLogItem(@"LogItem", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem)(a5[ia5])), true, false);
                }
                WriteEndElement();
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[] a6 = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem[])(o.@ErrorLog));
            if ((a6 != null)) {
                WriteStartElement(@"ErrorLog", @"", null, false);
                for (int ia6 = 0; (ia6 < a6.Length); ia6++) {
                    Write8_SystemCheckResultLogItem(@"LogItem", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem)(a6[ia6])), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one log entry as Date and Message; both are written as given, with no date
        /// formatting done here.
        /// </summary>
        private void Write8_SystemCheckResultLogItem(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultLogItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckResultLogItem", @"");
            }
            // WriteElementString writes nothing for a null string, so a log item with a null Date
            // has no Date element rather than an empty or nil one.
            WriteElementString(@"Date", @"", o.@Date);
            WriteElementString(@"Message", @"", o.@Message);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one info item as Key, Name and Value text elements, in that order.
        /// </summary>
        private void Write7_SystemCheckResultInfoItem(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfoItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckResultInfoItem", @"");
            }
            WriteElementString(@"Key", @"", o.@Key);
            WriteElementString(@"Name", @"", o.@Name);
            WriteElementString(@"Value", @"", o.@Value);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one wavelength check block: its Title and Unit text, then its items under a
        /// WavelengthCheckItems wrapper.
        /// </summary>
        private void Write6_WavelengthCheckData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckData)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"WavelengthCheckData", @"");
            }
            WriteElementString(@"Title", @"", o.@Title);
            WriteElementString(@"Unit", @"", o.@Unit);
            // As with the other arrays, null means no wrapper and an empty array means an empty
            // wrapper.
            global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem[] a0 = ((global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem[])(o.@WavelengthCheckItems));
            if ((a0 != null)) {
                WriteStartElement(@"WavelengthCheckItems", @"", null, false);
                for (int ia0 = 0; (ia0 < a0.Length); ia0++) {
                    Write5_WavelengthCheckItem(@"WavelengthCheckItem", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem)(a0[ia0])), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one wavelength item; Graph is written as a plain string like the other fields, so
        /// whatever text it holds goes out unchanged apart from XML escaping.
        /// </summary>
        private void Write5_WavelengthCheckItem(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.WavelengthCheckItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"WavelengthCheckItem", @"");
            }
            WriteElementString(@"Name", @"", o.@Name);
            WriteElementString(@"ResultValue", @"", o.@ResultValue);
            WriteElementString(@"Graph", @"", o.@Graph);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one check item with seven text fields; every value, including Percentage and
        /// Result, is already a string and is written without any conversion.
        /// </summary>
        private void Write4_SystemCheckResultItem(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckResultItem", @"");
            }
            WriteElementString(@"Key", @"", o.@Key);
            WriteElementString(@"Name", @"", o.@Name);
            WriteElementString(@"DateChecked", @"", o.@DateChecked);
            WriteElementString(@"ResultValue", @"", o.@ResultValue);
            WriteElementString(@"CriterionValue", @"", o.@CriterionValue);
            WriteElementString(@"Percentage", @"", o.@Percentage);
            WriteElementString(@"Result", @"", o.@Result);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the info block of a check result as six text elements; a null field leaves out
        /// its element and keeps the others in order.
        /// </summary>
        private void Write3_SystemCheckResultInfo(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckResultInfo)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckResultInfo", @"");
            }
            WriteElementString(@"Model", @"", o.@Model);
            WriteElementString(@"SerialNumber", @"", o.@SerialNumber);
            WriteElementString(@"ROMVersion", @"", o.@ROMVersion);
            WriteElementString(@"UnitID", @"", o.@UnitID);
            WriteElementString(@"LinkAddress", @"", o.@LinkAddress);
            WriteElementString(@"DateChecked", @"", o.@DateChecked);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the report summary as SystemName, DateChecked and Result, which are all strings
        /// passed through unchanged.
        /// </summary>
        private void Write2_SystemCheckSummary(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckSummary o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckSummary)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckSummary", @"");
            }
            WriteElementString(@"SystemName", @"", o.@SystemName);
            WriteElementString(@"DateChecked", @"", o.@DateChecked);
            WriteElementString(@"Result", @"", o.@Result);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// The base class requires this override; it registers no callbacks, so no callback-based
        /// writing takes part in serialization.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
