/*
 * Routes the protected hooks of XmlSerializer to one shared serializer built for MethodData.
 * CreateWriter and CreateReader hand out the nested Writer and Reader. Serialize and Deserialize
 * cast them back and pass their underlying XmlWriter or XmlReader to that shared serializer.
 */
namespace Calvetix.LCDriver.LC2030.Oven.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializer MethodData takes in its static constructor: CombinedOvenMethod is written and
    /// read as MethodData's XML attributes define it (time program commands by their XmlInclude).
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer {

        /// <summary>
        /// Shared by every instance and by both nested classes, and built once when the type is
        /// first used.
        /// </summary>
        private static readonly XmlSerializer _reader = new XmlSerializer(typeof(global::Calvetix.LCDriver.LC2030.Oven.MethodData));

        public override bool CanDeserialize(XmlReader xmlReader) {
            // Only a CombinedOvenMethod root element in no namespace is reported as readable; any
            // other root returns false.
            return xmlReader.IsStartElement("CombinedOvenMethod", "");
        }

        protected override XmlSerializationWriter CreateWriter() {
            return new Writer();
        }

        /// <summary>
        /// The cast holds because the base class passes in the same writer it got from
        /// CreateWriter.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((Writer)writer).WriteCombinedOvenMethod(objectToSerialize);
        }

        protected override XmlSerializationReader CreateReader() {
            return new Reader();
        }

        protected override object Deserialize(XmlSerializationReader reader) {
            return ((Reader)reader).ReadCombinedOvenMethod();
        }

        private sealed class Writer : XmlSerializationWriter {
            internal void WriteCombinedOvenMethod(object o) {
                _reader.Serialize(base.Writer, o);
            }

            protected override void InitCallbacks() {
            }
        }

        private sealed class Reader : XmlSerializationReader {
            internal object ReadCombinedOvenMethod() {
                return _reader.Deserialize(base.Reader);
            }

            protected override void InitCallbacks() {
            }

            protected override void InitIDs() {
            }
        }
    }
}
