/*
 * Presents the ControlResponse serializer classes through the XmlSerializerImplementation
 * contract. Three lazily built tables map one key to the read method name, the write method name
 * and a serializer instance. CanSerialize and GetSerializer recognise only the ControlResponse
 * type. Reader and Writer create a new instance on every get.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;


namespace Calvetix.LCDriver.CommonData.Serializers.ControlResponse {
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        System.Collections.Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local variable before being stored in the field. The
                // inner null check leaves in place any table that another call already stored.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.ControlResponse::"] = @"Read3_ControlResponse";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        System.Collections.Hashtable writeMethods = null;
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // This uses the same key as ReadMethods and TypedSerializers. The value is the
                    // name of the writer's public entry method.
                    _tmp[@"Calvetix.LCDriver.CommonData.ControlResponse::"] = @"Write3_ControlResponse";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        System.Collections.Hashtable typedSerializers = null;
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add throws on a duplicate key, but this new table holds only this single
                    // entry.
                    _tmp.Add(@"Calvetix.LCDriver.CommonData.ControlResponse::", new Calvetix.LCDriver.CommonData.Serializers.ControlResponse.ControlResponseSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// The check is exact type equality, so types derived from ControlResponse return false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.CommonData.ControlResponse)) return true;
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Every call creates a new serializer, and any other type gets null.
            if (type == typeof(Calvetix.LCDriver.CommonData.ControlResponse)) return new Calvetix.LCDriver.CommonData.Serializers.ControlResponse.ControlResponseSerializer();
            return null;
        }

        public override System.Xml.Serialization.XmlSerializationReader Reader {
            // A fresh reader is created per get, as is a fresh writer in Writer below.
            get { return new Calvetix.LCDriver.CommonData.Serializers.ControlResponse.XmlSerializationReaderControlResponse(); }
        }

        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new Calvetix.LCDriver.CommonData.Serializers.ControlResponse.XmlSerializationWriterControlResponse(); }
        }
    }

}
