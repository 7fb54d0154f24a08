/*
 * Reads pump configuration XML into a ConfigData object and exposes that reader, along with a
 * matching writer, through XmlSerializer types. Read11_PumpConfig checks the PumpConfig root
 * element. Read10_ConfigData fills the top-level object, calling Read3_ConnectionInfo and
 * Read9_ModuleConfigData for nested elements and the string-to-enum switches for enum-valued text.
 * All element, attribute and type names are compared by reference against strings that InitIDs
 * places in the reader's NameTable, so InitIDs must have run on the same reader before any Read
 * method. ConfigDataSerializer and XmlSerializerContract route callers to these readers for the
 * ConfigData type only.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.ConfigData {
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Walks the XML with the base class's Reader and builds objects one member at a time. Child
    /// elements may appear in any order. Unrecognized nodes are handed to UnknownNode, which skips
    /// them and raises the serializer's unknown-node events when handlers are attached, so the read
    /// continues instead of failing.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each idN_ field stores the NameTable instance of one name, set in InitIDs. The Read
        /// methods compare Reader.LocalName and NamespaceURI against these with reference equality.
        /// That is only correct because the reader returns the same atomized instance for equal
        /// names; a string built any other way would never match.
        /// </summary>
        private string id12_SystemPumpMode;
        
        /// <summary>
        /// Holds the SystemCheck_TotalDeliveredVolume name, matched only inside ModuleConfig
        /// elements.
        /// </summary>
        private string id30_Item;
        
        private string id16_Attribute_ContainAutosampler;
        
        private string id13_ModuleConfig;
        
        private string id3_ConfigData;
        
        private string id11_OperationMode;
        
        private string id19_Model;
        
        private string id25_ValveInstalled;
        
        private string id7_HasDeviceConfig;
        
        private string id26_Valve_Model;
        
        private string id20_ModulePort;
        
        private string id32_Details;
        
        /// <summary>
        /// Used by two readers. Under ConfigData the Type text is parsed as EnumComponentID; under
        /// ConnectionInfo it is kept as a plain string.
        /// </summary>
        private string id6_Type;
        
        private string id15_PressureUnit;
        
        private string id8_ConnectionInfo;
        
        private string id34_SubAddress;
        
        private string id22_ROMVersion;
        
        private string id5_DemoMode;
        
        private string id10_ModelShortName;
        
        /// <summary>
        /// Every recognized element, attribute and xsi:type must carry this namespace. It is also
        /// compared by reference, so a node in any other namespace is treated as unknown.
        /// </summary>
        private string id2_Item;
        
        private string id23_UnitID;
        
        private string id33_SharedPort;
        
        private string id4_Version;
        
        /// <summary>
        /// Holds the Attribute_AutosamplerIsDirectInjection name, the last child tested by
        /// Read10_ConfigData.
        /// </summary>
        private string id17_Item;
        
        private string id27_Valve_SerialNumber;
        
        private string id18_ModuleConfigData;
        
        private string id9_ModelName;
        
        private string id24_FlowChannelValveType;
        
        private string id28_Valve_UnitID;
        
        private string id21_SerialNumber;
        
        private string id29_Valve_MobilePhaseMixingEnabled;
        
        private string id14_FastLC;
        
        /// <summary>
        /// The only root element name Read11_PumpConfig accepts. The type name ConfigData is
        /// checked only against an xsi:type attribute, never as an element name.
        /// </summary>
        private string id1_PumpConfig;
        
        private string id31_Address;
        
        /// <summary>
        /// Entry point used by ConfigDataSerializer.Deserialize. It returns the parsed ConfigData
        /// as object, or null when the first content node is not an element or the root carries
        /// xsi:nil.
        /// </summary>
        public object Read11_PumpConfig() {
            object o = null;
            // MoveToContent skips the XML declaration, whitespace, comments and processing
            // instructions, so the test below sees the root node.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Both the local name and the namespace must match. For example, a root named
                // Config, or PumpConfig in another namespace, reaches the throw below and aborts
                // the whole read.
                if (((object)(Reader.LocalName) == (object)(id1_PumpConfig) 
                            && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    // isNullable true lets xsi:nil on the root yield null; checkType true enforces
                    // xsi:type whenever one is present.
                    o = Read10_ConfigData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Non-element content at the top, such as stray text, goes to UnknownNode, and o
                // stays null.
                UnknownNode(null, @":PumpConfig");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds a ConfigData from the current element: first its attributes, then its child
        /// elements in any order. It ends with the reader past the closing tag, so the caller
        /// continues at the next sibling.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.Pump.ConfigData Read10_ConfigData(bool isNullable, bool checkType) {
            // GetXsiType reads an xsi:type attribute if one is present. Without one, xsiType is
            // null and the type check below is skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull reports xsi:nil set to true. In that case null is returned after the type
            // check, and no ConfigData is created.
            if (isNullable) {
                isNull = ReadNull();
            }
            // An xsi:type naming anything other than ConfigData in the expected namespace throws.
            // Derived or foreign type names are rejected rather than read as ConfigData.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((((object)(xsiType.Name) != (object)(id3_ConfigData)) 
                        || ((object)(xsiType.Namespace) != (object)(id2_Item)))))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if ((isNull == true)) {
                return null;
            }
            Calvetix.LCDriver.CBM20A.Pump.ConfigData o;
            o = new Calvetix.LCDriver.CBM20A.Pump.ConfigData();
            // The list is created here only if the ConfigData constructor left it null. A list the
            // constructor already provides is reused, and ModuleConfig entries are appended after
            // any items it holds.
            if ((o.ModuleConfigDataList == null)) {
                o.ModuleConfigDataList = new System.Collections.Generic.List<ModuleConfigData>();
            }
            // a_19 aliases the object's list, so the element loop appends without going back
            // through the property.
            System.Collections.Generic.List<ModuleConfigData> a_19 = o.ModuleConfigDataList;
            // One flag per member position. Once a flag is set, a repeated element of that name
            // falls through to UnknownNode, so only the first occurrence is stored. ModuleConfig
            // is tested without a flag and may repeat.
            bool[] paramsRead = new bool[14];
            // Visits every attribute on the element; Version is the only one mapped onto the
            // object.
            while (Reader.MoveToNextAttribute()) {
                if (((!(paramsRead[0]) 
                            && ((object)(Reader.LocalName) == (object)(id4_Version)) 
                            && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                    // XmlConvert.ToInt32 throws for non-integer or out-of-range text. For example,
                    // Version="2.0" or Version="3000000000" aborts the read.
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else {
                    // Namespace declarations are ignored. Any other attribute, including one with
                    // the right name in a different namespace, goes to UnknownNode.
                    if (!IsXmlnsAttribute(Reader.Name)) {
                        UnknownNode((object)o, @":Version");
                    }
                }
            }
            // Returns from the attribute list to the element node, so IsEmptyElement and
            // ReadStartElement act on the element itself.
            Reader.MoveToElement();
            // A self-closing PumpConfig has no children. Skip consumes the tag, and the object
            // keeps its constructor defaults plus any Version read above.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then lands on the first child element or on
            // the end tag, skipping whitespace and comments.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations33 and readerCount36 are bookkeeping for CheckReaderCount, which
            // compares the reader's progress across passes of the loop below.
            int whileIterations33 = 0;
            int readerCount36 = ReaderCount;
            // Stops at this element's closing tag, or at NodeType None, which the reader reports
            // when no nodes remain.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!(paramsRead[1]) 
                                && ((object)(Reader.LocalName) == (object)(id5_DemoMode)) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                        // ReadElementString takes text-only content and moves past the end tag.
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0, so a DemoMode of 1
                        // sets true while yes throws.
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        if (((!(paramsRead[2]) 
                                    && ((object)(Reader.LocalName) == (object)(id6_Type)) 
                                    && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                            // The text is mapped by Read1_EnumComponentID. Text outside its case
                            // list throws and ends the whole deserialization.
                            o.Type = Read1_EnumComponentID(Reader.ReadElementString());
                            paramsRead[2] = true;
                        }
                        else {
                            if (((!(paramsRead[3]) 
                                        && ((object)(Reader.LocalName) == (object)(id7_HasDeviceConfig)) 
                                        && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                o.HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                paramsRead[3] = true;
                            }
                            else {
                                if (((!(paramsRead[4]) 
                                            && ((object)(Reader.LocalName) == (object)(id8_ConnectionInfo)) 
                                            && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                    // Read as a nested object. With isNullable false, xsi:nil is
                                    // not checked here, while checkType true still validates any
                                    // xsi:type.
                                    o.ConnectionInfo = Read3_ConnectionInfo(false, true);
                                    paramsRead[4] = true;
                                }
                                else {
                                    if (((!(paramsRead[5]) 
                                                && ((object)(Reader.LocalName) == (object)(id9_ModelName)) 
                                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                        // String members take the element text as read, with no
                                        // trimming, format or length check.
                                        o.ModelName = Reader.ReadElementString();
                                        paramsRead[5] = true;
                                    }
                                    else {
                                        if (((!(paramsRead[6]) 
                                                    && ((object)(Reader.LocalName) == (object)(id10_ModelShortName)) 
                                                    && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                            o.ModelShortName = Reader.ReadElementString();
                                            paramsRead[6] = true;
                                        }
                                        else {
                                            if (((!(paramsRead[7]) 
                                                        && ((object)(Reader.LocalName) == (object)(id11_OperationMode)) 
                                                        && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                // OperationMode uses EnumPumpMode, whose switch has
                                                // no BGEx2 case. An OperationMode of BGEx2 therefore
                                                // throws, even though a SystemPumpMode of BGEx2 is
                                                // accepted just below.
                                                o.OperationMode = Read4_EnumPumpMode(Reader.ReadElementString());
                                                paramsRead[7] = true;
                                            }
                                            else {
                                                if (((!(paramsRead[8]) 
                                                            && ((object)(Reader.LocalName) == (object)(id12_SystemPumpMode)) 
                                                            && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                    // Read5_EnumSolventDeliveryMode accepts ISO, BGE,
                                                    // TGE, LPGE and BGEx2.
                                                    o.SystemPumpMode = Read5_EnumSolventDeliveryMode(Reader.ReadElementString());
                                                    paramsRead[8] = true;
                                                }
                                                else {
                                                    // ModuleConfig has no paramsRead test, so each
                                                    // occurrence appends one ModuleConfigData. Three
                                                    // ModuleConfig elements give three list entries, in
                                                    // document order.
                                                    if (((object)(Reader.LocalName) == (object)(id13_ModuleConfig) 
                                                                && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                                        {
                                                            if ((a_19 == null)) {
                                                                Reader.Skip();
                                                            }
                                                            else {
                                                                // Read9_ModuleConfigData is called with isNullable
                                                                // false, so it never takes the null-return path and
                                                                // each appended item is a constructed object.
                                                                a_19.Add(Read9_ModuleConfigData(false, true));
                                                            }
                                                        }
                                                    }
                                                    else {
                                                        if (((!(paramsRead[10]) 
                                                                    && ((object)(Reader.LocalName) == (object)(id14_FastLC)) 
                                                                    && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                            // Like DemoMode, FastLC accepts only the four
                                                            // boolean spellings XmlConvert recognizes.
                                                            o.FastLC = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                            paramsRead[10] = true;
                                                        }
                                                        else {
                                                            if (((!(paramsRead[11]) 
                                                                        && ((object)(Reader.LocalName) == (object)(id15_PressureUnit)) 
                                                                        && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                                // PressureUnit is stored as a raw int; no range or
                                                                // allowed-value check happens here.
                                                                o.PressureUnit = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                paramsRead[11] = true;
                                                            }
                                                            else {
                                                                if (((!(paramsRead[12]) 
                                                                            && ((object)(Reader.LocalName) == (object)(id16_Attribute_ContainAutosampler)) 
                                                                            && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                                    o.Attribute_ContainAutosampler = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                    paramsRead[12] = true;
                                                                }
                                                                else {
                                                                    if (((!(paramsRead[13]) 
                                                                                && ((object)(Reader.LocalName) == (object)(id17_Item)) 
                                                                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                                        o.Attribute_AutosamplerIsDirectInjection = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                        paramsRead[13] = true;
                                                                    }
                                                                    else {
                                                                        // Reached for unknown element names, elements in a
                                                                        // wrong namespace, or a repeat of a member already
                                                                        // read. The string lists the expected names, which
                                                                        // UnknownNode uses when reporting.
                                                                        UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :ModelName, :ModelShortName, :OperationMode, :SystemPumpMode, :ModuleConfig, :FastLC, :PressureUnit, :Attribute_ContainAutosampler, :Attribute_AutosamplerIsDirectInjection");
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
                    // Text, CDATA or other non-element content between children is also routed to
                    // UnknownNode.
                    UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :ModelName, :ModelShortName, :OperationMode, :SystemPumpMode, :ModuleConfig, :FastLC, :PressureUnit, :Attribute_ContainAutosampler, :Attribute_AutosamplerIsDirectInjection");
                }
                // Skips whitespace and comments after each branch, so the loop test sees the next
                // child or the end tag.
                Reader.MoveToContent();
                // Lets the base class detect passes that leave the reader where it was, so a
                // branch that consumes nothing cannot keep the loop spinning.
                CheckReaderCount(ref whileIterations33, ref readerCount36);
            }
            // Consumes the closing tag and leaves the reader on the next sibling for the caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds one ModuleConfigData from a ModuleConfig element. The flow matches
        /// Read10_ConfigData, but no attributes are mapped and fourteen child members are each
        /// accepted once.
        /// </summary>
        private ModuleConfigData Read9_ModuleConfigData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // An xsi:type on a ModuleConfig element must name ModuleConfigData, or the read
            // throws.
            if (((checkType 
                        && (xsiType != null)) 
                        && ((((object)(xsiType.Name) != (object)(id18_ModuleConfigData)) 
                        || ((object)(xsiType.Namespace) != (object)(id2_Item)))))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if ((isNull == true)) {
                return null;
            }
            ModuleConfigData o;
            o = new ModuleConfigData();
            bool[] paramsRead = new bool[14];
            // Every attribute other than a namespace declaration goes to UnknownNode; none are
            // stored on the object.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty ModuleConfig still yields an object with constructor defaults, so the
            // caller's list gains an entry for it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations34 = 0;
            int readerCount37 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!(paramsRead[0]) 
                                && ((object)(Reader.LocalName) == (object)(id19_Model)) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                        // Parsed by Read6_EnumPumpType. For example, LC20AD maps to
                        // EnumPumpType.LC20AD, while lc20ad throws because the match is
                        // case-sensitive.
                        o.Model = Read6_EnumPumpType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        if (((!(paramsRead[1]) 
                                    && ((object)(Reader.LocalName) == (object)(id9_ModelName)) 
                                    && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                            o.ModelName = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if (((!(paramsRead[2]) 
                                        && ((object)(Reader.LocalName) == (object)(id10_ModelShortName)) 
                                        && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                o.ModelShortName = Reader.ReadElementString();
                                paramsRead[2] = true;
                            }
                            else {
                                if (((!(paramsRead[3]) 
                                            && ((object)(Reader.LocalName) == (object)(id20_ModulePort)) 
                                            && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                    // Read7_EnumModulePort accepts only A, B, C or D.
                                    o.ModulePort = Read7_EnumModulePort(Reader.ReadElementString());
                                    paramsRead[3] = true;
                                }
                                else {
                                    if (((!(paramsRead[4]) 
                                                && ((object)(Reader.LocalName) == (object)(id21_SerialNumber)) 
                                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                        o.SerialNumber = Reader.ReadElementString();
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        if (((!(paramsRead[5]) 
                                                    && ((object)(Reader.LocalName) == (object)(id22_ROMVersion)) 
                                                    && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                            o.ROMVersion = Reader.ReadElementString();
                                            paramsRead[5] = true;
                                        }
                                        else {
                                            if (((!(paramsRead[6]) 
                                                        && ((object)(Reader.LocalName) == (object)(id23_UnitID)) 
                                                        && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                o.UnitID = Reader.ReadElementString();
                                                paramsRead[6] = true;
                                            }
                                            else {
                                                if (((!(paramsRead[7]) 
                                                            && ((object)(Reader.LocalName) == (object)(id24_FlowChannelValveType)) 
                                                            && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                    // Kept as an int rather than mapped to an enum, so
                                                    // any value that fits in Int32 is accepted.
                                                    o.FlowChannelValveType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                    paramsRead[7] = true;
                                                }
                                                else {
                                                    if (((!(paramsRead[8]) 
                                                                && ((object)(Reader.LocalName) == (object)(id25_ValveInstalled)) 
                                                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                        // ValveInstalled is read on its own; the Valve_
                                                        // members below are read whether it is true, false
                                                        // or absent.
                                                        o.ValveInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                        paramsRead[8] = true;
                                                    }
                                                    else {
                                                        if (((!(paramsRead[9]) 
                                                                    && ((object)(Reader.LocalName) == (object)(id26_Valve_Model)) 
                                                                    && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                            // Parsed by Read8_EnumSolenoidValveModel; text
                                                            // outside its eight names throws.
                                                            o.Valve_Model = Read8_EnumSolenoidValveModel(Reader.ReadElementString());
                                                            paramsRead[9] = true;
                                                        }
                                                        else {
                                                            if (((!(paramsRead[10]) 
                                                                        && ((object)(Reader.LocalName) == (object)(id27_Valve_SerialNumber)) 
                                                                        && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                                o.Valve_SerialNumber = Reader.ReadElementString();
                                                                paramsRead[10] = true;
                                                            }
                                                            else {
                                                                if (((!(paramsRead[11]) 
                                                                            && ((object)(Reader.LocalName) == (object)(id28_Valve_UnitID)) 
                                                                            && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                                    o.Valve_UnitID = Reader.ReadElementString();
                                                                    paramsRead[11] = true;
                                                                }
                                                                else {
                                                                    if (((!(paramsRead[12]) 
                                                                                && ((object)(Reader.LocalName) == (object)(id29_Valve_MobilePhaseMixingEnabled)) 
                                                                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                                        o.Valve_MobilePhaseMixingEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                        paramsRead[12] = true;
                                                                    }
                                                                    else {
                                                                        if (((!(paramsRead[13]) 
                                                                                    && ((object)(Reader.LocalName) == (object)(id30_Item)) 
                                                                                    && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                                                            // Parsed as Int32, so a total above 2147483647 makes
                                                                            // XmlConvert throw and the read fails.
                                                                            o.SystemCheck_TotalDeliveredVolume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                            paramsRead[13] = true;
                                                                        }
                                                                        else {
                                                                            // A repeat such as a second SerialNumber element
                                                                            // lands here, because paramsRead[4] is already set.
                                                                            UnknownNode((object)o, @":Model, :ModelName, :ModelShortName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :FlowChannelValveType, :ValveInstalled, :Valve_Model, :Valve_SerialNumber, :Valve_UnitID, :Valve_MobilePhaseMixingEnabled, :SystemCheck_TotalDeliveredVolume");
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
                    // Non-element content inside ModuleConfig is reported the same way as an
                    // unknown child.
                    UnknownNode((object)o, @":Model, :ModelName, :ModelShortName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :FlowChannelValveType, :ValveInstalled, :Valve_Model, :Valve_SerialNumber, :Valve_UnitID, :Valve_MobilePhaseMixingEnabled, :SystemCheck_TotalDeliveredVolume");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations34, ref readerCount37);
            }
            // Consumes the ModuleConfig end tag, so Read10_ConfigData's loop resumes at the next
            // sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps Valve_Model text to EnumSolenoidValveModel by exact, case-sensitive comparison.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSolenoidValveModel Read8_EnumSolenoidValveModel(string s) {
            switch (s) {
                case @"None":
                    return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.None;
                case @"LPGEUnit":
                    return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.LPGEUnit;
                case @"FCV10AL":
                    return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10AL;
                case @"FCV10ALvp":
                    return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10ALvp;
                case @"FCV11AL":
                    return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11AL;
                case @"FCV11ALS":
                    return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11ALS;
                case @"FCV15AL":
                    return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV15AL;
                case @"RSV30A":
                    return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.RSV30A;
                default:
                    // Unlisted text throws the exception built by CreateUnknownConstantException,
                    // which names the text and the enum type, and the whole deserialization fails.
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSolenoidValveModel));
            }
        }
        
        /// <summary>
        /// Only the four single-letter ports are valid. For example, E or a lowercase a throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumModulePort Read7_EnumModulePort(string s) {
            switch (s) {
                case @"A":
                    return Calvetix.LCDriver.CommonData.EnumModulePort.A;
                case @"B":
                    return Calvetix.LCDriver.CommonData.EnumModulePort.B;
                case @"C":
                    return Calvetix.LCDriver.CommonData.EnumModulePort.C;
                case @"D":
                    return Calvetix.LCDriver.CommonData.EnumModulePort.D;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumModulePort));
            }
        }
        
        /// <summary>
        /// Unknown is an explicitly accepted value, distinct from unlisted text, which throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumPumpType Read6_EnumPumpType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.Unknown;
                case @"LC30AD":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.LC30AD;
                case @"LC20AD":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.LC20AD;
                case @"LC20AT":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.LC20AT;
                case @"LC20ADXR":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.LC20ADXR;
                case @"LC30AD_OEM2":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.LC30AD_OEM2;
                case @"LC20AD_OEM2":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.LC20AD_OEM2;
                case @"LC20ADXR_OEM2":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.LC20ADXR_OEM2;
                case @"LC20Ai":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.LC20Ai;
                case @"LC20AB":
                    return Calvetix.LCDriver.CommonData.EnumPumpType.LC20AB;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumPumpType));
            }
        }
        
        /// <summary>
        /// Five delivery modes, including BGEx2; used only for ConfigData's SystemPumpMode.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode Read5_EnumSolventDeliveryMode(string s) {
            switch (s) {
                case @"ISO":
                    return Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.ISO;
                case @"BGE":
                    return Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGE;
                case @"TGE":
                    return Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.TGE;
                case @"LPGE":
                    return Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.LPGE;
                case @"BGEx2":
                    return Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGEx2;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode));
            }
        }
        
        /// <summary>
        /// Four modes, used for ConfigData's OperationMode. Unlike Read5_EnumSolventDeliveryMode,
        /// it has no BGEx2 case.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumPumpMode Read4_EnumPumpMode(string s) {
            switch (s) {
                case @"ISO":
                    return Calvetix.LCDriver.CommonData.EnumPumpMode.ISO;
                case @"BGE":
                    return Calvetix.LCDriver.CommonData.EnumPumpMode.BGE;
                case @"TGE":
                    return Calvetix.LCDriver.CommonData.EnumPumpMode.TGE;
                case @"LPGE":
                    return Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumPumpMode));
            }
        }
        
        /// <summary>
        /// Reads the nested ConnectionInfo element with the same attribute, empty-element and
        /// child-loop steps as the other readers. It has five child members, each accepted once,
        /// and SharedPort is the only non-string one.
        /// </summary>
        private Calvetix.LCDriver.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (((checkType 
                        && (xsiType != null)) 
                        && ((((object)(xsiType.Name) != (object)(id8_ConnectionInfo)) 
                        || ((object)(xsiType.Namespace) != (object)(id2_Item)))))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if ((isNull == true)) {
                return null;
            }
            Calvetix.LCDriver.DataHelper.ConnectionInfo o;
            o = new Calvetix.LCDriver.DataHelper.ConnectionInfo();
            // Five flags, one per child member in the order they are tested below.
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
            int whileIterations35 = 0;
            int readerCount38 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!(paramsRead[0]) 
                                && ((object)(Reader.LocalName) == (object)(id31_Address)) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if (((!(paramsRead[1]) 
                                    && ((object)(Reader.LocalName) == (object)(id32_Details)) 
                                    && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                            o.Details = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if (((!(paramsRead[2]) 
                                        && ((object)(Reader.LocalName) == (object)(id33_SharedPort)) 
                                        && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                // Uses XmlConvert.ToBoolean, so only true, false, 1 or 0 are
                                // accepted.
                                o.SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                paramsRead[2] = true;
                            }
                            else {
                                if (((!(paramsRead[3]) 
                                            && ((object)(Reader.LocalName) == (object)(id34_SubAddress)) 
                                            && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                    o.SubAddress = Reader.ReadElementString();
                                    paramsRead[3] = true;
                                }
                                else {
                                    if (((!(paramsRead[4]) 
                                                && ((object)(Reader.LocalName) == (object)(id6_Type)) 
                                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item))))) {
                                        // Unlike ConfigData's Type, this Type is stored as a
                                        // string with no enum mapping, so any text is accepted.
                                        o.Type = Reader.ReadElementString();
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations35, ref readerCount38);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps ConfigData's Type text to EnumComponentID across nineteen case-sensitive names;
        /// anything else throws.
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
        /// No read callbacks are registered, so every type is handled by the Read methods in this
        /// class.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds each recognized name to the reader's NameTable and keeps the returned instance. The
        /// base class invokes this during reader setup. The Read methods' reference comparisons
        /// depend on these fields holding instances from the reader's own table.
        /// </summary>
        protected override void InitIDs() {
            id12_SystemPumpMode = Reader.NameTable.Add(@"SystemPumpMode");
            id30_Item = Reader.NameTable.Add(@"SystemCheck_TotalDeliveredVolume");
            id16_Attribute_ContainAutosampler = Reader.NameTable.Add(@"Attribute_ContainAutosampler");
            id13_ModuleConfig = Reader.NameTable.Add(@"ModuleConfig");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id11_OperationMode = Reader.NameTable.Add(@"OperationMode");
            id19_Model = Reader.NameTable.Add(@"Model");
            id25_ValveInstalled = Reader.NameTable.Add(@"ValveInstalled");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id26_Valve_Model = Reader.NameTable.Add(@"Valve_Model");
            id20_ModulePort = Reader.NameTable.Add(@"ModulePort");
            id32_Details = Reader.NameTable.Add(@"Details");
            id6_Type = Reader.NameTable.Add(@"Type");
            id15_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id34_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id22_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id10_ModelShortName = Reader.NameTable.Add(@"ModelShortName");
            // id2_Item receives its instance here; every namespace comparison in the Read methods
            // uses it.
            id2_Item = Reader.NameTable.Add(@"");
            id23_UnitID = Reader.NameTable.Add(@"UnitID");
            id33_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id4_Version = Reader.NameTable.Add(@"Version");
            id17_Item = Reader.NameTable.Add(@"Attribute_AutosamplerIsDirectInjection");
            id27_Valve_SerialNumber = Reader.NameTable.Add(@"Valve_SerialNumber");
            id18_ModuleConfigData = Reader.NameTable.Add(@"ModuleConfigData");
            id9_ModelName = Reader.NameTable.Add(@"ModelName");
            id24_FlowChannelValveType = Reader.NameTable.Add(@"FlowChannelValveType");
            id28_Valve_UnitID = Reader.NameTable.Add(@"Valve_UnitID");
            id21_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id29_Valve_MobilePhaseMixingEnabled = Reader.NameTable.Add(@"Valve_MobilePhaseMixingEnabled");
            id14_FastLC = Reader.NameTable.Add(@"FastLC");
            id1_PumpConfig = Reader.NameTable.Add(@"PumpConfig");
            id31_Address = Reader.NameTable.Add(@"Address");
        }
    }
    
    /// <summary>
    /// Pairs this file's reader with XmlSerializationWriterConfigData. Each CreateReader or
    /// CreateWriter call returns a fresh instance, so no reader state carries over between calls.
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
    /// Serializer for ConfigData under the PumpConfig root. Serialize and Deserialize downcast the
    /// base reader or writer, and the casts hold because XmlSerializer1 created those objects.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // IsStartElement moves to content and then tests name and namespace, so it may advance
            // the reader past leading whitespace and comments. It mirrors the root test in
            // Read11_PumpConfig.
            return xmlReader.IsStartElement(@"PumpConfig", @"");
        }
        
        /// <summary>
        /// Hands the object to the writer's Write11_PumpConfig, the counterpart of
        /// Read11_PumpConfig.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)(writer)).Write11_PumpConfig(objectToSerialize);
        }
        
        /// <summary>
        /// Returns Read11_PumpConfig's result, which may be null when the root is not an element or
        /// is marked xsi:nil.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)(reader)).Read11_PumpConfig();
        }
    }
    
    /// <summary>
    /// Maps the ConfigData type, and the key string used below, to the reader, writer and
    /// serializer in this file.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// The three tables are built lazily on first access. readMethods and writeMethods map the
        /// key to method names, and typedSerializers maps it to a ConfigDataSerializer instance.
        /// </summary>
        private System.Collections.Hashtable readMethods;
        
        private System.Collections.Hashtable writeMethods;
        
        private System.Collections.Hashtable typedSerializers;
        
        /// <summary>
        /// Returns a new reader on every get, so callers never share one reader's state.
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
                // Builds the table in a local first and assigns it only if the field is still null
                // at that point, so a table already stored is not replaced.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key joins the type name, the root element name and a True flag. The same
                    // key is used in all three tables, so they must change together.
                    _tmp[@"Calvetix.LCDriver.CBM20A.Pump.ConfigData::PumpConfig:True:"] = @"Read11_PumpConfig";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Names the writer method that matches Read11_PumpConfig for the same key.
                    _tmp[@"Calvetix.LCDriver.CBM20A.Pump.ConfigData::PumpConfig:True:"] = @"Write11_PumpConfig";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add throws on a duplicate key, unlike the indexer used above; a fresh table
                    // with one entry cannot hit that.
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.Pump.ConfigData::PumpConfig:True:", new ConfigDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type match only, so a subclass of ConfigData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CBM20A.Pump.ConfigData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new ConfigDataSerializer per call for ConfigData, and null for any other type,
        /// including subclasses.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CBM20A.Pump.ConfigData))) {
                return new ConfigDataSerializer();
            }
            return null;
        }
    }
}

#pragma warning restore 1591
