/*
 * Builds a ConfigData object, with its nested ConnectionInfo, from a SubconConfig XML document,
 * using the XmlSerializationReader base class. ConfigDataSerializer.Deserialize calls
 * Read10_SubconConfig, which checks the root element and passes control to Read9_ConfigData. That
 * method reads the Version attribute and then the child elements in any order, sending enum texts
 * to the small switch methods and the ConnectionInfo child to Read3_ConnectionInfo. Every name
 * comparison uses strings that InitIDs adds to the reader's name table, so InitIDs must run before
 * any Read method. XmlSerializer1 pairs this reader with XmlSerializationWriterConfigData, which
 * ConfigDataSerializer.Serialize uses for output.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.ConfigData {
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Keeps no parsing state of its own beyond the name fields below; the position in the document
    /// lives in the base class's Reader, and each Read method advances that reader as it goes.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Like every idNN field here, this is null until InitIDs runs and then holds the
        /// name-table string for its element, here the ValveB_UnitID child of ConfigData.
        /// </summary>
        private string id31_ValveB_UnitID;
        
        /// <summary>
        /// Element name for ValveA_Installed, which Read9_ConfigData parses as a boolean.
        /// </summary>
        private string id24_ValveA_Installed;
        
        private string id34_ValveC_SerialNumber;
        
        /// <summary>
        /// Element name whose text goes through Read5_EnumDegassingUnitType.
        /// </summary>
        private string id16_DegassingUnit_Model;
        
        private string id22_SolenoidValve_SerialNumber;
        
        private string id35_ValveC_UnitID;
        
        /// <summary>
        /// Compared only with the xsi:type name in Read9_ConfigData, never with an element name, so
        /// an element called ConfigData is reported as unknown.
        /// </summary>
        private string id3_ConfigData;
        
        private string id17_DegassingUnit_SerialNumber;
        
        private string id25_ValveA_Model;
        
        /// <summary>
        /// Element name whose text goes through Read4_EnumSubControllerType.
        /// </summary>
        private string id9_Model;
        
        /// <summary>
        /// Element name for DemoMode, which Read9_ConfigData parses as a boolean and tracks in
        /// paramsRead[1].
        /// </summary>
        private string id5_DemoMode;
        
        /// <summary>
        /// ConnectionInfo child, read as plain text by Read3_ConnectionInfo.
        /// </summary>
        private string id41_Details;
        
        /// <summary>
        /// Shared by two different elements: ConfigData's Type, parsed as an EnumComponentID, and
        /// ConnectionInfo's Type, kept as plain text. Which meaning applies depends only on which
        /// Read method is running.
        /// </summary>
        private string id6_Type;
        
        /// <summary>
        /// Used twice: as the child element name matched in Read9_ConfigData and as the only
        /// xsi:type name Read3_ConnectionInfo accepts.
        /// </summary>
        private string id8_ConnectionInfo;
        
        private string id36_ValveD_Installed;
        
        private string id30_ValveB_SerialNumber;
        
        private string id28_ValveB_Installed;
        
        /// <summary>
        /// ConnectionInfo child, read as plain text into SubAddress.
        /// </summary>
        private string id43_SubAddress;
        
        private string id13_ROMVersion;
        
        /// <summary>
        /// Root element name; Read10_SubconConfig throws if the first element has any other name.
        /// </summary>
        private string id1_SubconConfig;
        
        private string id26_ValveA_SerialNumber;
        
        private string id32_ValveC_Installed;
        
        private string id27_ValveA_UnitID;
        
        private string id11_ModelShortName;
        
        /// <summary>
        /// Namespace that goes with every element, attribute and xsi:type comparison in this class.
        /// A name that is right but sits in a different namespace fails the match and is treated as
        /// unknown.
        /// </summary>
        private string id2_Item;
        
        private string id37_ValveD_Model;
        
        private string id14_UnitID;
        
        private string id18_DegassingUnit_UnitID;
        
        private string id42_SharedPort;
        
        /// <summary>
        /// The only attribute name this reader recognises on ConfigData; every other element-level
        /// value comes from child elements.
        /// </summary>
        private string id4_Version;
        
        private string id20_SolenoidValve_Installed;
        
        private string id29_ValveB_Model;
        
        private string id21_SolenoidValve_Model;
        
        private string id10_ModelName;
        
        private string id33_ValveC_Model;
        
        /// <summary>
        /// Unlike the other model fields, this one is parsed as an Int32 rather than through an
        /// enum switch.
        /// </summary>
        private string id19_FlowChannelValveType;
        
        private string id38_ValveD_SerialNumber;
        
        private string id39_ValveD_UnitID;
        
        private string id12_SerialNumber;
        
        private string id7_HasDeviceConfig;
        
        private string id23_SolenoidValve_UnitID;
        
        private string id15_DegassingUnit_Installed;
        
        /// <summary>
        /// First of the four names, together with id41, id42 and id43, that only
        /// Read3_ConnectionInfo uses.
        /// </summary>
        private string id40_Address;
        
        /// <summary>
        /// Entry point for deserialisation. It returns the ConfigData read from the root element,
        /// or null when there is no element to read or the root is marked xsi:nil.
        /// </summary>
        public object Read10_SubconConfig() {
            object o = null;
            // Skips the XML declaration, comments, processing instructions and whitespace so that
            // the test below sees the first real node.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Both local name and namespace must match. For example, a root named
                // SubconConfigs, or SubconConfig in another namespace, goes to the throw below
                // rather than to UnknownNode.
                if (((Reader.LocalName == id1_SubconConfig) 
                            && (Reader.NamespaceURI == id2_Item))) {
                    // Passing true, true lets the root carry xsi:nil (giving null) and requires
                    // any xsi:type on it to name ConfigData.
                    o = Read9_ConfigData(true, true);
                }
                else {
                    // A wrong root element is fatal: the exception built by the base class stops
                    // the whole read, and the caller gets nothing back.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Reached when MoveToContent finds no element, for example at the end of an empty
                // input. The node is reported through UnknownNode and o stays null, so the caller
                // receives null instead of an exception.
                UnknownNode(null, @":SubconConfig");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Reads one ConfigData element starting at its start tag and leaves the reader just past
        /// its end tag. Attributes are read first, then the child elements one by one until the end
        /// tag. A missing child leaves the matching property at the value the ConfigData
        /// constructor gives it, and a repeated or unknown child is passed to UnknownNode.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData Read9_ConfigData(bool isNullable, bool checkType) {
            // GetXsiType returns the qualified name from an xsi:type attribute on the current
            // element, or null when there is none. When checkType is false, any declared type is
            // ignored entirely.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull looks for xsi:nil set to true and, if it finds it, consumes the element
                // so that the caller can return without reading further.
                isNull = ReadNull();
            }
            // Accepts either no xsi:type or exactly ConfigData in the id2_Item namespace. Because
            // this check runs before the null return, an element that is both nil and of a foreign
            // type still throws.
            if ((checkType 
                        && (((xsiType == null) 
                        || ((xsiType.Name == id3_ConfigData) 
                        && (xsiType.Namespace == id2_Item))) == false))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData o;
            // Created before any data is read, so every property that the document leaves out
            // keeps whatever the ConfigData constructor gives it.
            o = new Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData();
            // One flag per readable member: index 0 is the Version attribute and 1 to 35 are the
            // child elements in the order of the checks below. A set flag stops a second
            // occurrence from overwriting the first; for example, a second DemoMode finds
            // paramsRead[1] true and falls through to UnknownNode.
            bool[] paramsRead = new bool[36];
            // Walks the element's attributes before its content, because attributes are only
            // reachable while the reader is still on the start tag.
            while (Reader.MoveToNextAttribute()) {
                if (((paramsRead[0] == false) 
                            && ((Reader.LocalName == id4_Version) 
                            && (Reader.NamespaceURI == id2_Item)))) {
                    // XmlConvert.ToInt32 allows surrounding whitespace and a leading sign, so " 2
                    // " gives 2. A value such as "2.0", or one outside the Int32 range, throws and
                    // ends the read.
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else {
                    // Namespace declarations are not data and are passed over silently; any other
                    // unmatched attribute is reported to UnknownNode with Version listed as the
                    // expected name.
                    if ((IsXmlnsAttribute(Reader.Name) == false)) {
                        UnknownNode(((object)(o)), @":Version");
                    }
                }
            }
            // Returns from the attribute list to the element node itself, so that IsEmptyElement
            // and ReadStartElement below act on the element and not on its last attribute.
            Reader.MoveToElement();
            // A self-closing SubconConfig has no content and no end tag to match, so it is skipped
            // whole and the object is returned with only the Version attribute applied.
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag; the loop below then starts at the first child node.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Progress-guard state: the iteration count and the reader position at loop start,
            // both passed to CheckReaderCount after every pass.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Stops at the element's own end tag; NodeType None covers the reader reaching the end
            // of its input, so the loop cannot spin past it.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Text, comments and other non-element nodes between children go to the else
                // branch at the bottom and are reported there.
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The checks run in a fixed chain, but children may appear in any order in the
                    // document because every pass tests the whole chain again. Each test needs an
                    // unset flag plus a matching name and namespace.
                    if (((paramsRead[1] == false) 
                                && ((Reader.LocalName == id5_DemoMode) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // XmlConvert.ToBoolean trims whitespace and accepts only "true", "false",
                        // "1" and "0", so "1" gives true, while "True" or "yes" throws a
                        // FormatException.
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        if (((paramsRead[2] == false) 
                                    && ((Reader.LocalName == id6_Type) 
                                    && (Reader.NamespaceURI == id2_Item)))) {
                            // ReadElementString takes the element's text and moves past its end
                            // tag; the text is then mapped by the case-sensitive switch in
                            // Read1_EnumComponentID.
                            o.Type = Read1_EnumComponentID(Reader.ReadElementString());
                            paramsRead[2] = true;
                        }
                        else {
                            if (((paramsRead[3] == false) 
                                        && ((Reader.LocalName == id7_HasDeviceConfig) 
                                        && (Reader.NamespaceURI == id2_Item)))) {
                                // Same boolean rules as DemoMode: for example, "0" gives false and
                                // an empty element throws because an empty string is not a valid
                                // boolean.
                                o.HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                paramsRead[3] = true;
                            }
                            else {
                                if (((paramsRead[4] == false) 
                                            && ((Reader.LocalName == id8_ConnectionInfo) 
                                            && (Reader.NamespaceURI == id2_Item)))) {
                                    // Unlike the other children, this one is a nested element with
                                    // its own children. It is read in place without
                                    // ReadElementString, and because isNullable is false, an
                                    // xsi:nil on it is not checked.
                                    o.ConnectionInfo = Read3_ConnectionInfo(false, true);
                                    paramsRead[4] = true;
                                }
                                else {
                                    if (((paramsRead[5] == false) 
                                                && ((Reader.LocalName == id9_Model) 
                                                && (Reader.NamespaceURI == id2_Item)))) {
                                        // The element text must exactly match one of the names in
                                        // Read4_EnumSubControllerType; any other text throws.
                                        o.Model = Read4_EnumSubControllerType(Reader.ReadElementString());
                                        paramsRead[5] = true;
                                    }
                                    else {
                                        if (((paramsRead[6] == false) 
                                                    && ((Reader.LocalName == id10_ModelName) 
                                                    && (Reader.NamespaceURI == id2_Item)))) {
                                            // Plain string copy; an empty ModelName element gives
                                            // an empty string, not null, and a ModelName
                                            // containing a child element makes ReadElementString
                                            // throw.
                                            o.ModelName = Reader.ReadElementString();
                                            paramsRead[6] = true;
                                        }
                                        else {
                                            if (((paramsRead[7] == false) 
                                                        && ((Reader.LocalName == id11_ModelShortName) 
                                                        && (Reader.NamespaceURI == id2_Item)))) {
                                                // Stored as the raw text with no trimming or length
                                                // check.
                                                o.ModelShortName = Reader.ReadElementString();
                                                paramsRead[7] = true;
                                            }
                                            else {
                                                if (((paramsRead[8] == false) 
                                                            && ((Reader.LocalName == id12_SerialNumber) 
                                                            && (Reader.NamespaceURI == id2_Item)))) {
                                                    // Kept as text, so a value such as "0012" keeps its
                                                    // leading zeros.
                                                    o.SerialNumber = Reader.ReadElementString();
                                                    paramsRead[8] = true;
                                                }
                                                else {
                                                    if (((paramsRead[9] == false) 
                                                                && ((Reader.LocalName == id13_ROMVersion) 
                                                                && (Reader.NamespaceURI == id2_Item)))) {
                                                        // Stored as text; nothing here checks its format.
                                                        o.ROMVersion = Reader.ReadElementString();
                                                        paramsRead[9] = true;
                                                    }
                                                    else {
                                                        if (((paramsRead[10] == false) 
                                                                    && ((Reader.LocalName == id14_UnitID) 
                                                                    && (Reader.NamespaceURI == id2_Item)))) {
                                                            // Plain text, stored as read; the related UnitID
                                                            // elements for each sub-unit are read the same way.
                                                            o.UnitID = Reader.ReadElementString();
                                                            paramsRead[10] = true;
                                                        }
                                                        else {
                                                            if (((paramsRead[11] == false) 
                                                                        && ((Reader.LocalName == id15_DegassingUnit_Installed) 
                                                                        && (Reader.NamespaceURI == id2_Item)))) {
                                                                // Boolean read with the same XmlConvert rules as the
                                                                // other Installed flags.
                                                                o.DegassingUnit_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                paramsRead[11] = true;
                                                            }
                                                            else {
                                                                if (((paramsRead[12] == false) 
                                                                            && ((Reader.LocalName == id16_DegassingUnit_Model) 
                                                                            && (Reader.NamespaceURI == id2_Item)))) {
                                                                    // Mapped by Read5_EnumDegassingUnitType, which knows
                                                                    // only two texts, so any other value throws.
                                                                    o.DegassingUnit_Model = Read5_EnumDegassingUnitType(Reader.ReadElementString());
                                                                    paramsRead[12] = true;
                                                                }
                                                                else {
                                                                    if (((paramsRead[13] == false) 
                                                                                && ((Reader.LocalName == id17_DegassingUnit_SerialNumber) 
                                                                                && (Reader.NamespaceURI == id2_Item)))) {
                                                                        // Plain text with no check.
                                                                        o.DegassingUnit_SerialNumber = Reader.ReadElementString();
                                                                        paramsRead[13] = true;
                                                                    }
                                                                    else {
                                                                        if (((paramsRead[14] == false) 
                                                                                    && ((Reader.LocalName == id18_DegassingUnit_UnitID) 
                                                                                    && (Reader.NamespaceURI == id2_Item)))) {
                                                                            // Plain text with no check.
                                                                            o.DegassingUnit_UnitID = Reader.ReadElementString();
                                                                            paramsRead[14] = true;
                                                                        }
                                                                        else {
                                                                            if (((paramsRead[15] == false) 
                                                                                        && ((Reader.LocalName == id19_FlowChannelValveType) 
                                                                                        && (Reader.NamespaceURI == id2_Item)))) {
                                                                                // Parsed as a number, so the document carries an
                                                                                // integer here and not an enum name; for example,
                                                                                // "3" gives 3, and "abc" throws.
                                                                                o.FlowChannelValveType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                paramsRead[15] = true;
                                                                            }
                                                                            else {
                                                                                if (((paramsRead[16] == false) 
                                                                                            && ((Reader.LocalName == id20_SolenoidValve_Installed) 
                                                                                            && (Reader.NamespaceURI == id2_Item)))) {
                                                                                    // Boolean, with the same accepted texts as above.
                                                                                    o.SolenoidValve_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                    paramsRead[16] = true;
                                                                                }
                                                                                else {
                                                                                    if (((paramsRead[17] == false) 
                                                                                                && ((Reader.LocalName == id21_SolenoidValve_Model) 
                                                                                                && (Reader.NamespaceURI == id2_Item)))) {
                                                                                        // Mapped by Read6_EnumSubconSolenoidValveModel; the
                                                                                        // switch is case-sensitive, so a text that differs
                                                                                        // from a listed name only in capitals throws.
                                                                                        o.SolenoidValve_Model = Read6_EnumSubconSolenoidValveModel(Reader.ReadElementString());
                                                                                        paramsRead[17] = true;
                                                                                    }
                                                                                    else {
                                                                                        if (((paramsRead[18] == false) 
                                                                                                    && ((Reader.LocalName == id22_SolenoidValve_SerialNumber) 
                                                                                                    && (Reader.NamespaceURI == id2_Item)))) {
                                                                                            // Plain text with no check.
                                                                                            o.SolenoidValve_SerialNumber = Reader.ReadElementString();
                                                                                            paramsRead[18] = true;
                                                                                        }
                                                                                        else {
                                                                                            if (((paramsRead[19] == false) 
                                                                                                        && ((Reader.LocalName == id23_SolenoidValve_UnitID) 
                                                                                                        && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                // Plain text with no check.
                                                                                                o.SolenoidValve_UnitID = Reader.ReadElementString();
                                                                                                paramsRead[19] = true;
                                                                                            }
                                                                                            else {
                                                                                                if (((paramsRead[20] == false) 
                                                                                                            && ((Reader.LocalName == id24_ValveA_Installed) 
                                                                                                            && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                    // Boolean, with the same rules as the other
                                                                                                    // Installed flags.
                                                                                                    o.ValveA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                    paramsRead[20] = true;
                                                                                                }
                                                                                                else {
                                                                                                    if (((paramsRead[21] == false) 
                                                                                                                && ((Reader.LocalName == id25_ValveA_Model) 
                                                                                                                && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                        // ValveA and ValveB share Read7_Enum2posValveModel,
                                                                                                        // so both accept the same three texts.
                                                                                                        o.ValveA_Model = Read7_Enum2posValveModel(Reader.ReadElementString());
                                                                                                        paramsRead[21] = true;
                                                                                                    }
                                                                                                    else {
                                                                                                        if (((paramsRead[22] == false) 
                                                                                                                    && ((Reader.LocalName == id26_ValveA_SerialNumber) 
                                                                                                                    && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                            // Plain text with no check.
                                                                                                            o.ValveA_SerialNumber = Reader.ReadElementString();
                                                                                                            paramsRead[22] = true;
                                                                                                        }
                                                                                                        else {
                                                                                                            if (((paramsRead[23] == false) 
                                                                                                                        && ((Reader.LocalName == id27_ValveA_UnitID) 
                                                                                                                        && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                // Plain text with no check.
                                                                                                                o.ValveA_UnitID = Reader.ReadElementString();
                                                                                                                paramsRead[23] = true;
                                                                                                            }
                                                                                                            else {
                                                                                                                if (((paramsRead[24] == false) 
                                                                                                                            && ((Reader.LocalName == id28_ValveB_Installed) 
                                                                                                                            && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                    // Boolean, with the same rules as ValveA_Installed.
                                                                                                                    o.ValveB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                    paramsRead[24] = true;
                                                                                                                }
                                                                                                                else {
                                                                                                                    if (((paramsRead[25] == false) 
                                                                                                                                && ((Reader.LocalName == id29_ValveB_Model) 
                                                                                                                                && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                        // Same switch as ValveA_Model.
                                                                                                                        o.ValveB_Model = Read7_Enum2posValveModel(Reader.ReadElementString());
                                                                                                                        paramsRead[25] = true;
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        if (((paramsRead[26] == false) 
                                                                                                                                    && ((Reader.LocalName == id30_ValveB_SerialNumber) 
                                                                                                                                    && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                            // Plain text with no check.
                                                                                                                            o.ValveB_SerialNumber = Reader.ReadElementString();
                                                                                                                            paramsRead[26] = true;
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            if (((paramsRead[27] == false) 
                                                                                                                                        && ((Reader.LocalName == id31_ValveB_UnitID) 
                                                                                                                                        && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                                // Plain text with no check.
                                                                                                                                o.ValveB_UnitID = Reader.ReadElementString();
                                                                                                                                paramsRead[27] = true;
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if (((paramsRead[28] == false) 
                                                                                                                                            && ((Reader.LocalName == id32_ValveC_Installed) 
                                                                                                                                            && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                                    // Boolean, with the same rules as the other
                                                                                                                                    // Installed flags.
                                                                                                                                    o.ValveC_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                    paramsRead[28] = true;
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    if (((paramsRead[29] == false) 
                                                                                                                                                && ((Reader.LocalName == id33_ValveC_Model) 
                                                                                                                                                && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                                        // ValveC and ValveD share Read8_Enum6posValveModel,
                                                                                                                                        // so both accept the same three texts.
                                                                                                                                        o.ValveC_Model = Read8_Enum6posValveModel(Reader.ReadElementString());
                                                                                                                                        paramsRead[29] = true;
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        if (((paramsRead[30] == false) 
                                                                                                                                                    && ((Reader.LocalName == id34_ValveC_SerialNumber) 
                                                                                                                                                    && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                                            // Plain text with no check.
                                                                                                                                            o.ValveC_SerialNumber = Reader.ReadElementString();
                                                                                                                                            paramsRead[30] = true;
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            if (((paramsRead[31] == false) 
                                                                                                                                                        && ((Reader.LocalName == id35_ValveC_UnitID) 
                                                                                                                                                        && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                                                // Plain text with no check.
                                                                                                                                                o.ValveC_UnitID = Reader.ReadElementString();
                                                                                                                                                paramsRead[31] = true;
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                if (((paramsRead[32] == false) 
                                                                                                                                                            && ((Reader.LocalName == id36_ValveD_Installed) 
                                                                                                                                                            && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                                                    // Boolean, with the same rules as the other
                                                                                                                                                    // Installed flags.
                                                                                                                                                    o.ValveD_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                    paramsRead[32] = true;
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    if (((paramsRead[33] == false) 
                                                                                                                                                                && ((Reader.LocalName == id37_ValveD_Model) 
                                                                                                                                                                && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                                                        // Same switch as ValveC_Model.
                                                                                                                                                        o.ValveD_Model = Read8_Enum6posValveModel(Reader.ReadElementString());
                                                                                                                                                        paramsRead[33] = true;
                                                                                                                                                    }
                                                                                                                                                    else {
                                                                                                                                                        if (((paramsRead[34] == false) 
                                                                                                                                                                    && ((Reader.LocalName == id38_ValveD_SerialNumber) 
                                                                                                                                                                    && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                                                            // Plain text with no check.
                                                                                                                                                            o.ValveD_SerialNumber = Reader.ReadElementString();
                                                                                                                                                            paramsRead[34] = true;
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            if (((paramsRead[35] == false) 
                                                                                                                                                                        && ((Reader.LocalName == id39_ValveD_UnitID) 
                                                                                                                                                                        && (Reader.NamespaceURI == id2_Item)))) {
                                                                                                                                                                // Last entry in the chain, index 35, matching the
                                                                                                                                                                // size of paramsRead.
                                                                                                                                                                o.ValveD_UnitID = Reader.ReadElementString();
                                                                                                                                                                paramsRead[35] = true;
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                // Reached by an element with an unknown name or
                                                                                                                                                                // namespace, or by a repeat of one already read.
                                                                                                                                                                // UnknownNode consumes the node and reports it along
                                                                                                                                                                // with the list of expected names, so the loop moves
                                                                                                                                                                // on instead of stopping.
                                                                                                                                                                UnknownNode(((object)(o)), @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModelShortName, :SerialNumber, :ROMVersion, :UnitID, :DegassingUnit_Installed, :DegassingUnit_Model, :DegassingUnit_SerialNumber, :DegassingUnit_UnitID, :FlowChannelValveType, :SolenoidValve_Installed, :SolenoidValve_Model, :SolenoidValve_SerialNumber, :SolenoidValve_UnitID, :ValveA_Installed, :ValveA_Model, :ValveA_SerialNumber, :ValveA_UnitID, :ValveB_Installed, :ValveB_Model, :ValveB_SerialNumber, :ValveB_UnitID, :ValveC_Installed, :ValveC_Model, :ValveC_SerialNumber, :ValveC_UnitID, :ValveD_Installed, :ValveD_Model, :ValveD_SerialNumber, :ValveD_UnitID");
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Handles non-element content such as text between children; it is consumed
                    // and reported in the same way as an unknown element.
                    UnknownNode(((object)(o)), @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModelShortName, :SerialNumber, :ROMVersion, :UnitID, :DegassingUnit_Installed, :DegassingUnit_Model, :DegassingUnit_SerialNumber, :DegassingUnit_UnitID, :FlowChannelValveType, :SolenoidValve_Installed, :SolenoidValve_Model, :SolenoidValve_SerialNumber, :SolenoidValve_UnitID, :ValveA_Installed, :ValveA_Model, :ValveA_SerialNumber, :ValveA_UnitID, :ValveB_Installed, :ValveB_Model, :ValveB_SerialNumber, :ValveB_UnitID, :ValveC_Installed, :ValveC_Model, :ValveC_SerialNumber, :ValveC_UnitID, :ValveD_Installed, :ValveD_Model, :ValveD_SerialNumber, :ValveD_UnitID");
                }
                // Skips whitespace and comments after the node just handled, so that the loop
                // condition sees the next child or the end tag.
                Reader.MoveToContent();
                // Lets the base class compare the current reader position with the stored one, so
                // that a pass which fails to advance the reader can be detected instead of looping
                // forever.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes SubconConfig's end tag, leaving the reader on whatever follows the root.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Turns element text into an Enum6posValveModel by exact, case-sensitive match; leading or
        /// trailing whitespace also fails the match. Any unlisted text throws through
        /// CreateUnknownConstantException, which ends the whole read.
        /// </summary>
        private Calvetix.LCDriver.CommonData.Enum6posValveModel Read8_Enum6posValveModel(string s) {
            switch (s) {
                case @"None":
                    return Calvetix.LCDriver.CommonData.Enum6posValveModel.None;
                case @"FCV13AL":
                    return Calvetix.LCDriver.CommonData.Enum6posValveModel.FCV13AL;
                case @"FCV14AH":
                    return Calvetix.LCDriver.CommonData.Enum6posValveModel.FCV14AH;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.Enum6posValveModel));
            }
        }
        
        /// <summary>
        /// Maps text to Enum2posValveModel by exact match, as used for both ValveA_Model and
        /// ValveB_Model. For example, "None" gives None, while "none" throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.Enum2posValveModel Read7_Enum2posValveModel(string s) {
            switch (s) {
                case @"None":
                    return Calvetix.LCDriver.CommonData.Enum2posValveModel.None;
                case @"FCV12AH":
                    return Calvetix.LCDriver.CommonData.Enum2posValveModel.FCV12AH;
                case @"FCV32AH":
                    return Calvetix.LCDriver.CommonData.Enum2posValveModel.FCV32AH;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.Enum2posValveModel));
            }
        }
        
        /// <summary>
        /// Maps text to EnumSubconSolenoidValveModel by exact match; each listed text is distinct,
        /// including the two that share a prefix. Anything else throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel Read6_EnumSubconSolenoidValveModel(string s) {
            switch (s) {
                case @"None":
                    return Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.None;
                case @"FCV10AL":
                    return Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.FCV10AL;
                case @"FCV10ALvp":
                    return Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.FCV10ALvp;
                case @"FCV11AL":
                    return Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.FCV11AL;
                case @"FCV11ALS":
                    return Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.FCV11ALS;
                case @"FCV15AL":
                    return Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.FCV15AL;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel));
            }
        }
        
        /// <summary>
        /// Maps text to EnumDegassingUnitType by exact match; only two texts are accepted, and
        /// anything else throws.
        /// </summary>
        private DegassingUnitData.EnumDegassingUnitType Read5_EnumDegassingUnitType(string s) {
            switch (s) {
                case @"None":
                    return DegassingUnitData.EnumDegassingUnitType.None;
                case @"DGU10A":
                    return DegassingUnitData.EnumDegassingUnitType.DGU10A;
                default:
                    throw CreateUnknownConstantException(s, typeof(DegassingUnitData.EnumDegassingUnitType));
            }
        }
        
        /// <summary>
        /// Maps text to EnumSubControllerType by exact match. Unknown here is an accepted text with
        /// its own enum value, not a fallback for unmatched input, which still throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSubControllerType Read4_EnumSubControllerType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumSubControllerType.Unknown;
                case @"OptionBoxVp":
                    return Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVp;
                case @"OptionBoxVpB":
                    return Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVpB;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSubControllerType));
            }
        }
        
        /// <summary>
        /// Reads one ConnectionInfo element in the same way Read9_ConfigData reads ConfigData: it
        /// checks the type, applies attributes, then loops over children until the end tag. It has
        /// five readable children and no recognised attributes. The reader ends just past this
        /// element's end tag, where Read9_ConfigData continues its own loop.
        /// </summary>
        private Calvetix.LCDriver.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // Only a missing xsi:type or ConnectionInfo in the id2_Item namespace passes; any
            // other declared type throws.
            if ((checkType 
                        && (((xsiType == null) 
                        || ((xsiType.Name == id8_ConnectionInfo) 
                        && (xsiType.Namespace == id2_Item))) == false))) {
                throw CreateUnknownTypeException(xsiType);
            }
            // Never true when called from Read9_ConfigData, which passes isNullable as false, so
            // ReadNull is not run.
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.DataHelper.ConnectionInfo o;
            // Default-constructed, so children left out of the document keep the ConnectionInfo
            // constructor's values.
            o = new Calvetix.LCDriver.DataHelper.ConnectionInfo();
            // Flags 0 to 4 stand for Address, Details, SharedPort, SubAddress and Type, in the
            // order of the checks below; a repeat of any of them goes to UnknownNode.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                // No attribute is recognised here, so every attribute that is not a namespace
                // declaration is reported.
                if ((IsXmlnsAttribute(Reader.Name) == false)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing ConnectionInfo is skipped and returned with all defaults; its
            // parent's loop then carries on at the next sibling.
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            // Separate guard state from the parent's loop, because this loop runs nested inside
            // one pass of that loop.
            int readerCount1 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == id40_Address) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // Stored as raw text; nothing here checks its format.
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((paramsRead[1] == false) 
                                    && ((Reader.LocalName == id41_Details) 
                                    && (Reader.NamespaceURI == id2_Item)))) {
                            // Plain text with no check.
                            o.Details = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if (((paramsRead[2] == false) 
                                        && ((Reader.LocalName == id42_SharedPort) 
                                        && (Reader.NamespaceURI == id2_Item)))) {
                                // Parsed with XmlConvert.ToBoolean, so only "true", "false", "1"
                                // or "0", with optional surrounding whitespace, are accepted.
                                o.SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                paramsRead[2] = true;
                            }
                            else {
                                if (((paramsRead[3] == false) 
                                            && ((Reader.LocalName == id43_SubAddress) 
                                            && (Reader.NamespaceURI == id2_Item)))) {
                                    // Plain text with no check.
                                    o.SubAddress = Reader.ReadElementString();
                                    paramsRead[3] = true;
                                }
                                else {
                                    // Same name string as ConfigData's Type, but here the value is
                                    // kept as text rather than mapped through
                                    // Read1_EnumComponentID.
                                    if (((paramsRead[4] == false) 
                                                && ((Reader.LocalName == id6_Type) 
                                                && (Reader.NamespaceURI == id2_Item)))) {
                                        // Stored as text, so any value is accepted, including one
                                        // that would throw as a ConfigData Type.
                                        o.Type = Reader.ReadElementString();
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        // Unknown or repeated children of ConnectionInfo are
                                        // consumed and reported with its own list of expected
                                        // names.
                                        UnknownNode(((object)(o)), @":Address, :Details, :SharedPort, :SubAddress, :Type");
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Non-element content inside ConnectionInfo is consumed and reported in the
                    // same way.
                    UnknownNode(((object)(o)), @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                // Same progress guard as in Read9_ConfigData, using this loop's own counters.
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes ConnectionInfo's end tag so that the caller's loop resumes at the next
            // sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps the ConfigData Type text to an EnumComponentID by exact, case-sensitive match
        /// against the listed names; any other text, including an empty element, throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.Unknown;
                case @"SYSCON":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON;
                case @"ISO":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.ISO;
                case @"BGE":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.BGE;
                case @"TGE":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.TGE;
                case @"LPGE":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.OVEN;
                case @"UV":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.UV;
                case @"RF":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.RF;
                case @"RID":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.RID;
                case @"AD":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.AD;
                case @"SUBCON":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB;
                case @"PDA":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.PDA;
                case @"IntegratedLC":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC;
                case @"PUMP":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.PUMP;
                case @"FRC":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.FRC;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumComponentID));
            }
        }
        
        /// <summary>
        /// Left empty: none of the Read methods here register callbacks with the base class, so
        /// there is nothing to set up.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// The base class calls this while setting up the reader, before any Read method runs. Each
        /// Add returns the name table's stored instance for that text, and the idNN fields keep
        /// those instances for the comparisons above. Adding the same text twice returns the same
        /// instance, so the order of these lines does not matter.
        /// </summary>
        protected override void InitIDs() {
            id31_ValveB_UnitID = Reader.NameTable.Add(@"ValveB_UnitID");
            id24_ValveA_Installed = Reader.NameTable.Add(@"ValveA_Installed");
            id34_ValveC_SerialNumber = Reader.NameTable.Add(@"ValveC_SerialNumber");
            id16_DegassingUnit_Model = Reader.NameTable.Add(@"DegassingUnit_Model");
            id22_SolenoidValve_SerialNumber = Reader.NameTable.Add(@"SolenoidValve_SerialNumber");
            id35_ValveC_UnitID = Reader.NameTable.Add(@"ValveC_UnitID");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id17_DegassingUnit_SerialNumber = Reader.NameTable.Add(@"DegassingUnit_SerialNumber");
            id25_ValveA_Model = Reader.NameTable.Add(@"ValveA_Model");
            id9_Model = Reader.NameTable.Add(@"Model");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id41_Details = Reader.NameTable.Add(@"Details");
            id6_Type = Reader.NameTable.Add(@"Type");
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id36_ValveD_Installed = Reader.NameTable.Add(@"ValveD_Installed");
            id30_ValveB_SerialNumber = Reader.NameTable.Add(@"ValveB_SerialNumber");
            id28_ValveB_Installed = Reader.NameTable.Add(@"ValveB_Installed");
            id43_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id13_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id1_SubconConfig = Reader.NameTable.Add(@"SubconConfig");
            id26_ValveA_SerialNumber = Reader.NameTable.Add(@"ValveA_SerialNumber");
            id32_ValveC_Installed = Reader.NameTable.Add(@"ValveC_Installed");
            id27_ValveA_UnitID = Reader.NameTable.Add(@"ValveA_UnitID");
            id11_ModelShortName = Reader.NameTable.Add(@"ModelShortName");
            // This value is paired with every local name in the comparisons, so it decides which
            // namespace counts as a match.
            id2_Item = Reader.NameTable.Add(@"");
            id37_ValveD_Model = Reader.NameTable.Add(@"ValveD_Model");
            id14_UnitID = Reader.NameTable.Add(@"UnitID");
            id18_DegassingUnit_UnitID = Reader.NameTable.Add(@"DegassingUnit_UnitID");
            id42_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id4_Version = Reader.NameTable.Add(@"Version");
            id20_SolenoidValve_Installed = Reader.NameTable.Add(@"SolenoidValve_Installed");
            id29_ValveB_Model = Reader.NameTable.Add(@"ValveB_Model");
            id21_SolenoidValve_Model = Reader.NameTable.Add(@"SolenoidValve_Model");
            id10_ModelName = Reader.NameTable.Add(@"ModelName");
            id33_ValveC_Model = Reader.NameTable.Add(@"ValveC_Model");
            id19_FlowChannelValveType = Reader.NameTable.Add(@"FlowChannelValveType");
            id38_ValveD_SerialNumber = Reader.NameTable.Add(@"ValveD_SerialNumber");
            id39_ValveD_UnitID = Reader.NameTable.Add(@"ValveD_UnitID");
            id12_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id23_SolenoidValve_UnitID = Reader.NameTable.Add(@"SolenoidValve_UnitID");
            id15_DegassingUnit_Installed = Reader.NameTable.Add(@"DegassingUnit_Installed");
            id40_Address = Reader.NameTable.Add(@"Address");
        }
    }
    
    /// <summary>
    /// Links the reader in this namespace with XmlSerializationWriterConfigData. Each serialize or
    /// deserialize call asks for a new reader or writer through these overrides, so no instance is
    /// shared between calls.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// Returns a new instance each time; the base serializer sets it up and calls InitIDs
        /// before any Read method runs.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderConfigData();
        }
        /// <summary>
        /// Output goes through the writer class; this override only creates it.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConfigData();
        }
    }
    
    /// <summary>
    /// The concrete serializer for SubconConfig documents: it checks the root element and sends
    /// both directions through the reader and writer that XmlSerializer1 creates.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Only tests whether the reader is at a SubconConfig start element in the given namespace;
        /// it does not read the document, so a true result does not guarantee that deserialisation
        /// will succeed.
        /// </summary>
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"SubconConfig", @"");
        }
        
        /// <summary>
        /// The cast relies on the writer coming from CreateWriter above; passing a writer of any
        /// other type throws InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)(writer)).Write10_SubconConfig(objectToSerialize);
        }
        
        /// <summary>
        /// Returns the result of Read10_SubconConfig unchanged, which may be null when the root is
        /// missing or nil; a malformed value or an unknown enum text surfaces as an exception from
        /// that call.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)(reader)).Read10_SubconConfig();
        }
    }
}
