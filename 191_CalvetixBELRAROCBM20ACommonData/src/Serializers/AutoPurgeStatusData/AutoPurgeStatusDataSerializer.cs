/*
 * Maps the AutoPurgeStatus root element to the reader and writer from XmlSerializer1, casting each
 * to its concrete type to call the Read4/Write4 methods, so either cast fails if the base supplies
 * another type.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeStatusData
{
    public sealed class AutoPurgeStatusDataSerializer : XmlSerializer1
    {
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            // Matches only an AutoPurgeStatus element in the empty namespace; IsStartElement first
            // skips whitespace and comments to the next content node.
            return xmlReader.IsStartElement(@"AutoPurgeStatus", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterAutoPurgeStatusData)writer).Write4_AutoPurgeStatus(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderAutoPurgeStatusData)reader).Read4_AutoPurgeStatus();
        }
    }
}
