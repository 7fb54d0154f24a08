/*
 * Base of StatusDataSerializer that makes the XmlSerializer pipeline use the StatusData reader and
 * writer. It creates a new one on each call.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.StatusData {
    
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderStatusData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterStatusData();
        }
    }
}
