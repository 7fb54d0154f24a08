/*
 * Connects the MethodData type to its XML reader, writer and serializer. The Reader and Writer
 * properties return a new instance on every call. The three tables hold one entry each under the
 * same key string, so that key must stay identical across all three. CanSerialize and
 * GetSerializer accept only the exact MethodData type.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.MethodData
{
	using System;
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
		
		private System.Collections.Hashtable readMethods = null;
		
		private System.Collections.Hashtable writeMethods = null;
		
		private System.Collections.Hashtable typedSerializers = null;
		
		public override System.Xml.Serialization.XmlSerializationReader Reader {
			get {
				return new XmlSerializationReaderMethodData();
			}
		}
		
		public override System.Xml.Serialization.XmlSerializationWriter Writer {
			get {
				return new XmlSerializationWriterMethodData();
			}
		}
		
		/// <summary>
		/// The table is built on first access and then cached. The second null check keeps a table
		/// that is already stored, and the value is the name of a reader method given as a string.
		/// </summary>
		public override System.Collections.Hashtable ReadMethods {
			get {
				if ((this.readMethods == null)) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp["Calvetix.LCDriver.CBM20A.Pump.MethodData::PumpMethod:True:"] = "Read210_PumpMethod";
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
					_tmp["Calvetix.LCDriver.CBM20A.Pump.MethodData::PumpMethod:True:"] = "Write210_PumpMethod";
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
					// Add, unlike the indexer used in the other two tables, throws on a duplicate
					// key.
					_tmp.Add("Calvetix.LCDriver.CBM20A.Pump.MethodData::PumpMethod:True:", new MethodDataSerializer());
					if ((this.typedSerializers == null)) {
						this.typedSerializers = _tmp;
					}
				}
				return this.typedSerializers;
			}
		}
		
		public override System.Boolean CanSerialize(System.Type type) {
			if ((type == typeof(Calvetix.LCDriver.CBM20A.Pump.MethodData))) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// An exact type comparison, so a subclass of MethodData, like any other type, gets null
		/// and not a serializer.
		/// </summary>
		public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
			if ((type == typeof(Calvetix.LCDriver.CBM20A.Pump.MethodData))) {
				return new MethodDataSerializer();
			}
			return null;
		}
	}
}
