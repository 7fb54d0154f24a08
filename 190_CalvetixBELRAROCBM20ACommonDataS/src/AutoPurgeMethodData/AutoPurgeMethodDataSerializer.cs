/*
 * Plugs the AutoPurgeMethodData reader and writer into the standard XmlSerializer pipeline.
 * XmlSerializer1 creates a new XmlSerializationReaderAutoPurgeMethodData or
 * XmlSerializationWriterAutoPurgeMethodData for each operation. AutoPurgeMethodDataSerializer
 * casts what it receives back to those types and calls their AutoPurgeMethod methods, so a reader
 * or writer of any other type fails the cast.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeMethodData
{
	#region abstract class XmlSerializer1

	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
	{
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
		{
			return new XmlSerializationReaderAutoPurgeMethodData();
		}

		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
		{
			return new Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeMethodData.XmlSerializationWriterAutoPurgeMethodData();
		}
	}

	#endregion


	#region sealed class AutoPurgeMethodDataSerializer

	public sealed class AutoPurgeMethodDataSerializer : XmlSerializer1
	{
		/// <summary>
		/// Looks only at the root element's name and namespace; the body is not checked until
		/// Deserialize runs.
		/// </summary>
		public override bool CanDeserialize(XmlReader xmlReader)
		{
			return xmlReader.IsStartElement(@"AutoPurgeMethod", @"");
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
		{
			((XmlSerializationWriterAutoPurgeMethodData)writer).Write3_AutoPurgeMethod(objectToSerialize);
		}

		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
		{
			return ((XmlSerializationReaderAutoPurgeMethodData)reader).Read3_AutoPurgeMethod();
		}
	}
	#endregion
}
