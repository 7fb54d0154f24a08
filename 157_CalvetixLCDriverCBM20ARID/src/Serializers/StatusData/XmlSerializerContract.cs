/*
 * Maps StatusData to its RidStatus reader, writer and StatusDataSerializer for the XmlSerializer
 * infrastructure. Reader and Writer return a new instance on each access. The three Hashtables are
 * built on first access and then reused. All three tables share one key string, so an entry in one
 * table pairs with the matching entries in the others.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.StatusData {
    using System.Collections;
    using System.Xml.Serialization;

    
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Each table field stays null until its property is first read.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;
        
        private global::System.Collections.Hashtable writeMethods = null;
        
        private global::System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Returns a new reader on each access, so no two callers share one.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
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
                // Fills a local table first. The second null check keeps a table that another
                // access has already stored.
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The value names the method on XmlSerializationReaderStatusData that reads
                    // this key.
                    _tmp[@"Calvetix.LCDriver.CBM20A.RID.StatusData::RidStatus:True:"] = @"Read9_RidStatus";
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
                    // The value names the matching method on the StatusData writer.
                    _tmp[@"Calvetix.LCDriver.CBM20A.RID.StatusData::RidStatus:True:"] = @"Write9_RidStatus";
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
                    // Uses Add rather than the indexer. This cannot hit a duplicate key, because
                    // the table is new.
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.RID.StatusData::RidStatus:True:", new StatusDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            // Only the exact StatusData type matches, so a derived type returns false.
            if ((type == typeof(Calvetix.LCDriver.CBM20A.RID.StatusData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CBM20A.RID.StatusData))) {
                return new StatusDataSerializer();
            }
            // Any other type gets null instead of a serializer.
            return null;
        }
    }
}
