/*
 * Maps the RackInfoData type into the XmlSerializer lookup machinery. Three tables share one key
 * naming that type and map it to a read-method name, a write-method name and a serializer
 * instance. CanSerialize and GetSerializer accept only that exact type.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.RackInfoData {
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;
	using Calvetix.BELRARO.CBM20A.CommonData;
	
	
	public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
		/// <summary>
		/// Each access returns a new reader or writer instance; neither property caches one.
		/// </summary>
		public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderRackInfoData(); } }
		public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterRackInfoData(); } }
		System.Collections.Hashtable readMethods = null;
		public override global::System.Collections.Hashtable ReadMethods {
			get {
				// The table is built in a local and stored only while the field is still null, and
				// later calls return the stored table. The key must match the keys in WriteMethods
				// and TypedSerializers exactly.
				if (readMethods == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp["Calvetix.BELRARO.CBM20A.CommonData.RackInfoData::RackInfo:True:"] = "Read4_RackInfo";
					if (readMethods == null) readMethods = _tmp;
				}
				return readMethods;
			}
		}
		System.Collections.Hashtable writeMethods = null;
		public override global::System.Collections.Hashtable WriteMethods {
			get {
				if (writeMethods == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp["Calvetix.BELRARO.CBM20A.CommonData.RackInfoData::RackInfo:True:"] = "Write4_RackInfo";
					if (writeMethods == null) writeMethods = _tmp;
				}
				return writeMethods;
			}
		}
		System.Collections.Hashtable typedSerializers = null;
		public override global::System.Collections.Hashtable TypedSerializers {
			get {
				if (typedSerializers == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp.Add("Calvetix.BELRARO.CBM20A.CommonData.RackInfoData::RackInfo:True:", new RackInfoDataSerializer());
					if (typedSerializers == null) typedSerializers = _tmp;
				}
				return typedSerializers;
			}
		}
		
		public override System.Boolean CanSerialize(System.Type type)
		{
			// The match is on the exact type, so a subclass of RackInfoData gets false here and
			// null from GetSerializer.
			if (type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.RackInfoData)) return true;
			return false;
		}
		
		public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
			if (type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.RackInfoData)) return new RackInfoDataSerializer();
			return null;
		}
	}
}
