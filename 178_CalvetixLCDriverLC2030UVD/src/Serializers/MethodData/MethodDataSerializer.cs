// Serializer MethodData takes: an XmlSerializer bound to MethodData (root element
// CombinedUVDMethod; time program commands by xsi:type as TimeProgramData.CommandBase's
// XmlInclude list defines them).
namespace Calvetix.LCDriver.LC2030.UVD.Serializers.MethodData
{
    public sealed class MethodDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public MethodDataSerializer() : base(typeof(global::Calvetix.LCDriver.LC2030.UVD.MethodData)) { }
    }
}
