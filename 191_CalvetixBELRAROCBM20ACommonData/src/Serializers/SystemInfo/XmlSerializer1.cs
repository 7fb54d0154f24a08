/*
 * Supplies every SystemInfo serializer with a fresh reader and writer, whose exact types
 * SystemInfoSerializer relies on when it casts them.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemInfo {
    using Calvetix.BELRARO.CBM20A.CommonData;

    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemInfo();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemInfo();
        }
    }
}
