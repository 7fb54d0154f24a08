/*
 * Presents the ControlRequest serializer classes through the XmlSerializerImplementation contract.
 * Three lazily built tables map one key string to the read method name, the write method name and
 * a serializer instance. CanSerialize and GetSerializer accept only the ControlRequest type.
 * Reader and Writer return a new instance on each get.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData.Serializers.ControlRequest {
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        System.Collections.Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local variable and only then stored in the field. The
                // second null check keeps any table that another call stored first.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.ControlRequest::"] = @"Read3_ControlRequest";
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
                    // This key is the same string used in ReadMethods and TypedSerializers. The
                    // value names the writer's public entry method.
                    _tmp[@"Calvetix.LCDriver.CommonData.ControlRequest::"] = @"Write3_ControlRequest";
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
                    // Add would throw on a duplicate key, but this new table holds only this one
                    // entry.
                    _tmp.Add(@"Calvetix.LCDriver.CommonData.ControlRequest::", new Calvetix.LCDriver.CommonData.Serializers.ControlRequest.ControlRequestSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// The test is exact type equality, so a type derived from ControlRequest returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.CommonData.ControlRequest)) return true;
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Returns a new serializer on each call, and null for any other type.
            if (type == typeof(Calvetix.LCDriver.CommonData.ControlRequest)) return new Calvetix.LCDriver.CommonData.Serializers.ControlRequest.ControlRequestSerializer();
            return null;
        }

        public override System.Xml.Serialization.XmlSerializationReader Reader {
            // Each get creates a fresh reader, and the same holds for Writer below; neither is
            // cached.
            get { return new Calvetix.LCDriver.CommonData.Serializers.ControlRequest.XmlSerializationReaderControlRequest(); }
        }

        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new Calvetix.LCDriver.CommonData.Serializers.ControlRequest.XmlSerializationWriterControlRequest(); }
        }
    }

}
