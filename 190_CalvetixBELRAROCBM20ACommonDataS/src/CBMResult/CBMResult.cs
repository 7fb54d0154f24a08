/*
 * Converts CBMResult objects to and from a root XML element named CBMResult in the empty
 * namespace. That element holds one child, XML, which carries the object's string. The writer and
 * reader classes do the element work. XmlSerializer1 creates one of each, and CBMResultSerializer
 * sends Serialize and Deserialize to their entry methods Write3_CBMResult and Read3_CBMResult.
 * XmlSerializerContract lists those entry methods and the serializer under one shared key, so an
 * XmlSerializer can find this implementation for the CBMResult type. The reader needs InitIDs to
 * run first, because its name checks compare against the atomized strings that InitIDs stores.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization.Configuration;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CBMResult
{
	public class XmlSerializationWriterCBMResult : System.Xml.Serialization.XmlSerializationWriter {

		/// <summary>
		/// Writes a whole document. A null object gives a nil root, as in &lt;CBMResult
		/// xsi:nil="true" /&gt;. Any other object must be castable to CBMResult, or the cast
		/// throws.
		/// </summary>
		public void Write3_CBMResult(object o) {
			WriteStartDocument();
			if (o == null) {
				WriteNullTagLiteral(@"CBMResult", @"");
				return;
			}
			TopLevelElement();
			Write2_CBMResult(@"CBMResult", @"", ((Calvetix.BELRARO.CBM20A.CommonData.CBMResult)o), true, false);
		}

		/// <summary>
		/// The entry point passes needType false, so an instance of a subclass of CBMResult fails
		/// the exact type check and throws. It is never written with an xsi:type attribute.
		/// </summary>
		void Write2_CBMResult(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.CBMResult o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t != typeof(Calvetix.BELRARO.CBM20A.CommonData.CBMResult)) throw CreateUnknownTypeException(o);
			}

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"CBMResult", @"");

				// When the XML property is null, no child element is written, so reading the
				// output back leaves XML at its constructed value.
				WriteElementString(@"XML", @"", ((System.String)o.@XML));

			WriteEndElement(o);
		}

		protected override void InitCallbacks() {
		}
	}

	public class XmlSerializationReaderCBMResult : System.Xml.Serialization.XmlSerializationReader {
		/// <summary>
		/// Returns null when the first content node is not an element. An element with a different
		/// name or namespace throws instead.
		/// </summary>
		public object Read3_CBMResult() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				// Comparing by reference works because the reader atomizes names through the same
				// NameTable that InitIDs filled.
				if (((object) Reader.LocalName == (object)id1_CBMResult) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
					o = Read2_CBMResult(true, true);
				}
				else
					throw CreateUnknownNodeException();
			}
			else {
				UnknownNode((object)null, @":CBMResult");
			}
			return (object)o;
		}

		Calvetix.BELRARO.CBM20A.CommonData.CBMResult Read2_CBMResult(bool isNullable, bool checkType) {
			// An xsi:type attribute must either be absent or name CBMResult in the empty
			// namespace. Any other type throws below.
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();

			if (checkType) {
			if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id1_CBMResult && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {}
			else
				throw CreateUnknownTypeException(xsiType);
			}
			// A root marked xsi:nil="true" passes the type check and then yields null.
			if (isNull) return null;
			Calvetix.BELRARO.CBM20A.CommonData.CBMResult o;
			o = new Calvetix.BELRARO.CBM20A.CommonData.CBMResult();
			// Records whether the single XML child has been taken. A second <XML> element goes to
			// UnknownNode instead of overwriting the first value.
			System.Boolean[] paramsRead = new System.Boolean[1];
			// Attributes other than namespace declarations are reported through UnknownNode and
			// otherwise ignored.
			while (Reader.MoveToNextAttribute()) {
				if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			// An empty element such as <CBMResult /> yields a new object with no properties read.
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations = 0;
			int readerCount = ReaderCount;
			// Example: <CBMResult><XML>abc</XML><Other/></CBMResult> sets XML to "abc", reports
			// Other as unknown, and ends at the closing tag.
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_XML) && ((object) Reader.NamespaceURI == (object)id2_Item)) {

						o.@XML = Reader.ReadElementString();
						paramsRead[0] = true;
					}
					else {
						UnknownNode((object)o, @":XML");
					}
				}
				else {
					UnknownNode((object)o, @":XML");
				}
				Reader.MoveToContent();
				// Stops the loop if the reader fails to advance between iterations.
				CheckReaderCount(ref whileIterations, ref readerCount);
			}
			ReadEndElement();
			return o;
		}

		protected override void InitCallbacks() {
		}

		string id1_CBMResult;
		string id3_XML;
		string id2_Item;

		/// <summary>
		/// Must run before any reading. It stores the name-table copies of CBMResult, XML and the
		/// empty namespace.
		/// </summary>
		protected override void InitIDs() {
			id1_CBMResult = Reader.NameTable.Add(@"CBMResult");
			id3_XML = Reader.NameTable.Add(@"XML");
			id2_Item = Reader.NameTable.Add(@"");
		}
	}

	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
			return new XmlSerializationReaderCBMResult();
		}
		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
			return new XmlSerializationWriterCBMResult();
		}
	}

	public sealed class CBMResultSerializer : XmlSerializer1 {

		/// <summary>
		/// True only when the reader is positioned at a start tag named CBMResult in the empty
		/// namespace.
		/// </summary>
		public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
			return xmlReader.IsStartElement(@"CBMResult", @"");
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
			((XmlSerializationWriterCBMResult)writer).Write3_CBMResult(objectToSerialize);
		}

		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
			return ((XmlSerializationReaderCBMResult)reader).Read3_CBMResult();
		}
	}

	public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
		public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderCBMResult(); } }
		public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterCBMResult(); } }
		/// <summary>
		/// Each table is built on first access and then kept. All three use the same key string, so
		/// the read method, write method and serializer for the type line up.
		/// </summary>
		System.Collections.Hashtable readMethods = null;
		public override global::System.Collections.Hashtable ReadMethods {
			get {
				if (readMethods == null) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.CBMResult::"] = @"Read3_CBMResult";

					if (readMethods == null) readMethods = _tmp;
				}
				return readMethods;
			}
		}

		System.Collections.Hashtable writeMethods = null;
		public override global::System.Collections.Hashtable WriteMethods {
			get {
				if (writeMethods == null) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.CBMResult::"] = @"Write3_CBMResult";

					if (writeMethods == null) writeMethods = _tmp;
				}
				return writeMethods;
			}
		}

		System.Collections.Hashtable typedSerializers = null;
		public override global::System.Collections.Hashtable TypedSerializers {
			get {
				if (typedSerializers == null) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.CBMResult::", new CBMResultSerializer());

					if (typedSerializers == null) typedSerializers = _tmp;
				}
				return typedSerializers;
			}
		}

		public override System.Boolean CanSerialize(System.Type type) {
			if (type == typeof(Calvetix.BELRARO.CBM20A.CommonData.CBMResult)) return true;
			return false;
		}

		/// <summary>
		/// Returns a new serializer on every call, and null for any type that CanSerialize rejects.
		/// </summary>
		public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
			if (type == typeof(Calvetix.BELRARO.CBM20A.CommonData.CBMResult)) return new CBMResultSerializer();
			return null;
		}
	}
}
