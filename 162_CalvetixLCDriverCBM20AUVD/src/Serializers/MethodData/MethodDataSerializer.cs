/*
 * Serializes a UVMethod root element by casting the writer or reader the base passes in to the
 * MethodData types and calling their UVMethod methods.
 */
namespace Calvetix.LCDriver.CBM20A.UVD.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    public sealed class MethodDataSerializer : XmlSerializer1 {
        
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            // True only when the current content is a UVMethod start element in no namespace.
            return xmlReader.IsStartElement("UVMethod", "");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)(writer)).Write211_UVMethod(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderMethodData)(reader)).Read211_UVMethod();
        }
    }
}
