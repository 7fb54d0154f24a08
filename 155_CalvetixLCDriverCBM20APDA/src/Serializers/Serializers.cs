// Serializers the data classes take in their static constructors: each is an XmlSerializer bound to its class
// (root element and members as the class's XML attributes define them).
namespace Calvetix.LCDriver.CBM20A.PDA.Serializers.ConfigData
{
    public sealed class ConfigDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public ConfigDataSerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.PDA.ConfigData)) { }
    }
}

namespace Calvetix.LCDriver.CBM20A.PDA.Serializers.MethodData
{
    public sealed class MethodDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public MethodDataSerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.PDA.MethodData)) { }
    }
}

namespace Calvetix.LCDriver.CBM20A.PDA.Serializers.StatusData
{
    public sealed class StatusDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public StatusDataSerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.PDA.StatusData)) { }
    }
}

namespace Calvetix.LCDriver.CBM20A.PDA.Serializers.GetPDANameResponse
{
    public sealed class GetPDANameResponseSerializer : System.Xml.Serialization.XmlSerializer
    {
        public GetPDANameResponseSerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.PDA.GetPDANameResponse)) { }
    }
}
