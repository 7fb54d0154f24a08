/*
 * Exposes the CbmParamData serializer, reader and writer through the lookup tables of
 * XmlSerializerImplementation. ReadMethods, WriteMethods and TypedSerializers share one key,
 * pairing the reader and writer entry method names with a CbmParamDataSerializer. Each table is
 * built once on its first get and reused afterwards, while Reader and Writer return a new object
 * on every get. CanSerialize and GetSerializer accept only the exact CbmParamData type.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmParamData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmParamData {
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private global::System.Collections.Hashtable readMethods = null;
        private global::System.Collections.Hashtable writeMethods = null;
        private global::System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Not cached; each get builds a separate reader.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get { return new XmlSerializationReaderCbmParamData(); }
        }
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new XmlSerializationWriterCbmParamData(); }
        }
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if (this.readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value must match the reader's entry method, Read3_CbmParamData.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.CbmParamData::"] = @"Read3_CbmParamData";
                    // The second check keeps a table that is already stored rather than
                    // overwriting it.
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
                    // Same key as ReadMethods; the value names Write3_CbmParamData in the writer
                    // class.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.CbmParamData::"] = @"Write3_CbmParamData";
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
                    // This cached instance is shared through TypedSerializers, whereas
                    // GetSerializer builds a new one on each call.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.CbmParamData::", new CbmParamDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type only; a subclass returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData))) {
                return true;
            }
            return false;
        }
        
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData))) {
                return new CbmParamDataSerializer();
            }
            // Other types get null.
            return null;
        }
    }
}
