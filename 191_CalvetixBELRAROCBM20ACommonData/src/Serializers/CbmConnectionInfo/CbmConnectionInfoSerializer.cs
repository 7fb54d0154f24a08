/*
 * Binds CbmConnectionInfo to its XML reader and writer: the abstract base supplies reader and
 * writer objects of the matching type, and the sealed serializer checks for the CbmConnectionInfo
 * root element and forwards to Write3_CbmConnectionInfo and Read3_CbmConnectionInfo.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConnectionInfo;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConnectionInfo {
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderCbmConnectionInfo();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterCbmConnectionInfo();
        }
    }
    public sealed class CbmConnectionInfoSerializer : XmlSerializer1 {
        public override System.Boolean CanDeserialize(XmlReader xmlReader) {
            // Looks only at the start element's name and namespace; the content is checked later
            // by the reader.
            return xmlReader.IsStartElement(@"CbmConnectionInfo", @"");
        }
        /// <summary>
        /// The cast is valid only for the writer built by CreateWriter; another writer type throws
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterCbmConnectionInfo)(writer)).Write3_CbmConnectionInfo(objectToSerialize);
        }
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderCbmConnectionInfo)(reader)).Read3_CbmConnectionInfo();
        }
    }
}
