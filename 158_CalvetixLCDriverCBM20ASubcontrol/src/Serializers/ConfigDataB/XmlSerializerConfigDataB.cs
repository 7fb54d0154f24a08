/*
 * Converts a ConfigDataB object to and from XML whose root element is SubconBConfig, with a nested
 * ConnectionInfo element and each enum written as the text of its member name. The writer walks
 * the object in a fixed order: a Version attribute, then one child element per property. The
 * reader builds a new object and accepts child elements in any order, but takes each one at most
 * once. It matches names by reference against string atoms that InitIDs stores from the reader's
 * NameTable, so those fields must be filled before any Read method runs. XmlSerializer1 pairs the
 * two classes through CreateReader and CreateWriter.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.ConfigDataB
{
	/// <summary>
	/// Writes ConfigDataB and its ConnectionInfo through the base XmlSerializationWriter, which
	/// owns the underlying XmlWriter and the element and attribute helpers.
	/// </summary>
	public class XmlSerializationWriterConfigDataB : XmlSerializationWriter 
	{
		/// <summary>
		/// Entry point for a whole document. A null argument still produces a SubconBConfig
		/// element, marked nil, so the output always has a root. Any non-null argument is cast to
		/// ConfigDataB, so an object of an unrelated type fails with an invalid cast exception
		/// before anything else is written.
		/// </summary>
		public void Write8_SubconBConfig(Object obj)
		{
			this.WriteStartDocument();
			
			if (obj == null)
			{
				this.WriteNullTagLiteral(@"SubconBConfig", @"");
				return;
			}
			
			this.TopLevelElement();
			
			// isNullable is true here so that a null passed through this path would become a nil
			// tag. needType is false, so only an object whose exact type is ConfigDataB is
			// accepted.
			this.Write7_ConfigDataB(@"SubconBConfig", @"", ((Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB)(obj)), true, false);
		}
		
		/// <summary>
		/// Writes one ConfigDataB as element n in namespace ns. With isNullable false, a null
		/// object writes nothing at all; with true, it writes a nil tag. With needType true, an
		/// xsi:type attribute is added.
		/// </summary>
		private void Write7_ConfigDataB(string n, string ns, Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB obj, bool isNullable, bool needType)
		{
			if ((object)(obj) == null) 
			{
				
				if (isNullable) 
				{
					this.WriteNullTagLiteral(n, ns);
				}
				return;
				
			}
			
			// The comparison uses the exact runtime type, so an instance of a subclass of
			// ConfigDataB is rejected with an unknown-type exception unless needType asks for an
			// xsi:type.
			if (!needType && (obj.GetType() != typeof(Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB)))
			{
				throw this.CreateUnknownTypeException(obj);
			}
			
			this.WriteStartElement(n, ns, ((object)obj), false, null);
			
			if (needType) WriteXsiType(@"ConfigDataB", @"");
			
			// Version must be written before any child element, because an XmlWriter cannot add
			// attributes to an element once its content has started. It is written as an
			// invariant-culture integer, for example 3 becomes "3".
			this.WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)obj.@Version)));
			// XmlConvert renders booleans as lowercase "true" or "false". The Raw variant writes
			// the text without escaping, which is fine because these two words never need it.
			this.WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)obj.@DemoMode)));
			// The enum is turned into its member name by Write1_EnumComponentID, which throws for
			// any value outside the listed members, so a bad Type aborts the whole write.
			this.WriteElementString(@"Type", @"", ((this.Write1_EnumComponentID((Calvetix.LCDriver.CommonData.EnumComponentID)obj.@Type))));
			this.WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)obj.@HasDeviceConfig)));
			// isNullable is false, so a null ConnectionInfo produces no ConnectionInfo element.
			// The reader then leaves that property at whatever the ConfigDataB constructor set.
			this.Write3_ConnectionInfo(@"ConnectionInfo", @"", ((Calvetix.LCDriver.DataHelper.ConnectionInfo)obj.@ConnectionInfo), false, false);
			this.WriteElementString(@"Model", @"", ((this.Write4_EnumSubControllerType((Calvetix.LCDriver.CommonData.EnumSubControllerType)obj.@Model))));
			// When the string is null, WriteElementString writes no element, so null and missing
			// look the same to the reader. An empty string still produces an empty element, which
			// reads back as "".
			this.WriteElementString(@"ModelName", @"", ((System.String)(obj.@ModelName)));
			this.WriteElementString(@"ModelShortName", @"", ((System.String)(obj.@ModelShortName)));
			this.WriteElementString(@"SerialNumber", @"", ((System.String)(obj.@SerialNumber)));
			this.WriteElementString(@"ROMVersion", @"", ((System.String)(obj.@ROMVersion)));
			this.WriteElementString(@"UnitID", @"", ((System.String)(obj.@UnitID)));
			// Valves A and B map their Model through the two-position enum, and valves C and D use
			// the six-position enum. Each valve writes four elements in the same order: Installed,
			// Model, SerialNumber, UnitID.
			this.WriteElementStringRaw(@"ValveA_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)obj.@ValveA_Installed)));
			this.WriteElementString(@"ValveA_Model", @"", ((this.Write5_Enum2posValveModel((Calvetix.LCDriver.CommonData.Enum2posValveModel)obj.@ValveA_Model))));
			this.WriteElementString(@"ValveA_SerialNumber", @"", ((System.String)(obj.@ValveA_SerialNumber)));
			this.WriteElementString(@"ValveA_UnitID", @"", ((System.String)(obj.@ValveA_UnitID)));
			this.WriteElementStringRaw(@"ValveB_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)obj.@ValveB_Installed)));
			this.WriteElementString(@"ValveB_Model", @"", ((this.Write5_Enum2posValveModel((Calvetix.LCDriver.CommonData.Enum2posValveModel)obj.@ValveB_Model))));
			this.WriteElementString(@"ValveB_SerialNumber", @"", ((System.String)(obj.@ValveB_SerialNumber)));
			this.WriteElementString(@"ValveB_UnitID", @"", ((System.String)(obj.@ValveB_UnitID)));
			this.WriteElementStringRaw(@"ValveC_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)obj.@ValveC_Installed)));
			this.WriteElementString(@"ValveC_Model", @"", ((this.Write6_Enum6posValveModel((Calvetix.LCDriver.CommonData.Enum6posValveModel)obj.@ValveC_Model))));
			this.WriteElementString(@"ValveC_SerialNumber", @"", ((System.String)(obj.@ValveC_SerialNumber)));
			this.WriteElementString(@"ValveC_UnitID", @"", ((System.String)(obj.@ValveC_UnitID)));
			this.WriteElementStringRaw(@"ValveD_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)obj.@ValveD_Installed)));
			this.WriteElementString(@"ValveD_Model", @"", ((this.Write6_Enum6posValveModel((Calvetix.LCDriver.CommonData.Enum6posValveModel)obj.@ValveD_Model))));
			this.WriteElementString(@"ValveD_SerialNumber", @"", ((System.String)(obj.@ValveD_SerialNumber)));
			this.WriteElementString(@"ValveD_UnitID", @"", ((System.String)(obj.@ValveD_UnitID)));
			// Closes the element opened by WriteStartElement above. Every child must be written
			// before this call.
			this.WriteEndElement(obj);
		}
		
		/// <summary>
		/// Maps each named member to its exact name as text. Any other value, such as an integer
		/// cast to the enum that matches no member, throws. The error reports the value as a 64-bit
		/// number formatted in invariant culture, together with the enum's full type name.
		/// </summary>
		private string Write6_Enum6posValveModel(Calvetix.LCDriver.CommonData.Enum6posValveModel v)
		{
			string s = null;
			switch (v)
			{
				case Calvetix.LCDriver.CommonData.Enum6posValveModel.None: s = @"None"; break;
				case Calvetix.LCDriver.CommonData.Enum6posValveModel.FCV13AL: s = @"FCV13AL"; break;
				case Calvetix.LCDriver.CommonData.Enum6posValveModel.FCV14AH: s = @"FCV14AH"; break;
				default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.Enum6posValveModel");
			}
			return s;
		}
		
		/// <summary>
		/// Same mapping as the six-position writer, for the two-position valve enum used by valves
		/// A and B.
		/// </summary>
		private string Write5_Enum2posValveModel(Calvetix.LCDriver.CommonData.Enum2posValveModel v)
		{
			string s = null;
			switch (v)
			{
				case Calvetix.LCDriver.CommonData.Enum2posValveModel.None: s = @"None"; break;
				case Calvetix.LCDriver.CommonData.Enum2posValveModel.FCV12AH: s = @"FCV12AH"; break;
				case Calvetix.LCDriver.CommonData.Enum2posValveModel.FCV32AH: s = @"FCV32AH"; break;
				default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.Enum2posValveModel");
			}
			return s;
		}
		
		/// <summary>
		/// Produces the text for the Model element. The accepted names must stay in step with
		/// Read4_EnumSubControllerType, or written files will not read back.
		/// </summary>
		private string Write4_EnumSubControllerType(Calvetix.LCDriver.CommonData.EnumSubControllerType v)
		{
			string s = null;
			switch (v)
			{
				case Calvetix.LCDriver.CommonData.EnumSubControllerType.Unknown: s = @"Unknown"; break;
				case Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVp: s = @"OptionBoxVp"; break;
				case Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVpB: s = @"OptionBoxVpB"; break;
				default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumSubControllerType");
			}
			return s;
		}
		
		/// <summary>
		/// Writes the nested connection element, following the same null and exact-type rules as
		/// Write7_ConfigDataB. It has no attributes, and its five child elements are written in a
		/// fixed order.
		/// </summary>
		private void Write3_ConnectionInfo(string n, string ns, Calvetix.LCDriver.DataHelper.ConnectionInfo obj, bool isNullable, bool needType)
		{
			if ((object)(obj) == null) 
			{
				
				if (isNullable) 
				{
					this.WriteNullTagLiteral(n, ns);
				}
				return;
				
			}
			
			if (!needType && (obj.GetType() != typeof(Calvetix.LCDriver.DataHelper.ConnectionInfo)))
			{
				throw this.CreateUnknownTypeException(obj);
			}
			
			this.WriteStartElement(n, ns, ((object)obj), false, null);
			
			if (needType) WriteXsiType(@"ConnectionInfo", @"");
			
			this.WriteElementString(@"Address", @"", ((System.String)(obj.@Address)));
			this.WriteElementString(@"Details", @"", ((System.String)(obj.@Details)));
			// SharedPort is the only non-string member here, so it is the only one that is always
			// written, even when the object is otherwise empty.
			this.WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)obj.@SharedPort)));
			this.WriteElementString(@"SubAddress", @"", ((System.String)(obj.@SubAddress)));
			this.WriteElementString(@"Type", @"", ((System.String)(obj.@Type)));
			this.WriteEndElement(obj);
		}
		
		/// <summary>
		/// Covers every EnumComponentID member that the reader's Read1_EnumComponentID accepts,
		/// with identical spelling. Adding a member to one switch but not the other breaks
		/// round-tripping for that value.
		/// </summary>
		private string Write1_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v)
		{
			string s = null;
			switch (v)
			{
				case Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
				default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumComponentID");
			}
			return s;
		}
		
		/// <summary>
		/// No callbacks are registered, so each type is written only by the explicit Write methods
		/// above.
		/// </summary>
		protected override void InitCallbacks()
		{
		}
	}
	
	/// <summary>
	/// Reads a SubconBConfig document back into a ConfigDataB. It compares element and attribute
	/// names by object reference against atoms from the reader's NameTable instead of comparing
	/// string contents.
	/// </summary>
	public class XmlSerializationReaderConfigDataB : XmlSerializationReader 
	{
		/// <summary>
		/// Returns null when the first content node is not an element; in that case UnknownNode
		/// reports it. An element with any other name or namespace throws instead. A match is read
		/// as nullable with type checking, so an xsi:nil root also yields null.
		/// </summary>
		public object Read8_SubconBConfig()
		{
			object o = null;
			// MoveToContent skips the XML declaration, whitespace, comments and processing
			// instructions, so the name check below sees the first real node.
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) 
			{
				// Reference equality works only because the reader hands out LocalName and
				// NamespaceURI strings from the same NameTable that InitIDs used for the id
				// fields.
				if (((object) Reader.LocalName == (object)id1_SubconBConfig) && ((object) Reader.NamespaceURI == (object)id2_Item))
				{
					o = Read7_ConfigDataB(true, true);
				}
				 else 
				{
					throw CreateUnknownNodeException();
				}
			}
			 else 
			{
				UnknownNode(null, @":SubconBConfig");
			}
			return (object)o;
		}
		
		/// <summary>
		/// checkType reads any xsi:type on the current element, and isNullable honors xsi:nil. Both
		/// are taken from the element's attributes before the attribute loop below walks them.
		/// </summary>
		private Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB Read7_ConfigDataB(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();
			
			if (checkType) 
			{
				// The element passes when it has no xsi:type, or when that type is ConfigDataB in
				// the expected namespace. Any other declared type throws, even one derived from
				// ConfigDataB.
				if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_ConfigDataB) && ((object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item))
				{}
				else
					 throw CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
			}
			
			// The type check runs before this return, so a nil element with a wrong xsi:type still
			// throws rather than yielding null.
			if (isNull) return null;
			Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB o;
			o = new Calvetix.LCDriver.CBM20A.Subcontroller.ConfigDataB();
			// Slot 0 records the Version attribute and slots 1 to 26 record the child elements, in
			// the same order as the branches below. Once a slot is set, a repeated name no longer
			// matches its branch and falls through to UnknownNode.
			bool[] paramsRead = new bool[27];
			
			// MoveToNextAttribute leaves the reader on an attribute, so MoveToElement below is
			// needed before the element-level checks.
			while (Reader.MoveToNextAttribute())
			{
				if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_Version) && ((object) Reader.NamespaceURI == (object)id2_Item))
				{
					// XmlConvert.ToInt32 throws on text that is not an integer or is out of Int32
					// range, such as "1.5" or "3000000000".
					o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
					paramsRead[0] = true;
				}
				 else if (!IsXmlnsAttribute(Reader.Name))
				{
					// Namespace declarations are skipped silently. Every other unexpected
					// attribute goes to UnknownNode, which reports it but does not stop the read.
					UnknownNode((object)o, @":Version");
				}
			}
			
			Reader.MoveToElement();
			
			// For an empty element such as <SubconBConfig Version="2"/>, the object keeps its
			// constructor defaults except for Version. Skip moves past the element, because there
			// is no end tag for ReadEndElement to consume.
			if (Reader.IsEmptyElement)
			{
				Reader.Skip();
				return o;
			}
			
			Reader.ReadStartElement();
			Reader.MoveToContent();
			
			// The iteration count and the reader's position snapshot are passed to
			// CheckReaderCount on each pass, so the base class can detect a loop that stops
			// advancing the reader.
			int whileIterations0 = 0;
			int readerCount0 = ReaderCount;
			// The loop ends at the parent's end tag, or at None when the input runs out. Children
			// may arrive in any order, and an absent child leaves its property untouched.
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
			{
				if (Reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					if (!paramsRead[1] && ((object) Reader.LocalName == (object)id5_DemoMode) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						// XmlConvert.ToBoolean accepts "true", "false", "1" and "0" with
						// surrounding whitespace. Anything else throws and aborts the read.
						o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[1] = true;
					}
					else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id6_Type) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						// An unrecognised name throws from Read1_EnumComponentID instead of being
						// skipped.
						o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
						paramsRead[2] = true;
					}
					else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id7_HasDeviceConfig) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[3] = true;
					}
					else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id8_ConnectionInfo) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						// Unlike the root, the nested ConnectionInfo does not honor xsi:nil
						// (isNullable is false), but its xsi:type is still checked.
						o.@ConnectionInfo = Read3_ConnectionInfo(false, true);
						paramsRead[4] = true;
					}
					else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id9_Model) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@Model = Read4_EnumSubControllerType(Reader.ReadElementString());
						paramsRead[5] = true;
					}
					else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id10_ModelName) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						// ReadElementString returns "" for an empty element like <ModelName/>. It
						// throws if the element has child elements, so string properties only take
						// plain text.
						o.@ModelName = Reader.ReadElementString();
						paramsRead[6] = true;
					}
					else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id11_ModelShortName) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ModelShortName = Reader.ReadElementString();
						paramsRead[7] = true;
					}
					else if (!paramsRead[8] && ((object) Reader.LocalName == (object)id12_SerialNumber) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@SerialNumber = Reader.ReadElementString();
						paramsRead[8] = true;
					}
					else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id13_ROMVersion) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ROMVersion = Reader.ReadElementString();
						paramsRead[9] = true;
					}
					else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id14_UnitID) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@UnitID = Reader.ReadElementString();
						paramsRead[10] = true;
					}
					else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id15_ValveA_Installed) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						// The boolean parsing rules for DemoMode apply equally to each valve's
						// Installed flag.
						o.@ValveA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[11] = true;
					}
					else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id16_ValveA_Model) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						// Valves A and B parse through the two-position enum and valves C and D
						// through the six-position enum, so a C or D model name placed under
						// ValveA_Model throws.
						o.@ValveA_Model = Read5_Enum2posValveModel(Reader.ReadElementString());
						paramsRead[12] = true;
					}
					else if (!paramsRead[13] && ((object) Reader.LocalName == (object)id17_ValveA_SerialNumber) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveA_SerialNumber = Reader.ReadElementString();
						paramsRead[13] = true;
					}
					else if (!paramsRead[14] && ((object) Reader.LocalName == (object)id18_ValveA_UnitID) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveA_UnitID = Reader.ReadElementString();
						paramsRead[14] = true;
					}
					else if (!paramsRead[15] && ((object) Reader.LocalName == (object)id19_ValveB_Installed) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[15] = true;
					}
					else if (!paramsRead[16] && ((object) Reader.LocalName == (object)id20_ValveB_Model) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveB_Model = Read5_Enum2posValveModel(Reader.ReadElementString());
						paramsRead[16] = true;
					}
					else if (!paramsRead[17] && ((object) Reader.LocalName == (object)id21_ValveB_SerialNumber) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveB_SerialNumber = Reader.ReadElementString();
						paramsRead[17] = true;
					}
					else if (!paramsRead[18] && ((object) Reader.LocalName == (object)id22_ValveB_UnitID) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveB_UnitID = Reader.ReadElementString();
						paramsRead[18] = true;
					}
					else if (!paramsRead[19] && ((object) Reader.LocalName == (object)id23_ValveC_Installed) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveC_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[19] = true;
					}
					else if (!paramsRead[20] && ((object) Reader.LocalName == (object)id24_ValveC_Model) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveC_Model = Read6_Enum6posValveModel(Reader.ReadElementString());
						paramsRead[20] = true;
					}
					else if (!paramsRead[21] && ((object) Reader.LocalName == (object)id25_ValveC_SerialNumber) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveC_SerialNumber = Reader.ReadElementString();
						paramsRead[21] = true;
					}
					else if (!paramsRead[22] && ((object) Reader.LocalName == (object)id26_ValveC_UnitID) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveC_UnitID = Reader.ReadElementString();
						paramsRead[22] = true;
					}
					else if (!paramsRead[23] && ((object) Reader.LocalName == (object)id27_ValveD_Installed) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveD_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[23] = true;
					}
					else if (!paramsRead[24] && ((object) Reader.LocalName == (object)id28_ValveD_Model) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveD_Model = Read6_Enum6posValveModel(Reader.ReadElementString());
						paramsRead[24] = true;
					}
					else if (!paramsRead[25] && ((object) Reader.LocalName == (object)id29_ValveD_SerialNumber) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveD_SerialNumber = Reader.ReadElementString();
						paramsRead[25] = true;
					}
					else if (!paramsRead[26] && ((object) Reader.LocalName == (object)id30_ValveD_UnitID) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@ValveD_UnitID = Reader.ReadElementString();
						paramsRead[26] = true;
					}
					else
					{
						// Reached for an unexpected name, or for a second copy of an element
						// already read. UnknownNode consumes the node, and the list names the
						// expected elements for the base class's unknown-node handling.
						UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModelShortName, :SerialNumber, :ROMVersion, :UnitID, :ValveA_Installed, :ValveA_Model, :ValveA_SerialNumber, :ValveA_UnitID, :ValveB_Installed, :ValveB_Model, :ValveB_SerialNumber, :ValveB_UnitID, :ValveC_Installed, :ValveC_Model, :ValveC_SerialNumber, :ValveC_UnitID, :ValveD_Installed, :ValveD_Model, :ValveD_SerialNumber, :ValveD_UnitID");
					}
				}
				else
				{
					// Text, CDATA and other non-element content between children are handled the
					// same way, so stray text does not fail the read.
					UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModelShortName, :SerialNumber, :ROMVersion, :UnitID, :ValveA_Installed, :ValveA_Model, :ValveA_SerialNumber, :ValveA_UnitID, :ValveB_Installed, :ValveB_Model, :ValveB_SerialNumber, :ValveB_UnitID, :ValveC_Installed, :ValveC_Model, :ValveC_SerialNumber, :ValveC_UnitID, :ValveD_Installed, :ValveD_Model, :ValveD_SerialNumber, :ValveD_UnitID");
				}
				// Moves the reader to the next element or end tag before the loop condition is
				// checked again.
				Reader.MoveToContent();
				CheckReaderCount(ref whileIterations0, ref readerCount0);
			}
			
			// Consumes the SubconBConfig end tag so that the reader is positioned after this
			// element when the method returns.
			ReadEndElement();
			return o;
		}
		
		/// <summary>
		/// Matching is exact and case-sensitive, so "fcv13al" or " FCV13AL" throws an
		/// unknown-constant exception naming the enum type.
		/// </summary>
		private Calvetix.LCDriver.CommonData.Enum6posValveModel Read6_Enum6posValveModel(string s)
		{
			switch (s)
			{
				case @"None": return Calvetix.LCDriver.CommonData.Enum6posValveModel.None;
				case @"FCV13AL": return Calvetix.LCDriver.CommonData.Enum6posValveModel.FCV13AL;
				case @"FCV14AH": return Calvetix.LCDriver.CommonData.Enum6posValveModel.FCV14AH;
				default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.Enum6posValveModel));
			}
			
		}
		
		/// <summary>
		/// Inverse of Write5_Enum2posValveModel. Both switches must list the same names for a value
		/// to round-trip.
		/// </summary>
		private Calvetix.LCDriver.CommonData.Enum2posValveModel Read5_Enum2posValveModel(string s)
		{
			switch (s)
			{
				case @"None": return Calvetix.LCDriver.CommonData.Enum2posValveModel.None;
				case @"FCV12AH": return Calvetix.LCDriver.CommonData.Enum2posValveModel.FCV12AH;
				case @"FCV32AH": return Calvetix.LCDriver.CommonData.Enum2posValveModel.FCV32AH;
				default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.Enum2posValveModel));
			}
			
		}
		
		/// <summary>
		/// Turns the Model text back into the enum using the same three names the writer emits.
		/// </summary>
		private Calvetix.LCDriver.CommonData.EnumSubControllerType Read4_EnumSubControllerType(string s)
		{
			switch (s)
			{
				case @"Unknown": return Calvetix.LCDriver.CommonData.EnumSubControllerType.Unknown;
				case @"OptionBoxVp": return Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVp;
				case @"OptionBoxVpB": return Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVpB;
				default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSubControllerType));
			}
			
		}
		
		/// <summary>
		/// Builds a ConnectionInfo using the same structure as Read7_ConfigDataB. It recognises no
		/// attributes and five child elements, each taken at most once.
		/// </summary>
		private Calvetix.LCDriver.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType)
		{
			System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();
			
			if (checkType) 
			{
				if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id8_ConnectionInfo) && ((object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item))
				{}
				else
					 throw CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
			}
			
			if (isNull) return null;
			Calvetix.LCDriver.DataHelper.ConnectionInfo o;
			o = new Calvetix.LCDriver.DataHelper.ConnectionInfo();
			bool[] paramsRead = new bool[5];
			
			// Every attribute except namespace declarations is reported as unknown, since
			// ConnectionInfo stores nothing in attributes.
			while (Reader.MoveToNextAttribute())
			{
				if (!IsXmlnsAttribute(Reader.Name))
				{
					UnknownNode((object)o);
				}
			}
			
			Reader.MoveToElement();
			
			// An empty <ConnectionInfo/> yields an object with constructor defaults for all five
			// members.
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
					if (!paramsRead[0] && ((object) Reader.LocalName == (object)id31_Address) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@Address = Reader.ReadElementString();
						paramsRead[0] = true;
					}
					else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id32_Details) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@Details = Reader.ReadElementString();
						paramsRead[1] = true;
					}
					else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id33_SharedPort) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[2] = true;
					}
					else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id34_SubAddress) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						o.@SubAddress = Reader.ReadElementString();
						paramsRead[3] = true;
					}
					else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id6_Type) && ((object) Reader.NamespaceURI == (object)id2_Item))
					{
						
						// The Type child shares the id6_Type atom with ConfigDataB's Type, but
						// here it is read as a plain string rather than as an enum.
						o.@Type = Reader.ReadElementString();
						paramsRead[4] = true;
					}
					else
					{
						// Duplicate or unexpected children of ConnectionInfo are handed to
						// UnknownNode and skipped, as in the outer loop.
						UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
					}
				}
				else
				{
					UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
				}
				Reader.MoveToContent();
				CheckReaderCount(ref whileIterations0, ref readerCount0);
			}
			
			// Consumes the ConnectionInfo end tag, leaving the outer loop positioned on the next
			// sibling.
			ReadEndElement();
			return o;
		}
		
		/// <summary>
		/// Accepts exactly the member names that Write1_EnumComponentID writes. A name added on
		/// only one side breaks round-tripping.
		/// </summary>
		private Calvetix.LCDriver.CommonData.EnumComponentID Read1_EnumComponentID(string s)
		{
			switch (s)
			{
				case @"Unknown": return Calvetix.LCDriver.CommonData.EnumComponentID.Unknown;
				case @"SYSCON": return Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON;
				case @"ISO": return Calvetix.LCDriver.CommonData.EnumComponentID.ISO;
				case @"BGE": return Calvetix.LCDriver.CommonData.EnumComponentID.BGE;
				case @"TGE": return Calvetix.LCDriver.CommonData.EnumComponentID.TGE;
				case @"LPGE": return Calvetix.LCDriver.CommonData.EnumComponentID.LPGE;
				case @"BINPUMP": return Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP;
				case @"SAMPLER": return Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER;
				case @"OVEN": return Calvetix.LCDriver.CommonData.EnumComponentID.OVEN;
				case @"UV": return Calvetix.LCDriver.CommonData.EnumComponentID.UV;
				case @"RF": return Calvetix.LCDriver.CommonData.EnumComponentID.RF;
				case @"RID": return Calvetix.LCDriver.CommonData.EnumComponentID.RID;
				case @"AD": return Calvetix.LCDriver.CommonData.EnumComponentID.AD;
				case @"SUBCON": return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON;
				case @"SUBCONB": return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB;
				case @"PDA": return Calvetix.LCDriver.CommonData.EnumComponentID.PDA;
				case @"IntegratedLC": return Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC;
				case @"PUMP": return Calvetix.LCDriver.CommonData.EnumComponentID.PUMP;
				case @"FRC": return Calvetix.LCDriver.CommonData.EnumComponentID.FRC;
				default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumComponentID));
			}
			
		}
		
		/// <summary>
		/// Nothing is registered here, so each type is read only by the explicit Read methods.
		/// </summary>
		protected override void InitCallbacks()
		{
		}
		
		/// <summary>
		/// Each field holds the atom that the reader's NameTable returns for one element, attribute
		/// or type name. The order of the declarations does not matter.
		/// </summary>
		string id22_ValveB_UnitID;
		string id15_ValveA_Installed;
		string id25_ValveC_SerialNumber;
		string id29_ValveD_SerialNumber;
		string id26_ValveC_UnitID;
		string id16_ValveA_Model;
		string id9_Model;
		string id5_DemoMode;
		string id32_Details;
		string id6_Type;
		string id8_ConnectionInfo;
		string id27_ValveD_Installed;
		string id21_ValveB_SerialNumber;
		string id19_ValveB_Installed;
		string id34_SubAddress;
		string id13_ROMVersion;
		string id23_ValveC_Installed;
		string id18_ValveA_UnitID;
		string id11_ModelShortName;
		/// <summary>
		/// The namespace atom compared against NamespaceURI and xsi:type namespaces in every name
		/// check of this reader.
		/// </summary>
		string id2_Item;
		string id28_ValveD_Model;
		string id14_UnitID;
		string id30_ValveD_UnitID;
		string id33_SharedPort;
		string id4_Version;
		string id17_ValveA_SerialNumber;
		string id1_SubconBConfig;
		string id20_ValveB_Model;
		string id3_ConfigDataB;
		string id10_ModelName;
		string id24_ValveC_Model;
		string id12_SerialNumber;
		string id7_HasDeviceConfig;
		string id31_Address;
		/// <summary>
		/// Must run against the same NameTable that Reader uses. Otherwise the reference
		/// comparisons fail for every name, and every node is treated as unknown.
		/// </summary>
		protected override void InitIDs()
		{
			id22_ValveB_UnitID = Reader.NameTable.Add(@"ValveB_UnitID");
			id15_ValveA_Installed = Reader.NameTable.Add(@"ValveA_Installed");
			id25_ValveC_SerialNumber = Reader.NameTable.Add(@"ValveC_SerialNumber");
			id29_ValveD_SerialNumber = Reader.NameTable.Add(@"ValveD_SerialNumber");
			id26_ValveC_UnitID = Reader.NameTable.Add(@"ValveC_UnitID");
			id16_ValveA_Model = Reader.NameTable.Add(@"ValveA_Model");
			id9_Model = Reader.NameTable.Add(@"Model");
			id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
			id32_Details = Reader.NameTable.Add(@"Details");
			id6_Type = Reader.NameTable.Add(@"Type");
			id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
			id27_ValveD_Installed = Reader.NameTable.Add(@"ValveD_Installed");
			id21_ValveB_SerialNumber = Reader.NameTable.Add(@"ValveB_SerialNumber");
			id19_ValveB_Installed = Reader.NameTable.Add(@"ValveB_Installed");
			id34_SubAddress = Reader.NameTable.Add(@"SubAddress");
			id13_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
			id23_ValveC_Installed = Reader.NameTable.Add(@"ValveC_Installed");
			id18_ValveA_UnitID = Reader.NameTable.Add(@"ValveA_UnitID");
			id11_ModelShortName = Reader.NameTable.Add(@"ModelShortName");
			id2_Item = Reader.NameTable.Add(@"");
			id28_ValveD_Model = Reader.NameTable.Add(@"ValveD_Model");
			id14_UnitID = Reader.NameTable.Add(@"UnitID");
			id30_ValveD_UnitID = Reader.NameTable.Add(@"ValveD_UnitID");
			id33_SharedPort = Reader.NameTable.Add(@"SharedPort");
			id4_Version = Reader.NameTable.Add(@"Version");
			id17_ValveA_SerialNumber = Reader.NameTable.Add(@"ValveA_SerialNumber");
			id1_SubconBConfig = Reader.NameTable.Add(@"SubconBConfig");
			id20_ValveB_Model = Reader.NameTable.Add(@"ValveB_Model");
			id3_ConfigDataB = Reader.NameTable.Add(@"ConfigDataB");
			id10_ModelName = Reader.NameTable.Add(@"ModelName");
			id24_ValveC_Model = Reader.NameTable.Add(@"ValveC_Model");
			id12_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
			id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
			id31_Address = Reader.NameTable.Add(@"Address");
		}
	}
	
	/// <summary>
	/// Supplies the matched reader and writer pair for ConfigDataB to the XmlSerializer machinery.
	/// </summary>
	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer 
	{
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader() 
		{
			// A new reader instance is returned on each call, so the id fields are never shared
			// between reads.
			return new XmlSerializationReaderConfigDataB();
		}
		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() 
		{
			// A new writer is returned on each call, matching the reader above.
			return new XmlSerializationWriterConfigDataB();
		}
	}
}
