namespace Calvetix.LCDriver.CBM20A.SystemController.Serializers.StatusData
{
    using System.Xml.Serialization;

    /// <summary>
    /// Reader StatusDataSerializer creates: SysconStatus is read as StatusData's XML attributes
    /// define it.
    /// </summary>
    public class XmlSerializationReaderStatusData : XmlSerializationReader
    {
        internal static readonly XmlSerializer Plain = new XmlSerializer(typeof(global::Calvetix.LCDriver.CBM20A.SystemController.StatusData));

        public object Read22_SysconStatus()
        {
            return Plain.Deserialize(Reader);
        }

        protected override void InitCallbacks()
        {
        }

        protected override void InitIDs()
        {
        }
    }

    /// <summary>
    /// Writer StatusDataSerializer creates: SysconStatus is written as StatusData's XML attributes
    /// define it.
    /// </summary>
    public class XmlSerializationWriterStatusData : XmlSerializationWriter
    {
        public void Write22_SysconStatus(object o)
        {
            XmlSerializationReaderStatusData.Plain.Serialize(Writer, o);
        }

        protected override void InitCallbacks()
        {
        }
    }
}
