/*
 * Serializes PumpStatus documents in two directions: writing goes through
 * XmlSerializationWriterStatusData.Write9_PumpStatus, while reading passes the XmlReader to a
 * plain XmlSerializer built for StatusData.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.StatusData {
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializer of a PumpStatus document: written by XmlSerializationWriterStatusData, read by
    /// the XML attributes of StatusData.
    /// </summary>
    public sealed class StatusDataSerializer : XmlSerializer {

        /// <summary>
        /// One static instance, built with the class, serves every read made by StatusDataReader.
        /// </summary>
        private static readonly XmlSerializer _reader = new XmlSerializer(typeof(global::Calvetix.LCDriver.CBM20A.Pump.StatusData));

        public override bool CanDeserialize(XmlReader xmlReader) {
            // Only the root element is tested: the name PumpStatus in the empty namespace.
            return xmlReader.IsStartElement(@"PumpStatus", @"");
        }

        protected override XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterStatusData();
        }

        protected override XmlSerializationReader CreateReader() {
            return new StatusDataReader();
        }

        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)writer).Write9_PumpStatus(objectToSerialize);
        }

        protected override object Deserialize(XmlSerializationReader reader) {
            return ((StatusDataReader)reader).Read();
        }

        private sealed class StatusDataReader : XmlSerializationReader {
            protected override void InitCallbacks() {
            }

            protected override void InitIDs() {
            }

            internal object Read() {
                // Reader is the XmlReader given to Deserialize, so StatusData's own XML attributes
                // decide the whole mapping.
                return _reader.Deserialize(Reader);
            }
        }
    }
}
