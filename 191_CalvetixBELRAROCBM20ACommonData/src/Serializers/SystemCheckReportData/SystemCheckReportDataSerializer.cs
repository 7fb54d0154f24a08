/*
 * Plugs the SystemCheckReport root into XmlSerializer: the base supplies a reader and writer
 * through XmlSerializer1, and these overrides cast them back and call their entry methods.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckReportData {
    using Calvetix.BELRARO.CBM20A.CommonData;

    public sealed class SystemCheckReportDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Requires local name SystemCheckReport with an empty namespace, after skipping to
            // content.
            return xmlReader.IsStartElement(@"SystemCheckReport", @"");
        }

        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckReportData)writer).Write11_SystemCheckReport(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemCheckReportData)reader).Read11_SystemCheckReport();
        }
    }
}
