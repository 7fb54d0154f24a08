/*
 * Maps the MethodData type to its own XML reader, writer and serializer, so XmlSerializer can use
 * them instead of building its own. The three lookup tables share one key string. For that key
 * they give the names of the read and write methods and a MethodDataSerializer instance. Each
 * table is built on first access and then kept in its field, while Reader and Writer hand out a
 * new object on every call.
 */
namespace Calvetix.LCDriver.CBM20A.PDA.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    
    
    /// <summary>
    /// XmlSerializerContract が提供する基本的な XmlSerializer 実装。
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods;
        
        private System.Collections.Hashtable writeMethods;
        
        private System.Collections.Hashtable typedSerializers;
        
        /// <summary>
        /// A new reader is returned on each call, so no parse state carries over from one
        /// deserialization to the next.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderMethodData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterMethodData();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local and only then stored, so the field is never set
                // to a partly built table. The second null check keeps a table that was already
                // stored.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.CBM20A.PDA.MethodData::PDAMethod:True:"] = "Read10_PDAMethod";
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.CBM20A.PDA.MethodData::PDAMethod:True:"] = "Write10_PDAMethod";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add, unlike the indexer used in the other tables, throws on a duplicate key;
                    // a fresh table holding one entry has none.
                    _tmp.Add("Calvetix.LCDriver.CBM20A.PDA.MethodData::PDAMethod:True:", new MethodDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override bool CanSerialize(System.Type type) {
            // The comparison is on the exact type, so a subclass of MethodData gives false.
            if ((type == typeof(global::Calvetix.LCDriver.CBM20A.PDA.MethodData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CBM20A.PDA.MethodData))) {
                return new MethodDataSerializer();
            }
            // Any other type gets null, which matches CanSerialize returning false for it.
            return null;
        }
    }
}
