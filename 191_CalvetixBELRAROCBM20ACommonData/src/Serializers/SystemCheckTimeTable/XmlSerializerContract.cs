/*
 * Registers the TimeTable serializer with the XmlSerializer infrastructure. The Reader and Writer
 * properties hand out fresh TimeTable reader and writer objects, and three lazily filled tables
 * pair one key with Read4_TimeTable, Write4_TimeTable and a SystemCheckTimeTableSerializer.
 * CanSerialize and GetSerializer accept SystemCheckTimeTable alone.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckTimeTable {
    using System;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using System.Xml.Serialization;

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// A new reader per access keeps parse state from carrying over between deserializations.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSystemCheckTimeTable();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSystemCheckTimeTable();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // Filled on first use; the second null check assigns only if no table was stored
                // in the meantime.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The method name must match the public entry method on the reader exactly,
                    // and the key must equal the one in the other two tables.
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable::TimeTable:True:"] = "Read4_TimeTable";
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
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable::TimeTable:True:"] = "Write4_TimeTable";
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
                    // Add, unlike the indexer used in the method tables, throws on a duplicate
                    // key; here the table is new, so it holds just this entry.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable::TimeTable:True:", new SystemCheckTimeTableSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            // Compared by exact type, so classes derived from SystemCheckTimeTable are not
            // claimed.
            if ((type == typeof(SystemCheckTimeTable))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Any other type yields null.
            if ((type == typeof(SystemCheckTimeTable))) {
                return new SystemCheckTimeTableSerializer();
            }
            return null;
        }
    }
}
