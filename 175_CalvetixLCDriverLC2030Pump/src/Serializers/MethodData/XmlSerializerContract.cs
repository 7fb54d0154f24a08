/*
 * Tells the XmlSerializer machinery how to handle the MethodData type. It names the reader and
 * writer classes and the entry methods inside them, and supplies the ready-made serializer for
 * that type. The three tables share one identical key string, so a lookup in any of them finds the
 * matching entry. Each table is built lazily on first access.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;
    
    
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Each access returns a new reader, so callers do not share parsing state.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderMethodData();
            }
        }
        
        /// <summary>
        /// Each access also returns a new writer; output state is never shared between calls.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterMethodData();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local variable first and published only if the field is
                // still null. A caller therefore never gets a partly filled table from this
                // getter.
                if (this.readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The value is the name of the reader's entry method, which is looked up by
                    // name; renaming that method requires changing this string.
                    _tmp["Calvetix.LCDriver.LC2030.Pump.MethodData::CombinedPumpMethod:True:"] = @"Read219_CombinedPumpMethod";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (this.writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.LC2030.Pump.MethodData::CombinedPumpMethod:True:"] = @"Write219_CombinedPumpMethod";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (this.typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // This table holds an instance rather than a name, so one MethodDataSerializer
                    // object is reused for every lookup under this key.
                    _tmp.Add("Calvetix.LCDriver.LC2030.Pump.MethodData::CombinedPumpMethod:True:", new Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData.MethodDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            // Compares exact types only: a class derived from MethodData gets false.
            if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.MethodData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.MethodData))) {
                return new Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData.MethodDataSerializer();
            }
            // Any type other than MethodData gets null, with no exception.
            return null;
        }
    }
}
