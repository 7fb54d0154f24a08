/*
 * Turns an ApplicationSystemCheckReport into XML on the writer supplied by the
 * XmlSerializationWriter base class. The public Write6 method starts the document and hands the
 * root object to Write5. Write5 writes the report element and then calls one helper each for
 * SystemInfo, CheckSummary and CBMResult, in that fixed order. Each helper writes its child's
 * fields as plain string elements, so element order in the output follows the call order here.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CommonData.Serializers.ApplicationSystemCheckReport {
    using System.Xml.Serialization;
    using System.Xml;
    
    
    public class XmlSerializationWriterApplicationSystemCheckReport : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point. A null report still produces a document: a nil-marked
        /// ApplicationSystemCheckReport element with no children.
        /// </summary>
        public void Write6_ApplicationSystemCheckReport(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"ApplicationSystemCheckReport", @"");
                return;
            }
            // Called before the root element is written so the base writer treats the next element
            // as top-level.
            TopLevelElement();
            // isNullable is true and needType false here, so the root object must be exactly
            // ApplicationSystemCheckReport.
            Write5_ApplicationSystemCheckReport(@"ApplicationSystemCheckReport", @"", ((Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport)o), true, false);
        }
        
        /// <summary>
        /// Nested helpers are called with isNullable false, so a null SystemInfo, CheckSummary or
        /// CBMResult is left out of the output entirely instead of being written as a nil element.
        /// </summary>
        private void Write5_ApplicationSystemCheckReport(string n, string ns, Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, only the exact class is accepted. A subclass instance throws
            // rather than being written with an xsi:type.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.ApplicationSystemCheckReport)) { throw CreateUnknownTypeException(o); }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ApplicationSystemCheckReport", @"");
            // Children are written in this order. Moving these calls changes the element order in
            // the XML.
            Write2_SystemInfo(@"SystemInfo", @"", ((SystemInfo)o.SystemInfo), false, false);
            Write3_ApplicationSystemCheckSummary(@"CheckSummary", @"", ((ApplicationSystemCheckSummary)o.CheckSummary), false, false);
            Write4_CBMResult(@"CBMResult", @"", ((CBMResult)o.CBMResult), false, false);
            WriteEndElement(o);
        }
        
        private void Write4_CBMResult(string n, string ns, CBMResult o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(CBMResult)) { throw CreateUnknownTypeException(o); }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"CBMResult", @"");
            // The XML property is written as the text of a single element. A null value writes no
            // element.
            WriteElementString(@"XML", @"", o.XML);
            WriteEndElement(o);
        }
        
        private void Write3_ApplicationSystemCheckSummary(string n, string ns, ApplicationSystemCheckSummary o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(ApplicationSystemCheckSummary)) { throw CreateUnknownTypeException(o); }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ApplicationSystemCheckSummary", @"");
            // DateChecked is passed as a string, so whatever text the property holds is written
            // unchanged, with no date formatting applied.
            WriteElementString(@"DateChecked", @"", o.DateChecked);
            WriteElementString(@"Result", @"", o.Result);
            WriteEndElement(o);
        }
        
        private void Write2_SystemInfo(string n, string ns, SystemInfo o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(SystemInfo)) { throw CreateUnknownTypeException(o); }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SystemInfo", @"");
            WriteElementString(@"ComputerName", @"", o.ComputerName);
            WriteElementString(@"InstrumentName", @"", o.InstrumentName);
            WriteElementString(@"Performer", @"", o.Performer);
            WriteElementString(@"ApplicationName", @"", o.ApplicationName);
            WriteElementString(@"ApplicationVersion", @"", o.ApplicationVersion);
            WriteElementString(@"DriverName", @"", o.DriverName);
            WriteElementString(@"DriverVersion", @"", o.DriverVersion);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// No callbacks are registered, so every object is written only through the Write methods
        /// above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

#pragma warning restore 1591
