/*
 * Routes XML serialization of AutoPurgeStatusData to one serializer and to named reader and writer
 * methods. ReadMethods, WriteMethods and TypedSerializers all use the same key string, so a key
 * found in one table finds the matching entry in the others. Each table is built on its first get
 * and then cached in its field, while Reader and Writer return a new object on every get.
 * CanSerialize and GetSerializer accept only the exact AutoPurgeStatusData type, so a derived type
 * gets false and null.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeStatusData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeStatusData {
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Cached key-to-method-name table; stays null until ReadMethods is first read.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;
        
        private global::System.Collections.Hashtable writeMethods = null;
        
        private global::System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// A new reader on every get, so two serializations never share reader state.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderAutoPurgeStatusData();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterAutoPurgeStatusData();
            }
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    // Filled in a local and assigned to the field only once it is complete.
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData::AutoPurgeStatus:True:"] = "Read4_AutoPurgeStatus";
                    // Re-checks the field so that a table stored in the meantime is kept rather
                    // than replaced; later gets return that stored instance.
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
                    // Same key as in ReadMethods and TypedSerializers; changing it in one table
                    // but not the others breaks the pairing between them.
                    _tmp["Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData::AutoPurgeStatus:True:"] = "Write4_AutoPurgeStatus";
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
                    // Add throws on a duplicate key, which cannot happen on this freshly made
                    // table.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData::AutoPurgeStatus:True:", new AutoPurgeStatusDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type comparison, so subclasses of AutoPurgeStatusData return false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData))) {
                return true;
            }
            return false;
        }
        
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData))) {
                return new AutoPurgeStatusDataSerializer();
            }
            // Any other type yields null rather than an exception.
            return null;
        }
    }
}
