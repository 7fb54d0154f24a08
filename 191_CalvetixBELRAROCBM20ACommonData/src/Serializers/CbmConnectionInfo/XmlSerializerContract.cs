/*
 * Exposes the CbmConnectionInfo serializer, reader and writer through the lookup tables of
 * XmlSerializerImplementation. ReadMethods, WriteMethods and TypedSerializers share one key, so a
 * single lookup finds the reader method name, the writer method name and a
 * CbmConnectionInfoSerializer. Each table is built on its first get and then kept in its field,
 * while Reader and Writer hand out a new object each time. Only the exact CbmConnectionInfo type
 * is accepted by CanSerialize and GetSerializer.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConnectionInfo;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConnectionInfo {
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private global::System.Collections.Hashtable readMethods = null;
        private global::System.Collections.Hashtable writeMethods = null;
        private global::System.Collections.Hashtable typedSerializers = null;
        /// <summary>
        /// A fresh reader object on every get.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get { return new XmlSerializationReaderCbmConnectionInfo(); }
        }
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new XmlSerializationWriterCbmConnectionInfo(); }
        }
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if (this.readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Must match the reader's entry method name, Read3_CbmConnectionInfo.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo::"] = @"Read3_CbmConnectionInfo";
                    // Keeps a table stored after the first check instead of replacing it.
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
                    // Same key as ReadMethods; the value must match Write3_CbmConnectionInfo in
                    // the writer class.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo::"] = @"Write3_CbmConnectionInfo";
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
                    // Cached and shared by every caller of TypedSerializers, unlike the new
                    // instance GetSerializer returns on each call.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo::", new CbmConnectionInfoSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Derived types are not matched; only the exact type returns true.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo))) {
                return true;
            }
            return false;
        }
        
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo))) {
                return new CbmConnectionInfoSerializer();
            }
            // Any other type returns null.
            return null;
        }
    }
}
