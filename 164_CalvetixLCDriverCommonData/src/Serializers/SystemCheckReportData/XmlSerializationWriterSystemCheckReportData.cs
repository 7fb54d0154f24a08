/*
 * Writes a SystemCheckReportData object graph as XML, with SystemCheckReport as the root element
 * and every element in the empty namespace. Write11_SystemCheckReport is the public entry point.
 * It opens the document and hands the root object to a chain of private WriteN methods, one per
 * data type, each of which calls the next for nested objects and arrays. All of them follow one
 * pattern: a null object is skipped or written as a nil element, the runtime type must match
 * exactly, and child elements are written in a fixed order. Null strings and null arrays produce
 * no element at all, so a reader cannot tell them apart from missing data.
 */
namespace Calvetix.LCDriver.CommonData.Serializers.SystemCheckReportData {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationWriterSystemCheckReportData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point for the whole report. A null argument still produces a document, containing
        /// only a nil SystemCheckReport element. Any other argument is handed to
        /// Write10_SystemCheckReportData as the root element.
        /// </summary>
        public void Write11_SystemCheckReport(object o) {
            WriteStartDocument();
            if ((o == null)) {
                WriteNullTagLiteral(@"SystemCheckReport", @"");
                return;
            }
            TopLevelElement();
            // The cast throws if o is not a SystemCheckReportData. Passing isNullable true and
            // needType false means no xsi:type attribute is written and the object's type must
            // match exactly.
            Write10_SystemCheckReportData(@"SystemCheckReport", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckReportData)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one report element: CheckSummary first, then the CheckResults wrapper. n and ns
        /// give the element name and namespace. isNullable decides whether a null object becomes a
        /// nil element or nothing. needType adds an xsi:type attribute and drops the exact-type
        /// check.
        /// </summary>
        private void Write10_SystemCheckReportData(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckReportData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Without needType, a subclass of SystemCheckReportData is rejected with an exception
            // rather than written as the base type. Every WriteN method below makes the same check
            // for its own type.
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckReportData)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckReportData", @"");
            }
            // isNullable is false here, so a null CheckSummary writes no element at all.
            Write2_SystemCheckSummary(@"CheckSummary", @"", o.@CheckSummary, false, false);
            global::Calvetix.LCDriver.CommonData.SystemCheckResult[] a0 = ((global::Calvetix.LCDriver.CommonData.SystemCheckResult[])(o.@CheckResults));
            // A null array writes no CheckResults wrapper. An empty array writes an empty wrapper.
            // Each element in the array becomes one CheckResult child.
            if ((a0 != null)) {
                WriteStartElement(@"CheckResults", @"", null, false);
                for (int ia0 = 0; (ia0 < a0.Length); ia0++) {
                    // Array entries are written with isNullable true, so a null entry keeps its
                    // position as a nil CheckResult element instead of being dropped.
                    Write9_SystemCheckResult(@"CheckResult", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckResult)(a0[ia0])), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one CheckResult in this fixed order: Info, the CheckItems wrapper, a single
        /// WavelengthCheckData, the WavelengthCheckDataList wrapper, FlowCellInfo, and then the
        /// four log wrappers. Each wrapper is omitted when its array is null.
        /// </summary>
        private void Write9_SystemCheckResult(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckResult o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckResult)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckResult", @"");
            }
            // A null Info writes nothing, because isNullable is false.
            Write3_SystemCheckResultInfo(@"Info", @"", o.@Info, false, false);
            global::Calvetix.LCDriver.CommonData.SystemCheckResultItem[] a0 = ((global::Calvetix.LCDriver.CommonData.SystemCheckResultItem[])(o.@CheckItems));
            if ((a0 != null)) {
                WriteStartElement(@"CheckItems", @"", null, false);
                for (int ia0 = 0; (ia0 < a0.Length); ia0++) {
                    Write4_SystemCheckResultItem(@"CheckItem", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckResultItem)(a0[ia0])), true, false);
                }
                WriteEndElement();
            }
            // The single WavelengthCheckData property and the entries of WavelengthCheckDataList
            // share the element name WavelengthCheckData. Only the list wrapper separates them,
            // and only list entries may appear as nil.
            Write6_WavelengthCheckData(@"WavelengthCheckData", @"", o.@WavelengthCheckData, false, false);
            global::Calvetix.LCDriver.CommonData.WavelengthCheckData[] a1 = ((global::Calvetix.LCDriver.CommonData.WavelengthCheckData[])(o.@WavelengthCheckDataList));
            if ((a1 != null)) {
                WriteStartElement(@"WavelengthCheckDataList", @"", null, false);
                for (int ia1 = 0; (ia1 < a1.Length); ia1++) {
                    Write6_WavelengthCheckData(@"WavelengthCheckData", @"", ((global::Calvetix.LCDriver.CommonData.WavelengthCheckData)(a1[ia1])), true, false);
                }
                WriteEndElement();
            }
            // FlowCellInfo entries are written as InfoItem elements, each holding Key, Name and
            // Value.
            global::Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem[] a2 = ((global::Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem[])(o.@FlowCellInfo));
            if ((a2 != null)) {
                WriteStartElement(@"FlowCellInfo", @"", null, false);
                for (int ia2 = 0; (ia2 < a2.Length); ia2++) {
                    Write7_SystemCheckResultInfoItem(@"InfoItem", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem)(a2[ia2])), true, false);
                }
                WriteEndElement();
            }
            // ValidationLog, MaintenanceLog, OperationLog and ErrorLog all write their entries as
            // LogItem elements. The enclosing wrapper name is the only thing that tells which log
            // an entry came from.
            global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[] a3 = ((global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(o.@ValidationLog));
            if ((a3 != null)) {
                WriteStartElement(@"ValidationLog", @"", null, false);
                for (int ia3 = 0; (ia3 < a3.Length); ia3++) {
                    Write8_SystemCheckResultLogItem(@"LogItem", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem)(a3[ia3])), true, false);
                }
                WriteEndElement();
            }
            global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[] a4 = ((global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(o.@MaintenanceLog));
            if ((a4 != null)) {
                WriteStartElement(@"MaintenanceLog", @"", null, false);
                for (int ia4 = 0; (ia4 < a4.Length); ia4++) {
                    Write8_SystemCheckResultLogItem(@"LogItem", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem)(a4[ia4])), true, false);
                }
                WriteEndElement();
            }
            global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[] a5 = ((global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(o.@OperationLog));
            if ((a5 != null)) {
                WriteStartElement(@"OperationLog", @"", null, false);
                for (int ia5 = 0; (ia5 < a5.Length); ia5++) {
                    Write8_SystemCheckResultLogItem(@"LogItem", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem)(a5[ia5])), true, false);
                }
                WriteEndElement();
            }
            global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[] a6 = ((global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem[])(o.@ErrorLog));
            if ((a6 != null)) {
                WriteStartElement(@"ErrorLog", @"", null, false);
                for (int ia6 = 0; (ia6 < a6.Length); ia6++) {
                    Write8_SystemCheckResultLogItem(@"LogItem", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem)(a6[ia6])), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one LogItem with Date and then Message.
        /// </summary>
        private void Write8_SystemCheckResultLogItem(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckResultLogItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckResultLogItem", @"");
            }
            // WriteElementString writes nothing for a null string, so a LogItem whose Date and
            // Message are both null comes out as an empty element.
            WriteElementString(@"Date", @"", o.@Date);
            WriteElementString(@"Message", @"", o.@Message);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one InfoItem with Key, Name and Value, in that order. Null strings are omitted.
        /// </summary>
        private void Write7_SystemCheckResultInfoItem(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckResultInfoItem)))) {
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
        /// Writes one WavelengthCheckData: Title, Unit, and then the WavelengthCheckItems wrapper.
        /// </summary>
        private void Write6_WavelengthCheckData(string n, string ns, global::Calvetix.LCDriver.CommonData.WavelengthCheckData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.WavelengthCheckData)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"WavelengthCheckData", @"");
            }
            WriteElementString(@"Title", @"", o.@Title);
            WriteElementString(@"Unit", @"", o.@Unit);
            // The item array follows the same rules as the other arrays. Null means no wrapper,
            // empty means an empty wrapper, and a null entry becomes a nil WavelengthCheckItem.
            global::Calvetix.LCDriver.CommonData.WavelengthCheckItem[] a0 = ((global::Calvetix.LCDriver.CommonData.WavelengthCheckItem[])(o.@WavelengthCheckItems));
            if ((a0 != null)) {
                WriteStartElement(@"WavelengthCheckItems", @"", null, false);
                for (int ia0 = 0; (ia0 < a0.Length); ia0++) {
                    Write5_WavelengthCheckItem(@"WavelengthCheckItem", @"", ((global::Calvetix.LCDriver.CommonData.WavelengthCheckItem)(a0[ia0])), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one WavelengthCheckItem with Name, ResultValue and Graph. Each value is a string
        /// written as element text, so any formatting is up to the caller.
        /// </summary>
        private void Write5_WavelengthCheckItem(string n, string ns, global::Calvetix.LCDriver.CommonData.WavelengthCheckItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.WavelengthCheckItem)))) {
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
        /// Writes one CheckItem with seven string children in a fixed order, from Key through
        /// Result. Null properties are simply missing from the output.
        /// </summary>
        private void Write4_SystemCheckResultItem(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckResultItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckResultItem)))) {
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
        /// Writes the Info element with the unit's Model, SerialNumber, ROMVersion, UnitID,
        /// LinkAddress and DateChecked, all as plain strings.
        /// </summary>
        private void Write3_SystemCheckResultInfo(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckResultInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckResultInfo)))) {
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
        /// Writes the CheckSummary element with six string children, from SystemName through
        /// SoftwareVersion. Null values are omitted.
        /// </summary>
        private void Write2_SystemCheckSummary(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckSummary o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckSummary)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckSummary", @"");
            }
            WriteElementString(@"SystemName", @"", o.@SystemName);
            WriteElementString(@"DateChecked", @"", o.@DateChecked);
            WriteElementString(@"Result", @"", o.@Result);
            WriteElementString(@"Performer", @"", o.@Performer);
            WriteElementString(@"SoftwareName", @"", o.@SoftwareName);
            WriteElementString(@"SoftwareVersion", @"", o.@SoftwareVersion);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Left empty; the write path here registers no callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
