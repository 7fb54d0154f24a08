namespace Calvetix.LCDriver.CBM20A.FLD.Serializers.SetWavelengthRequest {

    /// <summary>
    /// Typed serializer SetWavelengthRequest takes in its static constructor: the root is
    /// SetWavelengthRequest in no namespace, read and written by the classes beside it.
    /// </summary>
    public sealed class SetWavelengthRequestSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"SetWavelengthRequest", @"");
        }

        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSetWavelengthRequest)writer).Write3_SetWavelengthRequest(objectToSerialize);
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSetWavelengthRequest)reader).Read3_SetWavelengthRequest();
        }
    }
}
