/*
 * Plugs the TimeTable root into XmlSerializer: XmlSerializer1 creates the TimeTable reader and
 * writer, and these overrides cast them back to call Read4_TimeTable and Write4_TimeTable.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckTimeTable {
    using Calvetix.BELRARO.CBM20A.CommonData;

    public sealed class SystemCheckTimeTableSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // True only for a TimeTable start element with no namespace; whitespace and comments
            // before it are skipped.
            return xmlReader.IsStartElement(@"TimeTable", @"");
        }

        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckTimeTable)writer).Write4_TimeTable(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemCheckTimeTable)reader).Read4_TimeTable();
        }
    }
}
