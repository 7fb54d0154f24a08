/*
 * Serializes and deserializes the SamplerConfig root element through dedicated reader and writer
 * classes. The abstract base hands the XmlSerializer machinery a new reader or writer on each
 * request, and the sealed subclass casts them back to call the SamplerConfig read and write
 * methods.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.ConfigData {
    using System.Xml.Serialization;
    
    
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderConfigData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConfigData();
        }
    }

    public sealed class ConfigDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Accepts only a SamplerConfig start element in the empty namespace, so any other root
            // name or namespace returns false.
            return xmlReader.IsStartElement(@"SamplerConfig", @"");
        }
        
        /// <summary>
        /// The cast assumes the writer came from CreateWriter above; any other writer type throws
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)(writer)).Write12_SamplerConfig(objectToSerialize);
        }
        
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)(reader)).Read12_SamplerConfig();
        }
    }
}
