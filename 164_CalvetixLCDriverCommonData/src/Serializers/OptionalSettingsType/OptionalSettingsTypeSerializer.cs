/*
 * Serializes OptionalSettingsType objects under the root element OptionalSettings. CanDeserialize
 * checks for that start element. Serialize and Deserialize cast the base class's writer or reader
 * to the OptionalSettingsType classes and call their top-level methods.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType { 
    public sealed class OptionalSettingsTypeSerializer : Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType.XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // The root element name is OptionalSettings, not the type name OptionalSettingsType.
            // The type name appears only in an xsi:type attribute.
            return xmlReader.IsStartElement(@"OptionalSettings", @"");
        }

        /// <summary>
        /// The casts depend on the OptionalSettingsType XmlSerializer1 creating the matching writer
        /// and reader.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterOptionalSettingsType)writer).Write5_OptionalSettings(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderOptionalSettingsType)reader).Read5_OptionalSettings();
        }
    }

}
