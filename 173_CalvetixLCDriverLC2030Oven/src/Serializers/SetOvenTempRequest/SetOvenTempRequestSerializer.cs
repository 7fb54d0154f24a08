/*
 * Converts a SetOvenTempRequest to and from XML whose root element is SetOvenTempRequest in the
 * empty namespace, with the children UseTemperatureControl and OvenTemp.
 * SetOvenTempRequestSerializer is the entry point. XmlSerializer1 supplies the matching writer and
 * reader, and Serialize and Deserialize cast to those exact classes, so they only work with
 * instances that came from CreateWriter and CreateReader. On each side, the public method handles
 * the document level and the null case, then hands the element body to a private method. The
 * reader's name checks rely on the strings atomized in InitIDs.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Oven.Serializers.SetOvenTempRequest
{
	public class XmlSerializationWriterSetOvenTempRequest : XmlSerializationWriter
	{
		/// <summary>
		/// A null request still produces a document: a root element marked xsi:nil, which the
		/// reader later turns back into null instead of failing.
		/// </summary>
		public void Write3_SetOvenTempRequest(object o)
		{
			base.WriteStartDocument();
			if (o == null)
			{
				base.WriteNullTagLiteral(@"SetOvenTempRequest", @"");
				return;
			}
			base.TopLevelElement();
			// isNullable true lets a null value reach the nil tag path. needType false means no
			// xsi:type is written, so a subclass instance is rejected below.
			Write2_SetOvenTempRequest(@"SetOvenTempRequest", @"", ((global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest)o), true, false);
		}

		private void Write2_SetOvenTempRequest(string n, string ns, global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest o, bool isNullable, bool needType)
		{
			if (o == null)
			{
				if (isNullable) base.WriteNullTagLiteral(n, ns);
				return;
			}
			// When no xsi:type is written, only the exact SetOvenTempRequest type is accepted,
			// because the reader could not rebuild a derived type from this XML.
			if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest)) throw base.CreateUnknownTypeException(o);
			base.WriteStartElement(n, ns, o, false, null);
			if (needType) base.WriteXsiType(@"SetOvenTempRequest", @"");
			// XmlConvert writes culture-invariant text, so true becomes "true" and 21.5 becomes
			// "21.5" on any locale, which the reader's XmlConvert calls depend on. The reader
			// accepts the two children in either order.
			base.WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest)o).@UseTemperatureControl));
			base.WriteElementStringRaw(@"OvenTemp", @"", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest)o).@OvenTemp));
			base.WriteEndElement(o);
		}

		protected override void InitCallbacks()
		{
		}
	}

	public class XmlSerializationReaderSetOvenTempRequest : XmlSerializationReader
	{
		private string id4_OvenTemp;
		private string id2_Item;
		private string id1_SetOvenTempRequest;
		private string id3_UseTemperatureControl;

		public object Read3_SetOvenTempRequest()
		{
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Reference comparison is enough here. InitIDs added these names to the reader's
				// NameTable, so a matching name comes back as the same string instance.
				if (((object)Reader.LocalName == (object)id1_SetOvenTempRequest && (object)Reader.NamespaceURI == (object)id2_Item))
				{
					{
						o = Read2_SetOvenTempRequest(true, true);
					}
				}
				else
				{
					// A root element with any other name or namespace is an error. A non-element
					// node goes to UnknownNode, and the method returns null.
					throw CreateUnknownNodeException();
				}
			}
			else
			{
				UnknownNode(null, @":SetOvenTempRequest");
			}
			return (object)o;
		}

		private global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest Read2_SetOvenTempRequest(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			// ReadNull consumes an xsi:nil root, so a document written from a null request returns
			// null here once the xsi:type check has passed.
			if (isNullable) isNull = ReadNull();
			if (checkType && !(xsiType == null))
			{
				if ((object)xsiType.Name != (object)id1_SetOvenTempRequest || (object)xsiType.Namespace != (object)id2_Item)
					throw CreateUnknownTypeException(xsiType);
			}
			if (isNull) return null;
			global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest o;
			o = new global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest();
			// There is one flag per child. A second occurrence of the same child is treated as
			// unknown rather than overwriting the first value.
			bool[] paramsRead = new bool[2];
			while (Reader.MoveToNextAttribute())
			{
				if (!IsXmlnsAttribute(Reader.Name))
				{
					UnknownNode(o);
				}
			}
			Reader.MoveToElement();
			// An empty root such as <SetOvenTempRequest /> yields a request with both properties
			// left at their constructor defaults.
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
					if (!paramsRead[0] && ((object)Reader.LocalName == (object)id3_UseTemperatureControl && (object)Reader.NamespaceURI == (object)id2_Item))
					{
						// XmlConvert.ToBoolean accepts "true", "false", "1" and "0" and throws on
						// other text, and non-numeric OvenTemp text throws too. A child that never
						// appears keeps its default.
						o.@UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[0] = true;
					}
					else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id4_OvenTemp && (object)Reader.NamespaceURI == (object)id2_Item))
					{
						o.@OvenTemp = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
						paramsRead[1] = true;
					}
					else
					{
						UnknownNode(o, @":UseTemperatureControl, :OvenTemp");
					}
				}
				else
				{
					UnknownNode(o, @":UseTemperatureControl, :OvenTemp");
				}
				Reader.MoveToContent();
				// This stops the loop from spinning when a node is not consumed and the reader
				// makes no progress.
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
			id4_OvenTemp = Reader.NameTable.Add(@"OvenTemp");
			id2_Item = Reader.NameTable.Add(@"");
			id1_SetOvenTempRequest = Reader.NameTable.Add(@"SetOvenTempRequest");
			id3_UseTemperatureControl = Reader.NameTable.Add(@"UseTemperatureControl");
		}
	}

	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
	{
		protected override XmlSerializationReader CreateReader()
		{
			return new XmlSerializationReaderSetOvenTempRequest();
		}
		protected override XmlSerializationWriter CreateWriter()
		{
			return new XmlSerializationWriterSetOvenTempRequest();
		}
	}

	public sealed class SetOvenTempRequestSerializer : XmlSerializer1
	{

		public override Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
		{
			return xmlReader.IsStartElement(@"SetOvenTempRequest", @"");
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
		{
			((XmlSerializationWriterSetOvenTempRequest)writer).Write3_SetOvenTempRequest(objectToSerialize);
		}

		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
		{
			return ((XmlSerializationReaderSetOvenTempRequest)reader).Read3_SetOvenTempRequest();
		}
	}
}
