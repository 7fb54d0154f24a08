// Serializer StatusData takes in its static constructor: an XmlSerializer bound to StatusData
// (root element UvdStatus and members as the class and its base define them).
namespace Calvetix.LCDriver.CBM20A.UVD.Serializers.StatusData
{
    public sealed class StatusDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public StatusDataSerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.UVD.StatusData)) { }
    }
}
