/*
 * Binds CbmParamData to its XML reader and writer: the abstract base creates reader and writer
 * objects of the matching type, and the sealed serializer checks for a CbmParamData root and
 * forwards to Write3_CbmParamData and Read3_CbmParamData.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmParamData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmParamData {
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderCbmParamData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterCbmParamData();
        }
    }
    public sealed class CbmParamDataSerializer : XmlSerializer1 {
        public override System.Boolean CanDeserialize(XmlReader xmlReader) {
            // Checks only the root element's name and namespace, not its children.
            return xmlReader.IsStartElement(@"CbmParamData", @"");
        }
        /// <summary>
        /// Valid only with the writer produced by CreateWriter; any other writer type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterCbmParamData)(writer)).Write3_CbmParamData(objectToSerialize);
        }
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderCbmParamData)(reader)).Read3_CbmParamData();
        }
    }
}
