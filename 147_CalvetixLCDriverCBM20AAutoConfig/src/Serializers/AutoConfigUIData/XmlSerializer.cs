/*
 * Plugs a dedicated reader and writer into the standard XmlSerializer so that AutoConfigUIData
 * objects are read from and written to XML by those classes. The abstract base supplies the reader
 * and writer, and the sealed subclass casts them back to route each call.
 */
namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.Serializers.AutoConfigUIData {
    using System.Xml.Serialization;
    
    
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderAutoConfigUIData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterAutoConfigUIData();
        }
    }
    
    public sealed class AutoConfigUIDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Accepts only input whose current start element is AutoConfigUIData with an empty
            // namespace.
            return xmlReader.IsStartElement(@"AutoConfigUIData", @"");
        }
        
        /// <summary>
        /// The cast holds because CreateWriter in the base class always returns this writer type.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterAutoConfigUIData)(writer)).Write12_AutoConfigUIData(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderAutoConfigUIData)(reader)).Read12_AutoConfigUIData();
        }
    }
}
