/*
 * Writes a SystemCheckRequest as an XML element named SystemCheckRequest with no namespace. The
 * entry point starts the document and writes a null tag for a null object; otherwise it writes the
 * element. Its children are CheckMode as a string and ReportType converted with XmlConvert.
 */
using System;
using System.Xml.Serialization;
namespace Calvetix.BELRARO.CBM20A.LCBase.Serializers.SystemCheckRequest {
    public class XmlSerializationWriterSystemCheckRequest : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write3_SystemCheckRequest(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral(@"SystemCheckRequest", @"");
                return;
            }
            this.TopLevelElement();
            this.Write2_SystemCheckRequest(@"SystemCheckRequest", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest)(o)), true, false);
        }
        
        private void Write2_SystemCheckRequest(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // With needType false, only the exact SystemCheckRequest type is accepted; any derived
            // type throws.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.SystemCheckRequest))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"SystemCheckRequest", "");
            }
            this.WriteElementString(@"CheckMode", "", o.@CheckMode);
            // ReportType is written raw after XmlConvert formatting, so it comes out in XML's
            // invariant textual form.
            this.WriteElementStringRaw(@"ReportType", "", System.Xml.XmlConvert.ToString(o.@ReportType));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
