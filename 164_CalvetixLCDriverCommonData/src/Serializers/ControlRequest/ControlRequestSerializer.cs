/*
 * Serializes ControlRequest objects. CanDeserialize checks that the reader is on a ControlRequest
 * start element. Serialize and Deserialize cast the base class's writer or reader to the
 * ControlRequest types and call their top-level methods.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData.Serializers.ControlRequest {
    public sealed class ControlRequestSerializer : Calvetix.LCDriver.CommonData.Serializers.ControlRequest.XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"ControlRequest", @"");
        }

        /// <summary>
        /// These casts depend on XmlSerializer1 creating the ControlRequest writer and reader; if
        /// the factories and casts disagree, an invalid cast is thrown.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterControlRequest)writer).Write3_ControlRequest(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderControlRequest)reader).Read3_ControlRequest();
        }
    }

}
