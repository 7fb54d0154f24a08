/*
 * Converts ControlResponse objects to and from a root ControlResponse element in the empty
 * namespace, with Command and Data child elements holding two strings. Its layout matches the
 * ControlRequest format except for the root name. As a result, the two can be told apart only by
 * that root element. The writer emits the children in a fixed order. The reader takes them in any
 * order, accepting each name once. XmlSerializer1, ControlResponseSerializer and
 * XmlSerializerContract connect these to XmlSerializer, which looks up the reader, writer and
 * serializer for the ControlResponse type under a single key.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization.Configuration;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.ControlResponse
{
	public class XmlSerializationWriterControlResponse : System.Xml.Serialization.XmlSerializationWriter {

		/// <summary>
		/// Starts the document, then writes either a nil root for null, &lt;ControlResponse
		/// xsi:nil="true" /&gt;, or the full element. A non-null object that is not a
		/// ControlResponse fails the cast.
		/// </summary>
		public void Write3_ControlResponse(object o) {
			WriteStartDocument();
			if (o == null) {
				WriteNullTagLiteral(@"ControlResponse", @"");
				return;
			}
			TopLevelElement();
			Write2_ControlResponse(@"ControlResponse", @"", ((Calvetix.BELRARO.CBM20A.CommonData.ControlResponse)o), true, false);
		}

		/// <summary>
		/// With needType false from the entry method, an object whose runtime type is not exactly
		/// ControlResponse throws CreateUnknownTypeException.
		/// </summary>
		void Write2_ControlResponse(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.ControlResponse o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t != typeof(Calvetix.BELRARO.CBM20A.CommonData.ControlResponse)) throw CreateUnknownTypeException(o);
			}

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"ControlResponse", @"");

				// A null Command or Data produces no element. A reader then sees that child as
				// absent and leaves the property at its constructed value.
				WriteElementString(@"Command", @"", ((System.String)o.@Command));

				WriteElementString(@"Data", @"", ((System.String)o.@Data));

			WriteEndElement(o);
		}

		protected override void InitCallbacks() {
		}
	}

	public class XmlSerializationReaderControlResponse : System.Xml.Serialization.XmlSerializationReader {
		/// <summary>
		/// Non-element content at the start returns null. A wrong root name or namespace throws
		/// CreateUnknownNodeException.
		/// </summary>
		public object Read3_ControlResponse() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (((object) Reader.LocalName == (object)id1_ControlResponse) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
					o = Read2_ControlResponse(true, true);
				}
				else
					throw CreateUnknownNodeException();
			}
			else {
				UnknownNode((object)null, @":ControlResponse");
			}
			return (object)o;
		}

		Calvetix.BELRARO.CBM20A.CommonData.ControlResponse Read2_ControlResponse(bool isNullable, bool checkType) {
			// Reads xsi:type before xsi:nil. A type other than ControlResponse in the empty
			// namespace throws, even when the element is nil.
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();

			if (checkType) {
			if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id1_ControlResponse && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {}
			else
				throw CreateUnknownTypeException(xsiType);
			}
			// After the type check, a nil root yields null.
			if (isNull) return null;
			Calvetix.BELRARO.CBM20A.CommonData.ControlResponse o;
			o = new Calvetix.BELRARO.CBM20A.CommonData.ControlResponse();
			// Index 0 marks Command as read and index 1 marks Data, so the first occurrence of
			// each wins.
			System.Boolean[] paramsRead = new System.Boolean[2];
			// Namespace declarations are skipped. Every other attribute on the root is reported as
			// unknown.
			while (Reader.MoveToNextAttribute()) {
				if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			// <ControlResponse /> is consumed and returns a new object with nothing filled in.
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations = 0;
			int readerCount = ReaderCount;
			// Example:
			// <ControlResponse><Command>Get</Command><Command>Set</Command></ControlResponse>
			// keeps Command "Get" and reports the second Command as unknown.
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					// The reference comparisons against the fields set in InitIDs rely on the
					// reader's name table having atomized LocalName and NamespaceURI.
					if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_Command) && ((object) Reader.NamespaceURI == (object)id2_Item)) {

						o.@Command = Reader.ReadElementString();
						paramsRead[0] = true;
					}
					else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id4_Data) && ((object) Reader.NamespaceURI == (object)id2_Item)) {

						o.@Data = Reader.ReadElementString();
						paramsRead[1] = true;
					}
					else {
						UnknownNode((object)o, @":Command, :Data");
					}
				}
				else {
					UnknownNode((object)o, @":Command, :Data");
				}
				Reader.MoveToContent();
				// Prevents an endless loop when the reader does not move forward.
				CheckReaderCount(ref whileIterations, ref readerCount);
			}
			// Consumes the closing ControlResponse tag, so the reader is left after the element.
			ReadEndElement();
			return o;
		}

		protected override void InitCallbacks() {
		}

		string id3_Command;
		string id2_Item;
		string id1_ControlResponse;
		string id4_Data;

		/// <summary>
		/// Must run before reading. It interns the three element names and the empty namespace
		/// string in the reader's name table.
		/// </summary>
		protected override void InitIDs() {
			id3_Command = Reader.NameTable.Add(@"Command");
			id2_Item = Reader.NameTable.Add(@"");
			id1_ControlResponse = Reader.NameTable.Add(@"ControlResponse");
			id4_Data = Reader.NameTable.Add(@"Data");
		}
	}

	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
			return new XmlSerializationReaderControlResponse();
		}
		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
			return new XmlSerializationWriterControlResponse();
		}
	}

	public sealed class ControlResponseSerializer : XmlSerializer1 {

		public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
			// Checks only the root start tag's name and empty namespace, not its contents.
			return xmlReader.IsStartElement(@"ControlResponse", @"");
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
			((XmlSerializationWriterControlResponse)writer).Write3_ControlResponse(objectToSerialize);
		}

		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
			return ((XmlSerializationReaderControlResponse)reader).Read3_ControlResponse();
		}
	}

	public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
		public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderControlResponse(); } }
		public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterControlResponse(); } }
		/// <summary>
		/// Built lazily and then cached. It maps the type key to the name of the reading entry
		/// method.
		/// </summary>
		System.Collections.Hashtable readMethods = null;
		public override global::System.Collections.Hashtable ReadMethods {
			get {
				if (readMethods == null) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.ControlResponse::"] = @"Read3_ControlResponse";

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
					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.ControlResponse::"] = @"Write3_ControlResponse";

					if (writeMethods == null) writeMethods = _tmp;
				}
				return writeMethods;
			}
		}

		/// <summary>
		/// Holds a single ControlResponseSerializer under the same key used by the method tables.
		/// </summary>
		System.Collections.Hashtable typedSerializers = null;
		public override global::System.Collections.Hashtable TypedSerializers {
			get {
				if (typedSerializers == null) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.ControlResponse::", new ControlResponseSerializer());

					if (typedSerializers == null) typedSerializers = _tmp;
				}
				return typedSerializers;
			}
		}

		public override System.Boolean CanSerialize(System.Type type) {
			if (type == typeof(Calvetix.BELRARO.CBM20A.CommonData.ControlResponse)) return true;
			return false;
		}

		/// <summary>
		/// Returns a new serializer for ControlResponse and null for everything else, matching
		/// CanSerialize.
		/// </summary>
		public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
			if (type == typeof(Calvetix.BELRARO.CBM20A.CommonData.ControlResponse)) return new ControlResponseSerializer();
			return null;
		}
	}
}
