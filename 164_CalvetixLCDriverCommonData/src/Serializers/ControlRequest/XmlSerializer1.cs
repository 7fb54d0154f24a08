/*
 * Gives the base XmlSerializer the ControlRequest reader and writer through CreateReader and
 * CreateWriter. ControlRequestSerializer derives from this class and casts the objects these
 * methods return, so each factory must stay paired with its cast.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;


namespace Calvetix.LCDriver.CommonData.Serializers.ControlRequest {
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {

        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new Calvetix.LCDriver.CommonData.Serializers.ControlRequest.XmlSerializationReaderControlRequest();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new Calvetix.LCDriver.CommonData.Serializers.ControlRequest.XmlSerializationWriterControlRequest();
        }
    }

}
