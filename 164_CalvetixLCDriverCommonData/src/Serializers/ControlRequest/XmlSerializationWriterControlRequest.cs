/*
 * Writes a ControlRequest object as a ControlRequest root element with Command and Data children,
 * always in that order. Write3_ControlRequest starts the document and writes a nil element for
 * null input. Otherwise it passes the object to Write2_ControlRequest.
 */
using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;


namespace Calvetix.LCDriver.CommonData.Serializers.ControlRequest {
    public class XmlSerializationWriterControlRequest : System.Xml.Serialization.XmlSerializationWriter {

        public void Write3_ControlRequest(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"ControlRequest", @"");
                return ;
            }
            TopLevelElement();
            Write2_ControlRequest(@"ControlRequest", @"", ((Calvetix.LCDriver.CommonData.ControlRequest) o), true, false);
        }

        void Write2_ControlRequest(string n, string ns, Calvetix.LCDriver.CommonData.ControlRequest o, bool isNullable, bool needType) {
            if (((object) o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, no xsi:type is written, so only the exact ControlRequest type
            // is accepted and a derived instance throws.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.ControlRequest))) { throw CreateUnknownTypeException(o); }
            WriteStartElement(n, ns, ((object) o), false, null);
            if (needType) WriteXsiType(@"ControlRequest", @"");
            // WriteElementString leaves out a null value, so the element is missing and reading
            // leaves that property unset.
            WriteElementString(@"Command", @"", ((global::System.String) o.@Command));
            WriteElementString(@"Data", @"", ((global::System.String) o.@Data));
            WriteEndElement(o);
        }

        protected override void InitCallbacks() {
        }
    }
}
