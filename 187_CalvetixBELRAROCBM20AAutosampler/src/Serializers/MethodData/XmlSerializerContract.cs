/*
 * Lets XmlSerializer handle the autosampler's MethodData type with this namespace's serializer
 * classes, so it does not have to build a serializer at run time. The three hashtables share one
 * type-mapping key. They map it to the reader's entry method name, the writer's entry method name
 * and a ready MethodDataSerializer, and each table is built on first access and then reused.
 * CanSerialize and GetSerializer accept only the exact MethodData type. The Reader and Writer
 * properties hand out a new object on every access, so no parse or write state is shared between
 * calls.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml;
using System.Xml.Schema;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Cache behind ReadMethods; it stays null until that property is first read.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;

        private global::System.Collections.Hashtable writeMethods = null;

        private global::System.Collections.Hashtable typedSerializers = null;

        /// <summary>
        /// A fresh reader per access keeps each document's parse state apart from other calls.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderMethodData();
            }
        }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterMethodData();
            }
        }

        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The key must match the one used in WriteMethods and TypedSerializers
                    // character for character, because all three tables are looked up with the
                    // same key.
                    _tmp["Calvetix.BELRARO.CBM20A.Autosampler.MethodData::SamplerMethod:True:"] = "Read161_SamplerMethod";
                    // Checked again so that a table stored in the meantime is kept rather than
                    // replaced.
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
                    _tmp["Calvetix.BELRARO.CBM20A.Autosampler.MethodData::SamplerMethod:True:"] = "Write161_SamplerMethod";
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
                    _tmp.Add("Calvetix.BELRARO.CBM20A.Autosampler.MethodData::SamplerMethod:True:", new MethodDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }

        /// <summary>
        /// Compares types exactly, so a subclass of MethodData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null for every type that CanSerialize rejects.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.Autosampler.MethodData))) {
                return new MethodDataSerializer();
            }
            return null;
        }
    }
}
