/*
 * Reads time-program command objects from XML for the partial XmlSerializationReaderMethodData
 * reader, one private method per command type. For each command family a base reader (Read166,
 * Read168, Read170, Read172, Read174, Read176, Read178) checks the element's xsi:type and hands
 * off to the reader of a derived type, passing checkType false because the type is already
 * settled. The base reader itself only returns null for a nil element; otherwise it throws,
 * because its own type is treated as abstract. The concrete readers build a new object, pass every
 * non-namespace attribute and every unexpected child to UnknownNode, and consume the element
 * through its end tag. Only the two recorder-output-range readers copy data: a single
 * RecorderRange child parsed as a double.
 */
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData
{
	public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
	{
		#region Read166_RID_Command_CellTemperature

		/// <summary>
		/// Dispatches on xsi:type: a matching id120_Item name goes to Read183_Item and a matching
		/// id121_Item name goes to Read167_Item, both in the id2_Item namespace. Called with
		/// checkType false, or with no xsi:type, it can only return null for a nil element or
		/// throw, since no concrete object is ever built here.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature Read166_RID_Command_CellTemperature(bool isNullable, bool checkType)
		{
			// The xsi:type is read only when the caller asks for type checking; otherwise the name
			// stays null and the dispatch branch is skipped entirely.
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null); 
			bool flag = false;
			// ReadNull runs only for nullable positions, so in a non-nullable position an xsi:nil
			// element gets no special handling here and the flag stays false.
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			// This branch is entered only when an xsi:type is present and names something other
			// than this base type; both the local name and the namespace must match for the type
			// to count as the base type.
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id119_RID_Command_CellTemperature|| xmlQualifiedName.Namespace!=this.id2_Item))
			{
				// The derived reader receives the caller's isNullable and checkType false, so it
				// trusts this match and does not read xsi:type again.
				if (xmlQualifiedName.Name==this.id120_Item && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read183_Item(isNullable, false);
				}
				if (xmlQualifiedName.Name==this.id121_Item && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read167_Item(isNullable, false);
				}
				// An xsi:type naming neither the base type nor a known derived type ends here; for
				// example, a correct name in a different namespace still fails.
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				// The nil flag is honoured only after the type check, so a nil element whose
				// xsi:type names an unknown type still throws instead of returning null.
				if (flag)
				{
					return null;
				}
				// Reached when the type is the base type itself or no xsi:type was given and the
				// element is not nil; the base type cannot be instantiated from XML.
				throw base.CreateAbstractTypeException("RID_Command_CellTemperature", "");
			}
		}

		#endregion

		#region Read169_Item
		/// <summary>
		/// Builds an RID_DetA_Command_RecorderOutputRange, reached from Read168_Item on a matching
		/// xsi:type or called directly. Its only recognised content is one RecorderRange child
		/// whose text becomes a double; anything else is passed to UnknownNode. An empty element
		/// yields an object whose RecorderRange keeps the value the constructor gives it.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange Read169_Item(bool isNullable, bool checkType)
		{
			// With checkType false, as Read168_Item passes, the name stays null and the type test
			// below cannot fail.
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			// Only the exact name in id118_Item and the namespace in id2_Item are accepted; there
			// is no further dispatch, so any other xsi:type throws.
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id118_Item || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				// A fresh instance is created for every element read; nothing is shared between
				// calls.
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange rid_DetA_Command_RecorderOutputRange = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange();
				// One flag per known member; slot 0 records whether RecorderRange has already been
				// read, so a repeated RecorderRange is not assigned twice.
				bool[] array = new bool[1];
				// Each attribute except namespace declarations is reported to UnknownNode; none
				// sets a value on the object.
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetA_Command_RecorderOutputRange);
					}
				}
				// The attribute loop leaves the reader on the last attribute, so it must return to
				// the element before IsEmptyElement and ReadStartElement can give correct results.
				this.Reader.MoveToElement();
				// For a self-closing element Skip moves past it, and the caller gets the unfilled
				// object without a ReadEndElement call, since there is no end tag.
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetA_Command_RecorderOutputRange;
				}
				// After the start tag, MoveToContent skips whitespace, comments and processing
				// instructions so the loop starts on the first significant node.
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				// The loop counter and the reader's current count are handed to CheckReaderCount
				// on each pass.
				int readerCount = this.ReaderCount;
				// The loop ends at this element's end tag, or at NodeType None when the input runs
				// out.
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType==System.Xml.XmlNodeType.Element)
					{
						if (!array[0] && this.Reader.LocalName==this.id301_RecorderRange && this.Reader.NamespaceURI ==this.id2_Item)
						{

							((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)rid_DetA_Command_RecorderOutputRange).RecorderRange = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
							// Set after the value is stored so a later RecorderRange child falls
							// through to UnknownNode.
							array[0] = true;
						}
						else
						{
							// Other elements, including a second RecorderRange, are passed to
							// UnknownNode with ":RecorderRange" as the list of expected names.
							this.UnknownNode(rid_DetA_Command_RecorderOutputRange, ":RecorderRange");
						}
					}
					else
					{
						// Non-element content such as text between children also goes to
						// UnknownNode.
						this.UnknownNode(rid_DetA_Command_RecorderOutputRange, ":RecorderRange");
					}
					// Repositions on the next significant node so the loop test sees either
					// another child or the end tag.
					this.Reader.MoveToContent();
					// Lets the base class notice a pass in which the reader did not advance, which
					// would otherwise loop forever.
					base.CheckReaderCount(ref num, ref readerCount);
				}
				// Consumes this element's end tag so the caller continues at the following node.
				this.ReadEndElement();
				return rid_DetA_Command_RecorderOutputRange;
			}
		}
		#endregion

		#region Read184_Item
		/// <summary>
		/// Same reading rules as Read169_Item, but for the RID_DetB_Command_RecorderOutputRange
		/// type, named in id117_Item. Read168_Item sends it elements whose xsi:type matches that
		/// name. The RecorderRange value is parsed the same way, and all other content is passed to
		/// UnknownNode.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange Read184_Item(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id117_Item || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange rid_DetB_Command_RecorderOutputRange = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange();
				// Slot 0 stops a second RecorderRange child from overwriting the first; the
				// duplicate goes to UnknownNode.
				bool[] array = new bool[1];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetB_Command_RecorderOutputRange);
					}
				}
				this.Reader.MoveToElement();
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetB_Command_RecorderOutputRange;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType==System.Xml.XmlNodeType.Element)
					{
						// For example, <RecorderRange>10</RecorderRange> in the id2_Item namespace
						// sets RecorderRange to 10.0; the same name in another namespace is
						// treated as unknown.
						if (!array[0] && this.Reader.LocalName==this.id301_RecorderRange && this.Reader.NamespaceURI ==this.id2_Item)
						{

							((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)rid_DetB_Command_RecorderOutputRange).RecorderRange = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
							// Marks RecorderRange as read only after the parse succeeds; a parse
							// failure throws before this line runs.
							array[0] = true;
						}
						else
						{
							this.UnknownNode(rid_DetB_Command_RecorderOutputRange, ":RecorderRange");
						}
					}
					else
					{
						this.UnknownNode(rid_DetB_Command_RecorderOutputRange, ":RecorderRange");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetB_Command_RecorderOutputRange;
			}
		}
		#endregion

		#region Read168_Item

		/// <summary>
		/// Base reader for the recorder-output-range family. An xsi:type matching id117_Item goes
		/// to Read184_Item (DetB) and one matching id118_Item goes to Read169_Item (DetA). For
		/// example, an element whose xsi:type names the DetA type and which holds one RecorderRange
		/// child returns an RID_DetA_Command_RecorderOutputRange with that value set.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange Read168_Item(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null); 
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			// Entered only when xsi:type is present and names something other than id116_Item in
			// id2_Item; a missing xsi:type skips the dispatch and goes straight to the nil check.
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id116_Item || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				// The DetB name is tested before the DetA name; since the names differ, the order
				// only decides which comparison runs first.
				if (xmlQualifiedName.Name==this.id117_Item && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read184_Item(isNullable, false);
				}
				// The DetA reader receives the caller's isNullable, so a nil element that reaches
				// it can still come back as null.
				if (xmlQualifiedName.Name==this.id118_Item && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read169_Item(isNullable, false);
				}
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				// Without a derived xsi:type, a non-nil element cannot be read as this family.
				throw base.CreateAbstractTypeException("RID_Command_RecorderOutputRange", "");
			}
		}
		#endregion

		#region Read171_RID_DetA_Command_Balance
		/// <summary>
		/// Builds an RID_DetA_Command_Balance, which has no members read from XML. The element only
		/// needs to be present: every attribute other than xmlns and every child is passed to
		/// UnknownNode, and the result is always a fresh object or null for nil.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance Read171_RID_DetA_Command_Balance(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id115_RID_DetA_Command_Balance || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance rid_DetA_Command_Balance = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance();
				// The flag array has zero length because there are no members to track.
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetA_Command_Balance);
					}
				}
				this.Reader.MoveToElement();
				// <… /> and <…></…> give the same result, an empty object; only the second needs
				// ReadEndElement.
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetA_Command_Balance;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				// Both branches call UnknownNode with an empty expected list, so every child node
				// is treated as unknown.
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// Element children are passed to UnknownNode like any other node; none is
						// copied into the object.
						this.UnknownNode(rid_DetA_Command_Balance, "");
					}
					else
					{
						// Text or other non-element content is handled the same way as element
						// children.
						this.UnknownNode(rid_DetA_Command_Balance, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetA_Command_Balance;
			}
		}
		#endregion

		#region Read185_RID_DetB_Command_Balance
		/// <summary>
		/// DetB counterpart of Read171_RID_DetA_Command_Balance; the xsi:type must match
		/// id114_RID_DetB_Command_Balance in id2_Item. It returns a fresh object without reading
		/// any members, and reports all attributes and children to UnknownNode.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance Read185_RID_DetB_Command_Balance(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id114_RID_DetB_Command_Balance || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance rid_DetB_Command_Balance = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance();
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetB_Command_Balance);
					}
				}
				this.Reader.MoveToElement();
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetB_Command_Balance;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.UnknownNode(rid_DetB_Command_Balance, "");
					}
					else
					{
						this.UnknownNode(rid_DetB_Command_Balance, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetB_Command_Balance;
			}
		}
		#endregion

		#region Read170_RID_Command_Balance
		/// <summary>
		/// Base reader for the balance family: id114 sends the element to the DetB reader and id115
		/// to the DetA reader. For example, xsi:type naming the DetB type on &lt;… /&gt; returns a
		/// new RID_DetB_Command_Balance. With no xsi:type the element is either nil or rejected as
		/// abstract.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance Read170_RID_Command_Balance(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			// Matches only when both name and namespace equal the base type's; a mismatch in
			// either starts the derived-type search.
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id113_RID_Command_Balance || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				if (xmlQualifiedName.Name==this.id114_RID_DetB_Command_Balance && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read185_RID_DetB_Command_Balance(isNullable, false);
				}
				if (xmlQualifiedName.Name==this.id115_RID_DetA_Command_Balance && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read171_RID_DetA_Command_Balance(isNullable, false);
				}
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				throw base.CreateAbstractTypeException("RID_Command_Balance", "");
			}
		}

		#endregion

		#region Read173_RID_DetA_Command_PurgeStart
		/// <summary>
		/// Reads an RID_DetA_Command_PurgeStart, which has no members read from XML. xsi:type must
		/// be id112_RID_DetA_Command_PurgeStart in id2_Item when type checking is on. The object is
		/// returned empty, and its content is consumed through UnknownNode.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart Read173_RID_DetA_Command_PurgeStart(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id112_RID_DetA_Command_PurgeStart || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart rid_DetA_Command_PurgeStart = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart();
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetA_Command_PurgeStart);
					}
				}
				this.Reader.MoveToElement();
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetA_Command_PurgeStart;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				// For <…>text</…> the single text node is passed to UnknownNode, then the end tag
				// stops the loop.
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.UnknownNode(rid_DetA_Command_PurgeStart, "");
					}
					else
					{
						this.UnknownNode(rid_DetA_Command_PurgeStart, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetA_Command_PurgeStart;
			}
		}
		#endregion

		#region Read186_RID_DetB_Command_PurgeStart
		/// <summary>
		/// DetB counterpart of Read173_RID_DetA_Command_PurgeStart, accepting only
		/// id111_RID_DetB_Command_PurgeStart as xsi:type. The element body is consumed without
		/// setting any member.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart Read186_RID_DetB_Command_PurgeStart(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id111_RID_DetB_Command_PurgeStart || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart rid_DetB_Command_PurgeStart = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart();
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetB_Command_PurgeStart);
					}
				}
				this.Reader.MoveToElement();
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetB_Command_PurgeStart;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.UnknownNode(rid_DetB_Command_PurgeStart, "");
					}
					else
					{
						this.UnknownNode(rid_DetB_Command_PurgeStart, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetB_Command_PurgeStart;
			}
		}
		#endregion

		#region Read172_RID_Command_PurgeStart
		/// <summary>
		/// Base reader for the purge-start family. A DetB or DetA xsi:type is handed to Read186 or
		/// Read173 with type checking off. An unknown xsi:type, or a non-nil element without a
		/// derived type, throws.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart Read172_RID_Command_PurgeStart(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			// The base type's own name counts as a match, so xsi:type naming
			// RID_Command_PurgeStart skips the dispatch and ends in the abstract-type exception
			// unless the element is nil.
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id110_RID_Command_PurgeStart || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				if (xmlQualifiedName.Name==this.id111_RID_DetB_Command_PurgeStart && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read186_RID_DetB_Command_PurgeStart(isNullable, false);
				}
				if (xmlQualifiedName.Name==this.id112_RID_DetA_Command_PurgeStart && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read173_RID_DetA_Command_PurgeStart(isNullable, false);
				}
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				throw base.CreateAbstractTypeException("RID_Command_PurgeStart", "");
			}
		}

		#endregion

		#region Read175_RID_DetA_Command_PurgeEnd
		/// <summary>
		/// Reads an RID_DetA_Command_PurgeEnd, which has no members read from XML; only the
		/// xsi:type id109_RID_DetA_Command_PurgeEnd in id2_Item is accepted. Attributes and
		/// children are reported through UnknownNode, and a new object is returned.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd Read175_RID_DetA_Command_PurgeEnd(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id109_RID_DetA_Command_PurgeEnd || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd rid_DetA_Command_PurgeEnd = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd();
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetA_Command_PurgeEnd);
					}
				}
				this.Reader.MoveToElement();
				// A self-closing element is skipped and the reader ends after it, the same end
				// position as the ReadEndElement path.
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetA_Command_PurgeEnd;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.UnknownNode(rid_DetA_Command_PurgeEnd, "");
					}
					else
					{
						this.UnknownNode(rid_DetA_Command_PurgeEnd, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetA_Command_PurgeEnd;
			}
		}
		#endregion

		#region Read187_RID_DetB_Command_PurgeEnd
		/// <summary>
		/// DetB counterpart of Read175_RID_DetA_Command_PurgeEnd, matching
		/// id108_RID_DetB_Command_PurgeEnd. It returns null for nil when nullable; otherwise it
		/// returns a new object whose content has been consumed.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd Read187_RID_DetB_Command_PurgeEnd(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id108_RID_DetB_Command_PurgeEnd || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd rid_DetB_Command_PurgeEnd = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd();
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetB_Command_PurgeEnd);
					}
				}
				this.Reader.MoveToElement();
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetB_Command_PurgeEnd;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.UnknownNode(rid_DetB_Command_PurgeEnd, "");
					}
					else
					{
						this.UnknownNode(rid_DetB_Command_PurgeEnd, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetB_Command_PurgeEnd;
			}
		}
		#endregion

		#region Read174_RID_Command_PurgeEnd
		/// <summary>
		/// Base reader for the purge-end family: id108 leads to Read187 and id109 to Read175. The
		/// null return is possible only when isNullable is true and ReadNull reports nil; every
		/// other path without a derived type throws.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd Read174_RID_Command_PurgeEnd(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id107_RID_Command_PurgeEnd || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				if (xmlQualifiedName.Name==this.id108_RID_DetB_Command_PurgeEnd && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read187_RID_DetB_Command_PurgeEnd(isNullable, false);
				}
				if (xmlQualifiedName.Name==this.id109_RID_DetA_Command_PurgeEnd && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read175_RID_DetA_Command_PurgeEnd(isNullable, false);
				}
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				throw base.CreateAbstractTypeException("RID_Command_PurgeEnd", "");
			}
		}

		#endregion

		#region Read177_RID_DetA_Command_Zero
		/// <summary>
		/// Reads an RID_DetA_Command_Zero, which has no members read from XML; the accepted
		/// xsi:type is id106_RID_DetA_Command_Zero in id2_Item. Its content goes to UnknownNode,
		/// and a new object is returned.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero Read177_RID_DetA_Command_Zero(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id106_RID_DetA_Command_Zero || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero rid_DetA_Command_Zero = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero();
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetA_Command_Zero);
					}
				}
				this.Reader.MoveToElement();
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetA_Command_Zero;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				// The loop runs once per top-level child; nested content is the business of
				// UnknownNode, and the loop resumes at the next sibling or the end tag.
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.UnknownNode(rid_DetA_Command_Zero, "");
					}
					else
					{
						this.UnknownNode(rid_DetA_Command_Zero, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetA_Command_Zero;
			}
		}
		#endregion

		#region Read188_RID_DetB_Command_Zero
		/// <summary>
		/// DetB counterpart of Read177_RID_DetA_Command_Zero, matching id105_RID_DetB_Command_Zero.
		/// Non-namespace attributes, child elements and text all pass through UnknownNode before
		/// the new object is returned.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero Read188_RID_DetB_Command_Zero(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id105_RID_DetB_Command_Zero || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero rid_DetB_Command_Zero = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero();
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetB_Command_Zero);
					}
				}
				this.Reader.MoveToElement();
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetB_Command_Zero;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.UnknownNode(rid_DetB_Command_Zero, "");
					}
					else
					{
						this.UnknownNode(rid_DetB_Command_Zero, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetB_Command_Zero;
			}
		}
		#endregion

		#region Read176_RID_Command_Zero
		/// <summary>
		/// Base reader for the zero family: id105 selects Read188 (DetB) and id106 selects Read177
		/// (DetA). For example, a nil element with no xsi:type, read with isNullable true, returns
		/// null; the same element with isNullable false throws the abstract-type exception.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero Read176_RID_Command_Zero(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id104_RID_Command_Zero || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				if (xmlQualifiedName.Name==this.id105_RID_DetB_Command_Zero && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read188_RID_DetB_Command_Zero(isNullable, false);
				}
				if (xmlQualifiedName.Name==this.id106_RID_DetA_Command_Zero && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read177_RID_DetA_Command_Zero(isNullable, false);
				}
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				throw base.CreateAbstractTypeException("RID_Command_Zero", "");
			}
		}

		#endregion

		#region Read179_RID_DetA_Command_Mark
		/// <summary>
		/// Reads an RID_DetA_Command_Mark, which has no members read from XML; xsi:type must be
		/// id103_RID_DetA_Command_Mark in id2_Item when checked. The element is consumed and a new
		/// object returned.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark Read179_RID_DetA_Command_Mark(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id103_RID_DetA_Command_Mark || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark rid_DetA_Command_Mark = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark();
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetA_Command_Mark);
					}
				}
				this.Reader.MoveToElement();
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetA_Command_Mark;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.UnknownNode(rid_DetA_Command_Mark, "");
					}
					else
					{
						this.UnknownNode(rid_DetA_Command_Mark, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetA_Command_Mark;
			}
		}
		#endregion

		#region Read189_RID_DetB_Command_Mark
		/// <summary>
		/// DetB counterpart of Read179_RID_DetA_Command_Mark, matching id102_RID_DetB_Command_Mark.
		/// It returns a new object for any non-nil element once the type check passes.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark Read189_RID_DetB_Command_Mark(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id102_RID_DetB_Command_Mark || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark rid_DetB_Command_Mark = new Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark();
				bool[] array = new bool[0];
				while (this.Reader.MoveToNextAttribute())
				{
					if (!this.IsXmlnsAttribute(this.Reader.Name))
					{
						this.UnknownNode(rid_DetB_Command_Mark);
					}
				}
				this.Reader.MoveToElement();
				if (this.Reader.IsEmptyElement)
				{
					this.Reader.Skip();
					return rid_DetB_Command_Mark;
				}
				this.Reader.ReadStartElement();
				this.Reader.MoveToContent();
				int num = 0;
				int readerCount = this.ReaderCount;
				while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
				{
					if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.UnknownNode(rid_DetB_Command_Mark, "");
					}
					else
					{
						this.UnknownNode(rid_DetB_Command_Mark, "");
					}
					this.Reader.MoveToContent();
					base.CheckReaderCount(ref num, ref readerCount);
				}
				this.ReadEndElement();
				return rid_DetB_Command_Mark;
			}
		}
		#endregion

		#region Read178_RID_Command_Mark
		/// <summary>
		/// Base reader for the mark family, choosing Read189 for id102 and Read179 for id103.
		/// Because the derived readers are called with checkType false, this method does the only
		/// xsi:type validation of that element.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark Read178_RID_Command_Mark(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
			bool flag = false;
			if (isNullable)
			{
				flag = this.ReadNull();
			}
			if (checkType && xmlQualifiedName!=null && (xmlQualifiedName.Name!=this.id101_RID_Command_Mark || xmlQualifiedName.Namespace!=this.id2_Item))
			{
				if (xmlQualifiedName.Name==this.id102_RID_DetB_Command_Mark && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read189_RID_DetB_Command_Mark(isNullable, false);
				}
				if (xmlQualifiedName.Name==this.id103_RID_DetA_Command_Mark && xmlQualifiedName.Namespace==this.id2_Item)
				{
					return this.Read179_RID_DetA_Command_Mark(isNullable, false);
				}
				// Any other xsi:type ends here, including names from a different command family,
				// since each base reader knows only its own two derived types.
				throw base.CreateUnknownTypeException(xmlQualifiedName);
			}
			else
			{
				if (flag)
				{
					return null;
				}
				throw base.CreateAbstractTypeException("RID_Command_Mark", "");
			}
		}
		#endregion
	}
}
