namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Serializer for the CombinedSysconMethod root only; all work goes to the Read209/Write209
    /// entry points.
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Checks only the root element name in the empty namespace, not the content, so a document
        /// that starts right can still fail later while being read.
        /// </summary>
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"CombinedSysconMethod", @"");
        }
        
        /// <summary>
        /// The cast holds because CreateWriter in the base class always supplies this writer type.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)(writer)).Write209_CombinedSysconMethod(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderMethodData)(reader)).Read209_CombinedSysconMethod();
        }   
    }
}
