/*
 * Tells the XmlSerializer framework which prebuilt reader, writer and serializer handle the
 * Calvetix.BELRARO.CBM20A.FLD.StatusData type, and no other type. The three lookup tables are
 * built on first access and then reused. Reader, Writer and GetSerializer instead create a new
 * object on every call. All three tables use the same single key string, so any change to that key
 * must be made in each of them.
 */
namespace Calvetix.BELRARO.CBM20A.FLD.Serializers.StatusData {
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Serialization contract that supplies the reader, writer and serializer for the Calvetix.BELRARO.CBM20A.FLD.StatusData type.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Each of these tables stays null until its property is first read; that property then
        /// builds and caches it.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;
        
        private global::System.Collections.Hashtable writeMethods = null;
        
        private global::System.Collections.Hashtable typedSerializers = null;
        
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                // A new reader is created on every access, so deserializations share no reader
                // state.
                return new XmlSerializationReaderStatusData();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterStatusData();
            }
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value is a method name as a string, so it must match the reader's method
                    // name exactly.
                    _tmp["Calvetix.BELRARO.CBM20A.FLD.StatusData::FldStatus:True:"] = "Read8_FldStatus";
                    // The null check is repeated after the table is built, so a table already
                    // stored by an earlier read is kept rather than replaced.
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
                    _tmp["Calvetix.BELRARO.CBM20A.FLD.StatusData::FldStatus:True:"] = "Write8_FldStatus";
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
                    // This one table entry holds a single StatusDataSerializer instance, which is
                    // returned for every lookup by this key.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.FLD.StatusData::FldStatus:True:", new StatusDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override bool CanSerialize(global::System.Type type) {
            // Only an exact type match counts; a subclass of StatusData returns false.
            if ((type == typeof(Calvetix.BELRARO.CBM20A.FLD.StatusData))) {
                return true;
            }
            return false;
        }
        
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.FLD.StatusData))) {
                return new StatusDataSerializer();
            }
            // Any other type gets null, matching the false result from CanSerialize.
            return null;
        }
    }
}
