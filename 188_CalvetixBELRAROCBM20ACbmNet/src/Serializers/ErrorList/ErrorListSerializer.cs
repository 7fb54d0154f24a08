namespace Calvetix.BELRARO.CBM20A.CbmNet.Serializers.ErrorList {
    
    /// <summary>
    /// Reads and writes the error message list (root element ErrorList, one Error element per message).
    /// </summary>
    public sealed class ErrorListSerializer : System.Xml.Serialization.XmlSerializer {
        
        public ErrorListSerializer() : base(typeof(global::Calvetix.BELRARO.CBM20A.CbmNet.ErrorList)) {
        }
    }
}
