/*
 * Lets XmlSerializer look up ready-made serialization code for the ConfigData type, and only that
 * exact type. The read-method, write-method and typed-serializer tables share one key and are
 * built lazily on first access, then cached in fields. Reader, Writer and GetSerializer instead
 * create a new object on every call.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.ConfigData {
    using System.Collections;
    using System.Xml.Serialization;
    
    
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        private Hashtable readMethods;
        
        private Hashtable writeMethods;
        
        private Hashtable typedSerializers;
        
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderConfigData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterConfigData();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // This key has to match the keys in WriteMethods and TypedSerializers. The
                    // value names the reader method that ConfigDataSerializer.Deserialize also
                    // calls.
                    _tmp[@"Calvetix.BELRARO.CBM20A.Autosampler.ConfigData::SamplerConfig:True:"] = @"Read12_SamplerConfig";
                    // The table is filled in a local before this check, so the field is never seen
                    // holding a half-filled table.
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
                    _tmp[@"Calvetix.BELRARO.CBM20A.Autosampler.ConfigData::SamplerConfig:True:"] = @"Write12_SamplerConfig";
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
                    // Add would throw on a duplicate key, but the table is new here, so it holds
                    // exactly this one entry.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Autosampler.ConfigData::SamplerConfig:True:", new ConfigDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            // Compares types exactly, so a class derived from ConfigData gets false here.
            if ((type == typeof(Calvetix.BELRARO.CBM20A.Autosampler.ConfigData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.Autosampler.ConfigData))) {
                return new ConfigDataSerializer();
            }
            // Any type other than ConfigData yields null.
            return null;
        }
    }
}
