/*
 * Converts a SetValvePositionRequest to and from XML with root SetValvePositionRequest in the
 * empty namespace and one string child, ValvePosition. On each side, the public method handles the
 * document level and the null case, and a private method handles the element body.
 * SetValvePositionRequestSerializer reaches the writer and reader through XmlSerializer1's factory
 * methods and casts to these exact classes. XmlSerializerContract publishes the same pieces as
 * lookup tables keyed by one type key string. It also offers type checks that accept only
 * SetValvePositionRequest.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Oven.Serializers.SetValvePositionRequest
{
	public class XmlSerializationWriterSetValvePositionRequest : XmlSerializationWriter
	{
		public void Write3_SetValvePositionRequest(object o)
		{
			base.WriteStartDocument();
			if (o == null)
			{
				// A null request is written as a root element marked xsi:nil, and the reader
				// returns null for it.
				base.WriteNullTagLiteral(@"SetValvePositionRequest", @"");
				return;
			}
			base.TopLevelElement();
			Write2_SetValvePositionRequest(@"SetValvePositionRequest", @"", ((global::Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest)o), true, false);
		}

		private void Write2_SetValvePositionRequest(string n, string ns, global::Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest o, bool isNullable, bool needType)
		{
			if (o == null)
			{
				if (isNullable) base.WriteNullTagLiteral(n, ns);
				return;
			}
			// Without an xsi:type, a derived instance could not be read back, so only the exact
			// type passes.
			if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest)) throw base.CreateUnknownTypeException(o);
			base.WriteStartElement(n, ns, o, false, null);
			if (needType) base.WriteXsiType(@"SetValvePositionRequest", @"");
			// The value is written as escaped element text, so characters such as < and & survive
			// the round trip.
			base.WriteElementString(@"ValvePosition", @"", ((global::Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest)o).@ValvePosition);
			base.WriteEndElement(o);
		}

		protected override void InitCallbacks()
		{
		}
	}

	public class XmlSerializationReaderSetValvePositionRequest : XmlSerializationReader
	{
		private string id1_SetValvePositionRequest;
		private string id2_Item;
		private string id3_ValvePosition;

		public object Read3_SetValvePositionRequest()
		{
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// InitIDs atomized these names in the reader's NameTable, so a matching name is
				// the same string instance and reference equality suffices.
				if (((object)Reader.LocalName == (object)id1_SetValvePositionRequest && (object)Reader.NamespaceURI == (object)id2_Item))
				{
					{
						o = Read2_SetValvePositionRequest(true, true);
					}
				}
				else
				{
					// Any other root element name or namespace throws. A non-element node below
					// yields null.
					throw CreateUnknownNodeException();
				}
			}
			else
			{
				UnknownNode(null, @":SetValvePositionRequest");
			}
			return (object)o;
		}

		private global::Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest Read2_SetValvePositionRequest(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			// ReadNull consumes xsi:nil, so the nil document written for a null request returns
			// null after the xsi:type check.
			if (isNullable) isNull = ReadNull();
			if (checkType && !(xsiType == null))
			{
				if ((object)xsiType.Name != (object)id1_SetValvePositionRequest || (object)xsiType.Namespace != (object)id2_Item)
					throw CreateUnknownTypeException(xsiType);
			}
			if (isNull) return null;
			global::Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest o;
			o = new global::Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest();
			// The single flag makes a repeated ValvePosition element go to UnknownNode instead of
			// replacing the first value.
			bool[] paramsRead = new bool[1];
			while (Reader.MoveToNextAttribute())
			{
				if (!IsXmlnsAttribute(Reader.Name))
				{
					UnknownNode(o);
				}
			}
			Reader.MoveToElement();
			// An empty root leaves ValvePosition at whatever the constructor set.
			if (Reader.IsEmptyElement)
			{
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();

			int whileIterations0 = 0;
			int readerCount0 = ReaderCount;
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
			{
				if (Reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					if (!paramsRead[0] && ((object)Reader.LocalName == (object)id3_ValvePosition && (object)Reader.NamespaceURI == (object)id2_Item))
					{
						// ReadElementString returns the text content, so <ValvePosition /> gives
						// an empty string. An element holding child elements makes it throw.
						o.@ValvePosition = Reader.ReadElementString();
						paramsRead[0] = true;
					}
					else
					{
						UnknownNode(o, @":ValvePosition");
					}
				}
				else
				{
					UnknownNode(o, @":ValvePosition");
				}
				Reader.MoveToContent();
				// This ends the loop with an error if the reader stops advancing, instead of
				// looping forever.
				CheckReaderCount(ref whileIterations0, ref readerCount0);
			}
			ReadEndElement();
			return o;
		}

		protected override void InitCallbacks()
		{
		}

		protected override void InitIDs()
		{
			id1_SetValvePositionRequest = Reader.NameTable.Add(@"SetValvePositionRequest");
			id2_Item = Reader.NameTable.Add(@"");
			id3_ValvePosition = Reader.NameTable.Add(@"ValvePosition");
		}
	}

	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
	{
		protected override XmlSerializationReader CreateReader()
		{
			return new XmlSerializationReaderSetValvePositionRequest();
		}
		protected override XmlSerializationWriter CreateWriter()
		{
			return new XmlSerializationWriterSetValvePositionRequest();
		}
	}

	public sealed class SetValvePositionRequestSerializer : XmlSerializer1
	{

		public override Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
		{
			// Only the root name and empty namespace are checked here, not the content.
			return xmlReader.IsStartElement(@"SetValvePositionRequest", @"");
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
		{
			((XmlSerializationWriterSetValvePositionRequest)writer).Write3_SetValvePositionRequest(objectToSerialize);
		}

		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
		{
			return ((XmlSerializationReaderSetValvePositionRequest)reader).Read3_SetValvePositionRequest();
		}
	}

	/// <summary>
	/// Exposes this type's reader, writer and serializer to the XmlSerializer infrastructure. All
	/// three tables use the same type key string, so a change to that key must be made in each
	/// table.
	/// </summary>
	public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
	{
		private global::System.Collections.Hashtable readMethods = null;

		private global::System.Collections.Hashtable writeMethods = null;

		private global::System.Collections.Hashtable typedSerializers = null;

		public override global::System.Xml.Serialization.XmlSerializationReader Reader
		{
			get
			{
				// A new reader is returned on every access, so no parsing state is shared between
				// calls.
				return new XmlSerializationReaderSetValvePositionRequest();
			}
		}

		public override global::System.Xml.Serialization.XmlSerializationWriter Writer
		{
			get
			{
				return new XmlSerializationWriterSetValvePositionRequest();
			}
		}

		public override global::System.Collections.Hashtable ReadMethods
		{
			get
			{
				// The table is built lazily. The inner check keeps a table another caller stored
				// in the meantime; with no lock, two callers may each build one, but their
				// contents are identical.
				if (this.readMethods == null)
				{
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					// The value must equal the name of the public read method above.
					_tmp[@"Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest::"] = @"Read3_SetValvePositionRequest";
					if (this.readMethods == null)
					{
						this.readMethods = _tmp;
					}
				}
				return this.readMethods;
			}
		}

		public override global::System.Collections.Hashtable WriteMethods
		{
			get
			{
				if (this.writeMethods == null)
				{
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					// The value must equal the name of the public write method above.
					_tmp[@"Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest::"] = @"Write3_SetValvePositionRequest";
					if (this.writeMethods == null)
					{
						this.writeMethods = _tmp;
					}
				}
				return this.writeMethods;
			}
		}

		public override global::System.Collections.Hashtable TypedSerializers
		{
			get
			{
				if (this.typedSerializers == null)
				{
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					// This serializer instance is created once and then reused through the table,
					// unlike GetSerializer, which creates a new one each call.
					_tmp.Add(@"Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest::", new SetValvePositionRequestSerializer());
					if (this.typedSerializers == null)
					{
						this.typedSerializers = _tmp;
					}
				}
				return this.typedSerializers;
			}
		}

		public override System.Boolean CanSerialize(System.Type type)
		{
			// Only an exact type match counts, so derived types return false.
			if (type == typeof(global::Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest)) return true;
			return false;
		}

		public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type)
		{
			if (type == typeof(global::Calvetix.LCDriver.LC2030.Oven.SetValvePositionRequest))
			{
				return new SetValvePositionRequestSerializer();
			}
			// Any other type gets null rather than an exception.
			return null;
		}
	}
}
