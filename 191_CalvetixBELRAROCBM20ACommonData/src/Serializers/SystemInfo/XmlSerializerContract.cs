/*
 * Exposes the SystemInfo serializer to the XmlSerializer infrastructure. It provides fresh reader
 * and writer objects on each access, lazily built tables that map one key to Read3_SystemInfo,
 * Write3_SystemInfo and a SystemInfoSerializer, and type checks that accept SystemInfo only.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemInfo {
    using System;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using System.Xml.Serialization;

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Never cached; each caller gets its own reader instance.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSystemInfo();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSystemInfo();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // Built once on first read; the nested check keeps a table that is already stored.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // This key has a different shape from the TimeTable and SystemCheckReport
                    // keys, but it must be repeated unchanged in WriteMethods and
                    // TypedSerializers.
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.SystemInfo::"] = "Read3_SystemInfo";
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
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.SystemInfo::"] = "Write3_SystemInfo";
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
                    // The stored serializer is created once and then shared by every lookup
                    // through this table.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.CommonData.SystemInfo::", new SystemInfoSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            // Exact match only, so a subclass of SystemInfo returns false.
            if ((type == typeof(SystemInfo))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // A new serializer per call, and null for every other type.
            if ((type == typeof(SystemInfo))) {
                return new SystemInfoSerializer();
            }
            return null;
        }
    }
}
