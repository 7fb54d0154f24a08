/*
 * Connects the method-data XML reader and writer to the XmlSerializer framework for the MethodData
 * type, whose root element is SamplerMethod. XmlSerializer1 supplies new reader and writer
 * instances. MethodDataSerializer checks the root element name and forwards to
 * Read215_SamplerMethod or Write215_SamplerMethod. XmlSerializerContract exposes lookup tables
 * keyed by a type-and-root string and reports which type it can serialize.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.MethodData
{
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {

        public XmlSerializationReaderMethodData()
        {

        }

    }

    /// <summary>
    /// Each call to these factory overrides returns a new reader or writer, so these objects keep
    /// no state between calls.
    /// </summary>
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

        /// <summary>
        /// Checks only that the current element is SamplerMethod in the empty namespace.
        /// IsStartElement first moves to content, skipping whitespace and comments.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            return xmlReader.IsStartElement(@"SamplerMethod", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterMethodData)writer).Write215_SamplerMethod(objectToSerialize);
        }

        /// <summary>
        /// The cast depends on CreateReader having produced an XmlSerializationReaderMethodData.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderMethodData)reader).Read215_SamplerMethod();
        }
    }

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
    {
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderMethodData(); } }
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterMethodData(); } }
        System.Collections.Hashtable readMethods = null;
        public override global::System.Collections.Hashtable ReadMethods
        {
            get
            {
                // Each table is built on first access. The second null check means that if two
                // threads build it at once, only one table is kept; both hold the same single
                // entry.
                if (readMethods == null)
                {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // This key string is the same in all three tables, so the read method, write
                    // method and typed serializer looked up for SamplerMethod line up.
                    _tmp[@"Calvetix.LCDriver.CBM20A.Autosampler.MethodData::SamplerMethod:True:"] = @"Read215_SamplerMethod";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        System.Collections.Hashtable writeMethods = null;
        public override global::System.Collections.Hashtable WriteMethods
        {
            get
            {
                if (writeMethods == null)
                {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CBM20A.Autosampler.MethodData::SamplerMethod:True:"] = @"Write215_SamplerMethod";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        System.Collections.Hashtable typedSerializers = null;
        public override global::System.Collections.Hashtable TypedSerializers
        {
            get
            {
                if (typedSerializers == null)
                {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.Autosampler.MethodData::SamplerMethod:True:", new MethodDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        public override global::System.Boolean CanSerialize(global::System.Type type)
        {
            // Only the exact MethodData type returns true; a derived type returns false.
            if (type == typeof(Calvetix.LCDriver.CBM20A.Autosampler.MethodData)) return true;
            return false;
        }

        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type)
        {
            // Returns a new serializer for each call, and null for any type other than MethodData.
            if (type == typeof(Calvetix.LCDriver.CBM20A.Autosampler.MethodData)) return new MethodDataSerializer();
            return null;
        }
    }
}
