/*
 * Hooks the ErrorListError type into XmlSerializer through a prebuilt reader and writer pair.
 * ErrorListErrorSerializer accepts only a root element named ErrorListError in the empty
 * namespace, and it hands each write and read to Write3_ErrorListError and Read3_ErrorListError.
 * XmlSerializerContract returns these pieces to the framework through lazily built lookup tables.
 * Those tables are keyed by the type's full name followed by "::".
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet.Serializers.ErrorListError {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml;
    
    
    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// Each call returns a new reader, so no parsing state is carried between deserializations.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderErrorListError();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterErrorListError();
        }
    }
    
    /// <remarks/>
    public sealed class ErrorListErrorSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Checks only the element name and the empty namespace. Any other root makes this
            // serializer decline the input.
            return xmlReader.IsStartElement(@"ErrorListError", @"");
        }
        
        /// <summary>
        /// The writer cast holds because CreateWriter always supplies this writer type.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterErrorListError)writer).Write3_ErrorListError(objectToSerialize);
        }
        
        /// <summary>
        /// Returns whatever the reader yields, which can be null if the root is not a matching
        /// element.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderErrorListError)reader).Read3_ErrorListError();
        }
    }
    
    /// <remarks/>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// These three caches stay null until their property is first read. After that they are
        /// reused for the life of the contract instance.
        /// </summary>
        private Hashtable readMethods = null;
        
        private Hashtable writeMethods = null;
        
        private Hashtable typedSerializers = null;
        
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderErrorListError();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterErrorListError();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled before it is stored. The second null check keeps a table
                // that was already stored, so the property never exposes a half-built table.
                if ((this.readMethods == null)) {
                    Hashtable _tmp = new Hashtable();
                    // The value is the reader method name that the framework looks up under this
                    // type key.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CbmNet.ErrorListError::"] = @"Read3_ErrorListError";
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
                    Hashtable _tmp = new Hashtable();
                    // Maps the same key to the writer's entry method, so reading and writing share
                    // one key format.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CbmNet.ErrorListError::"] = @"Write3_ErrorListError";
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
                    Hashtable _tmp = new Hashtable();
                    // Uses Add, which would throw on a duplicate key. Only one key is ever added
                    // here.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CbmNet.ErrorListError::", new ErrorListErrorSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            // Exact type match only. A subclass of ErrorListError is not claimed.
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CbmNet.ErrorListError))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CbmNet.ErrorListError))) {
                // A new serializer is created per call. Any other type gets null.
                return new ErrorListErrorSerializer();
            }
            return null;
        }
    }
}
