/*
 * Serializer fixed to ConfigData, so callers get a ready instance without passing the type.
 */
namespace Calvetix.LCDriver.LC2030.PDA.Serializers.ConfigData
{
    /// <summary>ConfigData の XmlSerializer (ルート要素とメンバーはクラスの XML 属性に従う)</summary>
    public sealed class ConfigDataSerializer : System.Xml.Serialization.XmlSerializer
    {
        public ConfigDataSerializer() : base(typeof(global::Calvetix.LCDriver.LC2030.PDA.ConfigData)) { }
    }
}
