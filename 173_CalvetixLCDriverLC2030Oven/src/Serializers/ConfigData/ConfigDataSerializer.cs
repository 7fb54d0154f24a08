/*
 * Reads a CombinedOvenConfig XML document into an oven ConfigData object and gives that reader,
 * along with a matching writer, to XmlSerializer. Reading enters at Read9_CombinedOvenConfig,
 * which checks the root element and passes control to Read8_ConfigData. That method fills the
 * Version attribute and up to twenty-one child elements, sending the nested ConnectionInfo element
 * to Read4_ConnectionInfo and enum-valued text to the ReadN_Enum converters. Every name check
 * compares against string instances that InitIDs adds to the reader's NameTable, so InitIDs must
 * have run on the same reader before any Read method. ConfigDataSerializer and
 * XmlSerializerContract route XmlSerializer calls for ConfigData to these methods.
 */
namespace Calvetix.LCDriver.LC2030.Oven.Serializers.ConfigData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using System.Xml.Schema;
    using System.Windows.Forms;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    
    
    /// <summary>
    /// Element and attribute names are matched by reference, not by content. Each id field holds
    /// the NameTable instance of a name, and XmlReader returns LocalName and NamespaceURI from that
    /// same table, so equal names are the same object. While a field is still null, every test
    /// against it fails.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// These fields are set only in InitIDs. id2_Item is the namespace that every matched
        /// element, attribute and xsi:type name must carry.
        /// </summary>
        private string id10_ConnectionInfo;
        private string id27_Details;
        private string id12_ModelName;
        private string id20_Column2_Nickname;
        private string id18_UseColumnSettings;
        private string id9_HasDeviceConfig;
        private string id22_Column4_Nickname;
        private string id11_Model;
        private string id8_Type;
        private string id1_CombinedOvenConfig;
        private string id23_Column5_Nickname;
        private string id29_SubAddress;
        private string id4_Version;
        private string id24_Column6_Nickname;
        private string id19_Column1_Nickname;
        private string id15_Valve_Installed;
        private string id3_ConfigData;
        private string id17_Valve_SerialNumber;
        private string id13_ModelShortName;
        private string id5_SerialNumber;
        private string id21_Column3_Nickname;
        private string id2_Item;
        private string id26_Address;
        private string id28_SharedPort;
        private string id16_Valve_Type;
        private string id25_Item;
        private string id7_DemoMode;
        private string id14_ModulePort;
        private string id6_ROMVersion;
        
        /// <summary>
        /// Used by ConfigDataSerializer.Deserialize. MoveToContent skips leading whitespace,
        /// comments and the XML declaration, and the root must then be CombinedOvenConfig in the
        /// id2_Item namespace. Any other root element throws. If no element is reached, the node
        /// goes to UnknownNode and null is returned.
        /// </summary>
        public object Read9_CombinedOvenConfig() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object)Reader.LocalName == (object)id1_CombinedOvenConfig) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    // Both flags are true, so a root marked xsi:nil yields null and an xsi:type
                    // naming anything other than ConfigData throws.
                    o = Read8_ConfigData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":CombinedOvenConfig");
            }
            return (object)o;
        }
        
        Calvetix.LCDriver.LC2030.Oven.ConfigData Read8_ConfigData(bool isNullable, bool checkType) {
            // GetXsiType is called only when checkType is set. A missing xsi:type attribute gives
            // null, which the check below accepts.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // The check passes when there is no xsi:type, or when it names ConfigData in the
            // id2_Item namespace. Anything else, for example xsi:type="StatusData", throws before
            // an object is created.
            if (checkType 
                        && !(((object)xsiType == null) 
                        || ((object)xsiType.Name == (object)id3_ConfigData 
                        && (object)xsiType.Namespace == (object)id2_Item))) {
                throw CreateUnknownTypeException(xsiType);
            }
            // For a nil element, ReadNull has already moved the reader past it, so returning null
            // here leaves the caller correctly positioned.
            if (isNull) return null;
            Calvetix.LCDriver.LC2030.Oven.ConfigData o;
            o = new Calvetix.LCDriver.LC2030.Oven.ConfigData();
            // One flag per member. Index 2 is the Version attribute, and the other twenty-one
            // indices are the child elements in the order tested below. A set flag makes a
            // repeated element, such as a second SerialNumber, miss its branch and go to
            // UnknownNode, so the first value is kept.
            bool[] paramsRead = new bool[22];
            // Version is the only mapped attribute. xmlns declarations are passed over without a
            // report, and any other attribute goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    // ToInt32 throws on text that is not a 32-bit integer, for example
                    // Version="1.5" or Version="3000000000".
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[2] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(o, @":Version");
                }
            }
            // The attribute loop leaves the reader on an attribute, so it must return to the
            // element before IsEmptyElement means anything.
            Reader.MoveToElement();
            // A self-closing root yields an object with constructor defaults plus any Version read
            // above. Skip moves past it, and no end tag is read.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The two counters let CheckReaderCount, at the bottom of the loop, notice an
            // iteration that did not move the reader.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Children may appear in any order. The loop stops at this element's end tag or at the
            // end of input.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id5_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString reads a text-only element and moves past its end tag.
                        // A child element nested inside it makes the call throw.
                        o.SerialNumber = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id6_ROMVersion) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ROMVersion = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_DemoMode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0 with surrounding
                        // whitespace. Any other text, including True, throws.
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The whole element text goes to Read3_EnumComponentID, which needs an
                        // exact name match.
                        o.Type = Read3_EnumComponentID(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_HasDeviceConfig) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id10_ConnectionInfo) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // isNullable is false, so xsi:nil on ConnectionInfo is not honoured.
                        // Read4_ConnectionInfo consumes the element through its end tag.
                        o.ConnectionInfo = Read4_ConnectionInfo(false, true);
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_Model) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Model = Read5_EnumIntegratedLCModel(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id12_ModelName) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ModelName = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id13_ModelShortName) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ModelShortName = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id14_ModulePort) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ModulePort = Read6_EnumModulePort(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id15_Valve_Installed) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Valve_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id16_Valve_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Valve_Type = Read7_EnumOvenValvePositionType(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id17_Valve_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Valve_SerialNumber = Reader.ReadElementString();
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id18_UseColumnSettings) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.UseColumnSettings = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id19_Column1_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column1_Nickname = Reader.ReadElementString();
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id20_Column2_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column2_Nickname = Reader.ReadElementString();
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id21_Column3_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column3_Nickname = Reader.ReadElementString();
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id22_Column4_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column4_Nickname = Reader.ReadElementString();
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id23_Column5_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column5_Nickname = Reader.ReadElementString();
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id24_Column6_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column6_Nickname = Reader.ReadElementString();
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id25_Item) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // id25_Item holds the SystemCheck_RotaryValveRotations name. The value
                        // must fit a 32-bit integer, or ToInt32 throws.
                        o.SystemCheck_RotaryValveRotations = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else {
                        // An element that is unrecognised, or whose flag is already set, goes to
                        // UnknownNode with this list of expected names. It is skipped and reading
                        // goes on with the next sibling.
                        UnknownNode(o, @":SerialNumber, :ROMVersion, :DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModelShortName, :ModulePort, :Valve_Installed, :Valve_Type, :Valve_SerialNumber, :UseColumnSettings, :Column1_Nickname, :Column2_Nickname, :Column3_Nickname, :Column4_Nickname, :Column5_Nickname, :Column6_Nickname, :SystemCheck_RotaryValveRotations");
                    }
                }
                else {
                    // Non-element content between the children, such as stray text, is also passed
                    // to UnknownNode.
                    UnknownNode(o, @":SerialNumber, :ROMVersion, :DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModelShortName, :ModulePort, :Valve_Installed, :Valve_Type, :Valve_SerialNumber, :UseColumnSettings, :Column1_Nickname, :Column2_Nickname, :Column3_Nickname, :Column4_Nickname, :Column5_Nickname, :Column6_Nickname, :SystemCheck_RotaryValveRotations");
                }
                Reader.MoveToContent();
                // Passes both counters by ref so the base class can update the iteration count and
                // the reader position for the next pass.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes this element's end tag so the caller resumes after it.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps element text to the valve type by exact, case-sensitive name. Text such as
        /// sixpositionvalve or SixPosition throws through CreateUnknownConstantException.
        /// </summary>
        Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType Read7_EnumOvenValvePositionType(string s) {
            switch (s) {
                case @"None": return Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType.None;
                case @"TwoPositionValve": return Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType.TwoPositionValve;
                case @"SixPositionValve": return Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType.SixPositionValve;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType));
            }
        }
        
        /// <summary>
        /// Only the four capital letters listed are accepted. A lower-case a throws.
        /// </summary>
        Calvetix.LCDriver.CommonData.EnumModulePort Read6_EnumModulePort(string s) {
            switch (s) {
                case @"A": return Calvetix.LCDriver.CommonData.EnumModulePort.A;
                case @"B": return Calvetix.LCDriver.CommonData.EnumModulePort.B;
                case @"C": return Calvetix.LCDriver.CommonData.EnumModulePort.C;
                case @"D": return Calvetix.LCDriver.CommonData.EnumModulePort.D;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumModulePort));
            }
        }
        
        /// <summary>
        /// Exact-name lookup. Text that is not spelled exactly as one of the cases listed here
        /// throws, so a model name written in another case or with spaces cannot be read.
        /// </summary>
        Calvetix.LCDriver.CommonData.EnumIntegratedLCModel Read5_EnumIntegratedLCModel(string s) {
            switch (s) {
                case @"Unknown": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown;
                case @"LC2030": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030;
                case @"LC2030C": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C;
                case @"LC2030C3D": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D;
                case @"LC2040C": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C;
                case @"LC2040C3D": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D;
                case @"LC2030CS": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS;
                case @"LC2030CLT": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT;
                case @"LC2040CLT": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT;
                case @"LC2040CMT": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT;
                case @"LC2040C3DMT": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT;
                case @"LC2030Plus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus;
                case @"LC2030CPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus;
                case @"LC2030C3DPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus;
                case @"LC2040CPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus;
                case @"LC2040C3DPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus;
                case @"LC2030CLTPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus;
                case @"LC2040CLTPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus;
                case @"LC2040CMTPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus;
                case @"LC2040C3DMTPlus": return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumIntegratedLCModel));
            }
        }
        
        /// <summary>
        /// Follows the same pattern as Read8_ConfigData for the nested connection element, but with
        /// five children and no mapped attribute. Its Type child is kept as plain text, while the
        /// ConfigData Type child is converted to an enum, even though both are matched through
        /// id8_Type.
        /// </summary>
        Calvetix.LCDriver.DataHelper.ConnectionInfo Read4_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (checkType 
                        && !(((object)xsiType == null) 
                        || ((object)xsiType.Name == (object)id10_ConnectionInfo 
                        && (object)xsiType.Namespace == (object)id2_Item))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.DataHelper.ConnectionInfo o;
            o = new Calvetix.LCDriver.DataHelper.ConnectionInfo();
            // Five flags, one per child element in the order tested below. A repeated child is
            // sent to UnknownNode.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                // Every attribute other than an xmlns declaration is reported as unknown and
                // otherwise ignored.
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(o);
                }
            }
            Reader.MoveToElement();
            // An empty ConnectionInfo element gives an object with default members.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id26_Address) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id27_Details) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id28_SharedPort) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // SharedPort follows the same boolean rule: true, false, 1 or 0, and
                        // anything else throws.
                        o.SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id29_SubAddress) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else {
                        UnknownNode(o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else {
                    UnknownNode(o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the ConnectionInfo end tag so Read8_ConfigData continues with the next
            // sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Exact-name mapping for the ConfigData Type element. A name outside this list, including
        /// oven in lower case, throws.
        /// </summary>
        Calvetix.LCDriver.CommonData.EnumComponentID Read3_EnumComponentID(string s) {
            switch (s) {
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
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds each name to the reader's NameTable and keeps the returned instance for the
        /// reference comparisons in the Read methods. The literals here are the exact element,
        /// attribute and type names the XML must use. A name spelled differently here would make
        /// its element land in UnknownNode.
        /// </summary>
        protected override void InitIDs() {
            id10_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id27_Details = Reader.NameTable.Add(@"Details");
            id12_ModelName = Reader.NameTable.Add(@"ModelName");
            id20_Column2_Nickname = Reader.NameTable.Add(@"Column2_Nickname");
            id18_UseColumnSettings = Reader.NameTable.Add(@"UseColumnSettings");
            id9_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id22_Column4_Nickname = Reader.NameTable.Add(@"Column4_Nickname");
            id11_Model = Reader.NameTable.Add(@"Model");
            id8_Type = Reader.NameTable.Add(@"Type");
            id1_CombinedOvenConfig = Reader.NameTable.Add(@"CombinedOvenConfig");
            id23_Column5_Nickname = Reader.NameTable.Add(@"Column5_Nickname");
            id29_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id4_Version = Reader.NameTable.Add(@"Version");
            id24_Column6_Nickname = Reader.NameTable.Add(@"Column6_Nickname");
            id19_Column1_Nickname = Reader.NameTable.Add(@"Column1_Nickname");
            id15_Valve_Installed = Reader.NameTable.Add(@"Valve_Installed");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id17_Valve_SerialNumber = Reader.NameTable.Add(@"Valve_SerialNumber");
            id13_ModelShortName = Reader.NameTable.Add(@"ModelShortName");
            id5_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id21_Column3_Nickname = Reader.NameTable.Add(@"Column3_Nickname");
            id2_Item = Reader.NameTable.Add(@"");
            id26_Address = Reader.NameTable.Add(@"Address");
            id28_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id16_Valve_Type = Reader.NameTable.Add(@"Valve_Type");
            id25_Item = Reader.NameTable.Add(@"SystemCheck_RotaryValveRotations");
            id7_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id14_ModulePort = Reader.NameTable.Add(@"ModulePort");
            id6_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
        }
    }
    
    /// <summary>
    /// Pairs this file's reader with XmlSerializationWriterConfigData, so the base XmlSerializer
    /// creates a matching reader and writer for each Serialize or Deserialize call.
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
    /// Serializer for the CombinedOvenConfig root. The base XmlSerializer creates the reader or
    /// writer through XmlSerializer1 and then calls Serialize or Deserialize here with it.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Looks only at the first element's name and namespace. A document that passes can
            // still fail later inside Read8_ConfigData.
            return xmlReader.IsStartElement(@"CombinedOvenConfig", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            
            ((XmlSerializationWriterConfigData)writer).Write9_CombinedOvenConfig(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // The cast depends on CreateReader having supplied XmlSerializationReaderConfigData.
            // The result is null when no root element is found.
            return ((XmlSerializationReaderConfigData)reader).Read9_CombinedOvenConfig();
        }
    }
    
    /// <summary>
    /// Lets XmlSerializer look up these methods by type. CanSerialize and GetSerializer answer only
    /// for ConfigData. The three tables map one shared key to the read method name, the write
    /// method name and a serializer instance.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Each get returns a new reader, so callers never share reader state. The Writer property
        /// below does the same.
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
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // Built on first use and stored only if the field is still null, so a table
                // already stored, for instance by another caller, is not replaced. The same rule
                // holds for the other two tables.
                if (this.readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // This key is the same string in all three tables and links the read method,
                    // the write method and the serializer.
                    _tmp[@"Calvetix.LCDriver.LC2030.Oven.ConfigData::CombinedOvenConfig:True:"] = @"Read9_CombinedOvenConfig";
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (this.writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.Oven.ConfigData::CombinedOvenConfig:True:"] = @"Write9_CombinedOvenConfig";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (this.typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add throws on a duplicate key, which cannot happen with one entry in a fresh
                    // table.
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.Oven.ConfigData::CombinedOvenConfig:True:", new ConfigDataSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            // Exact type comparison, so a class derived from ConfigData gets false.
            if ((type == typeof(Calvetix.LCDriver.LC2030.Oven.ConfigData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.LC2030.Oven.ConfigData))) {
                return new ConfigDataSerializer();
            }
            // Null for any type other than ConfigData, including derived types.
            return null;
        }
    }
}
