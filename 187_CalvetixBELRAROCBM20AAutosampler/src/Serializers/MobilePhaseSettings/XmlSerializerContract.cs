/*
 * Lets XmlSerializer handle MobilePhaseSettings with the reader, writer and
 * MobilePhaseSettingsSerializer of this namespace, under the root element
 * SamplerMobilePhaseSettings. ReadMethods, WriteMethods and TypedSerializers share one key,
 * mapping it to the two entry method names and to a serializer instance. Each table is built
 * lazily and cached in its field.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml;
using System.Xml.Schema;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MobilePhaseSettings {
    /// <summary>
    /// シリアライザーコントラクトクラス
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Null until ReadMethods first runs; after that the same table is returned on every read.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;

        private global::System.Collections.Hashtable writeMethods = null;

        private global::System.Collections.Hashtable typedSerializers = null;

        /// <summary>
        /// A new reader per access, so the names InitIDs atomizes belong to one document's name
        /// table only.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderMobilePhaseSettings();
            }
        }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterMobilePhaseSettings();
            }
        }

        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value is the name of the reader's entry method, so it must change
                    // together with that method and with the key used in the other two tables.
                    _tmp["Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings::SamplerMobilePhaseSettings:True:"] = "Read4_SamplerMobilePhaseSettings";
                    // Re-checked so that a table already stored is not replaced.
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
                    _tmp["Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings::SamplerMobilePhaseSettings:True:"] = "Write4_SamplerMobilePhaseSettings";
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
                    // Add would throw on a repeated key, but the table is new and gets only this
                    // one entry.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings::SamplerMobilePhaseSettings:True:", new MobilePhaseSettingsSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }

        /// <summary>
        /// Exact type match only; derived types are rejected.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a new serializer per call, or null for any type other than MobilePhaseSettings.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings))) {
                return new MobilePhaseSettingsSerializer();
            }
            return null;
        }
    }
}
