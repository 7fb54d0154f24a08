/*
 * Connects the ErrorList class to XmlSerializer through a dedicated reader and writer pair.
 * XmlSerializer1 creates a fresh XmlSerializationReaderErrorList or
 * XmlSerializationWriterErrorList for each operation. ErrorListSerializer sends Serialize and
 * Deserialize to the Write4_ErrorList and Read4_ErrorList entry points. XmlSerializerContract
 * exposes the same pieces as lookup tables keyed by one type key string. That key, and the method
 * names stored against it, must stay identical across the three tables and must match the
 * entry-point method names, or lookups for ErrorList miss.
 */
namespace Calvetix.LCDriver.CbmNet.Serializers.ErrorList {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderErrorList();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterErrorList();
        }
    }

    /// <remarks/>
    public sealed class ErrorListSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Accepts only an ErrorList start element in the empty namespace; IsStartElement moves
        /// past leading whitespace and comments before it checks.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"ErrorList", @"");
        }
        
        /// <summary>
        /// The cast assumes the writer came from CreateWriter above; a writer of any other type
        /// throws InvalidCastException.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterErrorList)(writer)).Write4_ErrorList(objectToSerialize);
        }
        
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderErrorList)(reader)).Read4_ErrorList();
        }
    }

    /// <remarks/>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// The three tables start null and are built on first use by the properties below, then
        /// reused for the life of this contract instance.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;

        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderErrorList();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterErrorList();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    // The table is filled in a local and stored only if the field is still null,
                    // so no caller ever sees a half-filled table; two racing callers may each
                    // build one, with identical contents.
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CbmNet.ErrorList::ErrorList:True:"] = @"Read4_ErrorList";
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
                    _tmp[@"Calvetix.LCDriver.CbmNet.ErrorList::ErrorList:True:"] = @"Write4_ErrorList";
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
                    // Add is safe here because the key goes into a brand-new table exactly once.
                    _tmp.Add(@"Calvetix.LCDriver.CbmNet.ErrorList::ErrorList:True:", new ErrorListSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Only the exact ErrorList type qualifies; subclasses and any other type return false, and
        /// GetSerializer below likewise returns null for them.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CbmNet.ErrorList))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CbmNet.ErrorList))) {
                return new ErrorListSerializer();
            }
            return null;
        }
    }
}
