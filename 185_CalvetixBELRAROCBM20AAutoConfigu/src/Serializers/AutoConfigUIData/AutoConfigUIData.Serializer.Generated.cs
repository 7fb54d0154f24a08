/*
 * Plugs a dedicated reader and writer for the AutoConfigUIData type into the standard
 * XmlSerializer machinery. AutoConfigUIDataSerializer gets reader and writer creation from
 * XmlSerializer1 and forwards Serialize and Deserialize to the Write12_AutoConfigUIData and
 * Read12_AutoConfigUIData entry points of those objects. XmlSerializerContract exposes the same
 * pieces as an XmlSerializerImplementation: a fresh reader and writer on each access, lookup
 * tables keyed by the type's full name plus "::", and a serializer factory limited to that one
 * type.
 */
namespace Calvetix.BELRARO.CBM20A.AutoConfiguration.Serializers.AutoConfigUIData {
    using System.Xml.Serialization;
    
    
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// Returns a new reader on every call, so no reader state carries over from one
        /// deserialization to the next.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderAutoConfigUIData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterAutoConfigUIData();
        }
    }
    
    public sealed class AutoConfigUIDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// IsStartElement first skips whitespace and comments, then checks for a start element
        /// named AutoConfigUIData with an empty namespace, so a document with any other root gives
        /// false.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"AutoConfigUIData", @"");
        }
        
        /// <summary>
        /// The cast expects the writer built by CreateWriter; any other writer type throws
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterAutoConfigUIData)(writer)).Write12_AutoConfigUIData(objectToSerialize);
        }
        
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderAutoConfigUIData)(reader)).Read12_AutoConfigUIData();
        }
    }
    
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Lazily built tables behind ReadMethods, WriteMethods and TypedSerializers; each stays
        /// null until its property is first read.
        /// </summary>
        private System.Collections.Hashtable readMethods;
        
        private System.Collections.Hashtable writeMethods;
        
        private System.Collections.Hashtable typedSerializers;
        
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderAutoConfigUIData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterAutoConfigUIData();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local first and stored only if the field is still null,
                // so the field is assigned only after the entry is in place.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key is the type's full name followed by "::" for the empty namespace;
                    // the value names the reader method for that type.
                    _tmp[@"Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData::"] = @"Read12_AutoConfigUIData";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData::"] = @"Write12_AutoConfigUIData";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add cannot hit a duplicate key because the table was just created; the one
                    // serializer stored here is handed out on every later lookup through this
                    // table.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData::", new AutoConfigUIDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type comparison, so a subclass of AutoConfigUIData gets false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Unlike TypedSerializers, this builds a new serializer per call; every other type gets
        /// null.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData))) {
                return new AutoConfigUIDataSerializer();
            }
            return null;
        }
    }
}
