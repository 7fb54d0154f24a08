/*
 * Gives each TimeTable serializer a new XmlSerializationReaderSystemCheckTimeTable and
 * XmlSerializationWriterSystemCheckTimeTable per call. SystemCheckTimeTableSerializer casts to
 * exactly these types, so changing them breaks its Serialize and Deserialize.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckTimeTable {
    using Calvetix.BELRARO.CBM20A.CommonData;

    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckTimeTable();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckTimeTable();
        }
    }
}
