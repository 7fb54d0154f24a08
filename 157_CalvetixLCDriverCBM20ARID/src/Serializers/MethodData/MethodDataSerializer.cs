/*
 * Connects the MethodData reader and writer to XmlSerializer. The abstract base overrides supply
 * them. The sealed subclass casts each one back to its concrete type and calls the RIDMethod read
 * or write entry point.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    
    
	using System.Xml.Serialization;
    
	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {

		protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
			return new XmlSerializationReaderMethodData();
		}

		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
			return new XmlSerializationWriterMethodData();
		}
	}

	public sealed class MethodDataSerializer : XmlSerializer1 {

		public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
			// Only a start element named RIDMethod in the empty namespace is accepted; any other
			// root returns false.
			return xmlReader.IsStartElement("RIDMethod", "");
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
			((XmlSerializationWriterMethodData)(object)writer).Write212_RIDMethod(objectToSerialize);
		}

		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
			return ((XmlSerializationReaderMethodData)(object)reader).Read212_RIDMethod();
		}
	}
}
