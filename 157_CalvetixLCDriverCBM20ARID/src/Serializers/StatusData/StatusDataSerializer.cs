/*
 * Serializes StatusData under the RidStatus root element by sending Serialize and Deserialize to
 * the StatusData writer and reader that XmlSerializer1 creates. Each cast below needs those exact
 * reader and writer types.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.StatusData {
    
    public sealed class StatusDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Returns true only when the reader is on a RidStatus start element in the given
            // namespace. Any other root name returns false.
            return xmlReader.IsStartElement(@"RidStatus", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)(writer)).Write9_RidStatus(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderStatusData)(reader)).Read9_RidStatus();
        }
    }
}
