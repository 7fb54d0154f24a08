// Serializer StatusData takes in its static constructor: an XmlSerializer bound to StatusData
// (root element CombinedUvdStatus and members as the class and its base define them).
namespace Calvetix.LCDriver.LC2030.UVD.Serializers.StatusData
{
    public sealed class StatusDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public StatusDataSerializer() : base(typeof(global::Calvetix.LCDriver.LC2030.UVD.StatusData)) { }
    }
}
