/*
 * Binds CbmConfigData to its XML reader and writer: the abstract base creates reader and writer
 * objects of the matching type, and the sealed serializer checks the root element and forwards to
 * their entry methods Write3_CbmConfigData and Read3_CbmConfigData.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConfigData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConfigData {
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderCbmConfigData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterCbmConfigData();
        }
    }
    public sealed class CbmConfigDataSerializer : XmlSerializer1 {
        public override System.Boolean CanDeserialize(XmlReader xmlReader) {
            // True only when the reader is at a CbmConfigData start element in the namespace given
            // here; the content is not examined.
            return xmlReader.IsStartElement(@"CbmConfigData", @"");
        }
        /// <summary>
        /// The cast holds because the writer comes from CreateWriter above; any other writer type
        /// would throw InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterCbmConfigData)(writer)).Write3_CbmConfigData(objectToSerialize);
        }
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderCbmConfigData)(reader)).Read3_CbmConfigData();
        }
    }
}
