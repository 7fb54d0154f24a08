/*
 * Serializes a CancelAutoPurgeRequest through a dedicated writer and deserializes it through a
 * nested reader that hands the underlying XmlReader to an ordinary attribute-driven XmlSerializer
 * kept in a static field. The base Serialize and Deserialize call CreateWriter and CreateReader
 * and then the protected overloads, so each pair must agree on the concrete type.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.CancelAutoPurgeRequest
{
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// CancelAutoPurgeRequest 用シリアライザ: 書き込みは生成済みライタ、読み込みは型の XML 属性どおり。
    /// </summary>
    public sealed class CancelAutoPurgeRequestSerializer : XmlSerializer
    {
        /// <summary>
        /// Built once and shared by every instance; the nested reader passes the actual parsing to
        /// it.
        /// </summary>
        private static readonly XmlSerializer _reader = new XmlSerializer(typeof(global::Calvetix.LCDriver.LC2030.SystemController.CancelAutoPurgeRequest));

        public override bool CanDeserialize(XmlReader xmlReader)
        {
            // Accepts only a CancelAutoPurgeRequest element in the empty namespace.
            return xmlReader.IsStartElement("CancelAutoPurgeRequest", "");
        }

        protected override XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterCancelAutoPurgeRequest();
        }

        /// <summary>
        /// The cast relies on the writer having come from CreateWriter above.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterCancelAutoPurgeRequest)writer).Write3_CancelAutoPurgeRequest(objectToSerialize);
        }

        protected override XmlSerializationReader CreateReader()
        {
            return new Reader();
        }

        protected override object Deserialize(XmlSerializationReader reader)
        {
            return ((Reader)reader).ReadCancelAutoPurgeRequest();
        }

        private sealed class Reader : XmlSerializationReader
        {
            internal object ReadCancelAutoPurgeRequest()
            {
                // base.Reader is the XmlReader the caller supplied, and the static serializer
                // reads the element from it.
                return _reader.Deserialize(base.Reader);
            }

            /// <summary>
            /// Left empty because the parsing is passed to the static serializer, so no callbacks
            /// or name IDs are needed.
            /// </summary>
            protected override void InitCallbacks()
            {
            }

            protected override void InitIDs()
            {
            }
        }
    }
}
