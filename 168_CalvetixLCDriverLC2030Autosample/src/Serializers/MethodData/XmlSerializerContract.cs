/*
 * Links MethodData to its reader, writer and typed serializer for XmlSerializer. The three lookup
 * tables share one identical key, so that key yields a read method name, a write method name and a
 * MethodDataSerializer. CanSerialize and GetSerializer accept only the exact MethodData type.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml;
    using System;
    
    
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Each of these three tables stays null until its property is first read, and is then
        /// built once and kept.
        /// </summary>
        private System.Collections.Hashtable readMethods;
        
        private System.Collections.Hashtable writeMethods;
        
        private System.Collections.Hashtable typedSerializers;
        
        /// <summary>
        /// A new reader is created on every access, so no reader state is shared between calls.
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
        
        /// <summary>
        /// The table is filled in a local before it is stored, so the field never points to a
        /// partly filled table. Callers racing on first access may each build one, but the contents
        /// are the same.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.LC2030.Autosampler.MethodData::CombinedSamplerMethod:True:"] = "Read213_CombinedSamplerMethod";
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
                    _tmp["Calvetix.LCDriver.LC2030.Autosampler.MethodData::CombinedSamplerMethod:True:"] = "Write213_CombinedSamplerMethod";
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
                    // Add would throw on a duplicate key, but the table is brand new and holds
                    // this single entry.
                    _tmp.Add("Calvetix.LCDriver.LC2030.Autosampler.MethodData::CombinedSamplerMethod:True:", new MethodDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// The comparison is exact, so a type derived from MethodData returns false.
        /// </summary>
        public override bool CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.LC2030.Autosampler.MethodData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer on each call, and null for any type other than MethodData.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.LC2030.Autosampler.MethodData))) {
                return new MethodDataSerializer();
            }
            return null;
        }
    }
}
