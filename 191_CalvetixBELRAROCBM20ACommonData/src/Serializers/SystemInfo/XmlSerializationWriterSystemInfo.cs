/*
 * Writes a SystemInfo object as a SystemInfo document whose seven child elements match what
 * XmlSerializationReaderSystemInfo reads. Write3_SystemInfo opens the document, and
 * Write2_SystemInfo writes the element.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemInfo {
    using Calvetix.BELRARO.CBM20A.CommonData;

    public class XmlSerializationWriterSystemInfo : System.Xml.Serialization.XmlSerializationWriter {

        public void Write3_SystemInfo(object o) {
            this.WriteStartDocument();
            // A null object still yields a SystemInfo element marked xsi:nil.
            if ((o == null)) {
                this.WriteNullTagLiteral(@"SystemInfo", @"");
                return;
            }
            this.TopLevelElement();
            this.Write2_SystemInfo(@"SystemInfo", @"", ((Calvetix.BELRARO.CBM20A.CommonData.SystemInfo)(o)), true, false);
        }

        private void Write2_SystemInfo(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.SystemInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Only the exact SystemInfo class is written; a derived instance throws, because no
            // xsi:type is emitted here.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemInfo)) == false) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"SystemInfo", @"");
            }
            // Children are written in this fixed order, and any null string is left out rather
            // than written empty, so it reads back as the constructor value.
            this.WriteElementString(@"ComputerName", @"", ((System.String)(o.@ComputerName)));
            this.WriteElementString(@"InstrumentName", @"", ((System.String)(o.@InstrumentName)));
            this.WriteElementString(@"Performer", @"", ((System.String)(o.@Performer)));
            this.WriteElementString(@"ApplicationName", @"", ((System.String)(o.@ApplicationName)));
            // ApplicatiobVersion is spelled the same way as in the reader, which it has to be for
            // the value to survive a write and read.
            this.WriteElementString(@"ApplicatiobVersion", @"", ((System.String)(o.@ApplicatiobVersion)));
            this.WriteElementString(@"DriverName", @"", ((System.String)(o.DriverName)));
            this.WriteElementString(@"DriverVersion", @"", ((System.String)(o.DriverVersion)));
            this.WriteEndElement(o);
        }

        protected override void InitCallbacks() {
        }
    }
}
