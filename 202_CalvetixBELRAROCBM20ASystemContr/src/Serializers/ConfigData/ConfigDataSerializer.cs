/*
 * Routes XmlSerializer calls for SysconConfig documents to the XmlSerializationReaderConfigData
 * and XmlSerializationWriterConfigData classes. The base class's Serialize and Deserialize first
 * obtain a writer or reader through the overrides below, then pass it to the matching
 * Write15/Read15 method.
 */
namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.ConfigData
{
    /// <summary>
    /// Serializer for ConfigData (root SysconConfig) through the generated reader and writer.
    /// </summary>
    public sealed class ConfigDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            // Only a root element named SysconConfig with no namespace is accepted; the same
            // element in any namespace returns false.
            return xmlReader.IsStartElement(@"SysconConfig", @"");
        }

        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderConfigData();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterConfigData();
        }

        /// <summary>
        /// The cast assumes the writer came from CreateWriter; a writer of another type throws
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterConfigData)writer).Write15_SysconConfig(objectToSerialize);
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderConfigData)reader).Read15_SysconConfig();
        }
    }
}
