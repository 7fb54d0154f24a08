namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.GetCBMNameResponse
{
    /// <summary>
    /// Serializer GetCBMNameResponse takes in its static constructor: the response as its public
    /// properties define it.
    /// </summary>
    public sealed class GetCBMNameResponseSerializer : System.Xml.Serialization.XmlSerializer
    {
        public GetCBMNameResponseSerializer() : base(typeof(global::Calvetix.BELRARO.CBM20A.SystemController.GetCBMNameResponse)) { }
    }
}
