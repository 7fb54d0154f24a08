/*
 * Connects the SystemInfo root element to XmlSerializer, using XmlSerializer1 for a SystemInfo
 * reader and writer and casting them back to reach Read3_SystemInfo and Write3_SystemInfo.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemInfo {
    using Calvetix.BELRARO.CBM20A.CommonData;

    public sealed class SystemInfoSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Accepts only a SystemInfo start element in no namespace.
            return xmlReader.IsStartElement(@"SystemInfo", @"");
        }

        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemInfo)writer).Write3_SystemInfo(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemInfo)reader).Read3_SystemInfo();
        }
    }
}
