/*
 * Serves as the root-level serializer for ConfigDataB documents. It recognises a SubconBConfig
 * start element and passes serialization and deserialization on to the ConfigDataB-specific writer
 * and reader.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.ConfigDataB
{
	/// <summary>
	/// ConfigDataBSerializer
	/// </summary>
	public sealed class ConfigDataBSerializer : XmlSerializer1
	{

		/// <summary>
		/// CanDeserialize
		/// </summary>
		public override bool CanDeserialize(XmlReader xmlReader)
		{
			// Returns true only when the reader is on a start element named SubconBConfig in the
			// empty namespace. The call can move the reader past whitespace first.
			return xmlReader.IsStartElement("SubconBConfig", "");
		}

		/// <summary>
		/// Serialize
		/// </summary>
		protected override void Serialize(Object objectToSerialize, XmlSerializationWriter writer)
		{
			((XmlSerializationWriterConfigDataB)writer).Write8_SubconBConfig(objectToSerialize);
		}

		/// <summary>
		/// Deserialize
		/// </summary>
		protected override Object Deserialize(XmlSerializationReader reader)
		{
			// The cast throws InvalidCastException if the reader supplied is not the ConfigDataB
			// reader type.
			return ((XmlSerializationReaderConfigDataB)reader).Read8_SubconBConfig();
		}
	}
}
