/*
 * Writes a SystemCheckRequest as XML: a SystemCheckRequest root element holding CheckMode and
 * ReportType, mirroring what the matching reader accepts.
 */
namespace Calvetix.LCDriver.CommonData.Serializers.SystemCheckRequest {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationWriterSystemCheckRequest : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write3_SystemCheckRequest(object o) {
            WriteStartDocument();
            if ((o == null)) {
                WriteNullTagLiteral(@"SystemCheckRequest", @"");
                return;
            }
            TopLevelElement();
            Write2_SystemCheckRequest(@"SystemCheckRequest", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckRequest)(o)), true, false);
        }
        
        private void Write2_SystemCheckRequest(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckRequest o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckRequest)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) {
                WriteXsiType(@"SystemCheckRequest", @"");
            }
            WriteElementString(@"CheckMode", @"", o.@CheckMode);
            // ReportType is an int, so it is always written, even when it is 0, in
            // culture-invariant form. For example, -2 becomes "-2". CheckMode is omitted when it
            // is null.
            WriteElementStringRaw(@"ReportType", @"", System.Xml.XmlConvert.ToString(o.@ReportType));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
