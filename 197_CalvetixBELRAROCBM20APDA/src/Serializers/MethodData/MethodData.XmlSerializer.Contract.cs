/*
 * Hands XmlSerializer a fixed reader, writer and serializer for the MethodData type, so it does
 * not have to build them itself. ReadMethods and WriteMethods map one type key to the names of the
 * reader and writer entry methods. TypedSerializers maps the same key to a MethodDataSerializer
 * instance. CanSerialize and GetSerializer accept only the exact MethodData type. Each table is
 * built on its first access and then cached in a field.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.MethodData {
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Cache for ReadMethods; it stays null until the getter first runs and then holds the
        /// table for every later call.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                // A new reader is created on each access, so no reader state carries over from one
                // deserialization to the next.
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
                // The table is built in a local variable and published only after it is complete,
                // so the field never points at a half-filled table.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key must match the keys used in WriteMethods and TypedSerializers
                    // exactly. The value is the name of the entry method on the reader for the
                    // PDAMethod root element.
                    _tmp["Calvetix.BELRARO.CBM20A.PDA.MethodData::PDAMethod:True:"] = "Read10_PDAMethod";
                    // The second null check keeps whichever table was stored first if another call
                    // filled the field between the two checks; that stored table is returned and
                    // the local one is dropped.
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                    else {
                        return readMethods;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp1 = new System.Collections.Hashtable();
                    // The value names the writer's entry method for this key. Renaming that method
                    // without updating this string breaks the lookup by name.
                    _tmp1["Calvetix.BELRARO.CBM20A.PDA.MethodData::PDAMethod:True:"] = "Write10_PDAMethod";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp1;
                    }
                    else {
                        return writeMethods;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp2 = new System.Collections.Hashtable();
                    // Add throws on a duplicate key, but the table is new here and gets exactly
                    // one entry.
                    _tmp2.Add("Calvetix.BELRARO.CBM20A.PDA.MethodData::PDAMethod:True:", new MethodDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp2;
                    }
                    else {
                        return typedSerializers;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// The comparison is exact type equality, so a class derived from MethodData is reported as
        /// not supported.
        /// </summary>
        public override bool CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.PDA.MethodData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.PDA.MethodData))) {
                return new MethodDataSerializer();
            }
            // Any other type gets null, which is consistent with CanSerialize returning false for
            // it.
            return null;
        }
    }
}
