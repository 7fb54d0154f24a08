/*
 * Turns a ResourceRequest into XML and back. The root element ResourceRequest, in no namespace,
 * holds a ResourceID element and one child per property, named PropertyInt, PropertyBool,
 * PropertyDouble or PropertyString, each with ID and Value children. ResourceRequestSerializer,
 * through XmlSerializer1, pairs the writer class with the reader class and calls
 * Write9_ResourceRequest or Read9_ResourceRequest. Properties travel as two parallel arrays:
 * PropertyValue holds the objects and PropertyTypes holds one tag per slot that picks the element
 * name. The writer checks each tag against its object, and the reader rebuilds both arrays in
 * step.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.ResourceRequest {
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;
	using Calvetix.BELRARO.CBM20A.CommonData;
	
	
	public class XmlSerializationWriterResourceRequest : System.Xml.Serialization.XmlSerializationWriter {
		
		/// <summary>
		/// This is the top-level entry. It writes the document start, then either an empty
		/// ResourceRequest element marked nil for a null argument or the full element. The cast
		/// throws InvalidCastException if o is of some unrelated type.
		/// </summary>
		public void Write9_ResourceRequest(object o) {
			WriteStartDocument();
			if (o == null) {
				WriteNullTagLiteral(@"ResourceRequest", @"");
				return;
			}
			TopLevelElement();
			// Because needType is false, o must be exactly ResourceRequest; an instance of a
			// subclass fails the type check in Write8.
			Write8_ResourceRequest(@"ResourceRequest", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest)o), true, false);
		}
		
		/// <summary>
		/// isNullable decides whether a null object still produces a nil-marked element or produces
		/// nothing. needType adds an xsi:type attribute and skips the exact-type check.
		/// </summary>
		void Write8_ResourceRequest(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			System.Type t;
			if (!needType) {
				t = o.GetType();
				if (t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest)) throw CreateUnknownTypeException(o);
			}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"ResourceRequest", @"");
			// ResourceID is written before the property elements. The reader accepts it at any
			// position among them, but only once.
			WriteElementString(@"ResourceID", @"", ((global::System.String)o.@ResourceID));
			global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase[] a_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase[])o.@PropertyValue;
			// A null PropertyValue writes no property elements, and PropertyTypes is then not
			// checked at all.
			if (a_1 != null) {
				global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType[] choice_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType[])o.@PropertyTypes;
				// PropertyTypes may be longer than PropertyValue; the extra tags are ignored.
				// Example: two properties with tags [PropertyInt, PropertyString, PropertyBool]
				// pass because 3 >= 2. A single tag for two properties throws here, before any
				// property element is written.
				if (choice_1 == null || choice_1.Length < a_1.Length) throw CreateInvalidChoiceIdentifierValueException(@"Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType", @"PropertyTypes");
				for (int ia_1 = 0; ia_1 < a_1.Length; ia_1++) {
					global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase ai_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase)a_1[ia_1];
					global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType choice_1i = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType)choice_1[ia_1];
					// The tag at the same index picks the element name, and each branch requires
					// the object to be of the matching class. A PropertyInt object tagged
					// PropertyDouble therefore throws a mismatch exception. Null entries match no
					// branch and are skipped, leaving no element for that slot.
					if (choice_1i == global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyDouble && ai_1 != null) {
						if (ai_1 != null && !(ai_1 is PropertyDouble)) throw CreateMismatchChoiceException(@"Calvetix.BELRARO.CBM20A.CommonData.PropertyDouble", @"PropertyTypes", @"Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyDouble");
						Write6_PropertyDouble(@"PropertyDouble", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.PropertyDouble)ai_1), false, false);
					}
					else if (choice_1i == global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyString && ai_1 != null) {
						if (ai_1 != null && !(ai_1 is PropertyString)) throw CreateMismatchChoiceException(@"Calvetix.BELRARO.CBM20A.CommonData.PropertyString", @"PropertyTypes", @"Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyString");
						Write7_PropertyString(@"PropertyString", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.PropertyString)ai_1), false, false);
					}
					else if (choice_1i == global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyInt && ai_1 != null) {
						if (ai_1 != null && !(ai_1 is PropertyInt)) throw CreateMismatchChoiceException(@"Calvetix.BELRARO.CBM20A.CommonData.PropertyInt", @"PropertyTypes", @"Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyInt");
						Write4_PropertyInt(@"PropertyInt", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.PropertyInt)ai_1), false, false);
					}
					else if (choice_1i == global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyBool && ai_1 != null) {
						if (ai_1 != null && !(ai_1 is PropertyBool)) throw CreateMismatchChoiceException(@"Calvetix.BELRARO.CBM20A.CommonData.PropertyBool", @"PropertyTypes", @"Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyBool");
						Write5_PropertyBool(@"PropertyBool", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBool)ai_1), false, false);
					}
					else if (ai_1 != null) {
						throw CreateUnknownTypeException(ai_1);
					}
				}
			}
			WriteEndElement(o);
		}
		
		/// <summary>
		/// The property writers are called with isNullable and needType false, so the object must
		/// be exactly the named class. An instance of a subclass throws an unknown-type exception.
		/// </summary>
		void Write5_PropertyBool(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBool o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBool)) throw CreateUnknownTypeException(o);
			}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"PropertyBool", @"");
			WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
			// XmlConvert formats the value independently of culture, giving true or false here.
			// The raw write skips escaping, which these formatted forms do not need.
			WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@Value)));
			WriteEndElement(o);
		}
		
		void Write4_PropertyInt(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.PropertyInt o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyInt)) throw CreateUnknownTypeException(o);
			}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"PropertyInt", @"");
			WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
			// Example: Value -42 is written as <Value>-42</Value>, which XmlConvert.ToInt32 on the
			// reading side parses back to -42.
			WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Value)));
			WriteEndElement(o);
		}
		
		void Write7_PropertyString(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.PropertyString o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyString)) throw CreateUnknownTypeException(o);
			}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"PropertyString", @"");
			WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
			// Unlike the numeric values, the string Value goes through the escaping write, so
			// characters such as < inside it come back as text.
			WriteElementString(@"Value", @"", ((global::System.String)o.@Value));
			WriteEndElement(o);
		}
		
		void Write6_PropertyDouble(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.PropertyDouble o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyDouble)) throw CreateUnknownTypeException(o);
			}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"PropertyDouble", @"");
			WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
			WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Value)));
			WriteEndElement(o);
		}
		
		protected override void InitCallbacks() {
		}
	}
	
	public class XmlSerializationReaderResourceRequest : System.Xml.Serialization.XmlSerializationReader {
		
		/// <summary>
		/// This is the top-level reader entry. It requires the current content node to be an
		/// element named ResourceRequest in no namespace and throws otherwise. If the content is
		/// not an element at all, UnknownNode handles it and null is returned.
		/// </summary>
		public object Read9_ResourceRequest() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				// Names are compared by reference, not by text. InitIDs stored these strings
				// through the reader's NameTable, so a matching name from the reader is the same
				// string instance.
				if (((object) Reader.LocalName == (object)id1_ResourceRequest) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
					o = Read8_ResourceRequest(true, true);
				}
				else
					throw CreateUnknownNodeException();
			}
			else {
				UnknownNode(null, @":ResourceRequest");
			}
			return (object)o;
		}
		
		/// <summary>
		/// isNullable lets xsi:nil produce null. checkType makes an xsi:type attribute, if present,
		/// name ResourceRequest or the read throws. The type check runs before the null return, so
		/// a nil element with a wrong xsi:type still fails.
		/// </summary>
		global::Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest Read8_ResourceRequest(bool isNullable, bool checkType) {
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();
			if (checkType && !(xsiType == null)) {
				if ((object)xsiType.Name != (object)id1_ResourceRequest || (object)xsiType.Namespace != (object)id2_Item)
					throw CreateUnknownTypeException(xsiType);
			}
			if (isNull) return null;
			global::Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest o;
			o = new global::Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest();
			// These are growing buffers with counts for the two parallel arrays. ca_1 and
			// cchoice_1 advance together, so PropertyTypes[i] names the element that produced
			// PropertyValue[i].
			global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase[] a_1 = null;
			int ca_1 = 0;
			global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType[] choice_1 = null;
			int cchoice_1 = 0;
			bool[] paramsRead = new bool[2];
			// Any attribute other than a namespace declaration goes to UnknownNode. The reader
			// then moves back to the element, so that IsEmptyElement refers to it.
			while (Reader.MoveToNextAttribute()) {
				if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			// A self-closing element has no children, so both arrays are finalized from empty
			// buffers. ReadEndElement is not called because Skip already moved past the element.
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				o.@PropertyValue = (global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase[]) ShrinkArray(a_1, ca_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase), true);
				o.@PropertyTypes = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType[]) ShrinkArray(choice_1, cchoice_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType), true);
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations_1 = 0;
			// CheckReaderCount compares progress against this starting count and stops a loop that
			// no longer consumes input, instead of letting it spin.
			int readerCount_1 = ReaderCount;
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					// ResourceID is taken only the first time. A repeat fails the paramsRead guard
					// and falls through to UnknownNode, so the first value wins.
					if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_ResourceID) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						{
							o.@ResourceID = Reader.ReadElementString();
						}
						paramsRead[0] = true;
					}
					else if (((object) Reader.LocalName == (object)id4_PropertyInt) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						// EnsureArrayIndex grows the buffer once ca_1 reaches its length. The item
						// is read with isNullable false, so xsi:nil on a property element is not
						// treated as null.
						a_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase[])EnsureArrayIndex(a_1, ca_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase));a_1[ca_1++] = Read4_PropertyInt(false, true);
						choice_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType[]) EnsureArrayIndex(choice_1, cchoice_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType));
						choice_1[cchoice_1++] = global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyInt;;
					}
					else if (((object) Reader.LocalName == (object)id5_PropertyBool) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						// Example: children PropertyBool then PropertyInt give PropertyValue [bool
						// item, int item] and PropertyTypes [PropertyBool, PropertyInt]. This is
						// the same index pairing the writer requires.
						a_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase[])EnsureArrayIndex(a_1, ca_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase));a_1[ca_1++] = Read5_PropertyBool(false, true);
						choice_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType[]) EnsureArrayIndex(choice_1, cchoice_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType));
						choice_1[cchoice_1++] = global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyBool;;
					}
					else if (((object) Reader.LocalName == (object)id6_PropertyDouble) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						a_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase[])EnsureArrayIndex(a_1, ca_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase));a_1[ca_1++] = Read6_PropertyDouble(false, true);
						choice_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType[]) EnsureArrayIndex(choice_1, cchoice_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType));
						choice_1[cchoice_1++] = global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyDouble;;
					}
					else if (((object) Reader.LocalName == (object)id7_PropertyString) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						a_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase[])EnsureArrayIndex(a_1, ca_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase));a_1[ca_1++] = Read7_PropertyString(false, true);
						choice_1 = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType[]) EnsureArrayIndex(choice_1, cchoice_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType));
						choice_1[cchoice_1++] = global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyString;;
					}
					else {
						// Unknown element names, and a second ResourceID, are handed to
						// UnknownNode together with the list of expected names.
						UnknownNode((object)o, @":ResourceID, :PropertyInt, :PropertyBool, :PropertyDouble, :PropertyString");
					}
				}
				else {
					// Non-element content between children, such as text, also goes to
					// UnknownNode.
					UnknownNode((object)o, @":ResourceID, :PropertyInt, :PropertyBool, :PropertyDouble, :PropertyString");
				}
				Reader.MoveToContent();
				CheckReaderCount(ref whileIterations_1, ref readerCount_1);
			}
			// ShrinkArray cuts each buffer down to its count, so the stored arrays carry no unused
			// trailing slots.
			o.@PropertyValue = (global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase[]) ShrinkArray(a_1, ca_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBase), true);
			o.@PropertyTypes = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType[]) ShrinkArray(choice_1, cchoice_1, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType), true);
			// This consumes the closing tag, leaving the reader positioned after the
			// ResourceRequest element for the caller.
			ReadEndElement();
			return o;
		}
		
		/// <summary>
		/// The four property readers share one shape. Each runs the optional xsi:type check and
		/// sends attributes to UnknownNode, and an empty element returns an object with constructor
		/// defaults. Otherwise ID and Value are each taken once, in any order. A missing child
		/// leaves that field at its default, and a repeated one goes to UnknownNode.
		/// </summary>
		global::Calvetix.BELRARO.CBM20A.CommonData.PropertyString Read7_PropertyString(bool isNullable, bool checkType) {
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();
			if (checkType && !(xsiType == null)) {
				if ((object)xsiType.Name != (object)id7_PropertyString || (object)xsiType.Namespace != (object)id2_Item)
					throw CreateUnknownTypeException(xsiType);
			}
			if (isNull) return null;
			global::Calvetix.BELRARO.CBM20A.CommonData.PropertyString o;
			o = new global::Calvetix.BELRARO.CBM20A.CommonData.PropertyString();
			bool[] paramsRead = new bool[2];
			while (Reader.MoveToNextAttribute()) {
				if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations_2 = 0;
			int readerCount_2 = ReaderCount;
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					if (!paramsRead[0] && ((object) Reader.LocalName == (object)id8_ID) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						{
							o.@ID = Reader.ReadElementString();
						}
						paramsRead[0] = true;
					}
					else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id9_Value) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						{
							// The string Value is stored as read, with no conversion; an empty
							// Value element gives an empty string.
							o.@Value = Reader.ReadElementString();
						}
						paramsRead[1] = true;
					}
					else {
						UnknownNode((object)o, @":ID, :Value");
					}
				}
				else {
					UnknownNode((object)o, @":ID, :Value");
				}
				Reader.MoveToContent();
				CheckReaderCount(ref whileIterations_2, ref readerCount_2);
			}
			ReadEndElement();
			return o;
		}
		
		global::Calvetix.BELRARO.CBM20A.CommonData.PropertyDouble Read6_PropertyDouble(bool isNullable, bool checkType) {
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();
			if (checkType && !(xsiType == null)) {
				if ((object)xsiType.Name != (object)id6_PropertyDouble || (object)xsiType.Namespace != (object)id2_Item)
					throw CreateUnknownTypeException(xsiType);
			}
			if (isNull) return null;
			global::Calvetix.BELRARO.CBM20A.CommonData.PropertyDouble o;
			o = new global::Calvetix.BELRARO.CBM20A.CommonData.PropertyDouble();
			bool[] paramsRead = new bool[2];
			while (Reader.MoveToNextAttribute()) {
				if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations_3 = 0;
			int readerCount_3 = ReaderCount;
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					if (!paramsRead[0] && ((object) Reader.LocalName == (object)id8_ID) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						{
							o.@ID = Reader.ReadElementString();
						}
						paramsRead[0] = true;
					}
					else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id9_Value) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						{
							o.@Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
						}
						paramsRead[1] = true;
					}
					else {
						UnknownNode((object)o, @":ID, :Value");
					}
				}
				else {
					UnknownNode((object)o, @":ID, :Value");
				}
				Reader.MoveToContent();
				CheckReaderCount(ref whileIterations_3, ref readerCount_3);
			}
			ReadEndElement();
			return o;
		}
		
		global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBool Read5_PropertyBool(bool isNullable, bool checkType) {
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();
			if (checkType && !(xsiType == null)) {
				if ((object)xsiType.Name != (object)id5_PropertyBool || (object)xsiType.Namespace != (object)id2_Item)
					throw CreateUnknownTypeException(xsiType);
			}
			if (isNull) return null;
			global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBool o;
			o = new global::Calvetix.BELRARO.CBM20A.CommonData.PropertyBool();
			bool[] paramsRead = new bool[2];
			while (Reader.MoveToNextAttribute()) {
				if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations_4 = 0;
			int readerCount_4 = ReaderCount;
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					if (!paramsRead[0] && ((object) Reader.LocalName == (object)id8_ID) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						{
							o.@ID = Reader.ReadElementString();
						}
						paramsRead[0] = true;
					}
					else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id9_Value) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						{
							// XmlConvert.ToBoolean accepts true, false, 1 and 0, with surrounding
							// whitespace allowed. Anything else, such as True, throws
							// FormatException.
							o.@Value = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						}
						paramsRead[1] = true;
					}
					else {
						UnknownNode((object)o, @":ID, :Value");
					}
				}
				else {
					UnknownNode((object)o, @":ID, :Value");
				}
				Reader.MoveToContent();
				CheckReaderCount(ref whileIterations_4, ref readerCount_4);
			}
			ReadEndElement();
			return o;
		}
		
		global::Calvetix.BELRARO.CBM20A.CommonData.PropertyInt Read4_PropertyInt(bool isNullable, bool checkType) {
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();
			if (checkType && !(xsiType == null)) {
				if ((object)xsiType.Name != (object)id4_PropertyInt || (object)xsiType.Namespace != (object)id2_Item)
					throw CreateUnknownTypeException(xsiType);
			}
			if (isNull) return null;
			global::Calvetix.BELRARO.CBM20A.CommonData.PropertyInt o;
			o = new global::Calvetix.BELRARO.CBM20A.CommonData.PropertyInt();
			bool[] paramsRead = new bool[2];
			while (Reader.MoveToNextAttribute()) {
				if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations_5 = 0;
			int readerCount_5 = ReaderCount;
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					if (!paramsRead[0] && ((object) Reader.LocalName == (object)id8_ID) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						{
							o.@ID = Reader.ReadElementString();
						}
						paramsRead[0] = true;
					}
					else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id9_Value) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						{
							// XmlConvert.ToInt32 throws OverflowException for values outside the
							// Int32 range, such as 3000000000. It throws FormatException for
							// non-integers such as 1.0.
							o.@Value = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
						}
						paramsRead[1] = true;
					}
					else {
						UnknownNode((object)o, @":ID, :Value");
					}
				}
				else {
					UnknownNode((object)o, @":ID, :Value");
				}
				Reader.MoveToContent();
				CheckReaderCount(ref whileIterations_5, ref readerCount_5);
			}
			ReadEndElement();
			return o;
		}
		
		protected override void InitCallbacks() {
		}
		
		/// <summary>
		/// This must run before any Read method, because the reference comparisons depend on these
		/// fields holding the NameTable's atomized strings. id2_Item is the empty namespace.
		/// </summary>
		protected override void InitIDs() {
			id8_ID = Reader.NameTable.Add(@"ID");
			id4_PropertyInt = Reader.NameTable.Add(@"PropertyInt");
			id9_Value = Reader.NameTable.Add(@"Value");
			id7_PropertyString = Reader.NameTable.Add(@"PropertyString");
			id5_PropertyBool = Reader.NameTable.Add(@"PropertyBool");
			id2_Item = Reader.NameTable.Add(@"");
			id3_ResourceID = Reader.NameTable.Add(@"ResourceID");
			id6_PropertyDouble = Reader.NameTable.Add(@"PropertyDouble");
			id1_ResourceRequest = Reader.NameTable.Add(@"ResourceRequest");
		}
		string id8_ID;
		string id4_PropertyInt;
		string id9_Value;
		string id7_PropertyString;
		string id5_PropertyBool;
		string id2_Item;
		string id3_ResourceID;
		string id6_PropertyDouble;
		string id1_ResourceRequest;
	}
	
	/// <summary>
	/// This shared base creates the matching reader and writer pair that is later passed into
	/// Serialize and Deserialize of ResourceRequestSerializer.
	/// </summary>
	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
			return new XmlSerializationReaderResourceRequest();
		}
		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
			return new XmlSerializationWriterResourceRequest();
		}
	}
	
	public sealed class ResourceRequestSerializer : XmlSerializer1 {
		
		/// <summary>
		/// Only a start element named ResourceRequest in no namespace is claimed; IsStartElement
		/// moves the reader to content first.
		/// </summary>
		public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
			return xmlReader.IsStartElement(@"ResourceRequest", @"");
		}
		
		/// <summary>
		/// The writer and reader casts throw InvalidCastException unless the instances are the
		/// types created by XmlSerializer1's CreateWriter and CreateReader.
		/// </summary>
		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
			((XmlSerializationWriterResourceRequest)writer).Write9_ResourceRequest(objectToSerialize);
		}
		
		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
			return ((XmlSerializationReaderResourceRequest)reader).Read9_ResourceRequest();
		}
	}
	
	/// <summary>
	/// All three lookup tables use the same key, which ties ResourceRequest to
	/// Read9_ResourceRequest, Write9_ResourceRequest and a ResourceRequestSerializer. Each table is
	/// built once in a local and stored only while its field is still null.
	/// </summary>
	public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
		/// <summary>
		/// Reader and Writer hand out a new instance on every access.
		/// </summary>
		public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderResourceRequest(); } }
		public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterResourceRequest(); } }
		System.Collections.Hashtable readMethods = null;
		public override global::System.Collections.Hashtable ReadMethods {
			get {
				if (readMethods == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp["Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest::"] = "Read9_ResourceRequest";
					if (readMethods == null) readMethods = _tmp;
				}
				return readMethods;
			}
		}
		System.Collections.Hashtable writeMethods = null;
		public override global::System.Collections.Hashtable WriteMethods {
			get {
				if (writeMethods == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp["Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest::"] = "Write9_ResourceRequest";
					if (writeMethods == null) writeMethods = _tmp;
				}
				return writeMethods;
			}
		}
		System.Collections.Hashtable typedSerializers = null;
		public override global::System.Collections.Hashtable TypedSerializers {
			get {
				if (typedSerializers == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp.Add("Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest::", new ResourceRequestSerializer());
					if (typedSerializers == null) typedSerializers = _tmp;
				}
				return typedSerializers;
			}
		}
		
		public override System.Boolean CanSerialize(System.Type type)
		{
			// Only the exact ResourceRequest type qualifies. A subclass gets false here and null
			// from GetSerializer, which otherwise creates a new serializer on each call.
			if (type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest)) return true;
			return false;
		}
		
		public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
			if (type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.ResourceRequest)) return new ResourceRequestSerializer();
			return null;
		}
	}
}
