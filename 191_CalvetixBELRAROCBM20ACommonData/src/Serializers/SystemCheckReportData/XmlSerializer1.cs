/*
 * Supplies each serializer derived from it with a new SystemCheckReportData reader and writer per
 * call, which the Serialize and Deserialize overrides then cast to those exact types.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckReportData {
    using Calvetix.BELRARO.CBM20A.CommonData;

    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckReportData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckReportData();
        }
    }
}
