// Serializer SetWavelengthRequest takes in its static constructor: an XmlSerializer bound to
// SetWavelengthRequest (members as the class defines them).
namespace Calvetix.LCDriver.LC2030.UVD.Serializers.SetWavelengthRequest
{
    public sealed class SetWavelengthRequestSerializer : System.Xml.Serialization.XmlSerializer
    {
        public SetWavelengthRequestSerializer() : base(typeof(global::Calvetix.LCDriver.LC2030.UVD.SetWavelengthRequest)) { }
    }
}
