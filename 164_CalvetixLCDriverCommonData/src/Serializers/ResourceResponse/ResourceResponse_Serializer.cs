/*
 * Connects the ResourceResponse XML reader and writer to the XmlSerializer pipeline.
 * XmlSerializer1 creates a fresh reader or writer for each operation. ResourceResponseSerializer
 * routes Serialize and Deserialize to their top-level methods, and it recognizes input by its root
 * element.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CommonData.Serializers.ResourceResponse
{
    public abstract class XmlSerializer1 : XmlSerializer
    {
        protected override XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderResourceResponse();
        }

        protected override XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterResourceResponse();
        }
    }
    public sealed class ResourceResponseSerializer : XmlSerializer1
    {
        /// <summary>
        /// IsStartElement first moves past whitespace and declarations, so those do not stop a
        /// ResourceResponse root from matching.
        /// </summary>
        public override bool CanDeserialize(XmlReader xmlReader)
        {
            return xmlReader.IsStartElement("ResourceResponse", "");
        }

        /// <summary>
        /// The casts in this and the next method depend on CreateWriter and CreateReader in
        /// XmlSerializer1 supplying the ResourceResponse types.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterResourceResponse)writer).Write10_ResourceResponse(objectToSerialize);
        }

        protected override object Deserialize(XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderResourceResponse)reader).Read10_ResourceResponse();
        }
    }
}
