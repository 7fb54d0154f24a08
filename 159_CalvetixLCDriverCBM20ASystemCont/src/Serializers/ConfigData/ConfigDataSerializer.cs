/*
 * Plugs generated reader and writer classes into XmlSerializer for the SysconConfig root element.
 * The base class obtains one from CreateWriter or CreateReader and passes it to the Serialize or
 * Deserialize override, which casts it back and calls the generated method.
 */
namespace Calvetix.LCDriver.CBM20A.SystemController.Serializers.ConfigData {
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializer ConfigData takes in its static constructor: SysconConfig is written by the
    /// generated XmlSerializationWriterConfigData and read by XmlSerializationReaderConfigData.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer {

        public override bool CanDeserialize(XmlReader xmlReader) {
            // Only a SysconConfig element with an empty namespace is accepted.
            return xmlReader.IsStartElement("SysconConfig", "");
        }

        protected override XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConfigData();
        }

        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)writer).Write16_SysconConfig(objectToSerialize);
        }

        protected override XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderConfigData();
        }

        protected override object Deserialize(XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)reader).Read16_SysconConfig();
        }
    }
}
