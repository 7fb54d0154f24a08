namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.ConfigData {
    using System.Xml.Serialization;

    /// <summary>
    /// Serializer ConfigData takes in its static constructor: OvenConfig is written and read as
    /// ConfigData's XML attributes define it.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer {

        public ConfigDataSerializer() : base(typeof(global::Calvetix.LCDriver.CBM20A.Oven.ConfigData)) {
        }
    }
}
