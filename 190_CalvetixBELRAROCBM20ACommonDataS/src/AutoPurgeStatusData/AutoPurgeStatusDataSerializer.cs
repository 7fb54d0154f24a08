/*
 * Ties the AutoPurgeStatusData reader and writer to XmlSerializer. XmlSerializer1 creates a new
 * reader or writer for each operation. AutoPurgeStatusDataSerializer casts them back to call
 * Write4_AutoPurgeStatus and Read4_AutoPurgeStatus, so a reader or writer of any other type fails
 * the cast.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeStatusData
{
	#region abstract class XmlSerializer1

	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
	{
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
		{
			return new XmlSerializationReaderAutoPurgeStatusData();
		}

		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
		{
			return new XmlSerializationWriterAutoPurgeStatusData();
		}
	}

	#endregion


	#region sealed class AutoPurgeStatusDataSerializer

	public sealed class AutoPurgeStatusDataSerializer : XmlSerializer1
	{
		public override bool CanDeserialize(XmlReader xmlReader)
		{
			// Checks only the root start element's name and namespace, not its contents.
			return xmlReader.IsStartElement(@"AutoPurgeStatus", @"");
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
		{
			((XmlSerializationWriterAutoPurgeStatusData)writer).Write4_AutoPurgeStatus(objectToSerialize);
		}

		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
		{
			return ((XmlSerializationReaderAutoPurgeStatusData)reader).Read4_AutoPurgeStatus();
		}
	}
	#endregion
}
