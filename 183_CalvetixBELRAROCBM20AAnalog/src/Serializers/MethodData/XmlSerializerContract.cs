/*
 * Routes XML serialization of the MethodData type to typed reader and writer classes under the
 * ADMethod root element. MethodDataSerializer checks for an ADMethod start element. It casts the
 * reader or writer it is given to the MethodData-specific classes and calls Read155_ADMethod or
 * Write155_ADMethod. XmlSerializerContract exposes the same pairing through lookup tables keyed by
 * one type-mapping string, and hands out serializers only for the exact MethodData type.
 */
namespace Calvetix.BELRARO.CBM20A.Analog.Serializers.MethodData {
    public sealed class MethodDataSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Matches only an ADMethod element in the empty namespace; a same-named element with
            // any other namespace URI returns false.
            return xmlReader.IsStartElement(@"ADMethod", @"");
        }

        /// <summary>
        /// The cast expects the matching writer class; a writer of any other type throws
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)writer).Write155_ADMethod(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderMethodData)reader).Read155_ADMethod();
        }
    }

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Each access builds a new reader, and Writer below does the same for writers, so no state
        /// carries over between accesses.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderMethodData(); } }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterMethodData(); } }

        private System.Collections.Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods {
            get {
                // Built lazily; the inner re-check keeps a table already stored by another caller
                // instead of replacing it. The same key string appears in ReadMethods,
                // WriteMethods and TypedSerializers and must stay identical in all three.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Analog.MethodData::ADMethod:True:"] = @"Read155_ADMethod";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        private System.Collections.Hashtable writeMethods = null;
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Analog.MethodData::ADMethod:True:"] = @"Write155_ADMethod";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        private System.Collections.Hashtable typedSerializers = null;
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Analog.MethodData::ADMethod:True:", new MethodDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        public override System.Boolean CanSerialize(System.Type type) {
            // Exact type comparison: a subclass of MethodData returns false here.
            if (type == typeof(Calvetix.BELRARO.CBM20A.Analog.MethodData)) return true;
            return false;
        }
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Returns a fresh serializer on each call, unlike TypedSerializers, which caches one
            // instance; any other type yields null.
            if (type == typeof(Calvetix.BELRARO.CBM20A.Analog.MethodData)) return new MethodDataSerializer();
            return null;
        }
    }
}
