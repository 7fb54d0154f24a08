/*
 * Binds the MethodData reader and writer into XmlSerializer. XmlSerializer1 tells the base class
 * which reader and writer types to create. MethodDataSerializer routes Serialize and Deserialize
 * to their PDAMethod entry methods, casting the reader and writer the base class passes in.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.MethodData
{
    using System.Xml.Serialization;

    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderMethodData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterMethodData();
        }
    }

    public sealed class MethodDataSerializer : XmlSerializer1
    {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            // Reports true only when the reader is positioned on a PDAMethod start element,
            // matching the root that Read10_PDAMethod accepts.
            return xmlReader.IsStartElement(@"PDAMethod", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterMethodData)writer).Write10_PDAMethod(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderMethodData)reader).Read10_PDAMethod();
        }
    }
}
