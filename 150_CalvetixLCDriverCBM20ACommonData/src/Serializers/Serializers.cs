// Serializers the data classes take in their static constructors: each is an XmlSerializer bound to its class
// (root element and members as the class's XML attributes define them).
namespace Calvetix.LCDriver.CBM20A.CommonData.Serializers.RackInfoData
{
    public sealed class RackInfoDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public RackInfoDataSerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.CommonData.RackInfoData)) { }
    }
}

namespace Calvetix.LCDriver.CBM20A.CommonData.Serializers.OptionalSettingsType_CBM20A
{
    public sealed class OptionalSettingsType_CBM20ASerializer : System.Xml.Serialization.XmlSerializer
    {
        public OptionalSettingsType_CBM20ASerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.CommonData.OptionalSettingsType_CBM20A)) { }
    }
}

namespace Calvetix.LCDriver.CBM20A.CommonData.Serializers.TopazCustomizationType
{
    public sealed class TopazCustomizationTypeSerializer : System.Xml.Serialization.XmlSerializer
    {
        public TopazCustomizationTypeSerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.CommonData.TopazCustomizationType)) { }
    }
}
