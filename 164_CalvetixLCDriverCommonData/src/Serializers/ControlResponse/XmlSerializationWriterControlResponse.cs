/*
 * Writes a ControlResponse object as a ControlResponse root element with Command and Data
 * children, always in that order. Write3_ControlResponse starts the document and writes a nil
 * element for null input. Otherwise it passes the object to Write2_ControlResponse.
 */
using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;


namespace Calvetix.LCDriver.CommonData.Serializers.ControlResponse {
    public class XmlSerializationWriterControlResponse : System.Xml.Serialization.XmlSerializationWriter {

        public void Write3_ControlResponse(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"ControlResponse", @"");
                return ;
            }
            TopLevelElement();
            Write2_ControlResponse(@"ControlResponse", @"", ((Calvetix.LCDriver.CommonData.ControlResponse) o), true, false);
        }

        void Write2_ControlResponse(string n, string ns, Calvetix.LCDriver.CommonData.ControlResponse o, bool isNullable, bool needType) {
            if (((object) o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // No xsi:type is written when needType is false, so the reader could rebuild only the
            // exact type. An instance of a derived type therefore throws.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.ControlResponse))) { throw CreateUnknownTypeException(o); }
            WriteStartElement(n, ns, ((object) o), false, null);
            if (needType) WriteXsiType(@"ControlResponse", @"");
            // A null Command or Data produces no element, and reading such output leaves that
            // property unset.
            WriteElementString(@"Command", @"", ((global::System.String) o.@Command));
            WriteElementString(@"Data", @"", ((global::System.String) o.@Data));
            WriteEndElement(o);
        }

        protected override void InitCallbacks() {
        }
    }
}
