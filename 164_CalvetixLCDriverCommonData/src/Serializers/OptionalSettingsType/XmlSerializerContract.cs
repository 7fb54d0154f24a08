/*
 * Presents the OptionalSettingsType serializer classes through the XmlSerializerImplementation
 * contract. Three lazily built tables map one key to the read method name, the write method name
 * and a serializer instance. CanSerialize and GetSerializer recognise only OptionalSettingsType.
 * Reader and Writer create a new instance on each get.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType {
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        System.Collections.Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is built in a local variable and stored only once it is filled. The
                // repeated null check keeps any table that another call already stored.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Unlike the ControlRequest and ControlResponse keys, this key also carries
                    // the root element name OptionalSettings, the name the reader and writer use.
                    _tmp[@"Calvetix.LCDriver.CommonData.OptionalSettingsType::OptionalSettings:True:"] = @"Read5_OptionalSettings";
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
                    // This key must stay identical to the one in ReadMethods and TypedSerializers.
                    // The value names the writer's public entry method.
                    _tmp[@"Calvetix.LCDriver.CommonData.OptionalSettingsType::OptionalSettings:True:"] = @"Write5_OptionalSettings";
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
                    // Add throws on a duplicate key, but this new table receives only one entry.
                    _tmp.Add(@"Calvetix.LCDriver.CommonData.OptionalSettingsType::OptionalSettings:True:", new Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType.OptionalSettingsTypeSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Exact type equality is used, so a type derived from OptionalSettingsType is not
        /// accepted.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.CommonData.OptionalSettingsType)) return true;
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Each call returns a new serializer, and every other type gets null.
            if (type == typeof(Calvetix.LCDriver.CommonData.OptionalSettingsType)) return new Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType.OptionalSettingsTypeSerializer();
            return null;
        }

        public override System.Xml.Serialization.XmlSerializationReader Reader {
            // Each get creates a new reader, and Writer below likewise creates a new writer;
            // neither is cached.
            get { return new Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType.XmlSerializationReaderOptionalSettingsType(); }
        }

        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType.XmlSerializationWriterOptionalSettingsType(); }
        }
    }

}
