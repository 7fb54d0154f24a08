/*
 * Reads and writes ConfigData as an ADConfig XML element. The XmlSerializer base calls
 * CreateWriter and then Serialize, which casts the writer back and hands the object to
 * XmlSerializationWriterConfigData. Reading goes the same way: CreateReader supplies the nested
 * Reader, and Deserialize casts back to it. Reader passes its underlying XmlReader to a plain
 * XmlSerializer built for ConfigData.
 */
namespace Calvetix.LCDriver.CBM20A.Analog.Serializers.ConfigData {
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializer ConfigData takes in its static constructor: ADConfig is written by the
    /// generated XmlSerializationWriterConfigData and read as ConfigData's XML attributes define it.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer {

        /// <summary>
        /// Built once and shared by every Reader instance, so each read reuses the same ConfigData
        /// serializer.
        /// </summary>
        private static readonly XmlSerializer _reader = new XmlSerializer(typeof(global::Calvetix.LCDriver.CBM20A.Analog.ConfigData));

        public override bool CanDeserialize(XmlReader xmlReader) {
            // Accepts only an ADConfig start element in the empty namespace; anything else is
            // rejected before reading starts.
            return xmlReader.IsStartElement("ADConfig", "");
        }

        protected override XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConfigData();
        }

        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)writer).Write6_ADConfig(objectToSerialize);
        }

        protected override XmlSerializationReader CreateReader() {
            return new Reader();
        }

        protected override object Deserialize(XmlSerializationReader reader) {
            return ((Reader)reader).ReadADConfig();
        }

        private sealed class Reader : XmlSerializationReader {
            internal object ReadADConfig() {
                return _reader.Deserialize(base.Reader);
            }

            protected override void InitCallbacks() {
            }

            protected override void InitIDs() {
            }
        }
    }
}
