/*
 * Returns the AutoPurgeStatusData reader and writer whenever XmlSerializer calls CreateReader or
 * CreateWriter, so derived serializers can cast what they receive in Serialize and Deserialize to
 * these types.
 */
using System.Xml.Serialization;
using System.Xml;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeStatusData
{
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() { return new XmlSerializationReaderAutoPurgeStatusData(); }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() { return new XmlSerializationWriterAutoPurgeStatusData(); }
    }
}
