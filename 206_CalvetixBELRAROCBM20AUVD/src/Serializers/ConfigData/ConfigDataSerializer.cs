/*
 * Maps XML documents whose root element is UVConfig to and from a ConfigData object that holds a
 * nested ConnectionInfo. XmlSerializerContract is the entry point the XmlSerializer infrastructure
 * queries: it accepts only the ConfigData type and hands out ConfigDataSerializer. That
 * serializer's XmlSerializer1 base creates a fresh reader and writer for each operation. Reading
 * starts at Read8_UVConfig, which passes the root to Read7_ConfigData, which in turn calls
 * Read3_ConnectionInfo and the enum parsers for typed child elements. Every name test compares
 * references against strings added to the reader's NameTable by InitIDs, so that table must be
 * filled before any Read method runs.
 */
namespace Calvetix.BELRARO.CBM20A.UVD.Serializers.ConfigData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using System.Xml.Schema;
    using Calvetix.BELRARO.DataHelper;
    using Calvetix.BELRARO.CBM20A.CommonData;
    
    
    /// <summary>
    /// Binds the UVConfig root to the ConfigData reader and writer. The reader and writer objects
    /// come from XmlSerializer1, so the casts below hold only when the base class passes in the
    /// instances it created.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// IsStartElement moves past whitespace, comments and the XML declaration before it tests,
        /// so a reader at the start of a document still returns true when its first element is
        /// UVConfig. A root with any other local name returns false.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"UVConfig", @"");
        }
        
        /// <summary>
        /// Throws InvalidCastException if the writer is not an XmlSerializationWriterConfigData.
        /// The object is passed through untyped, so the writer method must handle it.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)writer).Write8_UVConfig(objectToSerialize);
        }
        
        /// <summary>
        /// Returns null when the reader is not on an element at all, because Read8_UVConfig leaves
        /// its result unset in that case.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)reader).Read8_UVConfig();
        }
    }

    /// <summary>
    /// Shared base that ties the serializer to the ConfigData reader and writer classes. Each call
    /// creates a new instance, so no parse or write state is carried between operations.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderConfigData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConfigData();
        }
    }
    
    /// <summary>
    /// Turns a UVConfig document into a ConfigData object. Child elements are matched by atom
    /// reference, may appear in any order, and are each taken at most once.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads the root element. A root named UVConfig in the expected namespace is parsed as
        /// nullable and type-checked. An element with any other name throws. Content that is not an
        /// element goes to UnknownNode, and the method then returns null.
        /// </summary>
        public object Read8_UVConfig() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // These casts make the comparisons by reference, not by string value. They work
                // only because the reader hands back names from the same NameTable in which
                // InitIDs stored these atoms.
                if (((object) Reader.LocalName == (object)id1_UVConfig) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read7_ConfigData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":UVConfig");
            }
            return (object)o;
        }

        /// <summary>
        /// Builds one ConfigData from the current element. isNullable enables xsi:nil handling, and
        /// checkType enables the xsi:type check. The attribute pass runs first, then the
        /// child-element pass. Any element or attribute that is absent keeps whatever value the
        /// ConfigData constructor set.
        /// </summary>
        Calvetix.BELRARO.CBM20A.UVD.ConfigData Read7_ConfigData(bool isNullable, bool checkType) {
            // An xsi:type naming any type other than ConfigData in the expected namespace throws
            // below. A missing xsi:type is accepted.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                if (((object) xsiType == null)
                || ((object) xsiType.Name == id3_ConfigData && (object) xsiType.Namespace == id2_Item))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            // With xsi:nil="true" the element yields null, and none of its attributes or children
            // are read.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.UVD.ConfigData o;
            o = new Calvetix.BELRARO.CBM20A.UVD.ConfigData();

            // Holds one flag per member: index 0 is the Version attribute and indexes 1 to 16 are
            // the child elements, in the order tested below. Once a flag is set, a repeated
            // element of that name no longer matches and is handed to UnknownNode, so the first
            // occurrence wins.
            bool[] paramsRead = new bool[17];
            // Version is the only attribute recognised. Namespace declarations are skipped
            // silently, and every other attribute goes to UnknownNode. For example, Version="3"
            // gives 3, while a non-numeric or out-of-range value makes XmlConvert.ToInt32 throw.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_Version) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    {
                        o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    }
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, @":Version");
                }
            }
            // Returns the reader from the last attribute to the element itself, because the
            // IsEmptyElement test and ReadStartElement both require the reader to be on the
            // element.
            Reader.MoveToElement();
            
            // A self-closing <UVConfig/> has no end tag, so it is skipped whole and returned with
            // only the attribute values applied. Falling through to ReadStartElement and
            // ReadEndElement would read past the element.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These counters feed CheckReaderCount, which guards against a loop in which an
            // iteration fails to advance the reader.
            int whileIterations12 = 0;
            int readerCount12 = ReaderCount;
            // Runs until the parent's end tag. The None test also ends the loop if the input runs
            // out early, and ReadEndElement then reports the missing end tag.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[1] && ((object) Reader.LocalName == (object)id5_DemoMode) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            // XmlConvert.ToBoolean accepts true, false, 1 and 0, ignoring
                            // surrounding whitespace, and throws FormatException on any other
                            // text.
                            o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        }
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id6_Type) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            // This Type element is parsed as an EnumComponentID. The child named
                            // Type inside ConnectionInfo uses the same atom but is read as plain
                            // text.
                            o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        }
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id7_HasDeviceConfig) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        }
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id8_ConnectionInfo) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // ConnectionInfo is read as a complex element, not as text: it is not
                        // nullable, but its xsi:type is still checked.
                        o.@ConnectionInfo = Read3_ConnectionInfo(false, true);
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id9_Model) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@Model = Read4_EnumUvdType(Reader.ReadElementString());
                        }
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id10_ModelName) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@ModelName = Reader.ReadElementString();
                        }
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id11_ModulePort) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@ModulePort = Read5_EnumModulePort(Reader.ReadElementString());
                        }
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object) Reader.LocalName == (object)id12_SerialNumber) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@SerialNumber = Reader.ReadElementString();
                        }
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id13_ROMVersion) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@ROMVersion = Reader.ReadElementString();
                        }
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id14_UnitID) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@UnitID = Reader.ReadElementString();
                        }
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id15_UseRecycleValve) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@UseRecycleValve = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        }
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id16_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            // The four SystemCheck values use XmlConvert.ToInt32, so text such as
                            // 2000 parses, while 2000.5 or a value above Int32.MaxValue throws.
                            o.@SystemCheck_D2LampChangeInterval = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        }
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object) Reader.LocalName == (object)id17_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@SystemCheck_MinimumD2LampEnergy = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        }
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object) Reader.LocalName == (object)id18_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@SystemCheck_WLampChangeInterval = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        }
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object) Reader.LocalName == (object)id19_SystemCheck_MinimumWLampEnergy) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@SystemCheck_MinimumWLampEnergy = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        }
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object) Reader.LocalName == (object)id20_IntensityUnit) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@IntensityUnit = Read6_EnumUnitType(Reader.ReadElementString());
                        }
                        paramsRead[16] = true;
                    }
                    else {
                        // An element with an unexpected name, or a duplicate of one already read,
                        // ends up here. The string lists the names that were expected, for use in
                        // the unknown-node report.
                        UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :UseRecycleValve, :SystemCheck_D2LampChangeInterval, :SystemCheck_MinimumD2LampEnergy, :SystemCheck_WLampChangeInterval, :SystemCheck_MinimumWLampEnergy, :IntensityUnit");
                    }
                }
                else {
                    // Non-element content between children, such as text, also goes to UnknownNode
                    // so that the loop keeps moving forward.
                    UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :UseRecycleValve, :SystemCheck_D2LampChangeInterval, :SystemCheck_MinimumD2LampEnergy, :SystemCheck_WLampChangeInterval, :SystemCheck_MinimumWLampEnergy, :IntensityUnit");
                }
                // Skips whitespace and comments so that the loop condition always sees the next
                // meaningful node.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations12, ref readerCount12);
            }
            
            // Consumes the UVConfig end tag, leaving the reader on whatever follows the element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "Unit_AU" maps to Unit_AU, but "unit_au" or
        /// surrounding spaces throw an unknown-constant exception.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumUnitType Read6_EnumUnitType(string s) {
            switch (s) {
                case @"Unit_Volt": return Calvetix.BELRARO.CBM20A.CommonData.EnumUnitType.Unit_Volt;
                case @"Unit_AU": return Calvetix.BELRARO.CBM20A.CommonData.EnumUnitType.Unit_AU;
                case @"Unit_RIU": return Calvetix.BELRARO.CBM20A.CommonData.EnumUnitType.Unit_RIU;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumUnitType));
            }
        }

        /// <summary>
        /// Accepts only the single uppercase letters A to D. Lowercase letters, or any other text,
        /// throw.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort Read5_EnumModulePort(string s) {
            switch (s) {
                case @"A": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.A;
                case @"B": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.B;
                case @"C": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.C;
                case @"D": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.D;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort));
            }
        }

        /// <summary>
        /// Maps the three model names exactly. Any other text, including an empty element, throws
        /// instead of falling back to Unknown.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType Read4_EnumUvdType(string s) {
            switch (s) {
                case @"Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.Unknown;
                case @"SPD20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.SPD20A;
                case @"SPD20AV": return Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.SPD20AV;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType));
            }
        }

        /// <summary>
        /// Parses the nested connection element into a ConnectionInfo. It follows the same pattern
        /// as Read7_ConfigData, but has five string or boolean children and no recognised
        /// attributes.
        /// </summary>
        Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                if (((object) xsiType == null)
                || ((object) xsiType.Name == id8_ConnectionInfo && (object) xsiType.Namespace == id2_Item))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            // The only caller passes isNullable as false, so ReadNull is never consulted there and
            // isNull stays false.
            if (isNull) return null;
            Calvetix.BELRARO.DataHelper.ConnectionInfo o;
            o = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            // Holds five flags, one per child element in the order tested below, so each child is
            // taken at most once.
            bool[] paramsRead = new bool[5];
            // Every attribute except namespace declarations is reported through UnknownNode,
            // because this element defines none.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            
            // An empty <ConnectionInfo/> returns a freshly constructed object, which the caller
            // still assigns to ConfigData.ConnectionInfo, replacing any previous value with it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations13 = 0;
            int readerCount13 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id21_Address) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@Address = Reader.ReadElementString();
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id22_Details) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@Details = Reader.ReadElementString();
                        }
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id23_SharedPort) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            // SharedPort is the only typed child here. Like the other booleans, it
                            // throws on text other than true, false, 1 or 0.
                            o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        }
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id24_SubAddress) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@SubAddress = Reader.ReadElementString();
                        }
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id6_Type) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        {
                            o.@Type = Reader.ReadElementString();
                        }
                        paramsRead[4] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else {
                    UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                // Uses its own counter pair, separate from the parent loop's counters, because
                // this method runs inside an iteration of that loop.
                CheckReaderCount(ref whileIterations13, ref readerCount13);
            }
            
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps fourteen component names exactly and case-sensitively. Any unlisted value throws,
        /// so a new enum member must also be added to this switch before documents that use it can
        /// be read.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case @"SYSCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case @"ISO": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case @"BGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case @"TGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case @"LPGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case @"UV": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case @"RF": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case @"AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case @"SUBCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case @"PDA": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }
        
        /// <summary>
        /// Registers no callbacks, because no member of these types needs custom read handling.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds each element and attribute name to the reader's NameTable and keeps the returned
        /// instance. Every reference comparison above depends on these instances, so a name spelled
        /// differently here would never match and its element would always be reported as unknown.
        /// </summary>
        protected override void InitIDs() {
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id10_ModelName = Reader.NameTable.Add(@"ModelName");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id19_SystemCheck_MinimumWLampEnergy = Reader.NameTable.Add(@"SystemCheck_MinimumWLampEnergy");
            id9_Model = Reader.NameTable.Add(@"Model");
            id6_Type = Reader.NameTable.Add(@"Type");
            id21_Address = Reader.NameTable.Add(@"Address");
            id4_Version = Reader.NameTable.Add(@"Version");
            id17_Item = Reader.NameTable.Add(@"SystemCheck_MinimumD2LampEnergy");
            id24_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id20_IntensityUnit = Reader.NameTable.Add(@"IntensityUnit");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id22_Details = Reader.NameTable.Add(@"Details");
            id12_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id15_UseRecycleValve = Reader.NameTable.Add(@"UseRecycleValve");
            id14_UnitID = Reader.NameTable.Add(@"UnitID");
            // This atom serves as the namespace in every comparison, for elements, attributes and
            // xsi:type alike.
            id2_Item = Reader.NameTable.Add(@"");
            id18_Item = Reader.NameTable.Add(@"SystemCheck_WLampChangeInterval");
            id23_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id1_UVConfig = Reader.NameTable.Add(@"UVConfig");
            id11_ModulePort = Reader.NameTable.Add(@"ModulePort");
            id13_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id16_Item = Reader.NameTable.Add(@"SystemCheck_D2LampChangeInterval");
        }
        
        /// <summary>
        /// Each field below holds the atom stored by InitIDs for one name. The fields are null
        /// until InitIDs runs.
        /// </summary>
        private string id8_ConnectionInfo;
        
        private string id10_ModelName;
        
        private string id7_HasDeviceConfig;
        
        private string id19_SystemCheck_MinimumWLampEnergy;
        
        private string id9_Model;
        
        private string id6_Type;
        
        private string id21_Address;
        
        private string id4_Version;
        
        private string id17_Item;
        
        private string id24_SubAddress;
        
        private string id20_IntensityUnit;
        
        private string id3_ConfigData;
        
        private string id22_Details;
        
        private string id12_SerialNumber;
        
        private string id15_UseRecycleValve;
        
        private string id14_UnitID;
        
        private string id2_Item;
        
        private string id18_Item;
        
        private string id23_SharedPort;
        
        private string id5_DemoMode;
        
        private string id1_UVConfig;
        
        private string id11_ModulePort;
        
        private string id13_ROMVersion;
        
        private string id16_Item;
    }

    /// <summary>
    /// Describes to the XmlSerializer infrastructure what this set of types can do. The three
    /// tables share one key, which links the read method name, the write method name and the
    /// serializer instance for ConfigData.
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// The three tables are built on first access and kept afterwards, so later reads of a
        /// property return the same Hashtable.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Each access creates a new reader, so callers never share parse state.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderConfigData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterConfigData();
            }
        }
        
        /// <summary>
        /// The table is filled in a local variable first and is published only if the field is
        /// still null. A caller therefore never sees a half-filled table, and if two callers race,
        /// both get a complete one.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (this.readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.UVD.ConfigData::UVConfig:True:"] = @"Read8_UVConfig";
                    
                    if (this.readMethods == null) this.readMethods = _tmp;
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (this.writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.UVD.ConfigData::UVConfig:True:"] = @"Write8_UVConfig";
                    
                    if (this.writeMethods == null) this.writeMethods = _tmp;
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (this.typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Uses Add rather than the indexer, which is safe here because the local table
                    // starts empty and receives a single key.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.UVD.ConfigData::UVConfig:True:", new ConfigDataSerializer());
                    
                    if (this.typedSerializers == null) this.typedSerializers = _tmp;
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// The test is exact type identity: a class derived from ConfigData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.UVD.ConfigData)) return true;

            return false;
        }
        
        /// <summary>
        /// Returns a new ConfigDataSerializer on each call, and null for every other type, which
        /// matches CanSerialize.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.UVD.ConfigData)) return new ConfigDataSerializer();

            return null;
        }
    }
}
