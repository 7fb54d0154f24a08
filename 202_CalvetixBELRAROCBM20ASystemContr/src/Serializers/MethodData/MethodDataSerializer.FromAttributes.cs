namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.MethodData {
    /// <summary>
    /// Serializer MethodData takes in its static constructor: SysconMethod as MethodData's XML
    /// attributes define it; time program commands by their xsi:type (CommandBase's XmlInclude list).
    /// </summary>
    public sealed class MethodDataSerializer : System.Xml.Serialization.XmlSerializer {
        public MethodDataSerializer() : base(typeof(global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)) { }
    }
}
