/*
 * Publishes the StatusData serializer parts through XmlSerializerImplementation. Each access to
 * Reader or Writer returns a new instance. Three lazily built tables map one shared type key to a
 * read method name, a write method name and a StatusDataSerializer, so a change to the key must be
 * made in all three. CanSerialize and GetSerializer accept only StatusData itself.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Oven.Serializers.StatusData
{
	public class XmlSerializerContract : XmlSerializerImplementation
	{
		private Hashtable readMethods;

		private Hashtable writeMethods;

		private Hashtable typedSerializers;

		public override XmlSerializationReader Reader
		{
			get
			{
				return new XmlSerializationReaderStatusData();
			}
		}

		public override XmlSerializationWriter Writer
		{
			get
			{
				return new XmlSerializationWriterStatusData();
			}
		}

		public override Hashtable ReadMethods
		{
			get
			{
				if (this.readMethods == null)
				{
					Hashtable hashtable = new Hashtable();
					hashtable[@"Calvetix.LCDriver.LC2030.Oven.StatusData::CombinedOvenStatus:True:"] = @"Read8_CombinedOvenStatus";
					// The inner check keeps a table that another caller already stored, and both
					// builds hold the same single entry.
					if (this.readMethods == null)
					{
						this.readMethods = hashtable;
					}
				}
				return this.readMethods;
			}
		}

		public override Hashtable WriteMethods
		{
			get
			{
				if (this.writeMethods == null)
				{
					Hashtable hashtable = new Hashtable();
					hashtable[@"Calvetix.LCDriver.LC2030.Oven.StatusData::CombinedOvenStatus:True:"] = @"Write8_CombinedOvenStatus";
					if (this.writeMethods == null)
					{
						this.writeMethods = hashtable;
					}
				}
				return this.writeMethods;
			}
		}

		public override Hashtable TypedSerializers
		{
			get
			{
				if (this.typedSerializers == null)
				{
					Hashtable hashtable = new Hashtable();
					// The serializer is created once here and reused, while GetSerializer creates
					// a new one per call.
					hashtable.Add(@"Calvetix.LCDriver.LC2030.Oven.StatusData::CombinedOvenStatus:True:", new StatusDataSerializer());
					if (this.typedSerializers == null)
					{
						this.typedSerializers = hashtable;
					}
				}
				return this.typedSerializers;
			}
		}

		public override bool CanSerialize(Type type)
		{
			// A derived type of StatusData does not match and returns false.
			if (type == typeof(Calvetix.LCDriver.LC2030.Oven.StatusData))
			{
				return true;
			}
			return false;
		}

		public override XmlSerializer GetSerializer(Type type)
		{
			if (type == typeof(Calvetix.LCDriver.LC2030.Oven.StatusData))
			{
				return new StatusDataSerializer();
			}
			// Any type other than StatusData gets null.
			return null;
		}
	}
}
