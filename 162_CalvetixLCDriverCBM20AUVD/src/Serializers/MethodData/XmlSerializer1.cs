/*
 * Makes the base XmlSerializer use a new MethodData reader or writer for each read or write, and
 * subclasses such as MethodDataSerializer cast them back to these types.
 */
namespace Calvetix.LCDriver.CBM20A.UVD.Serializers.MethodData {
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
