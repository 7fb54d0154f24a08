#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.ConfigData {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Turns SubconConfig XML into a ConfigData instance. Its state is the set of id fields, which
    /// hold name-table strings filled in by InitIDs before any Read method runs.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each id field holds the name-table copy of one element, attribute or type name. Because
        /// the reader returns names from that same table, a match can be tested with
        /// ReferenceEquals instead of a string comparison.
        /// </summary>
        private string id30_ValveB_UnitID;
        
        private string id23_ValveA_Installed;
        
        private string id33_ValveC_SerialNumber;
        
        private string id15_DegassingUnit_Model;
        
        private string id21_SolenoidValve_SerialNumber;
        
        private string id34_ValveC_UnitID;
        
        private string id3_ConfigData;
        
        private string id16_DegassingUnit_SerialNumber;
        
        private string id24_ValveA_Model;
        
        private string id9_Model;
        
        private string id5_DemoMode;
        
        private string id40_Details;
        
        private string id6_Type;
        
        private string id8_ConnectionInfo;
        
        private string id35_ValveD_Installed;
        
        private string id29_ValveB_SerialNumber;
        
        private string id27_ValveB_Installed;
        
        private string id42_SubAddress;
        
        private string id12_ROMVersion;
        
        private string id1_SubconConfig;
        
        private string id25_ValveA_SerialNumber;
        
        private string id31_ValveC_Installed;
        
        private string id26_ValveA_UnitID;
        
        private string id2_Item;
        
        private string id36_ValveD_Model;
        
        private string id13_UnitID;
        
        private string id17_DegassingUnit_UnitID;
        
        private string id41_SharedPort;
        
        private string id4_Version;
        
        private string id19_SolenoidValve_Installed;
        
        private string id28_ValveB_Model;
        
        private string id20_SolenoidValve_Model;
        
        private string id10_ModelName;
        
        private string id32_ValveC_Model;
        
        private string id18_FlowChannelValveType;
        
        private string id37_ValveD_SerialNumber;
        
        private string id38_ValveD_UnitID;
        
        private string id11_SerialNumber;
        
        private string id7_HasDeviceConfig;
        
        private string id22_SolenoidValve_UnitID;
        
        private string id14_DegassingUnit_Installed;
        
        private string id39_Address;
        
        /// <summary>
        /// Entry point used by ConfigDataSerializer.Deserialize. It returns the ConfigData read
        /// from the current root element, or null when the reader is not on an element at all.
        /// </summary>
        public object Read10_SubconConfig() {
            object o = null;
            // Skips whitespace, comments, processing instructions and the XML declaration, so a
            // document with a leading declaration still lands on its root element.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Both the local name and the namespace must match. An element with the right
                // local name in another namespace fails this test and leads to the exception
                // below.
                if (((object.ReferenceEquals(Reader.LocalName, id1_SubconConfig) == true) 
                            && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true))) {
                    // isNullable and checkType are both true here, so a root carrying
                    // xsi:nil="true" yields null, and a root whose xsi:type is not ConfigData
                    // throws.
                    o = Read9_ConfigData(true, true);
                }
                else {
                    // A root element with any other name stops the read with an exception. It is
                    // not skipped.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Reached when no element remains, for example at the end of the input. The node
                // goes to UnknownNode and the method returns the null it started with.
                UnknownNode(null, ":SubconConfig");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one ConfigData from the current element. It reads the Version attribute first and
        /// then loops over the children in any order, filling a property for each recognised name.
        /// Properties whose elements are absent keep whatever the ConfigData constructor set.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData Read9_ConfigData(bool isNullable, bool checkType) {
            // Reads xsi:type only when type checking is requested. If that attribute is missing,
            // xsiType stays null and no type check happens.
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // The type check fails when either the name or the namespace of xsi:type differs from
            // ConfigData in the namespace in id2_Item.
            if (((checkType 
                        && (xsiType != null)) 
                        && (!object.ReferenceEquals(xsiType.Name, id3_ConfigData) 
                        || !object.ReferenceEquals(xsiType.Namespace, id2_Item)))) {
                throw CreateUnknownTypeException(xsiType);
            }
            // A nil element still had its xsi:type checked above before null is returned here.
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData o = new Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData();
            // One flag per field: index 0 is the Version attribute and indexes 1 to 34 are the
            // child elements in the order tested below. A set flag makes a repeated name fall
            // through to UnknownNode, so the first occurrence wins.
            bool[] paramsRead = new bool[35];
            // Version is the only attribute that is read. xmlns declarations are passed over
            // silently, and any other attribute goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if ((!(paramsRead[0]) 
                            && ((object.ReferenceEquals(Reader.LocalName, id4_Version) == true) 
                            && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                    // XmlConvert.ToInt32 allows surrounding whitespace and a sign, so Version=" 3
                    // " gives 3. Version="3.0" throws FormatException, and a value above
                    // Int32.MaxValue throws OverflowException.
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!(IsXmlnsAttribute(Reader.Name))) {
                    UnknownNode(((object)(o)), ":Version");
                }
            }
            // Moves back from the last attribute to the element itself, so that IsEmptyElement and
            // ReadStartElement act on the element and not on an attribute.
            Reader.MoveToElement();
            // A self-closing element such as <SubconConfig Version="2"/> has no end tag. It is
            // skipped here and returned with only Version set, because the ReadEndElement call at
            // the end would otherwise find no matching end tag.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These two counters feed CheckReaderCount, which stops the loop if a pass leaves the
            // reader where it was.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop ends at this element's end tag, or at None when the input runs out before
            // that tag appears.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!(paramsRead[1]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id5_DemoMode) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", with
                        // surrounding whitespace allowed. So <DemoMode>1</DemoMode> sets true, and
                        // <DemoMode>yes</DemoMode> throws FormatException.
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if ((!(paramsRead[2]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id6_Type) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // Type is not stored as text. It goes through Read1_EnumComponentID, so
                        // only the exact component names listed there are accepted.
                        o.Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if ((!(paramsRead[3]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id7_HasDeviceConfig) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if ((!(paramsRead[4]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id8_ConnectionInfo) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // ConnectionInfo is the one nested object. It is read as not nullable, so
                        // xsi:nil on it is not honoured, but its xsi:type is still checked.
                        o.ConnectionInfo = Read3_ConnectionInfo(false, true);
                        paramsRead[4] = true;
                    }
                    else if ((!(paramsRead[5]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id9_Model) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // Model goes through Read4_EnumSubControllerType, whose matching is case
                        // sensitive: "optionboxvp" throws, while "OptionBoxVp" maps.
                        o.Model = Read4_EnumSubControllerType(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if ((!(paramsRead[6]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id10_ModelName) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // ReadElementString returns the element's text, and an empty string for
                        // <ModelName/>. It throws if the element has child elements rather than
                        // plain text.
                        o.ModelName = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if ((!(paramsRead[7]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id11_SerialNumber) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.SerialNumber = Reader.ReadElementString();
                        paramsRead[7] = true;
                    }
                    else if ((!(paramsRead[8]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id12_ROMVersion) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ROMVersion = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if ((!(paramsRead[9]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id13_UnitID) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.UnitID = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if ((!(paramsRead[10]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id14_DegassingUnit_Installed) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // The DegassingUnit_* group is Installed as a boolean, Model as an enum,
                        // and SerialNumber and UnitID as plain strings. The solenoid valve and
                        // ValveA to ValveD groups below follow the same four-part shape.
                        o.DegassingUnit_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if ((!(paramsRead[11]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id15_DegassingUnit_Model) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.DegassingUnit_Model = Read5_EnumDegassingUnitType(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if ((!(paramsRead[12]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id16_DegassingUnit_SerialNumber) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.DegassingUnit_SerialNumber = Reader.ReadElementString();
                        paramsRead[12] = true;
                    }
                    else if ((!(paramsRead[13]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id17_DegassingUnit_UnitID) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.DegassingUnit_UnitID = Reader.ReadElementString();
                        paramsRead[13] = true;
                    }
                    else if ((!(paramsRead[14]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id18_FlowChannelValveType) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // Read as a plain integer, not through an enum mapper. "12" gives 12,
                        // while "FCV12AH" throws FormatException.
                        o.FlowChannelValveType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if ((!(paramsRead[15]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id19_SolenoidValve_Installed) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.SolenoidValve_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if ((!(paramsRead[16]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id20_SolenoidValve_Model) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // Solenoid valve models map through Read6_Item, which has its own set of
                        // names, separate from the two-valve and six-valve sets.
                        o.SolenoidValve_Model = Read6_Item(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if ((!(paramsRead[17]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id21_SolenoidValve_SerialNumber) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.SolenoidValve_SerialNumber = Reader.ReadElementString();
                        paramsRead[17] = true;
                    }
                    else if ((!(paramsRead[18]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id22_SolenoidValve_UnitID) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.SolenoidValve_UnitID = Reader.ReadElementString();
                        paramsRead[18] = true;
                    }
                    else if ((!(paramsRead[19]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id23_ValveA_Installed) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if ((!(paramsRead[20]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id24_ValveA_Model) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // ValveA and ValveB both use the two-valve mapping. A six-valve name such
                        // as FCV13AL is rejected here even though ValveC would accept it.
                        o.ValveA_Model = Read7_EnumTwoValveType(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if ((!(paramsRead[21]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id25_ValveA_SerialNumber) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveA_SerialNumber = Reader.ReadElementString();
                        paramsRead[21] = true;
                    }
                    else if ((!(paramsRead[22]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id26_ValveA_UnitID) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveA_UnitID = Reader.ReadElementString();
                        paramsRead[22] = true;
                    }
                    else if ((!(paramsRead[23]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id27_ValveB_Installed) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if ((!(paramsRead[24]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id28_ValveB_Model) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveB_Model = Read7_EnumTwoValveType(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if ((!(paramsRead[25]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id29_ValveB_SerialNumber) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveB_SerialNumber = Reader.ReadElementString();
                        paramsRead[25] = true;
                    }
                    else if ((!(paramsRead[26]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id30_ValveB_UnitID) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveB_UnitID = Reader.ReadElementString();
                        paramsRead[26] = true;
                    }
                    else if ((!(paramsRead[27]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id31_ValveC_Installed) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveC_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if ((!(paramsRead[28]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id32_ValveC_Model) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // ValveC and ValveD use the six-valve mapping, so FCV12AH is rejected here
                        // although ValveA accepts it.
                        o.ValveC_Model = Read8_EnumSixValveType(Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if ((!(paramsRead[29]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id33_ValveC_SerialNumber) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveC_SerialNumber = Reader.ReadElementString();
                        paramsRead[29] = true;
                    }
                    else if ((!(paramsRead[30]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id34_ValveC_UnitID) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveC_UnitID = Reader.ReadElementString();
                        paramsRead[30] = true;
                    }
                    else if ((!(paramsRead[31]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id35_ValveD_Installed) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveD_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if ((!(paramsRead[32]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id36_ValveD_Model) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveD_Model = Read8_EnumSixValveType(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if ((!(paramsRead[33]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id37_ValveD_SerialNumber) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveD_SerialNumber = Reader.ReadElementString();
                        paramsRead[33] = true;
                    }
                    else if ((!(paramsRead[34]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id38_ValveD_UnitID) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.ValveD_UnitID = Reader.ReadElementString();
                        paramsRead[34] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :S" +
                                ("erialNumber, :ROMVersion, :UnitID, :DegassingUnit_Installed, :DegassingUnit_Mod" +
                                    "el, :DegassingUnit_SerialNumber, :DegassingUnit_UnitID, :FlowChannelValveType, " +
                                    ":SolenoidValve_Installed, :SolenoidValve_Model, :SolenoidValve_SerialNumber, :S" +
                                    "olenoidValve_UnitID, :ValveA_Installed, :ValveA_Model, :ValveA_SerialNumber, :" +
                                    "ValveA_UnitID, :ValveB_Installed, :ValveB_Model, :ValveB_SerialNumber, :ValveB_" +
                                    "UnitID, :ValveC_Installed, :ValveC_Model, :ValveC_SerialNumber, :ValveC_UnitID" +
                                    ", :ValveD_Installed, :ValveD_Model, :ValveD_SerialNumber, :ValveD_UnitID"));
                    }
                }
                else {
                    // Non-element content between the children, such as stray text, is also handed
                    // to UnknownNode instead of being read into a property.
                    UnknownNode(((object)(o)), ":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :S" +
                            ("erialNumber, :ROMVersion, :UnitID, :DegassingUnit_Installed, :DegassingUnit_Mod" +
                                "el, :DegassingUnit_SerialNumber, :DegassingUnit_UnitID, :FlowChannelValveType, " +
                                ":SolenoidValve_Installed, :SolenoidValve_Model, :SolenoidValve_SerialNumber, :S" +
                                "olenoidValve_UnitID, :ValveA_Installed, :ValveA_Model, :ValveA_SerialNumber, :" +
                                "ValveA_UnitID, :ValveB_Installed, :ValveB_Model, :ValveB_SerialNumber, :ValveB_" +
                                "UnitID, :ValveC_Installed, :ValveC_Model, :ValveC_SerialNumber, :ValveC_UnitID" +
                                ", :ValveD_Installed, :ValveD_Model, :ValveD_SerialNumber, :ValveD_UnitID"));
                }
                // Moves past whitespace and comments so the next test sees the next element or the
                // end tag.
                Reader.MoveToContent();
                // Keeps a node that nothing consumed from spinning this loop forever.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </SubconConfig> (or the closing tag of whatever element was read), leaving
            // the reader positioned after this object.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps the ValveC and ValveD model text to EnumSixValveType. The match is exact and case
        /// sensitive, and any other string, including an empty one, raises an unknown-constant
        /// exception naming the enum.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType Read8_EnumSixValveType(string s) {
            switch (s) {
                case @"None":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.None;
                case @"FCV13AL":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.FCV13AL;
                case @"FCV14AH":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.FCV14AH;
            }
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType));
        }
        
        /// <summary>
        /// Maps the ValveA and ValveB model text to EnumTwoValveType with the same exact matching.
        /// "None" maps to the None member, and anything outside the three names throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType Read7_EnumTwoValveType(string s) {
            switch (s) {
                case @"None":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.None;
                case @"FCV12AH":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.FCV12AH;
                case @"FCV32AH":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.FCV32AH;
            }
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType));
        }
        
        /// <summary>
        /// Maps the solenoid valve model text to EnumSubControllerSolenoidValveType. FCV10AL and
        /// FCV10ALvp are separate cases, so the suffix must match exactly, and "FCV10ALVP" throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType Read6_Item(string s) {
            switch (s) {
                case @"None":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.None;
                case @"FCV10AL":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV10AL;
                case @"FCV10ALvp":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV10ALvp;
                case @"FCV11AL":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV11AL;
                case @"FCV11ALS":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV11ALS;
                case @"FCV15AL":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV15AL;
            }
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType));
        }
        
        /// <summary>
        /// Maps the degassing unit model text. Only None and DGU10A are accepted.
        /// </summary>
        private DegassingUnitData.EnumDegassingUnitType Read5_EnumDegassingUnitType(string s) {
            switch (s) {
                case @"None":
                    return DegassingUnitData.EnumDegassingUnitType.None;
                case @"DGU10A":
                    return DegassingUnitData.EnumDegassingUnitType.DGU10A;
            }
            throw CreateUnknownConstantException(s, typeof(DegassingUnitData.EnumDegassingUnitType));
        }
        
        /// <summary>
        /// Maps the Model text to EnumSubControllerType. Note that the fallback member here is
        /// spelled Unknown, not None.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType Read4_EnumSubControllerType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.Unknown;
                case @"OptionBoxVp":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.OptionBoxVp;
                case @"OptionBoxVpB":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.OptionBoxVpB;
            }
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType));
        }
        
        /// <summary>
        /// Reads a ConnectionInfo child from the current element. It has no attributes of its own,
        /// and it has five optional children read in any order, with the first copy of each kept
        /// and later copies passed to UnknownNode.
        /// </summary>
        private Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
            // The expected xsi:type name is id8_ConnectionInfo, the same string as the element
            // name, so one name-table entry serves both checks.
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            // Read9_ConfigData passes isNullable as false, so this branch does not run on that
            // path and an xsi:nil attribute is not read as nil.
            if (isNullable) {
                isNull = ReadNull();
            }
            if (((checkType 
                        && (xsiType != null)) 
                        && (!object.ReferenceEquals(xsiType.Name, id8_ConnectionInfo) 
                        || !object.ReferenceEquals(xsiType.Namespace, id2_Item)))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.DataHelper.ConnectionInfo o = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            // Five flags, indexed Address, Details, SharedPort, SubAddress, Type, matching the
            // order of the tests below.
            bool[] paramsRead = new bool[5];
            // No attribute is recognised on this element: every attribute that is not an xmlns
            // declaration goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!(IsXmlnsAttribute(Reader.Name))) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // <ConnectionInfo/> returns an object with constructor defaults and skips the element,
            // because it has no end tag for ReadEndElement.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            // Uses a separate pair of counters from the outer loop, so the nested read does not
            // disturb the progress check of its parent.
            int readerCount1 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!(paramsRead[0]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id39_Address) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if ((!(paramsRead[1]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id40_Details) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if ((!(paramsRead[2]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id41_SharedPort) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // Same boolean rules as elsewhere: "1" or "true" gives true, and any other
                        // word throws FormatException.
                        o.SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if ((!(paramsRead[3]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id42_SubAddress) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        o.SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if ((!(paramsRead[4]) 
                                && ((object.ReferenceEquals(Reader.LocalName, id6_Type) == true) 
                                && (object.ReferenceEquals(Reader.NamespaceURI, id2_Item) == true)))) {
                        // Here Type is kept as raw text, unlike ConfigData's Type, which is parsed
                        // as an enum. Which rule applies depends only on which parent element is
                        // being read, since both use id6_Type.
                        o.Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else {
                        // Unknown or repeated children of ConnectionInfo end up here, and the
                        // string lists the five expected names.
                        UnknownNode(((object)(o)), ":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the ConnectionInfo end tag, so the outer loop resumes at the next sibling
            // element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps the ConfigData Type text to EnumComponentID across fourteen exact, case-sensitive
        /// names. SUBCON and SUBCONB are distinct, and lower-case or unlisted names throw.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case @"SYSCON":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case @"ISO":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case @"BGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case @"TGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case @"LPGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case @"UV":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case @"RF":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case @"AD":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case @"SUBCON":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case @"PDA":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
            }
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
        }
        
        /// <summary>
        /// Left empty, so no read callbacks are registered and every type here is read by the
        /// methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Fills every id field from the reader's own name table. The reader returns the same
        /// string instances for names it parses, which is what makes the ReferenceEquals tests in
        /// the Read methods work, so this must run against the same reader before any of them.
        /// </summary>
        protected override void InitIDs() {
            id30_ValveB_UnitID = Reader.NameTable.Add(@"ValveB_UnitID");
            id23_ValveA_Installed = Reader.NameTable.Add(@"ValveA_Installed");
            id33_ValveC_SerialNumber = Reader.NameTable.Add(@"ValveC_SerialNumber");
            id15_DegassingUnit_Model = Reader.NameTable.Add(@"DegassingUnit_Model");
            id21_SolenoidValve_SerialNumber = Reader.NameTable.Add(@"SolenoidValve_SerialNumber");
            id34_ValveC_UnitID = Reader.NameTable.Add(@"ValveC_UnitID");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id16_DegassingUnit_SerialNumber = Reader.NameTable.Add(@"DegassingUnit_SerialNumber");
            id24_ValveA_Model = Reader.NameTable.Add(@"ValveA_Model");
            id9_Model = Reader.NameTable.Add(@"Model");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id40_Details = Reader.NameTable.Add(@"Details");
            id6_Type = Reader.NameTable.Add(@"Type");
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id35_ValveD_Installed = Reader.NameTable.Add(@"ValveD_Installed");
            id29_ValveB_SerialNumber = Reader.NameTable.Add(@"ValveB_SerialNumber");
            id27_ValveB_Installed = Reader.NameTable.Add(@"ValveB_Installed");
            id42_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id12_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id1_SubconConfig = Reader.NameTable.Add(@"SubconConfig");
            id25_ValveA_SerialNumber = Reader.NameTable.Add(@"ValveA_SerialNumber");
            id31_ValveC_Installed = Reader.NameTable.Add(@"ValveC_Installed");
            id26_ValveA_UnitID = Reader.NameTable.Add(@"ValveA_UnitID");
            id2_Item = Reader.NameTable.Add(@"");
            id36_ValveD_Model = Reader.NameTable.Add(@"ValveD_Model");
            id13_UnitID = Reader.NameTable.Add(@"UnitID");
            id17_DegassingUnit_UnitID = Reader.NameTable.Add(@"DegassingUnit_UnitID");
            id41_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id4_Version = Reader.NameTable.Add(@"Version");
            id19_SolenoidValve_Installed = Reader.NameTable.Add(@"SolenoidValve_Installed");
            id28_ValveB_Model = Reader.NameTable.Add(@"ValveB_Model");
            id20_SolenoidValve_Model = Reader.NameTable.Add(@"SolenoidValve_Model");
            id10_ModelName = Reader.NameTable.Add(@"ModelName");
            id32_ValveC_Model = Reader.NameTable.Add(@"ValveC_Model");
            id18_FlowChannelValveType = Reader.NameTable.Add(@"FlowChannelValveType");
            id37_ValveD_SerialNumber = Reader.NameTable.Add(@"ValveD_SerialNumber");
            id38_ValveD_UnitID = Reader.NameTable.Add(@"ValveD_UnitID");
            id11_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id22_SolenoidValve_UnitID = Reader.NameTable.Add(@"SolenoidValve_UnitID");
            id14_DegassingUnit_Installed = Reader.NameTable.Add(@"DegassingUnit_Installed");
            id39_Address = Reader.NameTable.Add(@"Address");
        }
    }
    
    /// <summary>
    /// Pairs the ConfigData reader with its writer, so any serializer derived from this class reads
    /// and writes with these two classes.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// Returns a new reader each time, so no id field or reader state is shared between two
        /// deserializations.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderConfigData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConfigData();
        }
    }
    
    /// <summary>
    /// The XmlSerializer used for ConfigData. Reading and writing both start at the SubconConfig
    /// root.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer1 {
        /// <summary>
        /// IsStartElement first moves past whitespace and comments, then tests the name and
        /// namespace, so this only reports whether Deserialize would find the expected root.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"SubconConfig", @"");
        }
        
        /// <summary>
        /// The cast requires the writer produced by CreateWriter. Any other XmlSerializationWriter
        /// type makes it throw InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)(writer)).Write10_SubconConfig(objectToSerialize);
        }
        
        /// <summary>
        /// Casts to the reader from CreateReader and starts at Read10_SubconConfig, which may
        /// return null when no root element is present.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)(reader)).Read10_SubconConfig();
        }
    }
    
    /// <summary>
    /// Supplies XmlSerializer with this file's reader, writer and the ConfigData serializer, keyed
    /// by one mapping string. The three tables are built lazily and then kept in their fields.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// A new reader on every access, matching CreateReader, so callers never share one reader's
        /// state.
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
        /// Maps the mapping key to the name of the read method that handles it. The table is built
        /// on first access and cached in readMethods.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData::SubconConfig:True:"] = @"Read10_SubconConfig";
                    // Assigns the new table only if the field is still null, so a table stored by
                    // an earlier call is not replaced.
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// Same lazy pattern as ReadMethods, naming the writer's entry method under the same key.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData::SubconConfig:True:"] = @"Write10_SubconConfig";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        /// <summary>
        /// Holds the one ConfigDataSerializer instance for the key. Unlike the other two tables, it
        /// uses Add, which throws on a duplicate key, but the new table is empty, so that cannot
        /// happen here.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData::SubconConfig:True:", new ConfigDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Only the exact ConfigData type passes. A type derived from ConfigData returns false,
        /// because the test is equality, not assignability.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new ConfigDataSerializer on each call for ConfigData, and null for any other
        /// type, including subclasses.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData))) {
                return new ConfigDataSerializer();
            }
            return null;
        }
    }
}

#pragma warning restore 1591
