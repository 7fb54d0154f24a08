/*
 * Registers the AutoPurgeStatusData serializer parts through XmlSerializerImplementation. Reader
 * and Writer return new instances on each access. ReadMethods, WriteMethods and TypedSerializers
 * are built lazily, each holding one entry under the same key string, and they point to
 * Read4_AutoPurgeStatus, Write4_AutoPurgeStatus and an AutoPurgeStatusDataSerializer. Only the
 * exact AutoPurgeStatusData type is served.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeStatusData
{
	#region class XmlSerializerContract

	public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation
	{
		/// <summary>
		/// Cached for this contract instance once ReadMethods is first read.
		/// </summary>
		private System.Collections.Hashtable readMethods = null;

		public override System.Xml.Serialization.XmlSerializationReader Reader
		{
			get { return new XmlSerializationReaderAutoPurgeStatusData(); }
		}

		public override System.Xml.Serialization.XmlSerializationWriter Writer
		{
			get { return new XmlSerializationWriterAutoPurgeStatusData(); }
		}

		public override System.Collections.Hashtable ReadMethods
		{
			get
			{
				if (this.readMethods == null)
				{
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();

					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData::AutoPurgeStatus:True:"] = @"Read4_AutoPurgeStatus";

					// Rechecked before storing, so a table already set by another caller is kept
					// and returned instead of being replaced.
					if (this.readMethods == null)
					{
						this.readMethods = _tmp;
					}
				}

				return this.readMethods;
			}
		}

		private System.Collections.Hashtable writeMethods = null;

		public override System.Collections.Hashtable WriteMethods
		{
			get
			{
				if (this.writeMethods == null)
				{
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();

					// Uses the same key as ReadMethods, so one lookup key finds both the read and
					// the write method name.
					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData::AutoPurgeStatus:True:"] = @"Write4_AutoPurgeStatus";
					
					if (this.writeMethods == null)
					{
						this.writeMethods = _tmp;
					}
				}

				return this.writeMethods;
			}
		}

		private System.Collections.Hashtable typedSerializers = null;
		
		public override System.Collections.Hashtable TypedSerializers
		{
			get
			{
				if (this.typedSerializers == null)
				{
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();

					// Add is used on a new table that holds only this single key.
					_tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData::AutoPurgeStatus:True:", new AutoPurgeStatusDataSerializer());

					if (this.typedSerializers == null)
					{
						this.typedSerializers = _tmp;
					}
				}

				return this.typedSerializers;
			}
		}

		/// <summary>
		/// Requires an exact type match, so subclasses of AutoPurgeStatusData are not covered.
		/// </summary>
		public override System.Boolean CanSerialize(System.Type type)
		{
			if(type == typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData))
				return true;
			return false;
		}

		/// <summary>
		/// Returns a new serializer on every call, and null for any other type.
		/// </summary>
		public override XmlSerializer GetSerializer(System.Type type)
		{
			if(type == typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData))
				return new AutoPurgeStatusDataSerializer();
			return null;
		}
	}
	#endregion
}
