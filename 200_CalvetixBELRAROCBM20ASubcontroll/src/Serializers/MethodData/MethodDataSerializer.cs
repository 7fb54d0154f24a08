namespace Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.MethodData {
    /// <summary>
    /// Serializer of MethodData (root SubconMethod): reads and writes it as its XML attributes
    /// define it; each time program command by its xsi:type (TimeProgramData.CommandBase XmlInclude).
    /// </summary>
    public sealed class MethodDataSerializer : System.Xml.Serialization.XmlSerializer {
        public MethodDataSerializer() : base(typeof(global::Calvetix.BELRARO.CBM20A.Subcontroller.MethodData)) {
        }
    }
}
