namespace Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.MethodDataB {
    /// <summary>
    /// Serializer of MethodDataB (root SubconBMethod): reads and writes it as its XML attributes
    /// define it; each time program command by its xsi:type (TimeProgramData.CommandBase XmlInclude).
    /// </summary>
    public sealed class MethodDataBSerializer : System.Xml.Serialization.XmlSerializer {
        public MethodDataBSerializer() : base(typeof(global::Calvetix.BELRARO.CBM20A.Subcontroller.MethodDataB)) {
        }
    }
}
