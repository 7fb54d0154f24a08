/*
 * Serializes ControlResponse objects. CanDeserialize checks that the reader is on a
 * ControlResponse start element. Serialize and Deserialize cast the base class's writer or reader
 * to the ControlResponse types and call their top-level methods.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData.Serializers.ControlResponse {
    public sealed class ControlResponseSerializer : Calvetix.LCDriver.CommonData.Serializers.ControlResponse.XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"ControlResponse", @"");
        }

        /// <summary>
        /// Both casts rely on the ControlResponse XmlSerializer1 creating the matching writer and
        /// reader; a different type would throw an invalid cast.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterControlResponse)writer).Write3_ControlResponse(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderControlResponse)reader).Read3_ControlResponse();
        }
    }

}
