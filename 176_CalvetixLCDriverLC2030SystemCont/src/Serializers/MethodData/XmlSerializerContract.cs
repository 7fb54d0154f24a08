/*
 * Connects the MethodData serializers to XmlSerializer's pregenerated-implementation mechanism.
 * CanSerialize and GetSerializer accept only the exact MethodData type, and GetSerializer returns
 * a new MethodDataSerializer on each call. The three Hashtable properties share one key string,
 * mapping it to a read method name, a write method name and a MethodDataSerializer instance.
 * Reader and Writer return new generated MethodData reader and writer objects on every access.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods;

        private System.Collections.Hashtable writeMethods;

        private System.Collections.Hashtable typedSerializers;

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
                // The table is built on first access and cached in the field, so later reads
                // return that same Hashtable.
                if ((readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The same key appears in WriteMethods and TypedSerializers, so changing it
                    // here means changing it in all three tables.
                    _tmp[@"Calvetix.LCDriver.LC2030.SystemController.MethodData::CombinedSysconMethod:True:"] = @"Read209_CombinedSysconMethod";
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                return readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.SystemController.MethodData::CombinedSysconMethod:True:"] = @"Write209_CombinedSysconMethod";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add throws on a duplicate key, but the table is freshly created and receives
                    // a single entry, so that cannot happen here.
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.SystemController.MethodData::CombinedSysconMethod:True:", new MethodDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return typedSerializers;
            }
        }

        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.LC2030.SystemController.MethodData))) {
                return true;
            }
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.LC2030.SystemController.MethodData))) {
                return new MethodDataSerializer();
            }
            // Any other type, including a subclass of MethodData, gets null rather than an
            // exception.
            return null;
        }
    }
}
