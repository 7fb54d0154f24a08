/*
 * Reads XML whose root element is RFConfig into a ConfigData object by walking an XmlReader, and
 * plugs this reading into the XmlSerializer extension points. XmlSerializerContract reports which
 * type it handles and hands out a ConfigDataSerializer. That serializer's Deserialize casts the
 * reader it receives to XmlSerializationReaderConfigData and calls Read7_RFConfig. Read7_RFConfig
 * checks the root element and passes it to Read6_ConfigData, which reads the Version attribute and
 * then the child elements in any order, using Read3_ConnectionInfo for the nested connection block
 * and the Read*_Enum* methods to turn text into enum members. Every name match compares against
 * strings atomized in InitIDs through the reader's NameTable, so InitIDs must run before any Read
 * method.
 */
using Calvetix.BELRARO.CBM20A.FLD.Serializers.ConfigData;
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.FLD.Serializers.ConfigData
{
    /// <summary>
    /// Shared base for the serializer below: the XmlSerializer machinery calls CreateReader and
    /// CreateWriter to get the ConfigData-specific reader and writer, so a subclass only has to
    /// route Serialize and Deserialize to the matching entry methods.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        /// <summary>
        /// Each call returns a new reader instance, so the atomized name fields are never shared
        /// between two reader objects.
        /// </summary>
        protected override XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderConfigData();
        }
        protected override XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterConfigData();
        }
    }

    /// <summary>
    /// Serializer for the RFConfig root. Its overrides cast the reader and writer to the ConfigData
    /// types without checking, so they depend on XmlSerializer1 supplying them; any other type
    /// would cause an InvalidCastException.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer1
    {
        /// <summary>
        /// IsStartElement first skips whitespace, comments and processing instructions to the next
        /// content node, then matches both the local name and the namespace; a document whose root
        /// is &lt;Config&gt; returns false.
        /// </summary>
        public override Boolean CanDeserialize(XmlReader xmlReader)
        {
            return xmlReader.IsStartElement(@"RFConfig", @"");
        }

        /// <summary>
        /// Writing is handed to the writer's Write7_RFConfig, and the object is passed through
        /// unchanged.
        /// </summary>
        protected override void Serialize(Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterConfigData)writer).Write7_RFConfig(objectToSerialize);
        }

        /// <summary>
        /// The result is whatever Read7_RFConfig returns, which is null when the reader is not on
        /// an element or when the root carries xsi:nil="true".
        /// </summary>
        protected override Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderConfigData)reader).Read7_RFConfig();
        }
    }

    /// <summary>
    /// Lookup object through which the XmlSerializer infrastructure finds ready-made readers,
    /// writers and serializers. All three tables use the same single key, and only the ConfigData
    /// type is recognised.
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation
    {
        public override XmlSerializationReader Reader { get { return new XmlSerializationReaderConfigData(); } }

        public override XmlSerializationWriter Writer { get { return new XmlSerializationWriterConfigData(); } }

        /// <summary>
        /// Cache for ReadMethods; it stays null until the property is first read.
        /// </summary>
        Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods
        {
            get
            {
                // The table is built in a local variable and published only if the field is still
                // null, so a caller never sees a half-filled table, and every later call returns
                // the same instance.
                if (readMethods == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Maps the type key to the name of the reader method that deserializes that
                    // type.
                    _tmp[@"Calvetix.BELRARO.CBM20A.FLD.ConfigData::RFConfig:True:"] = @"Read7_RFConfig";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        Hashtable writeMethods = null;
        public override System.Collections.Hashtable WriteMethods
        {
            get
            {
                if (writeMethods == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Uses the same key as ReadMethods and TypedSerializers, so a lookup for this
                    // type finds an entry in all three tables.
                    _tmp[@"Calvetix.BELRARO.CBM20A.FLD.ConfigData::RFConfig:True:"] = @"Write7_RFConfig";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        Hashtable typedSerializers = null;
        public override System.Collections.Hashtable TypedSerializers
        {
            get
            {
                if (typedSerializers == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add throws ArgumentException on a repeated key, but a fresh table holding a
                    // single key cannot hit that case.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.FLD.ConfigData::RFConfig:True:", new Calvetix.BELRARO.CBM20A.FLD.Serializers.ConfigData.ConfigDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Uses exact type equality, so a subclass of ConfigData returns false, as does any
        /// unrelated type.
        /// </summary>
        public override Boolean CanSerialize(System.Type type)
        {
            if (type == typeof(Calvetix.BELRARO.CBM20A.FLD.ConfigData))
                return true;


            return false;
        }

        /// <summary>
        /// Returns a new ConfigDataSerializer on each call, and null for every type that
        /// CanSerialize rejects, so callers must check the result.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(Type type)
        {
            if (type == typeof(Calvetix.BELRARO.CBM20A.FLD.ConfigData))
                return new Calvetix.BELRARO.CBM20A.FLD.Serializers.ConfigData.ConfigDataSerializer();

            return null;
        }
    }

    /// <summary>
    /// Turns the RFConfig XML into ConfigData and ConnectionInfo objects. Names are compared by
    /// reference against the fields set in InitIDs. This works because the XmlReader reports names
    /// taken from the same NameTable, so equal names are the same string instance.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader
    {

        /// <summary>
        /// Entry point for the root element. It returns the ConfigData that was read, or null when
        /// the current node is not an element; that case is reported through UnknownNode instead of
        /// throwing.
        /// </summary>
        public System.Object Read7_RFConfig()
        {
            System.Object o = null;
            // Skips whitespace, comments and the XML declaration so that the root element, if
            // there is one, becomes the current node.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // Both sides come from the NameTable, so reference equality is enough here. A root
                // such as <UVConfig> fails this test and throws CreateUnknownNodeException.
                if (((object)Reader.LocalName == (object)id1_RFConfig) && ((object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // isNullable true lets xsi:nil="true" produce null, and checkType true applies
                    // the xsi:type rule in Read6_ConfigData.
                    o = Read6_ConfigData(true, true);
                }
                else
                    throw CreateUnknownNodeException();
            }
            else
                UnknownNode(null, @":RFConfig");
            return o;
        }

        /// <summary>
        /// Reads one ConfigData element in this order: it checks xsi:type, applies xsi:nil when
        /// allowed, reads the Version attribute, then reads the child elements until the end tag.
        /// </summary>
        Calvetix.BELRARO.CBM20A.FLD.ConfigData Read6_ConfigData(bool isNullable, bool checkType)
        {
            // xsiType is null when the element has no xsi:type attribute, and the check below
            // accepts that case.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType)
            {
                // The element is accepted when xsi:type is absent, or when it names ConfigData in
                // the id2_Item namespace. Any other type name, including one for a derived type,
                // throws.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_ConfigData) && ((object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item))
                { }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }

            // The nil check comes after the type check, so a nil element with a wrong xsi:type
            // still throws.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.FLD.ConfigData o;
            // Members that do not appear in the XML keep the values set by the ConfigData
            // constructor.
            o = new Calvetix.BELRARO.CBM20A.FLD.ConfigData();
            // One flag per member: index 0 is Version and 1 to 14 are the child elements, in the
            // order they are tested below. Once a flag is set, a repeated element goes to
            // UnknownNode instead of overwriting. Example: with two <Model> elements, the first
            // sets Model and paramsRead[5], and the second is reported as unknown.
            bool[] paramsRead = new bool[15];
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // XmlConvert.ToInt32 throws FormatException on text such as "1.0" and
                    // OverflowException on values outside the Int32 range, and either one aborts
                    // the whole read.
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (IsXmlnsAttribute(Reader.Name))
                {
                }
                else
                {
                    // Any attribute other than Version or a namespace declaration is reported
                    // through UnknownNode, with :Version given as the expected name.
                    UnknownNode((object)o, @":Version");
                }
            }

            // Moves the reader from the attributes back to the element itself, which
            // IsEmptyElement and ReadStartElement require.
            Reader.MoveToElement();
            // A self-closing <RFConfig Version="3"/> has no end tag. It is skipped and returned
            // with only Version set; reading children would otherwise look for an end element that
            // does not exist.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            // Consumes the start tag, then moves past whitespace and comments to the first child
            // or to the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations11 = 0;
            // These counters let CheckReaderCount watch that each pass of the loop moves the
            // reader forward.
            int readerCount11 = ReaderCount;
            // Children may appear in any order. The loop stops at the closing tag or at the end of
            // input (NodeType None).
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_DemoMode) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // XmlConvert.ToBoolean accepts only "true", "false", "1" and "0", and is
                        // case-sensitive, so "True" throws FormatException.
                        o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ReadElementString returns the element's text and moves past its end tag;
                        // an element that contains child elements throws XmlException.
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_HasDeviceConfig) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_ConnectionInfo) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Read3_ConnectionInfo consumes the whole nested element. It is called as
                        // not nullable, so an xsi:nil attribute on it is reported as unknown
                        // rather than producing null.
                        o.@ConnectionInfo = Read3_ConnectionInfo(false, true);
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_Model) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The text must exactly match one of the EnumFldType names listed in
                        // Read4_EnumFldType.
                        o.@Model = Read4_EnumFldType(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id10_ModelName) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ModelName = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_ModulePort) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Only the letters A to D, in upper case, are accepted here.
                        o.@ModulePort = Read5_EnumModulePort(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id12_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@SerialNumber = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id13_ROMVersion) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ROMVersion = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id14_UnitID) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@UnitID = Reader.ReadElementString();
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id15_Attribute_HgLampInstalled) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Attribute_HgLampInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id16_Item) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // id16_Item holds the name Attribute_CellTemperatureControlInstalled, even
                        // though the field name does not show it.
                        o.@Attribute_CellTemperatureControlInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id17_Attribute_Rf4chModeSupported) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Attribute_Rf4chModeSupported = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id18_Item) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // id18_Item holds SystemCheck_XeLampChangeInterval. The interval is parsed
                        // as an Int32 and fails in the same ways as Version.
                        o.@SystemCheck_XeLampChangeInterval = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else
                    {
                        // Unmatched or repeated child elements are passed to UnknownNode together
                        // with the list of expected names.
                        UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :Attribute_HgLampInstalled, :Attribute_CellTemperatureControlInstalled, :Attribute_Rf4chModeSupported, :SystemCheck_XeLampChangeInterval");
                    }
                }
                else
                {
                    // Non-element nodes at this level, such as stray text between children, take
                    // the same unknown-node path.
                    UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :Attribute_HgLampInstalled, :Attribute_CellTemperatureControlInstalled, :Attribute_Rf4chModeSupported, :SystemCheck_XeLampChangeInterval");
                }
                // After each child has been handled, skips to the next content node so the loop
                // test sees either an element or the end tag.
                Reader.MoveToContent();
                // Checks that this pass of the loop moved the reader forward.
                CheckReaderCount(ref whileIterations11, ref readerCount11);
            }
            // Consumes </RFConfig>, leaving the reader after the whole root element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Exact, case-sensitive match, so "a" or "E" throws through
        /// CreateUnknownConstantException.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort Read5_EnumModulePort(System.String s)
        {
            switch (s)
            {
                case @"A": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@A;
                case @"B": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@B;
                case @"C": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@C;
                case @"D": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@D;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort));
            }
        }

        /// <summary>
        /// Only the three spellings listed are accepted; something like "RF-20A" throws.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumFldType Read4_EnumFldType(System.String s)
        {
            switch (s)
            {
                case @"Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumFldType.@Unknown;
                case @"RF20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumFldType.@RF20A;
                case @"RF20AXS": return Calvetix.BELRARO.CBM20A.CommonData.EnumFldType.@RF20AXS;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumFldType));
            }
        }

        /// <summary>
        /// Reads a ConnectionInfo element with the same structure as Read6_ConfigData: five
        /// possible child elements in any order, and no attributes other than namespace
        /// declarations.
        /// </summary>
        Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType)
            {
                // Here xsi:type must be absent or name ConnectionInfo in the id2_Item namespace.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id8_ConnectionInfo) && ((object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item))
                { }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }

            if (isNull) return null;
            Calvetix.BELRARO.DataHelper.ConnectionInfo o;
            o = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            // Flags for Address, Details, SharedPort, SubAddress and Type, in that order; a
            // repeated child goes to UnknownNode.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute())
            {
                // Namespace declarations are ignored, and every other attribute is reported as
                // unknown.
                if (IsXmlnsAttribute(Reader.Name))
                {
                }
                else
                {
                    UnknownNode((object)o);
                }
            }

            Reader.MoveToElement();
            // An empty <ConnectionInfo/> produces a new ConnectionInfo with only its constructor
            // defaults.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations10 = 0;
            int readerCount10 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id19_Address) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id20_Details) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id21_SharedPort) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // SharedPort follows the same XmlConvert.ToBoolean rules as the flags on
                        // ConfigData.
                        o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id22_SubAddress) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id6_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // This Type element shares the id6_Type name with ConfigData's Type, but
                        // here it is stored as a plain string and not mapped to EnumComponentID.
                        o.@Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else
                {
                    UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations10, ref readerCount10);
            }
            // Consumes </ConnectionInfo>, leaving the reader on the next sibling inside RFConfig.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps ConfigData's Type text onto EnumComponentID. It accepts exactly the fourteen
        /// upper-case names listed; any other text, including a lower-case spelling, throws.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(System.String s)
        {
            switch (s)
            {
                case @"SYSCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SYSCON;
                case @"ISO": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@ISO;
                case @"BGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BGE;
                case @"TGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@TGE;
                case @"LPGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@LPGE;
                case @"BINPUMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BINPUMP;
                case @"SAMPLER": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SAMPLER;
                case @"OVEN": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@OVEN;
                case @"UV": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@UV;
                case @"RF": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@RF;
                case @"AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@AD;
                case @"SUBCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCON;
                case @"SUBCONB": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCONB;
                case @"PDA": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@PDA;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }

        protected override void InitCallbacks()
        {
        }

        /// <summary>
        /// Atomized names, each null until InitIDs runs, and compared by reference in every Read
        /// method.
        /// </summary>
        string id8_ConnectionInfo;
        string id10_ModelName;
        string id7_HasDeviceConfig;
        string id9_Model;
        string id6_Type;
        string id19_Address;
        string id4_Version;
        string id22_SubAddress;
        string id1_RFConfig;
        string id3_ConfigData;
        string id20_Details;
        string id12_SerialNumber;
        string id14_UnitID;
        string id16_Item;
        string id18_Item;
        /// <summary>
        /// id2_Item is the namespace value that every element, attribute and xsi:type check
        /// compares against.
        /// </summary>
        string id2_Item;
        string id21_SharedPort;
        string id15_Attribute_HgLampInstalled;
        string id5_DemoMode;
        string id11_ModulePort;
        string id13_ROMVersion;
        string id17_Attribute_Rf4chModeSupported;

        /// <summary>
        /// Adds each name to the reader's NameTable and keeps the instance returned. Add returns
        /// the already stored string when the name is present, which is why the reference
        /// comparisons match the names the reader reports.
        /// </summary>
        protected override void InitIDs()
        {
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id10_ModelName = Reader.NameTable.Add(@"ModelName");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id9_Model = Reader.NameTable.Add(@"Model");
            id6_Type = Reader.NameTable.Add(@"Type");
            id19_Address = Reader.NameTable.Add(@"Address");
            id4_Version = Reader.NameTable.Add(@"Version");
            id22_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id1_RFConfig = Reader.NameTable.Add(@"RFConfig");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id20_Details = Reader.NameTable.Add(@"Details");
            id12_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id14_UnitID = Reader.NameTable.Add(@"UnitID");
            // id16_Item and id18_Item hold the two longest member names, and the matching branches
            // in Read6_ConfigData use them.
            id16_Item = Reader.NameTable.Add(@"Attribute_CellTemperatureControlInstalled");
            id18_Item = Reader.NameTable.Add(@"SystemCheck_XeLampChangeInterval");
            id2_Item = Reader.NameTable.Add(@"");
            id21_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id15_Attribute_HgLampInstalled = Reader.NameTable.Add(@"Attribute_HgLampInstalled");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id11_ModulePort = Reader.NameTable.Add(@"ModulePort");
            id13_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id17_Attribute_Rf4chModeSupported = Reader.NameTable.Add(@"Attribute_Rf4chModeSupported");
        }
    }
}
