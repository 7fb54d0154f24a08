/*
 * Turns an XML document whose root is SamplerConfig into a ConfigData object by reading it forward
 * once with the base reader. Read12_SamplerConfig checks the root element. Read11_ConfigData then
 * walks its attribute and child elements, passing nested structures to Read3_ConnectionInfo,
 * Read8_NeedleStrokeRackData and Read10_NeedleStrokeStackData, which call Read7/Read9 for each
 * list item, and passing enum texts to the ReadN enum mappers. Every name match compares string
 * references against the id fields, so InitIDs must fill them from the reader's NameTable before
 * any Read method runs. Child elements may come in any order, each scalar member is taken at most
 * once, and anything unmatched goes to UnknownNode instead of stopping the read.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.ConfigData {
    using System.Xml.Serialization;


    /// <summary>
    /// Holds no state besides the interned name strings and what the base class keeps. Each Read
    /// method leaves the reader just past the element it consumed, so the calling loop can continue
    /// with the next sibling.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each id field holds the NameTable copy of one element, attribute, type or namespace
        /// name, as assigned in InitIDs. For example, id20_Item holds
        /// "SynchronizeInjectionWithExternalInput", so the number and suffix in a field name do not
        /// always spell the XML name. All of these fields stay null until InitIDs has run.
        /// </summary>
        private string id15_RackChanger_Model;
        
        private string id20_Item;
        
        private string id33_SystemCheck_Injections;
        
        private string id18_RackChanger_ROMVersion;
        
        private string id31_StackC_NeedleStrokeTable;
        
        private string id3_ConfigData;
        
        private string id44_NeedleStroke;
        
        private string id32_StackD_NeedleStrokeTable;
        
        private string id16_RackChanger_ModelName;
        
        private string id9_Model;
        
        private string id26_RackOrder;
        
        private string id34_Item;
        
        private string id50_SubAddress;
        
        private string id5_DemoMode;
        
        private string id45_NeedleStrokeRackData;
        
        private string id48_Details;
        
        private string id6_Type;
        
        private string id8_ConnectionInfo;
        
        private string id36_Item;
        
        private string id25_MTPWellType;
        
        private string id12_ROMVersion;
        
        private string id43_RackCode;
        
        private string id2_Item;
        
        private string id28_NeedleStrokeTable;
        
        private string id13_UnitID;
        
        private string id42_StackNeedleStroke;
        
        private string id4_Version;
        
        private string id49_SharedPort;
        
        private string id46_RackNeedleStroke;
        
        private string id38_Item;
        
        private string id40_NeedleStrokeStackData;
        
        private string id39_Attribute_RackChangerInstalled;
        
        private string id14_UseRackChanger;
        
        private string id30_StackB_NeedleStrokeTable;
        
        private string id17_RackChanger_SerialNumber;
        
        private string id10_ModelName;
        
        private string id1_SamplerConfig;
        
        private string id23_ValveLoopVolume;
        
        private string id19_RackChanger_UnitID;
        
        private string id29_StackA_NeedleStrokeTable;
        
        private string id24_NeedleLoopVolume;
        
        private string id21_InjectionType;
        
        private string id11_SerialNumber;
        
        private string id37_Item;
        
        private string id41_NeedleStrokeData;
        
        private string id7_HasDeviceConfig;
        
        private string id35_Item;
        
        private string id47_Address;
        
        private string id22_MaximumInjectionVolume;
        
        private string id27_RinsePumpOption;
        
        /// <summary>
        /// Entry point: returns the deserialized ConfigData typed as object, or null when the
        /// reader is not positioned on an element.
        /// </summary>
        public object Read12_SamplerConfig() {
            object o = null;
            // Skips whitespace, comments and processing instructions before the root, so the node
            // type test below sees the first real node.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Reference comparison is enough here because XmlReader returns names from the
                // same NameTable that InitIDs filled. A root element with another name or
                // namespace throws instead of being skipped.
                if (((object)(Reader.LocalName) == (object)(id1_SamplerConfig) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    // Passes true for both flags, so xsi:nil="true" on the root yields null and an
                    // xsi:type other than ConfigData throws.
                    o = Read11_ConfigData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // When no element is found at the root, the node goes to the unknown-node handling
                // and the method returns null, because o is still unset.
                UnknownNode(null, @":SamplerConfig");
            }
            return (object)o;
        }
        
        /// <summary>
        /// Builds one ConfigData from the current element. isNullable lets xsi:nil produce null.
        /// checkType rejects an xsi:type naming anything but ConfigData in the id2_Item namespace.
        /// A missing xsi:type is accepted.
        /// </summary>
        Calvetix.BELRARO.CBM20A.Autosampler.ConfigData Read11_ConfigData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull must run before the attributes are read, because it looks at the xsi:nil
            // attribute on the current element.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            // The type check runs even when the element is nil, so a nil element with a wrong
            // xsi:type still throws rather than returning null.
            if (((object)(xsiType) != (object)(null)) && ((object)(xsiType.Name) != (object)(id3_ConfigData) || (object)(xsiType.Namespace) != (object)(id2_Item)))
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.Autosampler.ConfigData o = new Calvetix.BELRARO.CBM20A.Autosampler.ConfigData();
            // One flag per member: index 0 is the Version attribute and 1 to 35 follow the order
            // of the element branches below. A second element with the same name fails its flag
            // test and falls through to UnknownNode, so the first value wins. For example, two
            // DemoMode elements with "true" then "false" leave DemoMode true.
            bool[] paramsRead = new bool[36];
            // Version is the only attribute mapped onto ConfigData. Namespace declarations are
            // skipped silently and every other attribute is reported through UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)(id4_Version) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    // XmlConvert.ToInt32 parses with the invariant XML rules: "3" gives 3, while
                    // "3.0", an empty value or a number beyond Int32 throws, and the exception
                    // ends the whole read.
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, @":Version");
                }
            }
            // Moves back from the last attribute to the element itself; without this,
            // IsEmptyElement and ReadStartElement would act on an attribute node.
            Reader.MoveToElement();
            // A self-closing <SamplerConfig/> (or <ConfigData/>) returns the object with only the
            // constructor defaults and any Version attribute set.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations0 and readerCount0 feed CheckReaderCount, which uses them to make
            // sure each pass moves the reader forward, so a node that nothing consumes cannot loop
            // forever.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Runs until the parent's end tag, or until the input ends (NodeType None), so a
            // truncated document leaves the loop and fails in ReadEndElement instead of spinning.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)(id5_DemoMode) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0" with
                        // surrounding whitespace. "True" or "yes" throw a FormatException.
                        o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)(Reader.LocalName) == (object)(id6_Type) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The enum text is matched case-sensitively by Read1_EnumComponentID. For
                        // example, "SAMPLER" maps, while "Sampler" throws.
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)(Reader.LocalName) == (object)(id7_HasDeviceConfig) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)(Reader.LocalName) == (object)(id8_ConnectionInfo) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Called with isNullable false, so ReadNull is never called for
                        // ConnectionInfo and xsi:nil is not turned into null here. An empty
                        // <ConnectionInfo/> still yields a new ConnectionInfo with default
                        // members.
                        o.@ConnectionInfo = Read3_ConnectionInfo(false, true);
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)(Reader.LocalName) == (object)(id9_Model) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Uses the separate EnumSamplerType mapper. Model and the Type above share
                        // no enum, even though both are read from element text.
                        o.@Model = Read4_EnumSamplerType(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)(Reader.LocalName) == (object)(id10_ModelName) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // ReadElementString returns "" for an empty element such as <ModelName/>,
                        // not null. A ModelName that contains child elements throws.
                        o.@ModelName = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)(Reader.LocalName) == (object)(id11_SerialNumber) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@SerialNumber = Reader.ReadElementString();
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)(Reader.LocalName) == (object)(id12_ROMVersion) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@ROMVersion = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)(Reader.LocalName) == (object)(id13_UnitID) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@UnitID = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)(Reader.LocalName) == (object)(id14_UseRackChanger) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@UseRackChanger = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)(Reader.LocalName) == (object)(id15_RackChanger_Model) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Read5_RackChangerType knows a single constant, so any text except
                        // "RackChanger" stops the read with an exception.
                        o.@RackChanger_Model = Read5_RackChangerType(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)(Reader.LocalName) == (object)(id16_RackChanger_ModelName) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RackChanger_ModelName = Reader.ReadElementString();
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)(Reader.LocalName) == (object)(id17_RackChanger_SerialNumber) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RackChanger_SerialNumber = Reader.ReadElementString();
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)(Reader.LocalName) == (object)(id18_RackChanger_ROMVersion) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RackChanger_ROMVersion = Reader.ReadElementString();
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)(Reader.LocalName) == (object)(id19_RackChanger_UnitID) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RackChanger_UnitID = Reader.ReadElementString();
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)(Reader.LocalName) == (object)(id20_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Matched through id20_Item, whose interned text is
                        // "SynchronizeInjectionWithExternalInput". The field name does not reveal
                        // which element it stands for.
                        o.@SynchronizeInjectionWithExternalInput = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)(Reader.LocalName) == (object)(id21_InjectionType) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@InjectionType = Read6_EnumInjectionType(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)(Reader.LocalName) == (object)(id22_MaximumInjectionVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@MaximumInjectionVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)(Reader.LocalName) == (object)(id23_ValveLoopVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@ValveLoopVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)(Reader.LocalName) == (object)(id24_NeedleLoopVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@NeedleLoopVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)(Reader.LocalName) == (object)(id25_MTPWellType) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Parsed as a plain Int32 with no range check, so any integer that fits is
                        // stored as given.
                        o.@MTPWellType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)(Reader.LocalName) == (object)(id26_RackOrder) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RackOrder = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)(Reader.LocalName) == (object)(id27_RinsePumpOption) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RinsePumpOption = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)(Reader.LocalName) == (object)(id28_NeedleStrokeTable) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The single NeedleStrokeTable element uses the rack layout
                        // (RackNeedleStroke items). Only the four StackX tables below use the
                        // stack layout.
                        o.@NeedleStrokeTable = Read8_NeedleStrokeRackData(false, true);
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)(Reader.LocalName) == (object)(id29_StackA_NeedleStrokeTable) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // StackA to StackD share one reader method and differ only in the element
                        // name and the member they fill, so each table is parsed on its own and
                        // stored as a separate object.
                        o.@StackA_NeedleStrokeTable = Read10_NeedleStrokeStackData(false, true);
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)(Reader.LocalName) == (object)(id30_StackB_NeedleStrokeTable) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@StackB_NeedleStrokeTable = Read10_NeedleStrokeStackData(false, true);
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object)(Reader.LocalName) == (object)(id31_StackC_NeedleStrokeTable) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@StackC_NeedleStrokeTable = Read10_NeedleStrokeStackData(false, true);
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object)(Reader.LocalName) == (object)(id32_StackD_NeedleStrokeTable) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@StackD_NeedleStrokeTable = Read10_NeedleStrokeStackData(false, true);
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object)(Reader.LocalName) == (object)(id33_SystemCheck_Injections) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The five SystemCheck counters after this one are matched through
                        // idNN_Item fields whose interned texts carry the full element names. All
                        // six are parsed as Int32.
                        o.@SystemCheck_Injections = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object)(Reader.LocalName) == (object)(id34_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@SystemCheck_HighPressureValveRotations = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object)(Reader.LocalName) == (object)(id35_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@SystemCheck_HighPressureValveStatorUsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object)(Reader.LocalName) == (object)(id36_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@SystemCheck_LowPressureValveRotations = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (!paramsRead[33] && ((object)(Reader.LocalName) == (object)(id37_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@SystemCheck_LowPressureValveStatorUsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (!paramsRead[34] && ((object)(Reader.LocalName) == (object)(id38_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@SystemCheck_RinsePumpOperatingTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else if (!paramsRead[35] && ((object)(Reader.LocalName) == (object)(id39_Attribute_RackChangerInstalled) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Attribute_RackChangerInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[35] = true;
                    }
                    else {
                        // The string lists every expected child name and is passed to UnknownNode
                        // for its reporting. It is also reached by a repeated element whose flag
                        // is already set, not only by names that are unknown.
                        UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :UseRackChanger, :RackChanger_Model, :RackChanger_ModelName, :RackChanger_SerialNumber, :RackChanger_ROMVersion, :RackChanger_UnitID, :SynchronizeInjectionWithExternalInput, :InjectionType, :MaximumInjectionVolume, :ValveLoopVolume, :NeedleLoopVolume, :MTPWellType, :RackOrder, :RinsePumpOption, :NeedleStrokeTable, :StackA_NeedleStrokeTable, :StackB_NeedleStrokeTable, :StackC_NeedleStrokeTable, :StackD_NeedleStrokeTable, :SystemCheck_Injections, :SystemCheck_HighPressureValveRotations, :SystemCheck_HighPressureValveStatorUsed, :SystemCheck_LowPressureValveRotations, :SystemCheck_LowPressureValveStatorUsed, :SystemCheck_RinsePumpOperatingTime, :Attribute_RackChangerInstalled");
                    }
                }
                else {
                    // Non-element content between children, such as text, also goes to UnknownNode
                    // so that the loop can move past it.
                    UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :UseRackChanger, :RackChanger_Model, :RackChanger_ModelName, :RackChanger_SerialNumber, :RackChanger_ROMVersion, :RackChanger_UnitID, :SynchronizeInjectionWithExternalInput, :InjectionType, :MaximumInjectionVolume, :ValveLoopVolume, :NeedleLoopVolume, :MTPWellType, :RackOrder, :RinsePumpOption, :NeedleStrokeTable, :StackA_NeedleStrokeTable, :StackB_NeedleStrokeTable, :StackC_NeedleStrokeTable, :StackD_NeedleStrokeTable, :SystemCheck_Injections, :SystemCheck_HighPressureValveRotations, :SystemCheck_HighPressureValveStatorUsed, :SystemCheck_LowPressureValveRotations, :SystemCheck_LowPressureValveStatorUsed, :SystemCheck_RinsePumpOperatingTime, :Attribute_RackChangerInstalled");
                }
                // Moves past whitespace after each child, so the loop condition tests the next
                // element or the end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </SamplerConfig> (or the element's own end tag), leaving the reader on the
            // next sibling for the caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one stack needle-stroke table: a NeedleStrokeData wrapper holding
        /// StackNeedleStroke items. Without the wrapper, the result keeps an empty list.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData Read10_NeedleStrokeStackData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (((object)(xsiType) != (object)(null)) && ((object)(xsiType.Name) != (object)(id40_NeedleStrokeStackData) || (object)(xsiType.Namespace) != (object)(id2_Item)))
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData o = new Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData();
            // The list is created before any parsing, so an empty or wrapper-less element still
            // gives a non-null NeedleStrokeData. A list already set by the constructor is kept and
            // added to.
            if (((object)(o.@NeedleStrokeData) == (object)(null))) {
                o.@NeedleStrokeData = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>();
            }
            // This type maps no attributes, so every attribute other than a namespace declaration
            // is reported.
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
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                        // No paramsRead guard is used here. If several NeedleStrokeData wrappers
                        // appear, all their items are appended to the same list in document order.
                        if (((object)(Reader.LocalName) == (object)(id41_NeedleStrokeData) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                            // A wrapper with xsi:nil="true" adds nothing and leaves the existing
                            // list in place, so the result is never null for this reason.
                            if (!ReadNull()) {
                                if (((object)(o.@NeedleStrokeData) == (object)(null))) {
                                    o.@NeedleStrokeData = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>();
                                }
                                System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke> a_1_0 = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>)o.@NeedleStrokeData;
                                // An empty <NeedleStrokeData/> adds no items. Skip moves past it,
                                // and the outer loop continues.
                                if (Reader.IsEmptyElement) {
                                    Reader.Skip();
                                }
                                else {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations1 = 0;
                                    int readerCount1 = ReaderCount;
                                    while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                                        if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                                if (((object)(Reader.LocalName) == (object)(id42_StackNeedleStroke) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                                    // Each StackNeedleStroke is read as nullable, so an
                                                    // item marked xsi:nil adds a null entry to the list
                                                    // rather than being dropped.
                                                    if ((object)(a_1_0) == (object)(null)) Reader.Skip();
                                                    else a_1_0.Add(Read9_StackNeedleStroke(true, true));
                                                }
                                                else {
                                                    // Child elements other than StackNeedleStroke inside
                                                    // the wrapper are reported with a null target
                                                    // object, because they belong to the list rather
                                                    // than to a member of o.
                                                    UnknownNode(null, @":StackNeedleStroke");
                                                }
                                        }
                                        else {
                                            UnknownNode(null, @":StackNeedleStroke");
                                        }
                                        Reader.MoveToContent();
                                        CheckReaderCount(ref whileIterations1, ref readerCount1);
                                    }
                                    // Closes the NeedleStrokeData wrapper. The ReadEndElement
                                    // after the outer loop closes the stack table element itself.
                                    ReadEndElement();
                                }
                            }
                        }
                        else {
                            UnknownNode((object)o, @":NeedleStrokeData");
                        }
                }
                else {
                    UnknownNode((object)o, @":NeedleStrokeData");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one RackCode/NeedleStroke pair. Either child may be missing, which leaves its
        /// constructor default, and a repeated child is reported rather than overwriting the first.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke Read9_StackNeedleStroke(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (((object)(xsiType) != (object)(null)) && ((object)(xsiType.Name) != (object)(id42_StackNeedleStroke) || (object)(xsiType.Namespace) != (object)(id2_Item)))
                throw CreateUnknownTypeException(xsiType);
            }
            // Reached when xsi:nil is set. This is the null that Read10 then adds to its list.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke o = new Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke();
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
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)(id43_RackCode) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Both values are Int32 with no range check. For example,
                        // <RackCode>2</RackCode><NeedleStroke>41</NeedleStroke> gives RackCode 2
                        // and NeedleStroke 41 in either child order.
                        o.@RackCode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)(id44_NeedleStroke) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@NeedleStroke = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, @":RackCode, :NeedleStroke");
                    }
                }
                else {
                    UnknownNode((object)o, @":RackCode, :NeedleStroke");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Same walk as Read10_NeedleStrokeStackData, but for the rack table: the wrapper name is
        /// still NeedleStrokeData, and its items are RackNeedleStroke elements.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData Read8_NeedleStrokeRackData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (((object)(xsiType) != (object)(null)) && ((object)(xsiType.Name) != (object)(id45_NeedleStrokeRackData) || (object)(xsiType.Namespace) != (object)(id2_Item)))
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData o = new Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData();
            // Ensures a non-null list even when the table element is empty or lacks a wrapper, so
            // readers of NeedleStrokeTable can iterate without a null check once the table itself
            // is present.
            if (((object)(o.@NeedleStrokeData) == (object)(null))) {
                o.@NeedleStrokeData = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>();
            }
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
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                        // Repeated NeedleStrokeData wrappers append to one list. Only the item
                        // element name and item type differ from the stack version.
                        if (((object)(Reader.LocalName) == (object)(id41_NeedleStrokeData) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                            if (!ReadNull()) {
                                if (((object)(o.@NeedleStrokeData) == (object)(null))) {
                                    o.@NeedleStrokeData = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>();
                                }
                                System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke> a_1_0 = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>)o.@NeedleStrokeData;
                                if (Reader.IsEmptyElement) {
                                    Reader.Skip();
                                }
                                else {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations1 = 0;
                                    int readerCount1 = ReaderCount;
                                    while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                                        if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                                if (((object)(Reader.LocalName) == (object)(id46_RackNeedleStroke) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                                    // Items are read as nullable, so an item carrying
                                                    // xsi:nil adds a null entry.
                                                    if ((object)(a_1_0) == (object)(null)) Reader.Skip();
                                                    else a_1_0.Add(Read7_RackNeedleStroke(true, true));
                                                }
                                                else {
                                                    // A StackNeedleStroke inside a rack table does not
                                                    // match id46_RackNeedleStroke and is reported here
                                                    // instead of being parsed.
                                                    UnknownNode(null, @":RackNeedleStroke");
                                                }
                                        }
                                        else {
                                            UnknownNode(null, @":RackNeedleStroke");
                                        }
                                        Reader.MoveToContent();
                                        CheckReaderCount(ref whileIterations1, ref readerCount1);
                                    }
                                    ReadEndElement();
                                }
                            }
                        }
                        else {
                            UnknownNode((object)o, @":NeedleStrokeData");
                        }
                }
                else {
                    UnknownNode((object)o, @":NeedleStrokeData");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one RackNeedleStroke with the same two Int32 children, RackCode and NeedleStroke,
        /// and the same first-value-wins rule for repeats.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke Read7_RackNeedleStroke(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (((object)(xsiType) != (object)(null)) && ((object)(xsiType.Name) != (object)(id46_RackNeedleStroke) || (object)(xsiType.Namespace) != (object)(id2_Item)))
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke o = new Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing item keeps both values at their constructor defaults and is still
            // added to the list.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)(id43_RackCode) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RackCode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)(id44_NeedleStroke) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@NeedleStroke = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, @":RackCode, :NeedleStroke");
                    }
                }
                else {
                    UnknownNode((object)o, @":RackCode, :NeedleStroke");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps element text to EnumInjectionType by exact, case-sensitive match. "Direct" and
        /// "Loop" are accepted; any other text, including "" or "loop", throws through
        /// CreateUnknownConstantException.
        /// </summary>
        Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.EnumInjectionType Read6_EnumInjectionType(string s) {
            switch (s) {
                case @"Direct": return Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.EnumInjectionType.@Direct;
                case @"Loop": return Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.EnumInjectionType.@Loop;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.EnumInjectionType));
            }
        }
        
        /// <summary>
        /// Maps the RackChanger_Model text, where "RackChanger" is the only value accepted.
        /// </summary>
        Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.RackChangerType Read5_RackChangerType(string s) {
            switch (s) {
                case @"RackChanger": return Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.RackChangerType.@RackChanger;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.Autosampler.ConfigData.RackChangerType));
            }
        }
        
        /// <summary>
        /// Maps Model text to EnumSamplerType. "Unknown" is an accepted constant in its own right,
        /// so an unrecognised model name throws rather than falling back to it.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType Read4_EnumSamplerType(string s) {
            switch (s) {
                case @"Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@Unknown;
                case @"SIL30AC": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@SIL30AC;
                case @"SIL30ACMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@SIL30ACMP;
                case @"SIL20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@SIL20A;
                case @"SIL20AC": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.@SIL20AC;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType));
            }
        }
        
        /// <summary>
        /// Reads the connection details block. All five children are optional, each is taken at
        /// most once, and they may appear in any order.
        /// </summary>
        Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (((object)(xsiType) != (object)(null)) && ((object)(xsiType.Name) != (object)(id8_ConnectionInfo) || (object)(xsiType.Namespace) != (object)(id2_Item)))
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.DataHelper.ConnectionInfo o = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            // Indexes 0 to 4 follow Address, Details, SharedPort, SubAddress and Type in the
            // branches below.
            bool[] paramsRead = new bool[5];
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
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)(id47_Address) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)(id48_Details) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)(Reader.LocalName) == (object)(id49_SharedPort) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // SharedPort is the only non-string member here and follows the
                        // XmlConvert.ToBoolean rules: "1" or "true" give true.
                        o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)(Reader.LocalName) == (object)(id50_SubAddress) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)(Reader.LocalName) == (object)(id6_Type) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Type = Reader.ReadElementString();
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
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps ConfigData.Type text to EnumComponentID. There are fourteen exact, case-sensitive
        /// names, and everything else throws.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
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
        
        /// <summary>
        /// Left empty: no read callbacks are registered for any type.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Interns every element, attribute, type and namespace name used above into the reader's
        /// NameTable. The base class must call this before any Read method, since the name matches
        /// compare references, and a null field would never match a node name.
        /// </summary>
        protected override void InitIDs() {
            id15_RackChanger_Model = Reader.NameTable.Add(@"RackChanger_Model");
            id20_Item = Reader.NameTable.Add(@"SynchronizeInjectionWithExternalInput");
            id33_SystemCheck_Injections = Reader.NameTable.Add(@"SystemCheck_Injections");
            id18_RackChanger_ROMVersion = Reader.NameTable.Add(@"RackChanger_ROMVersion");
            id31_StackC_NeedleStrokeTable = Reader.NameTable.Add(@"StackC_NeedleStrokeTable");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id44_NeedleStroke = Reader.NameTable.Add(@"NeedleStroke");
            id32_StackD_NeedleStrokeTable = Reader.NameTable.Add(@"StackD_NeedleStrokeTable");
            id16_RackChanger_ModelName = Reader.NameTable.Add(@"RackChanger_ModelName");
            id9_Model = Reader.NameTable.Add(@"Model");
            id26_RackOrder = Reader.NameTable.Add(@"RackOrder");
            id34_Item = Reader.NameTable.Add(@"SystemCheck_HighPressureValveRotations");
            id50_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id45_NeedleStrokeRackData = Reader.NameTable.Add(@"NeedleStrokeRackData");
            id48_Details = Reader.NameTable.Add(@"Details");
            id6_Type = Reader.NameTable.Add(@"Type");
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id36_Item = Reader.NameTable.Add(@"SystemCheck_LowPressureValveRotations");
            id25_MTPWellType = Reader.NameTable.Add(@"MTPWellType");
            id12_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id43_RackCode = Reader.NameTable.Add(@"RackCode");
            // id2_Item is the namespace string that every element, attribute and xsi:type check
            // above compares against.
            id2_Item = Reader.NameTable.Add(@"");
            id28_NeedleStrokeTable = Reader.NameTable.Add(@"NeedleStrokeTable");
            id13_UnitID = Reader.NameTable.Add(@"UnitID");
            id42_StackNeedleStroke = Reader.NameTable.Add(@"StackNeedleStroke");
            id4_Version = Reader.NameTable.Add(@"Version");
            id49_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id46_RackNeedleStroke = Reader.NameTable.Add(@"RackNeedleStroke");
            id38_Item = Reader.NameTable.Add(@"SystemCheck_RinsePumpOperatingTime");
            id40_NeedleStrokeStackData = Reader.NameTable.Add(@"NeedleStrokeStackData");
            id39_Attribute_RackChangerInstalled = Reader.NameTable.Add(@"Attribute_RackChangerInstalled");
            id14_UseRackChanger = Reader.NameTable.Add(@"UseRackChanger");
            id30_StackB_NeedleStrokeTable = Reader.NameTable.Add(@"StackB_NeedleStrokeTable");
            id17_RackChanger_SerialNumber = Reader.NameTable.Add(@"RackChanger_SerialNumber");
            id10_ModelName = Reader.NameTable.Add(@"ModelName");
            id1_SamplerConfig = Reader.NameTable.Add(@"SamplerConfig");
            id23_ValveLoopVolume = Reader.NameTable.Add(@"ValveLoopVolume");
            id19_RackChanger_UnitID = Reader.NameTable.Add(@"RackChanger_UnitID");
            id29_StackA_NeedleStrokeTable = Reader.NameTable.Add(@"StackA_NeedleStrokeTable");
            id24_NeedleLoopVolume = Reader.NameTable.Add(@"NeedleLoopVolume");
            id21_InjectionType = Reader.NameTable.Add(@"InjectionType");
            id11_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id37_Item = Reader.NameTable.Add(@"SystemCheck_LowPressureValveStatorUsed");
            // NeedleStrokeData is a single interned string shared by the rack and stack readers,
            // which is why both wrapper checks use id41_NeedleStrokeData.
            id41_NeedleStrokeData = Reader.NameTable.Add(@"NeedleStrokeData");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id35_Item = Reader.NameTable.Add(@"SystemCheck_HighPressureValveStatorUsed");
            id47_Address = Reader.NameTable.Add(@"Address");
            id22_MaximumInjectionVolume = Reader.NameTable.Add(@"MaximumInjectionVolume");
            id27_RinsePumpOption = Reader.NameTable.Add(@"RinsePumpOption");
        }
    }
}
