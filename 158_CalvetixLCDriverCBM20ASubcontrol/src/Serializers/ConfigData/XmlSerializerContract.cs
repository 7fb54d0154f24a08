/*
 * Connects the ConfigData type to its own XML reader, writer and ConfigDataSerializer through the
 * XmlSerializerImplementation members. Three tables link a single type key to the read method
 * name, the write method name and a serializer instance. Each table is built on its first access
 * and then reused. CanSerialize and GetSerializer give a positive answer only for ConfigData.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.ConfigData {
    using System.Xml.Serialization;
    
    
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Cache for ReadMethods; it stays null until the first read of that property.
        /// </summary>
        private System.Collections.Hashtable readMethods;
        
        private System.Collections.Hashtable writeMethods;
        
        private System.Collections.Hashtable typedSerializers;
        
        /// <summary>
        /// Each access creates a new reader, so no reader state carries over between calls.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderConfigData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterConfigData();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local first, so the field never holds a partly filled
                // table. The second null check skips the store if the field was set in the
                // meantime.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData::SubconConfig:True:"] = "Read10_SubconConfig";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData::SubconConfig:True:"] = "Write10_SubconConfig";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add cannot throw for a duplicate here because the table was just created
                    // empty.
                    _tmp.Add("Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData::SubconConfig:True:", new ConfigDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override bool CanSerialize(System.Type type) {
            // Uses exact type equality, so a type derived from ConfigData returns false.
            if ((type == typeof(Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData))) {
                return new ConfigDataSerializer();
            }
            // Any type other than ConfigData gets null instead of a serializer.
            return null;
        }
    }
}
