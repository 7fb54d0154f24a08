/*
 * Exposes the MethodData reader, writer and serializer to XmlSerializer through
 * XmlSerializerImplementation, so the MethodData type is handled by the classes in this namespace.
 * One key string ties together the read method name, the write method name and the
 * MethodDataSerializer instance across the three tables.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    
    
	using System.Xml.Serialization;
    
	public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
		
        private System.Collections.Hashtable readMethods;

		private System.Collections.Hashtable writeMethods;

		private System.Collections.Hashtable typedSerializers;

		public override System.Xml.Serialization.XmlSerializationReader Reader {
			get {
				// Every get creates a fresh reader, so nothing is shared between calls.
				return new XmlSerializationReaderMethodData();
			}
		}

		public override System.Xml.Serialization.XmlSerializationWriter Writer {
			get {
				return new XmlSerializationWriterMethodData();
			}
		}

		public override System.Collections.Hashtable ReadMethods {
			get {
				// The table is built in a local and stored only if the field is still null, so the
				// field never holds a half-filled table. Later calls return the same stored table.
				if ((readMethods == null)) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp["Calvetix.LCDriver.CBM20A.RID.MethodData::RIDMethod:True:"] = "Read212_RIDMethod";
					if ((readMethods == null)) {
						readMethods = _tmp;
					}
				}
				return readMethods;
			}
		}

		public override System.Collections.Hashtable WriteMethods {
			get {
				if ((writeMethods == null)) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp["Calvetix.LCDriver.CBM20A.RID.MethodData::RIDMethod:True:"] = "Write212_RIDMethod";
					if ((writeMethods == null)) {
						writeMethods = _tmp;
					}
				}
				return writeMethods;
			}
		}

		public override System.Collections.Hashtable TypedSerializers {
			get {
				if ((typedSerializers == null)) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp.Add("Calvetix.LCDriver.CBM20A.RID.MethodData::RIDMethod:True:", new MethodDataSerializer());
					if ((typedSerializers == null)) {
						typedSerializers = _tmp;
					}
				}
				return typedSerializers;
			}
		}

		public override System.Boolean CanSerialize(System.Type type) {
            // This is an exact type match only, so a type derived from MethodData returns false.
            if (type == typeof(Calvetix.LCDriver.CBM20A.RID.MethodData)) {
                return true;
            }
            return false;
		}

		public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.CBM20A.RID.MethodData)) {
                // Each call returns a new serializer, and any other type gets null.
                return new MethodDataSerializer();
            }
            return null;
		}
	}
}
