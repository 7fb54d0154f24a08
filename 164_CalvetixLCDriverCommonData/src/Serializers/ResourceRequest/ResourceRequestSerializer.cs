/*
 * Connects XmlSerializer to the ResourceRequest reader and writer. XmlSerializer1 builds them, and
 * ResourceRequestSerializer claims the root element and forwards each call to their entry methods.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CommonData.Serializers.ResourceRequest
{
    /// <summary>
    /// Ties XmlSerializer to the reader and writer for ResourceRequest.
    /// </summary>
    public abstract class XmlSerializer1 : XmlSerializer
    {
        protected override XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderResourceRequest();
        }

        protected override XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterResourceRequest();
        }
    }

    public sealed class ResourceRequestSerializer : XmlSerializer1
    {
        /// <summary>
        /// Only an unqualified ResourceRequest root is claimed.
        /// </summary>
        public override bool CanDeserialize(XmlReader xmlReader)
        {
            return xmlReader.IsStartElement("ResourceRequest", "");
        }

        /// <summary>
        /// The cast holds because the writer comes from CreateWriter; Write9_ResourceRequest writes
        /// the full document.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterResourceRequest)writer).Write9_ResourceRequest(objectToSerialize);
        }

        /// <summary>
        /// Read9_ResourceRequest returns null for an xsi:nil root and throws for a root with
        /// another name.
        /// </summary>
        protected override object Deserialize(XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderResourceRequest)reader).Read9_ResourceRequest();
        }
    }
}
