namespace Calvetix.LCDriver.DataHelper.Serializers.ReportData {
    using System.Xml.Serialization;

    /// <summary>
    /// Ties XmlSerializer to the ReportData writer: a report is written as a ReportType root element.
    /// </summary>
    public sealed class ReportDataSerializer : XmlSerializer {

        protected override XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterReportData();
        }

        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((XmlSerializationWriterReportData)writer).Write8_ReportType(objectToSerialize);
        }
    }
}
