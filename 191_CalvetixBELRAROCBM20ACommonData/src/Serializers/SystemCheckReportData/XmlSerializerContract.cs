/*
 * Describes the SystemCheckReportData serializer to the XmlSerializer infrastructure: three lazily
 * built tables map one key to the read method name, the write method name and a serializer
 * instance, and the type checks answer only for SystemCheckReportData itself. The key string must
 * be identical in all three tables, because lookups across them are paired by that key.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckReportData {
    using System;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using System.Xml.Serialization;

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Each get returns a new reader, so no parsing state is shared between callers.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSystemCheckReportData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSystemCheckReportData();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // Built on first access; the inner re-check assigns the table only if the field is
                // still null, so a table already stored is kept.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData::SystemCheckReport:True:"
                        ] = "Read11_SystemCheckReport";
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
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData::SystemCheckReport:True:"
                        ] = "Write11_SystemCheckReport";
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
                    // Unlike the method tables, this one holds a live
                    // SystemCheckReportDataSerializer instance, created once and returned on every
                    // later access.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.CommonData.SystemCheckReportData::SystemCheckReport:True:", new SystemCheckReportDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            // Exact type comparison, so a class derived from SystemCheckReportData gets false.
            if ((type == typeof(SystemCheckReportData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Returns a new serializer on each call, and null for any other type, including
            // derived types.
            if ((type == typeof(SystemCheckReportData))) {
                return new SystemCheckReportDataSerializer();
            }
            return null;
        }
    }
}
