/*
 * Exposes the AutoPurgeMethodData serializer parts through XmlSerializerImplementation. Reader and
 * Writer return a new instance on every access. The three Hashtables map one shared key string to
 * the read method name, the write method name and an AutoPurgeMethodDataSerializer. CanSerialize
 * and GetSerializer answer only for AutoPurgeMethodData itself.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeMethodData
{
	#region class XmlSerializerContract

	public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation
	{
		/// <summary>
		/// Built the first time ReadMethods is read, then kept for this contract instance.
		/// </summary>
		private System.Collections.Hashtable readMethods = null;

		public override System.Xml.Serialization.XmlSerializationReader Reader
		{
			get { return new XmlSerializationReaderAutoPurgeMethodData(); }
		}

		public override System.Xml.Serialization.XmlSerializationWriter Writer
		{
			get { return new Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeMethodData.XmlSerializationWriterAutoPurgeMethodData(); }
		}

		public override System.Collections.Hashtable ReadMethods
		{
			get
			{
				if (this.readMethods == null)
				{
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();

					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData::AutoPurgeMethod:True:"] = @"Read3_AutoPurgeMethod";

					// The second null check keeps a table that is already stored. If two callers
					// race, each may build a table, but the first one stored is the one kept and
					// returned.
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

					// Uses the same key as ReadMethods, so a lookup by that key finds both the
					// read and the write method name.
					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData::AutoPurgeMethod:True:"] = @"Write3_AutoPurgeMethod";
					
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

					// Add is used rather than the indexer, but the table is new and holds only
					// this one key.
					_tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData::AutoPurgeMethod:True:", new AutoPurgeMethodDataSerializer());

					if (this.typedSerializers == null)
					{
						this.typedSerializers = _tmp;
					}
				}

				return this.typedSerializers;
			}
		}

		/// <summary>
		/// Requires an exact type match, so a subclass of AutoPurgeMethodData returns false.
		/// </summary>
		public override System.Boolean CanSerialize(System.Type type)
		{
			if(type == typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData))
				return true;
			return false;

		}

		/// <summary>
		/// Returns a new serializer on every call, and null for any other type.
		/// </summary>
		public override XmlSerializer GetSerializer(System.Type type)
		{
			if(type == typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData))
				return new AutoPurgeMethodDataSerializer();
			return null;

		}
	}
	#endregion
}
