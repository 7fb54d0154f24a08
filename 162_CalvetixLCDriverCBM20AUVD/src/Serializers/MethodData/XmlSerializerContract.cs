/*
 * Supplies the serialization framework with the prebuilt MethodData reader, writer and serializer
 * in place of ones built at run time. Its three tables map one type key to the read method name,
 * the write method name and a MethodDataSerializer. Each table is built on first access and then
 * reused, while Reader, Writer and GetSerializer return a new object on every call. Only the
 * MethodData type is supported.
 */
namespace Calvetix.LCDriver.CBM20A.UVD.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System;
    
    
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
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
                // Building into _tmp and storing it only when complete keeps a half-filled table
                // from being seen. The second null check keeps whichever table was stored first.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key matches the ones in WriteMethods and TypedSerializers, so the three
                    // lookups line up for the same type.
                    _tmp[@"Calvetix.LCDriver.CBM20A.UVD.MethodData::UVMethod:True:"] = @"Read211_UVMethod";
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
                    _tmp[@"Calvetix.LCDriver.CBM20A.UVD.MethodData::UVMethod:True:"] = @"Write211_UVMethod";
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
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.UVD.MethodData::UVMethod:True:", new MethodDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override bool CanSerialize(System.Type type) {
            // Compares exact types, so a class derived from MethodData gives false.
            if ((type == typeof(Calvetix.LCDriver.CBM20A.UVD.MethodData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CBM20A.UVD.MethodData))) {
                return new MethodDataSerializer();
            }
            // Callers get null rather than an exception for any other type.
            return null;
        }
    }
}
