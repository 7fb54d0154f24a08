/*
 * Writing goes through the generated XmlSerializationWriterStatusData and its
 * Write8_CombinedOvenStatus method. Reading goes through the nested Reader, which hands its
 * underlying XmlReader to one shared serializer built for StatusData.
 */
namespace Calvetix.LCDriver.LC2030.Oven.Serializers.StatusData {
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializer StatusData takes in its static constructor: CombinedOvenStatus is written by the generated
    /// XmlSerializationWriterStatusData and read as StatusData's XML attributes define it.
    /// </summary>
    public sealed class StatusDataSerializer : XmlSerializer {

        private static readonly XmlSerializer _reader = new XmlSerializer(typeof(global::Calvetix.LCDriver.LC2030.Oven.StatusData));

        public override bool CanDeserialize(XmlReader xmlReader) {
            // Only a CombinedOvenStatus root element in no namespace is reported as readable.
            return xmlReader.IsStartElement("CombinedOvenStatus", "");
        }

        protected override XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterStatusData();
        }

        /// <summary>
        /// The cast relies on the base class passing in the instance made by CreateWriter.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)writer).Write8_CombinedOvenStatus(objectToSerialize);
        }

        protected override XmlSerializationReader CreateReader() {
            return new Reader();
        }

        protected override object Deserialize(XmlSerializationReader reader) {
            return ((Reader)reader).ReadCombinedOvenStatus();
        }

        private sealed class Reader : XmlSerializationReader {
            internal object ReadCombinedOvenStatus() {
                // The shared serializer reads the whole element, so the InitCallbacks and InitIDs
                // overrides below are left empty.
                return _reader.Deserialize(base.Reader);
            }

            protected override void InitCallbacks() {
            }

            protected override void InitIDs() {
            }
        }
    }
}
