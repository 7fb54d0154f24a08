/*
 * Converts one type, MethodData, to and from XML whose root element is CombinedPDAMethod, by
 * plugging dedicated reader and writer classes into the standard XmlSerializer pipeline.
 * XmlSerializer1 supplies those reader and writer objects, and MethodDataSerializer checks the
 * root element and hands each call to the single Read13 or Write13 method. XmlSerializerContract
 * publishes the same serializer and method names through lookup tables that all use one shared key
 * string. Each table is built on first use and then cached in its field.
 */
namespace Calvetix.LCDriver.LC2030.PDA.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Base for concrete serializers, giving them a new XmlSerializationReaderMethodData or
    /// XmlSerializationWriterMethodData each time the base class asks for one.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMethodData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodData();
        }
    }
    
    public sealed class MethodDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Only the element name and the empty namespace are checked, so any other root returns
            // false. IsStartElement first skips whitespace and other non-content nodes to reach
            // the next element.
            return xmlReader.IsStartElement(@"CombinedPDAMethod", @"");
        }
        
        /// <summary>
        /// The cast relies on the writer having come from CreateWriter above. A writer of any other
        /// type throws InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)(writer)).Write13_CombinedPDAMethod(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderMethodData)(reader)).Read13_CombinedPDAMethod();
        }
    }
    
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Null until the matching property is first read.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;
        
        private global::System.Collections.Hashtable writeMethods = null;
        
        private global::System.Collections.Hashtable typedSerializers = null;
        
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderMethodData();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterMethodData();
            }
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local first, and the field is set only while it is
                // still null. The field therefore never holds a partly filled table, and a table
                // already cached is not replaced.
                if ((readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.PDA.MethodData::CombinedPDAMethod:True:"] = @"Read13_CombinedPDAMethod";
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                return readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.PDA.MethodData::CombinedPDAMethod:True:"] = @"Write13_CombinedPDAMethod";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return writeMethods;
            }
        }
        
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Same key as in ReadMethods and WriteMethods, here paired with a new
                    // MethodDataSerializer instance.
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.PDA.MethodData::CombinedPDAMethod:True:", new MethodDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(global::System.Type type) {
            // Exact type match, so subclasses of MethodData are rejected.
            if ((type == typeof(global::Calvetix.LCDriver.LC2030.PDA.MethodData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer on each call, or null for any type that CanSerialize rejects.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.LC2030.PDA.MethodData))) {
                return new MethodDataSerializer();
            }
            return null;
        }
    }
}
