/*
 * Gives the base XmlSerializer the OptionalSettingsType reader and writer through CreateReader and
 * CreateWriter. OptionalSettingsTypeSerializer derives from this class and casts what these
 * factories return, so each factory and its cast must stay on the same type.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType {
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType.XmlSerializationReaderOptionalSettingsType();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType.XmlSerializationWriterOptionalSettingsType();
        }
    }

}
