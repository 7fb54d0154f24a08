/*
 * Abstract XmlSerializer base that routes writing to the generated MethodData writer and reading
 * to the generated MethodData reader, leaving the remaining members to subclasses.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMethodData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodData();
        }
    }
}
