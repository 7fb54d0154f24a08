/*
 * Exposes the AutoConfigUIData reader, writer and serializer to the XmlSerializer infrastructure
 * as a precompiled serializer implementation. Its lookup tables are keyed by the type's full name
 * followed by "::". Each table is built on first access and then cached in a field. Only the
 * AutoConfigUIData type is recognized, and any other type is reported as unsupported.
 */
namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.Serializers.AutoConfigUIData {
    using System.Xml;
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using Calvetix.LCDriver.CBM20A.AutoConfiguration;
    
    
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Each of these three caches stays null until its property is first read.
        /// </summary>
        private global::System.Collections.Hashtable readMethods;
        
        private global::System.Collections.Hashtable writeMethods;
        
        private global::System.Collections.Hashtable typedSerializers;
        
        /// <summary>
        /// A new reader is created on every access, so no reader state carries over between calls.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderAutoConfigUIData();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterAutoConfigUIData();
            }
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value names the reader method that
                    // AutoConfigUIDataSerializer.Deserialize also calls.
                    _tmp["Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData::"] = "Read12_AutoConfigUIData";
                    // The second null check keeps a table that another thread assigned after the
                    // first check. Without locking, two threads can still each build a table, but
                    // each one holds the same single entry.
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData::"] = "Write12_AutoConfigUIData";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Maps the same key to a serializer instance rather than to a method name,
                    // unlike the read and write tables.
                    _tmp.Add("Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData::", new AutoConfigUIDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData))) {
                return new AutoConfigUIDataSerializer();
            }
            // Null tells the caller that no serializer exists for the type, which matches
            // CanSerialize returning false for it.
            return null;
        }
    }
}
