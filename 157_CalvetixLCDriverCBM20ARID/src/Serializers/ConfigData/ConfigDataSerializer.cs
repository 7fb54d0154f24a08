// Serializer ConfigData takes in its static constructor: an XmlSerializer bound to ConfigData
// (root element RIDConfig and members as the class's XML attributes define them).
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.ConfigData
{
    public sealed class ConfigDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public ConfigDataSerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.RID.ConfigData)) { }
    }
}
