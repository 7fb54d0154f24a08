/*
 * Hands XmlSerializer everything it needs to handle ConfigDataB. A fresh reader and writer are
 * created on each property access. The read-method, write-method and serializer lookup tables each
 * hold one entry under the same mapping key. The type checks accept only the exact ConfigDataB
 * type.
 */
using Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.ConfigDataB;

namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.ConfigDataB
{
	/// <summary>
	/// XmlSerializerContract
	/// </summary>
	public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation
	{
		/// <summary>
		/// These fields stay null until their property is first read. After that, the stored table
		/// is returned on every call.
		/// </summary>
		private System.Collections.Hashtable readMethods = null;
		private System.Collections.Hashtable writeMethods = null;
		private System.Collections.Hashtable typedSerializers = null;

		/// <summary>
		/// Reader
		/// </summary>
		public override System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderConfigDataB(); } }

		/// <summary>
		/// Writer
		/// </summary>
		public override System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterConfigDataB(); } }

		/// <summary>
		/// ReadMethods
		/// </summary>
		public override System.Collections.Hashtable ReadMethods
		{
			get
			{
				if (readMethods == null)
				{
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp[@"Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB::SubconBConfig:True:"] = @"Read8_SubconBConfig";
					// The table is filled in a local variable and stored only if the field is
					// still null, so the field never points at a half-filled table, and a table
					// stored earlier is kept.
					if (readMethods == null) readMethods = _tmp;
				}

				return readMethods;
			}
		}

		/// <summary>
		/// WriteMethods
		/// </summary>
		public override System.Collections.Hashtable WriteMethods
		{
			get
			{
				if (writeMethods == null)
				{
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp[@"Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB::SubconBConfig:True:"] = @"Write8_SubconBConfig";
					// The same pattern applies here: the value is the name of the writer method,
					// looked up under the same key the read table uses.
					if (writeMethods == null) writeMethods = _tmp;
				}

				return writeMethods;
			}
		}

		/// <summary>
		/// TypedSerializers
		/// </summary>
		public override System.Collections.Hashtable TypedSerializers
		{
			get
			{
				if (typedSerializers == null)
				{
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					// Add would throw on a duplicate key, but this table only ever receives the
					// one ConfigDataB key.
					_tmp.Add(@"Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB::SubconBConfig:True:", new ConfigDataBSerializer());
					if (typedSerializers == null) typedSerializers = _tmp;
				}

				return typedSerializers;
			}
		}

		/// <summary>
		/// CanSerialize
		/// </summary>
		public override System.Boolean CanSerialize(System.Type type)
		{
			// The check uses exact type equality, so a class derived from ConfigDataB returns
			// false.
			if (type == typeof(Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB)) { return true; }
			return false;
		}

		/// <summary>
		/// GetSerializer
		/// </summary>
		public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type)
		{
			// Returns a new ConfigDataBSerializer on each call, and null for any type other than
			// ConfigDataB.
			if (type == typeof(Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB)) { return new ConfigDataBSerializer(); }
			return null;
		}
	}
}
