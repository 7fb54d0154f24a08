/*
 * Exposes the CbmConfigData serializer, reader and writer through the lookup tables of
 * XmlSerializerImplementation. ReadMethods, WriteMethods and TypedSerializers share one key, which
 * points to the names of the reader and writer entry methods and to a CbmConfigDataSerializer.
 * Each table is built on its first get and then cached, while Reader and Writer make a new object
 * on every get. CanSerialize and GetSerializer accept only the exact CbmConfigData type.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConfigData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConfigData {
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private global::System.Collections.Hashtable readMethods = null;
        private global::System.Collections.Hashtable writeMethods = null;
        private global::System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Not cached: every get returns a separate reader.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { 
            get { return new XmlSerializationReaderCbmConfigData(); }
        }
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new XmlSerializationWriterCbmConfigData(); }
        }
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if (this.readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value must stay equal to the reader's entry method name,
                    // Read3_CbmConfigData.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData::"] = @"Read3_CbmConfigData";
                    // The second null check keeps a table already stored instead of overwriting
                    // it.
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
                    // Names the public writer entry point; the key matches ReadMethods so both
                    // directions resolve from the same lookup.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData::"] = @"Write3_CbmConfigData";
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
                    // This instance is cached and shared by every caller of TypedSerializers,
                    // whereas GetSerializer creates a new one on each call.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData::", new CbmConfigDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type match only; derived types are not accepted.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData))) {
                return true;
            }
            return false;
        }
        
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData))) {
                return new CbmConfigDataSerializer();
            }
            // Unsupported types get null.
            return null;
        }
    }
}
