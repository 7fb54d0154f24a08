/*
 * Reads an XML document whose root element is OvenConfig into a ConfigData object, and exposes
 * that reader and a matching writer class through the XmlSerializer base classes. Read8_OvenConfig
 * checks the root, then Read7_ConfigData fills the object from a Version attribute and its child
 * elements. It hands the nested ConnectionInfo element to Read3_ConnectionInfo and enum text to
 * the Read1, Read4, Read5 and Read6 mapping methods. Every name test compares strings by reference
 * against fields that InitIDs fills from the reader's name table, so InitIDs must run before any
 * Read method. ConfigDataSerializer routes Deserialize to this reader, and XmlSerializerContract
 * maps the ConfigData type and its key string to that serializer and to its read and write method
 * names.
 */
namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.ConfigData {
    using System.Xml.Serialization;
    using System;


    /// <summary>
    /// The XmlSerializationReader base class supplies Reader, the name-table setup through InitIDs,
    /// UnknownNode and the exception helpers used below, and it calls InitIDs during its
    /// initialisation before Deserialize runs a Read method.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each id field holds the name-table instance of one element, attribute, type or namespace
        /// name. XmlReader returns LocalName and NamespaceURI from that same table, so the (object)
        /// casts below compare references. A field that InitIDs leaves unset stays null and never
        /// matches, so its element would silently fall through to UnknownNode.
        /// </summary>
        private string id23_UseColumnSettings;
        private string id20_ValveR_Model;
        private string id3_ConfigData;
        private string id21_ValveR_SerialNumber;
        private string id18_ValveL_UnitID;
        private string id15_ValveL_Installed;
        private string id11_ModulePort;
        private string id9_Model;
        private string id33_Details;
        private string id6_Type;
        private string id8_ConnectionInfo;
        private string id35_SubAddress;
        private string id13_ROMVersion;
        private string id28_Column5_Nickname;
        private string id5_DemoMode;
        private string id27_Column4_Nickname;
        private string id31_Item;
        private string id14_UnitID;
        private string id34_SharedPort;
        private string id4_Version;
        private string id26_Column3_Nickname;
        private string id19_ValveR_Installed;
        private string id1_OvenConfig;
        private string id25_Column2_Nickname;
        private string id29_Column6_Nickname;
        private string id22_ValveR_UnitID;
        private string id10_ModelName;
        /// <summary>
        /// This is the namespace atom that every comparison checks beside the local name, for
        /// elements, the Version attribute and xsi:type names alike.
        /// </summary>
        private string id2_Item;
        private string id24_Column1_Nickname;
        private string id17_ValveL_SerialNumber;
        private string id12_SerialNumber;
        private string id7_HasDeviceConfig;
        private string id16_ValveL_Model;
        /// <summary>
        /// id30_Item and id31_Item hold the two SystemCheck rotation element names, and their field
        /// names do not say which is which. InitIDs sets id30_Item to the ValveL name and id31_Item
        /// to the ValveR name.
        /// </summary>
        private string id30_Item;
        private string id32_Address;

        /// <summary>
        /// This is the entry point that Deserialize calls. MoveToContent skips the XML declaration,
        /// whitespace and comments to reach the first content node. An element with another name or
        /// namespace throws. A node that is not an element, such as the end of an empty stream,
        /// goes to UnknownNode, and the method then returns null.
        /// </summary>
        public object Read8_OvenConfig() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object)Reader.LocalName == (object)id1_OvenConfig) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    // isNullable is true, so xsi:nil="true" on the root yields null. checkType is
                    // true, so any xsi:type on the root is validated.
                    o = Read7_ConfigData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":OvenConfig");
            }
            return (object)o;
        }

        /// <summary>
        /// Reads one ConfigData element in a fixed order: first xsi:type and xsi:nil, then its
        /// attributes, then its children up to the matching end tag. Any property that has no
        /// element keeps the value the ConfigData constructor gave it.
        /// </summary>
        global::Calvetix.BELRARO.CBM20A.Oven.ConfigData Read7_ConfigData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // The element is accepted when it has no xsi:type, or when xsi:type names
                // ConfigData in the id2_Item namespace. Any other type name throws, because this
                // reader maps no other type.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_ConfigData && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            // ReadNull has already consumed the nil element at this point, so returning null
            // leaves the reader past it.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.Oven.ConfigData o = new global::Calvetix.BELRARO.CBM20A.Oven.ConfigData();
            // Each flag marks one mapped member as already read: index 0 is the Version attribute,
            // and 1 to 27 are the child elements in the order they are tested below. Once a flag
            // is set, a repeated element fails its branch and goes to UnknownNode, so the first
            // value wins.
            bool[] paramsRead = new bool[28];
            // Version is the only mapped attribute. xmlns declarations are passed over, and any
            // other attribute is reported through UnknownNode without being assigned.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToInt32 throws FormatException on text that is not an integer. It
                    // throws OverflowException on values outside the Int32 range, for example
                    // "2147483648".
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, @":Version");
                }
            }
            // MoveToElement moves the reader back from the last attribute to the element itself,
            // so that IsEmptyElement and ReadStartElement test the element and not an attribute.
            Reader.MoveToElement();
            // A self-closing OvenConfig has no children. Skip moves past it, and the object is
            // returned with at most Version set.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // ReadStartElement consumes the start tag. MoveToContent then skips whitespace and
            // comments before the first child.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations0 and readerCount0 feed CheckReaderCount at the end of each pass. It
            // detects a pass in which the reader did not move forward, so malformed input cannot
            // keep this loop running forever.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop ends at the parent's end tag or when the reader has nothing left (None).
            // Every pass tests all branches, so the children may appear in any order.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_DemoMode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts only true, false, 1 and 0, with surrounding
                        // whitespace allowed. Any other text, for example "True", throws
                        // FormatException. The same rule applies to every boolean element below.
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Here Type is an enum parsed by Read1_EnumComponentID. The element with
                        // the same name inside ConnectionInfo is stored as plain text instead.
                        o.Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_HasDeviceConfig) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_ConnectionInfo) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // isNullable is false, so ReadNull is not called for this nested element,
                        // and a ConnectionInfo element that is present always yields an object.
                        o.ConnectionInfo = Read3_ConnectionInfo(false, true);
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_Model) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The Model text must match an EnumOvenType name exactly, or
                        // Read4_EnumOvenType throws.
                        o.Model = Read4_EnumOvenType(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id10_ModelName) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the element's text content. An empty ModelName
                        // element gives String.Empty, not null. The same holds for every string
                        // property below.
                        o.ModelName = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_ModulePort) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ModulePort = Read5_EnumModulePort(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id12_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SerialNumber = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id13_ROMVersion) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ROMVersion = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id14_UnitID) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.UnitID = Reader.ReadElementString();
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id15_ValveL_Installed) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ValveL_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id16_ValveL_Model) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ValveL_Model and ValveR_Model both go through Read6_EnumOvenValveType,
                        // so the two valves accept the same four names.
                        o.ValveL_Model = Read6_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id17_ValveL_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ValveL_SerialNumber = Reader.ReadElementString();
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id18_ValveL_UnitID) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ValveL_UnitID = Reader.ReadElementString();
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id19_ValveR_Installed) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ValveR_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id20_ValveR_Model) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ValveR_Model = Read6_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id21_ValveR_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ValveR_SerialNumber = Reader.ReadElementString();
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id22_ValveR_UnitID) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ValveR_UnitID = Reader.ReadElementString();
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id23_UseColumnSettings) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.UseColumnSettings = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id24_Column1_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column1_Nickname = Reader.ReadElementString();
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id25_Column2_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column2_Nickname = Reader.ReadElementString();
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id26_Column3_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column3_Nickname = Reader.ReadElementString();
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)Reader.LocalName == (object)id27_Column4_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column4_Nickname = Reader.ReadElementString();
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id28_Column5_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column5_Nickname = Reader.ReadElementString();
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)Reader.LocalName == (object)id29_Column6_Nickname) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Column6_Nickname = Reader.ReadElementString();
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)Reader.LocalName == (object)id30_Item) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The two rotation counts follow the same ToInt32 rules as Version.
                        o.SystemCheck_RotaryValveL_Rotations = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object)Reader.LocalName == (object)id31_Item) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SystemCheck_RotaryValveR_Rotations = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else {
                        // This branch receives an element that no branch maps, or a mapped element
                        // that was already read. UnknownNode gets the object and the list of
                        // expected names so that it can report the node.
                        UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :ValveL_Installed, :ValveL_Model, :ValveL_SerialNumber, :ValveL_UnitID, :ValveR_Installed, :ValveR_Model, :ValveR_SerialNumber, :ValveR_UnitID, :UseColumnSettings, :Column1_Nickname, :Column2_Nickname, :Column3_Nickname, :Column4_Nickname, :Column5_Nickname, :Column6_Nickname, :SystemCheck_RotaryValveL_Rotations, :SystemCheck_RotaryValveR_Rotations");
                    }
                }
                else {
                    // Content between children that is not an element, such as stray text, is
                    // reported the same way.
                    UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :ValveL_Installed, :ValveL_Model, :ValveL_SerialNumber, :ValveL_UnitID, :ValveR_Installed, :ValveR_Model, :ValveR_SerialNumber, :ValveR_UnitID, :UseColumnSettings, :Column1_Nickname, :Column2_Nickname, :Column3_Nickname, :Column4_Nickname, :Column5_Nickname, :Column6_Nickname, :SystemCheck_RotaryValveL_Rotations, :SystemCheck_RotaryValveR_Rotations");
                }
                // MoveToContent skips whitespace after each child, so the loop condition sees the
                // next element or the parent's end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // ReadEndElement consumes the OvenConfig end tag, leaving the reader positioned after
            // the whole element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Valve model text must match a member name exactly and case-sensitively. Any other text,
        /// for example "fcv12ah", throws through CreateUnknownConstantException.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType Read6_EnumOvenValveType(string s) {
            switch (s) {
                case @"None": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.None;
                case @"FCV12AH": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH;
                case @"FCV14AH": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV14AH;
                case @"FCV32AH": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV32AH;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType));
            }
        }

        /// <summary>
        /// Only the four letters A, B, C and D are accepted, in upper case.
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
        /// "Unknown" is an accepted literal here, not a fallback: any text that is not listed still
        /// throws.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType Read4_EnumOvenType(string s) {
            switch (s) {
                case @"Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.Unknown;
                case @"CTO30A": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30A;
                case @"CTO30AS": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30AS;
                case @"CTO20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20A;
                case @"CTO20AC": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20AC;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType));
            }
        }

        /// <summary>
        /// Reads the nested ConnectionInfo element with the same steps as Read7_ConfigData. It maps
        /// no attributes, so every attribute except xmlns declarations goes to UnknownNode.
        /// </summary>
        Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // The xsi:type check compares against id8_ConnectionInfo, the same atom that
                // Read7_ConfigData uses as this element's name.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id8_ConnectionInfo && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.DataHelper.ConnectionInfo o = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            // Indices 0 to 4 stand for Address, Details, SharedPort, SubAddress and Type, in the
            // order they are tested below, with the same first-value-wins rule.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty ConnectionInfo element returns an object with only constructor defaults.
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
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id32_Address) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id33_Details) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id34_SharedPort) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // SharedPort follows the same XmlConvert.ToBoolean rules as the ConfigData
                        // booleans.
                        o.SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id35_SubAddress) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id6_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // This branch reuses the id6_Type atom from ConfigData. Which branch
                        // handles a Type element depends only on the method that is reading it,
                        // and here the value stays a raw string.
                        o.Type = Reader.ReadElementString();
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
                // The nested loop keeps its own counters, separate from the outer loop's, because
                // the outer pass is still in progress while this loop runs.
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // ReadEndElement consumes the ConnectionInfo end tag, leaving the reader at the next
            // sibling for the outer loop's MoveToContent.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Component names follow the same exact-match rule, with fourteen accepted names. Any
        /// other text throws.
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
        /// No callbacks are registered, because every type in this document is read by the explicit
        /// methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Each Add returns the name table's stored instance for that string, and that instance is
        /// what the reference comparisons test against. A new mapped element needs both a field set
        /// here and a reader branch that compares against that field.
        /// </summary>
        protected override void InitIDs() {
            id23_UseColumnSettings = Reader.NameTable.Add(@"UseColumnSettings");
            id20_ValveR_Model = Reader.NameTable.Add(@"ValveR_Model");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id21_ValveR_SerialNumber = Reader.NameTable.Add(@"ValveR_SerialNumber");
            id18_ValveL_UnitID = Reader.NameTable.Add(@"ValveL_UnitID");
            id15_ValveL_Installed = Reader.NameTable.Add(@"ValveL_Installed");
            id11_ModulePort = Reader.NameTable.Add(@"ModulePort");
            id9_Model = Reader.NameTable.Add(@"Model");
            id33_Details = Reader.NameTable.Add(@"Details");
            id6_Type = Reader.NameTable.Add(@"Type");
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id35_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id13_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id28_Column5_Nickname = Reader.NameTable.Add(@"Column5_Nickname");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id27_Column4_Nickname = Reader.NameTable.Add(@"Column4_Nickname");
            id31_Item = Reader.NameTable.Add(@"SystemCheck_RotaryValveR_Rotations");
            id14_UnitID = Reader.NameTable.Add(@"UnitID");
            id34_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id4_Version = Reader.NameTable.Add(@"Version");
            id26_Column3_Nickname = Reader.NameTable.Add(@"Column3_Nickname");
            id19_ValveR_Installed = Reader.NameTable.Add(@"ValveR_Installed");
            id1_OvenConfig = Reader.NameTable.Add(@"OvenConfig");
            id25_Column2_Nickname = Reader.NameTable.Add(@"Column2_Nickname");
            id29_Column6_Nickname = Reader.NameTable.Add(@"Column6_Nickname");
            id22_ValveR_UnitID = Reader.NameTable.Add(@"ValveR_UnitID");
            id10_ModelName = Reader.NameTable.Add(@"ModelName");
            // This is the namespace atom compared beside every local name and every xsi:type name.
            id2_Item = Reader.NameTable.Add(@"");
            id24_Column1_Nickname = Reader.NameTable.Add(@"Column1_Nickname");
            id17_ValveL_SerialNumber = Reader.NameTable.Add(@"ValveL_SerialNumber");
            id12_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id16_ValveL_Model = Reader.NameTable.Add(@"ValveL_Model");
            // id30_Item holds the ValveL name, and id31_Item, set above, holds the ValveR name.
            id30_Item = Reader.NameTable.Add(@"SystemCheck_RotaryValveL_Rotations");
            id32_Address = Reader.NameTable.Add(@"Address");
        }
    }

    /// <summary>
    /// Pairs this reader class with the writer class. Each Create call returns a new instance, so
    /// no reader state or id fields carry over from one operation to the next.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderConfigData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConfigData();
        }
    }

    public sealed class ConfigDataSerializer : XmlSerializer1 {

        /// <summary>
        /// IsStartElement first calls MoveToContent, then tests for an OvenConfig start tag with
        /// the namespace given here. For any other root it returns false without reading past the
        /// leading non-content nodes.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"OvenConfig", @"");
        }

        /// <summary>
        /// The cast assumes the writer came from CreateWriter. A writer of any other type throws
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)writer).Write8_OvenConfig(objectToSerialize);
        }

        /// <summary>
        /// Returns the ConfigData, or null when the root carries xsi:nil or is not an element.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)reader).Read8_OvenConfig();
        }
    }

    /// <summary>
    /// Publishes this serializer to the XmlSerializer machinery, looked up either by the ConfigData
    /// type or by the key string used in the three tables below.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Each access to Reader or Writer creates a new instance, so callers should keep the
        /// result instead of reading the property again.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderConfigData(); } }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterConfigData(); } }

        /// <summary>
        /// This field caches the table built on first access. It stays null until ReadMethods is
        /// read.
        /// </summary>
        global::System.Collections.Hashtable readMethods = null;

        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if (readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The same key string appears in ReadMethods, WriteMethods and
                    // TypedSerializers, and it must stay identical in all three for lookups by key
                    // to agree.
                    _tmp[@"Calvetix.BELRARO.CBM20A.Oven.ConfigData::OvenConfig:True:"] = @"Read8_OvenConfig";
                    // The second null check keeps whichever table was stored first, so once the
                    // field is set the property always returns that same table.
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        global::System.Collections.Hashtable writeMethods = null;

        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // This maps the shared key to the name of the writer method that
                    // ConfigDataSerializer.Serialize calls.
                    _tmp[@"Calvetix.BELRARO.CBM20A.Oven.ConfigData::OvenConfig:True:"] = @"Write8_OvenConfig";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        global::System.Collections.Hashtable typedSerializers = null;

        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Hashtable.Add throws on a duplicate key, unlike the indexer used in the
                    // other two tables. The stored ConfigDataSerializer is one shared instance for
                    // lookups by key, whereas GetSerializer creates a new one on each call.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Oven.ConfigData::OvenConfig:True:", new Calvetix.BELRARO.CBM20A.Oven.Serializers.ConfigData.ConfigDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// The test is type equality, so a subclass of ConfigData returns false.
        /// </summary>
        public override global::System.Boolean CanSerialize(global::System.Type type) {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.Oven.ConfigData)) return true;
            return false;
        }

        /// <summary>
        /// Returns a new ConfigDataSerializer for ConfigData and null for any other type, matching
        /// CanSerialize.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.Oven.ConfigData)) return new Calvetix.BELRARO.CBM20A.Oven.Serializers.ConfigData.ConfigDataSerializer();
            return null;
        }
    }
}
