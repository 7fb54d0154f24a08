/*
 * Converts ControlRequest objects to and from a root ControlRequest element in the empty
 * namespace, with Command and Data child elements holding two strings. On writing, the entry
 * method handles the null document and delegates to an element writer that checks the exact type.
 * On reading, the entry method checks the root name and delegates to an element reader that fills
 * a new object from the children. XmlSerializer1 pairs the two, ControlRequestSerializer exposes
 * them through the XmlSerializer overrides, and XmlSerializerContract registers them all under one
 * key for the ControlRequest type.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization.Configuration;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.ControlRequest
{
	public class XmlSerializationWriterControlRequest : System.Xml.Serialization.XmlSerializationWriter {

		/// <summary>
		/// A null argument writes &lt;ControlRequest xsi:nil="true" /&gt;. A non-null argument of
		/// another class fails the cast.
		/// </summary>
		public void Write3_ControlRequest(object o) {
			WriteStartDocument();
			if (o == null) {
				WriteNullTagLiteral(@"ControlRequest", @"");
				return;
			}
			TopLevelElement();
			Write2_ControlRequest(@"ControlRequest", @"", ((Calvetix.BELRARO.CBM20A.CommonData.ControlRequest)o), true, false);
		}

		/// <summary>
		/// Called only with needType false, so subclasses of ControlRequest throw here rather than
		/// being written with an xsi:type.
		/// </summary>
		void Write2_ControlRequest(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.ControlRequest o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t != typeof(Calvetix.BELRARO.CBM20A.CommonData.ControlRequest)) throw CreateUnknownTypeException(o);
			}

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"ControlRequest", @"");

				// Command is always written before Data. Either one is left out entirely when its
				// value is null.
				WriteElementString(@"Command", @"", ((System.String)o.@Command));

				WriteElementString(@"Data", @"", ((System.String)o.@Data));

			WriteEndElement(o);
		}

		protected override void InitCallbacks() {
		}
	}

	public class XmlSerializationReaderControlRequest : System.Xml.Serialization.XmlSerializationReader {
		/// <summary>
		/// A document that does not start with an element returns null. A root element with any
		/// other name or namespace throws.
		/// </summary>
		public object Read3_ControlRequest() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (((object) Reader.LocalName == (object)id1_ControlRequest) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
					o = Read2_ControlRequest(true, true);
				}
				else
					throw CreateUnknownNodeException();
			}
			else {
				UnknownNode((object)null, @":ControlRequest");
			}
			return (object)o;
		}

		Calvetix.BELRARO.CBM20A.CommonData.ControlRequest Read2_ControlRequest(bool isNullable, bool checkType) {
			// If an xsi:type is present, it must name ControlRequest in the empty namespace;
			// otherwise reading stops with an exception.
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();

			if (checkType) {
			if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id1_ControlRequest && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {}
			else
				throw CreateUnknownTypeException(xsiType);
			}
			// A root marked xsi:nil="true" returns null instead of an object.
			if (isNull) return null;
			Calvetix.BELRARO.CBM20A.CommonData.ControlRequest o;
			o = new Calvetix.BELRARO.CBM20A.CommonData.ControlRequest();
			// Two flags, one for Command and one for Data. Each child is accepted once, and a
			// repeated one is treated as unknown.
			System.Boolean[] paramsRead = new System.Boolean[2];
			while (Reader.MoveToNextAttribute()) {
				if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			// For an empty element such as <ControlRequest />, both strings keep whatever the
			// constructor gave them.
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations = 0;
			int readerCount = ReaderCount;
			// The loop tests both names on each pass, so children may come in either order.
			// Example: <ControlRequest><Data>x</Data><Command>Start</Command></ControlRequest>
			// sets Data to "x" and Command to "Start".
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					// Names are matched by reference against the atomized strings from InitIDs,
					// not by string content.
					if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_Command) && ((object) Reader.NamespaceURI == (object)id2_Item)) {

						o.@Command = Reader.ReadElementString();
						paramsRead[0] = true;
					}
					else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id4_Data) && ((object) Reader.NamespaceURI == (object)id2_Item)) {

						o.@Data = Reader.ReadElementString();
						paramsRead[1] = true;
					}
					else {
						// Elements with other names, and duplicates of ones already read, go to
						// UnknownNode, as do text and other non-element nodes below.
						UnknownNode((object)o, @":Command, :Data");
					}
				}
				else {
					UnknownNode((object)o, @":Command, :Data");
				}
				Reader.MoveToContent();
				// Ends the loop if the reader fails to advance between passes.
				CheckReaderCount(ref whileIterations, ref readerCount);
			}
			ReadEndElement();
			return o;
		}

		protected override void InitCallbacks() {
		}

		string id3_Command;
		string id1_ControlRequest;
		string id2_Item;
		string id4_Data;

		/// <summary>
		/// Must run before any reading, so that the reference comparisons above have the name-table
		/// copies to compare against.
		/// </summary>
		protected override void InitIDs() {
			id3_Command = Reader.NameTable.Add(@"Command");
			id1_ControlRequest = Reader.NameTable.Add(@"ControlRequest");
			id2_Item = Reader.NameTable.Add(@"");
			id4_Data = Reader.NameTable.Add(@"Data");
		}
	}

	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
			return new XmlSerializationReaderControlRequest();
		}
		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
			return new XmlSerializationWriterControlRequest();
		}
	}

	public sealed class ControlRequestSerializer : XmlSerializer1 {

		/// <summary>
		/// Matches on the root name only: ControlRequest in the empty namespace.
		/// </summary>
		public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
			return xmlReader.IsStartElement(@"ControlRequest", @"");
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
			((XmlSerializationWriterControlRequest)writer).Write3_ControlRequest(objectToSerialize);
		}

		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
			return ((XmlSerializationReaderControlRequest)reader).Read3_ControlRequest();
		}
	}

	public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
		public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderControlRequest(); } }
		public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterControlRequest(); } }
		/// <summary>
		/// Built on first use and cached. Its key string is the same one used in WriteMethods and
		/// TypedSerializers.
		/// </summary>
		System.Collections.Hashtable readMethods = null;
		public override global::System.Collections.Hashtable ReadMethods {
			get {
				if (readMethods == null) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.ControlRequest::"] = @"Read3_ControlRequest";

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
					_tmp[@"Calvetix.BELRARO.CBM20A.CommonData.ControlRequest::"] = @"Write3_ControlRequest";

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
					_tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.ControlRequest::", new ControlRequestSerializer());

					if (typedSerializers == null) typedSerializers = _tmp;
				}
				return typedSerializers;
			}
		}

		/// <summary>
		/// Only the exact ControlRequest type is accepted; no subclass matches.
		/// </summary>
		public override System.Boolean CanSerialize(System.Type type) {
			if (type == typeof(Calvetix.BELRARO.CBM20A.CommonData.ControlRequest)) return true;
			return false;
		}

		/// <summary>
		/// Creates a new serializer per call; any other type gets null.
		/// </summary>
		public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
			if (type == typeof(Calvetix.BELRARO.CBM20A.CommonData.ControlRequest)) return new ControlRequestSerializer();
			return null;
		}
	}
}
