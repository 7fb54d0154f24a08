/*
 * Builds a ConfigData object from an XML document whose root element is SysconConfig. Nested
 * ConnectionInfo and InstalledDevice elements become ConnectionInfo and ConfigData.DeviceInfo
 * objects, and enumeration text becomes enum values through exact, case-sensitive matching.
 * Read16_SysconConfig is the entry point: it calls Read15_ConfigData, which calls
 * Read3_ConnectionInfo, Read12_DeviceInfo and the string-to-enum mappers as it meets each child
 * element. Every name check compares strings by reference against atoms that InitIDs stores from
 * the reader's name table, so InitIDs must have run on the same reader first. Child elements may
 * come in any order, and only the first occurrence of each one is used.
 */
namespace Calvetix.LCDriver.CBM20A.SystemController.Serializers.ConfigData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.CBM20A.SystemController;
    
    
    /// <summary>
    /// Extends XmlSerializationReader, which supplies Reader, ReadNull, GetXsiType, UnknownNode,
    /// CheckReaderCount and the exception factories used below. The id fields hold atoms taken from
    /// Reader.NameTable, so an instance's state is tied to the reader it was initialised with.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Atom for the ModelName child of ConfigData, flag 7 in Read15_ConfigData; the element
        /// text is stored without conversion.
        /// </summary>
        private string id11_ModelName;
        
        /// <summary>
        /// Atom for SubconA_FCVType in Read12_DeviceInfo, flag 44, parsed with XmlConvert.ToInt32.
        /// </summary>
        private string id78_SubconA_FCVType;
        
        /// <summary>
        /// Atom for PumpA_Installed in Read12_DeviceInfo, flag 0, parsed with XmlConvert.ToBoolean.
        /// </summary>
        private string id34_PumpA_Installed;
        
        /// <summary>
        /// Atom for Sampler_Installed in Read12_DeviceInfo, flag 12, parsed as a boolean.
        /// </summary>
        private string id46_Sampler_Installed;
        
        /// <summary>
        /// Atom for OvenC_RVL in Read12_DeviceInfo, flag 24, mapped by Read7_EnumOvenValveModel.
        /// </summary>
        private string id58_OvenC_RVL;
        
        /// <summary>
        /// Atom for PumpD_Model in Read12_DeviceInfo, flag 10, mapped by Read4_EnumPumpType.
        /// </summary>
        private string id44_PumpD_Model;
        
        /// <summary>
        /// Atom for OvenC_RVR in Read12_DeviceInfo, flag 25, mapped by Read7_EnumOvenValveModel.
        /// </summary>
        private string id59_OvenC_RVR;
        
        /// <summary>
        /// Atom for PumpC_Installed in Read12_DeviceInfo, flag 6, parsed as a boolean.
        /// </summary>
        private string id40_PumpC_Installed;
        
        /// <summary>
        /// Atom for SubconB_Installed in Read12_DeviceInfo, flag 45, parsed as a boolean.
        /// </summary>
        private string id79_SubconB_Installed;
        
        /// <summary>
        /// Atom for PressureUnit in Read15_ConfigData, flag 16, kept as the Int32 that
        /// XmlConvert.ToInt32 returns.
        /// </summary>
        private string id20_PressureUnit;
        
        /// <summary>
        /// Atom for OvenA_Installed in Read12_DeviceInfo, flag 14, parsed as a boolean.
        /// </summary>
        private string id48_OvenA_Installed;
        
        /// <summary>
        /// Atom for RidA_Installed in Read12_DeviceInfo, flag 38, parsed as a boolean.
        /// </summary>
        private string id72_RidA_Installed;
        
        /// <summary>
        /// Atom for TurnOffRelaysOnError in Read15_ConfigData, flag 14, parsed as a boolean.
        /// </summary>
        private string id18_TurnOffRelaysOnError;
        
        /// <summary>
        /// Atom for SystemProtectionEnabled in Read15_ConfigData, flag 13, parsed as a boolean.
        /// </summary>
        private string id17_SystemProtectionEnabled;
        
        /// <summary>
        /// Atom for PumpB_Model in Read12_DeviceInfo, flag 4, mapped by Read4_EnumPumpType.
        /// </summary>
        private string id38_PumpB_Model;
        
        /// <summary>
        /// Shared by two readers. Under ConfigData it is flag 2 and is mapped by
        /// Read1_EnumComponentID. Under ConnectionInfo it is flag 4 and is kept as raw text.
        /// Renaming it in InitIDs renames both elements.
        /// </summary>
        private string id6_Type;
        
        /// <summary>
        /// Atom for Address in Read3_ConnectionInfo, flag 0, stored as text.
        /// </summary>
        private string id81_Address;
        
        /// <summary>
        /// Atom for FldA_Model in Read12_DeviceInfo, flag 35, mapped by Read9_EnumFldType.
        /// </summary>
        private string id69_FldA_Model;
        
        /// <summary>
        /// Atom for Attribute_ContainAutosampler, flag 25 in Read15_ConfigData. Despite the prefix
        /// it is matched as a child element, not as an XML attribute, and parsed as a boolean.
        /// </summary>
        private string id29_Attribute_ContainAutosampler;
        
        /// <summary>
        /// Atom for SubconB_Model in Read12_DeviceInfo, flag 46, mapped by
        /// Read11_EnumSubControllerType.
        /// </summary>
        private string id80_SubconB_Model;
        
        /// <summary>
        /// Atom for SubconA_Model in Read12_DeviceInfo, flag 43, mapped by
        /// Read11_EnumSubControllerType.
        /// </summary>
        private string id77_SubconA_Model;
        
        /// <summary>
        /// Atom for SerialNumber in Read15_ConfigData, flag 9, stored as text, so leading zeros and
        /// letters are kept.
        /// </summary>
        private string id13_SerialNumber;
        
        /// <summary>
        /// Atom for OvenB_RVL in Read12_DeviceInfo, flag 20, mapped by Read7_EnumOvenValveModel.
        /// </summary>
        private string id54_OvenB_RVL;
        
        /// <summary>
        /// Atom for OvenB_RVR in Read12_DeviceInfo, flag 21, mapped by Read7_EnumOvenValveModel.
        /// </summary>
        private string id55_OvenB_RVR;
        
        /// <summary>
        /// Atom for ROMVersion in Read15_ConfigData, flag 10, stored as text and not parsed as a
        /// number.
        /// </summary>
        private string id14_ROMVersion;
        
        /// <summary>
        /// Used only as a type name: Read12_DeviceInfo accepts an xsi:type on InstalledDevice only
        /// when it names DeviceInfo in the id2_Item namespace.
        /// </summary>
        private string id33_DeviceInfo;
        
        /// <summary>
        /// Atom for the root element name that Read16_SysconConfig requires.
        /// </summary>
        private string id1_SysconConfig;
        
        /// <summary>
        /// Namespace atom compared against every element's NamespaceURI and against every xsi:type
        /// namespace, so all names in the document must share this one namespace.
        /// </summary>
        private string id2_Item;
        
        /// <summary>
        /// Atom for ModelShortName in Read15_ConfigData, flag 8, stored as text.
        /// </summary>
        private string id12_ModelShortName;
        
        /// <summary>
        /// Atom for PumpB_FCVType in Read12_DeviceInfo, flag 5, parsed as Int32.
        /// </summary>
        private string id39_PumpB_FCVType;
        
        /// <summary>
        /// Atom for FldA_Installed in Read12_DeviceInfo, flag 34, parsed as a boolean.
        /// </summary>
        private string id68_FldA_Installed;
        
        /// <summary>
        /// Atom for RidB_Installed in Read12_DeviceInfo, flag 40, parsed as a boolean.
        /// </summary>
        private string id74_RidB_Installed;
        
        /// <summary>
        /// Atom for Sampler_Model in Read12_DeviceInfo, flag 13, mapped by Read5_EnumSamplerType.
        /// </summary>
        private string id47_Sampler_Model;
        
        /// <summary>
        /// Atom for PumpC_FCVType in Read12_DeviceInfo, flag 8, parsed as Int32.
        /// </summary>
        private string id42_PumpC_FCVType;
        
        /// <summary>
        /// Atom for Details in Read3_ConnectionInfo, flag 1, stored as text.
        /// </summary>
        private string id82_Details;
        
        /// <summary>
        /// Atom for PumpC_Model in Read12_DeviceInfo, flag 7, mapped by Read4_EnumPumpType.
        /// </summary>
        private string id41_PumpC_Model;
        
        /// <summary>
        /// Atom for Model in Read15_ConfigData, flag 6, mapped by Read13_EnumSysconType.
        /// </summary>
        private string id10_Model;
        
        /// <summary>
        /// Atom for DemoMode in Read15_ConfigData, flag 1, parsed as a boolean.
        /// </summary>
        private string id5_DemoMode;
        
        /// <summary>
        /// Atom for FireStartRelayOn in Read15_ConfigData, flag 15. It is parsed as Int32, not as a
        /// boolean, so "true" in this element throws.
        /// </summary>
        private string id19_FireStartRelayOn;
        
        /// <summary>
        /// Atom for HasDeviceConfig in Read15_ConfigData, flag 3, parsed as a boolean.
        /// </summary>
        private string id7_HasDeviceConfig;
        
        /// <summary>
        /// Atom for UnitID in Read15_ConfigData, flag 11, stored as text.
        /// </summary>
        private string id15_UnitID;
        
        /// <summary>
        /// Atom for PumpA_FCVType in Read12_DeviceInfo, flag 2, parsed as Int32.
        /// </summary>
        private string id36_PumpA_FCVType;
        
        /// <summary>
        /// Atom for OvenC_Model in Read12_DeviceInfo, flag 23, mapped by Read6_EnumOvenType.
        /// </summary>
        private string id57_OvenC_Model;
        
        /// <summary>
        /// Atom for Relay3 in Read15_ConfigData, flag 23, parsed as Int32.
        /// </summary>
        private string id27_Relay3;
        
        /// <summary>
        /// Atom for UvdA_Installed in Read12_DeviceInfo, flag 30, parsed as a boolean.
        /// </summary>
        private string id64_UvdA_Installed;
        
        /// <summary>
        /// Atom for OvenD_Installed in Read12_DeviceInfo, flag 26, parsed as a boolean.
        /// </summary>
        private string id60_OvenD_Installed;
        
        /// <summary>
        /// Atom for Relay4 in Read15_ConfigData, flag 24, parsed as Int32.
        /// </summary>
        private string id28_Relay4;
        
        /// <summary>
        /// Atom for SystemPMaxMode in Read15_ConfigData, flag 18, parsed as Int32.
        /// </summary>
        private string id22_SystemPMaxMode;
        
        /// <summary>
        /// Atom for FastLC in Read15_ConfigData, flag 17, parsed as a boolean.
        /// </summary>
        private string id21_FastLC;
        
        /// <summary>
        /// Atom for PumpOperationMode in Read15_ConfigData, flag 12, mapped by
        /// Read14_EnumSolventDeliveryMode.
        /// </summary>
        private string id16_PumpOperationMode;
        
        /// <summary>
        /// Atom for FldB_Installed in Read12_DeviceInfo, flag 36, parsed as a boolean.
        /// </summary>
        private string id70_FldB_Installed;
        
        /// <summary>
        /// Atom for OvenD_RVL in Read12_DeviceInfo, flag 28, mapped by Read7_EnumOvenValveModel.
        /// </summary>
        private string id62_OvenD_RVL;
        
        /// <summary>
        /// Atom for OvenD_RVR in Read12_DeviceInfo, flag 29, mapped by Read7_EnumOvenValveModel.
        /// </summary>
        private string id63_OvenD_RVR;
        
        /// <summary>
        /// Atom for RidA_Model in Read12_DeviceInfo, flag 39, mapped by Read10_EnumRidType.
        /// </summary>
        private string id73_RidA_Model;
        
        /// <summary>
        /// InitIDs loads this with the name Attribute_AutosamplerIsDirectInjection. It is matched
        /// as flag 26 in Read15_ConfigData and parsed as a boolean; the field name does not carry
        /// the element name.
        /// </summary>
        private string id30_Item;
        
        /// <summary>
        /// Atom for UvdA_Model in Read12_DeviceInfo, flag 31, mapped by Read8_EnumUvdType.
        /// </summary>
        private string id65_UvdA_Model;
        
        /// <summary>
        /// Atom for UvdB_Model in Read12_DeviceInfo, flag 33, mapped by Read8_EnumUvdType.
        /// </summary>
        private string id67_UvdB_Model;
        
        /// <summary>
        /// Atom for PumpD_FCVType in Read12_DeviceInfo, flag 11, parsed as Int32.
        /// </summary>
        private string id45_PumpD_FCVType;
        
        private string id23_SystemPMaxValue;
        
        /// <summary>
        /// Atom for UvdB_Installed in Read12_DeviceInfo, flag 32, parsed as a boolean.
        /// </summary>
        private string id66_UvdB_Installed;
        
        /// <summary>
        /// Atom for SubAddress in Read3_ConnectionInfo, flag 3, stored as text.
        /// </summary>
        private string id84_SubAddress;
        
        /// <summary>
        /// Atom for FldB_Model in Read12_DeviceInfo, flag 37, mapped by Read9_EnumFldType.
        /// </summary>
        private string id71_FldB_Model;
        
        /// <summary>
        /// Atom for OvenB_Model in Read12_DeviceInfo, flag 19, mapped by Read6_EnumOvenType.
        /// </summary>
        private string id53_OvenB_Model;
        
        /// <summary>
        /// Atom for OvenA_Model in Read12_DeviceInfo, flag 15, mapped by Read6_EnumOvenType.
        /// </summary>
        private string id49_OvenA_Model;
        
        /// <summary>
        /// Atom for SubconA_Installed in Read12_DeviceInfo, flag 42, parsed as a boolean.
        /// </summary>
        private string id76_SubconA_Installed;
        
        /// <summary>
        /// Atom for OvenA_RVL in Read12_DeviceInfo, flag 16, mapped by Read7_EnumOvenValveModel.
        /// </summary>
        private string id50_OvenA_RVL;
        
        /// <summary>
        /// Atom for OvenA_RVR in Read12_DeviceInfo, flag 17, mapped by Read7_EnumOvenValveModel.
        /// </summary>
        private string id51_OvenA_RVR;
        
        /// <summary>
        /// Atom for Attribute_ContainOven, a child element matched as flag 27 in Read15_ConfigData
        /// and parsed as a boolean.
        /// </summary>
        private string id31_Attribute_ContainOven;
        
        /// <summary>
        /// Atom for OvenD_Model in Read12_DeviceInfo, flag 27, mapped by Read6_EnumOvenType.
        /// </summary>
        private string id61_OvenD_Model;
        
        private string id24_SystemPMaxAutoValue;
        
        /// <summary>
        /// Atom for PumpB_Installed in Read12_DeviceInfo, flag 3, parsed as a boolean.
        /// </summary>
        private string id37_PumpB_Installed;
        
        /// <summary>
        /// Atom for OvenC_Installed in Read12_DeviceInfo, flag 22, parsed as a boolean.
        /// </summary>
        private string id56_OvenC_Installed;
        
        /// <summary>
        /// Serves twice. It is the element name matched as flag 4 in Read15_ConfigData, and it is
        /// the only type name Read3_ConnectionInfo accepts in an xsi:type.
        /// </summary>
        private string id8_ConnectionInfo;
        
        /// <summary>
        /// Used only as a type name: Read15_ConfigData accepts an xsi:type on the root only when it
        /// names ConfigData. The root element itself must be named SysconConfig.
        /// </summary>
        private string id3_ConfigData;
        
        /// <summary>
        /// Atom for Attribute_ContainPump, a child element matched as flag 28 in Read15_ConfigData
        /// and parsed as a boolean.
        /// </summary>
        private string id32_Attribute_ContainPump;
        
        /// <summary>
        /// Atom for RidB_Model in Read12_DeviceInfo, flag 41, mapped by Read10_EnumRidType.
        /// </summary>
        private string id75_RidB_Model;
        
        /// <summary>
        /// Atom for PumpA_Model in Read12_DeviceInfo, flag 1, mapped by Read4_EnumPumpType.
        /// </summary>
        private string id35_PumpA_Model;
        
        /// <summary>
        /// Atom for OvenB_Installed in Read12_DeviceInfo, flag 18, parsed as a boolean.
        /// </summary>
        private string id52_OvenB_Installed;
        
        /// <summary>
        /// Atom for Relay2 in Read15_ConfigData, flag 22, parsed as Int32.
        /// </summary>
        private string id26_Relay2;
        
        /// <summary>
        /// Atom for InstalledDevice in Read15_ConfigData, flag 5; its content is read by
        /// Read12_DeviceInfo.
        /// </summary>
        private string id9_InstalledDevice;
        
        /// <summary>
        /// Atom for Relay1 in Read15_ConfigData, flag 21, parsed as Int32.
        /// </summary>
        private string id25_Relay1;
        
        /// <summary>
        /// Atom for PumpD_Installed in Read12_DeviceInfo, flag 9, parsed as a boolean.
        /// </summary>
        private string id43_PumpD_Installed;
        
        /// <summary>
        /// Atom for Version, the only XML attribute any reader here accepts. It sits on the root
        /// element, uses flag 0 in Read15_ConfigData and is parsed as Int32.
        /// </summary>
        private string id4_Version;
        
        /// <summary>
        /// Atom for SharedPort in Read3_ConnectionInfo, flag 2, parsed as a boolean.
        /// </summary>
        private string id83_SharedPort;
        
        /// <summary>
        /// Reads the document root and returns the ConfigData built from it, boxed as object.
        /// Returns null when the first content node is not an element or the root carries a nil
        /// marker; callers must cast and handle null.
        /// </summary>
        public object Read16_SysconConfig() {
            object o = null;
            // Skips the XML declaration, whitespace, comments and processing instructions so that
            // the test below sees the actual root node.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // The root must be named SysconConfig and be in the id2_Item namespace. Reference
                // equality is enough because the reader returns names atomized in the same table
                // InitIDs filled.
                if (((object)(Reader.LocalName) == (object)(this.id1_SysconConfig) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    // Passing isNullable true lets xsi:nil on the root produce null. Passing
                    // checkType true makes a wrong xsi:type on the root throw.
                    o = this.Read15_ConfigData(true, true);
                }
                else {
                    // A root element with any other name or namespace is an error and is not
                    // skipped.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // A non-element first node, such as the end of an empty input, is reported through
                // UnknownNode with the expected name. o stays null and is returned as is.
                this.UnknownNode(null, @":SysconConfig");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one ConfigData from the current element. The reader must be on the start tag when
        /// this is called, and after a normal return it sits just past the matching end tag. It
        /// reads the Version attribute, then loops over the children, sending each to a parser or a
        /// nested reader according to its name.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.SystemController.ConfigData Read15_ConfigData(bool isNullable, bool checkType) {
            // The xsi:type is read while the reader is still on the start tag, before the
            // attribute loop below moves it onto the attributes.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // A missing xsi:type is accepted. A present one must name ConfigData in the id2_Item
            // namespace, otherwise an exception is thrown before any object is created.
            if ((checkType && !((object)xsiType == null))) {
                if (((object)(xsiType.Name) != (object)(this.id3_ConfigData) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Only reachable with isNullable true and a nil marker found by ReadNull. No object is
            // built in that case.
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CBM20A.SystemController.ConfigData o = new Calvetix.LCDriver.CBM20A.SystemController.ConfigData();
            // Index 0 guards the Version attribute and indices 1 to 28 guard the 28 child
            // elements, in the order they are tested below. A new property needs a larger array
            // and its own unused index.
            bool[] paramsRead = new bool[29];
            // Visits each attribute of the start tag. Version is parsed as Int32: "3" gives 3,
            // while "3.0" or "" throw FormatException.
            while (Reader.MoveToNextAttribute()) {
                if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id4_Version) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else {
                    // Namespace declarations are passed over silently. Any other attribute is
                    // reported through UnknownNode against o, and reading continues.
                    if ((!this.IsXmlnsAttribute(Reader.Name))) {
                        this.UnknownNode(((object)(o)), @":Version");
                    }
                }
            }
            // Returns from the last attribute to the element node, because IsEmptyElement only
            // applies there.
            Reader.MoveToElement();
            // A self-closing root, such as one that carries only Version="2", yields an object
            // with Version 2 and every other property left at the value the ConfigData constructor
            // gives it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then skips whitespace and comments so that the
            // loop starts on the first real child or on the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The iteration counter and the starting reader position feed CheckReaderCount at the
            // bottom of the loop.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Stops at this element's end tag or at the end of input. A truncated document leaves
            // the loop on None, and the ReadEndElement call after the loop then fails.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Only element nodes can set properties; text or CDATA directly inside the root
                // goes to the else branch near the end of the loop.
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Each test in this chain requires its flag to be unset and both the local
                    // name and the namespace to match, so the chain's order does not restrict the
                    // order of elements in the document. XmlConvert.ToBoolean accepts "true",
                    // "false", "1" and "0", so "1" gives true and "yes" throws FormatException.
                    if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id5_DemoMode) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        // Type goes through Read1_EnumComponentID even though text such as ISO is
                        // also valid for Read14_EnumSolventDeliveryMode. Which enum is used
                        // depends only on the element name.
                        if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(this.id6_Type) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                            o.Type = this.Read1_EnumComponentID(Reader.ReadElementString());
                            paramsRead[2] = true;
                        }
                        else {
                            // ReadElementString returns the text content and moves past the
                            // element. An element with child elements throws instead of being
                            // flattened.
                            if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(this.id7_HasDeviceConfig) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                o.HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                paramsRead[3] = true;
                            }
                            else {
                                // ConnectionInfo is read by its own reader with isNullable false,
                                // so no nil check is made there and the property is always set to
                                // a new object, unless that reader throws.
                                if ((!paramsRead[4] && ((object)(Reader.LocalName) == (object)(this.id8_ConnectionInfo) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                    o.ConnectionInfo = this.Read3_ConnectionInfo(false, true);
                                    paramsRead[4] = true;
                                }
                                else {
                                    // InstalledDevice is handed to Read12_DeviceInfo in the same
                                    // way, so a present element always yields a non-null
                                    // DeviceInfo.
                                    if ((!paramsRead[5] && ((object)(Reader.LocalName) == (object)(this.id9_InstalledDevice) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                        o.InstalledDevice = this.Read12_DeviceInfo(false, true);
                                        paramsRead[5] = true;
                                    }
                                    else {
                                        // Model is mapped by exact, case-sensitive text: "CBM20A"
                                        // maps, "cbm20a" throws.
                                        if ((!paramsRead[6] && ((object)(Reader.LocalName) == (object)(this.id10_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                            o.Model = this.Read13_EnumSysconType(Reader.ReadElementString());
                                            paramsRead[6] = true;
                                        }
                                        else {
                                            // Text properties take the content exactly as read, so
                                            // a self-closing ModelName gives an empty string
                                            // rather than null.
                                            if ((!paramsRead[7] && ((object)(Reader.LocalName) == (object)(this.id11_ModelName) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                o.ModelName = Reader.ReadElementString();
                                                paramsRead[7] = true;
                                            }
                                            else {
                                                if ((!paramsRead[8] && ((object)(Reader.LocalName) == (object)(this.id12_ModelShortName) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                    o.ModelShortName = Reader.ReadElementString();
                                                    paramsRead[8] = true;
                                                }
                                                else {
                                                    if ((!paramsRead[9] && ((object)(Reader.LocalName) == (object)(this.id13_SerialNumber) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                        o.SerialNumber = Reader.ReadElementString();
                                                        paramsRead[9] = true;
                                                    }
                                                    else {
                                                        // ROMVersion is kept as the literal text, so "01.20"
                                                        // stays "01.20" and is not parsed as a number.
                                                        if ((!paramsRead[10] && ((object)(Reader.LocalName) == (object)(this.id14_ROMVersion) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                            o.ROMVersion = Reader.ReadElementString();
                                                            paramsRead[10] = true;
                                                        }
                                                        else {
                                                            if ((!paramsRead[11] && ((object)(Reader.LocalName) == (object)(this.id15_UnitID) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                o.UnitID = Reader.ReadElementString();
                                                                paramsRead[11] = true;
                                                            }
                                                            else {
                                                                // PumpOperationMode accepts only the five names in
                                                                // Read14_EnumSolventDeliveryMode. An empty element
                                                                // throws, because that mapper has no Unknown case.
                                                                if ((!paramsRead[12] && ((object)(Reader.LocalName) == (object)(this.id16_PumpOperationMode) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                    o.PumpOperationMode = this.Read14_EnumSolventDeliveryMode(Reader.ReadElementString());
                                                                    paramsRead[12] = true;
                                                                }
                                                                else {
                                                                    // The boolean flags use the same
                                                                    // XmlConvert.ToBoolean rules as DemoMode:
                                                                    // surrounding whitespace is ignored, and the case
                                                                    // must match exactly, so "True" throws.
                                                                    if ((!paramsRead[13] && ((object)(Reader.LocalName) == (object)(this.id17_SystemProtectionEnabled) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                        o.SystemProtectionEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                        paramsRead[13] = true;
                                                                    }
                                                                    else {
                                                                        if ((!paramsRead[14] && ((object)(Reader.LocalName) == (object)(this.id18_TurnOffRelaysOnError) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                            o.TurnOffRelaysOnError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                            paramsRead[14] = true;
                                                                        }
                                                                        else {
                                                                            // FireStartRelayOn is an integer, so "1" gives 1,
                                                                            // and values such as "true" or "1.0" throw
                                                                            // FormatException.
                                                                            if ((!paramsRead[15] && ((object)(Reader.LocalName) == (object)(this.id19_FireStartRelayOn) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                o.FireStartRelayOn = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                paramsRead[15] = true;
                                                                            }
                                                                            else {
                                                                                // PressureUnit is stored as the raw integer with no
                                                                                // range check here, so any Int32, negatives
                                                                                // included, passes through.
                                                                                if ((!paramsRead[16] && ((object)(Reader.LocalName) == (object)(this.id20_PressureUnit) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                    o.PressureUnit = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                    paramsRead[16] = true;
                                                                                }
                                                                                else {
                                                                                    // FastLC takes the same boolean text forms as the
                                                                                    // flags above.
                                                                                    if ((!paramsRead[17] && ((object)(Reader.LocalName) == (object)(this.id21_FastLC) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                        o.FastLC = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                        paramsRead[17] = true;
                                                                                    }
                                                                                    else {
                                                                                        // SystemPMaxMode is stored as an unchecked integer,
                                                                                        // in the same way as PressureUnit.
                                                                                        if ((!paramsRead[18] && ((object)(Reader.LocalName) == (object)(this.id22_SystemPMaxMode) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                            o.SystemPMaxMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                            paramsRead[18] = true;
                                                                                        }
                                                                                        else {
                                                                                            if ((!paramsRead[19] && ((object)(Reader.LocalName) == (object)(this.id23_SystemPMaxValue) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                o.SystemPMaxValue = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                paramsRead[19] = true;
                                                                                            }
                                                                                            else {
                                                                                                // SystemPMaxAutoValue follows the same
                                                                                                // culture-independent double rules as
                                                                                                // SystemPMaxValue.
                                                                                                if ((!paramsRead[20] && ((object)(Reader.LocalName) == (object)(this.id24_SystemPMaxAutoValue) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                    o.SystemPMaxAutoValue = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                    paramsRead[20] = true;
                                                                                                }
                                                                                                else {
                                                                                                    // Relay1 through Relay4 are plain Int32 values. For
                                                                                                    // example "-1" is accepted, while "2147483648"
                                                                                                    // throws OverflowException.
                                                                                                    if ((!paramsRead[21] && ((object)(Reader.LocalName) == (object)(this.id25_Relay1) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                        o.Relay1 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                        paramsRead[21] = true;
                                                                                                    }
                                                                                                    else {
                                                                                                        if ((!paramsRead[22] && ((object)(Reader.LocalName) == (object)(this.id26_Relay2) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                            o.Relay2 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                            paramsRead[22] = true;
                                                                                                        }
                                                                                                        else {
                                                                                                            if ((!paramsRead[23] && ((object)(Reader.LocalName) == (object)(this.id27_Relay3) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                o.Relay3 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                                paramsRead[23] = true;
                                                                                                            }
                                                                                                            else {
                                                                                                                if ((!paramsRead[24] && ((object)(Reader.LocalName) == (object)(this.id28_Relay4) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                    o.Relay4 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                                    paramsRead[24] = true;
                                                                                                                }
                                                                                                                else {
                                                                                                                    // This and the three tests after it use Attribute_
                                                                                                                    // names but match child elements; an XML attribute
                                                                                                                    // of that name would go to UnknownNode in the
                                                                                                                    // attribute loop instead.
                                                                                                                    if ((!paramsRead[25] && ((object)(Reader.LocalName) == (object)(this.id29_Attribute_ContainAutosampler) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                        o.Attribute_ContainAutosampler = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                        paramsRead[25] = true;
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        // Matches through id30_Item, which InitIDs loads
                                                                                                                        // with Attribute_AutosamplerIsDirectInjection, and
                                                                                                                        // sets the property of that name.
                                                                                                                        if ((!paramsRead[26] && ((object)(Reader.LocalName) == (object)(this.id30_Item) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                            o.Attribute_AutosamplerIsDirectInjection = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                            paramsRead[26] = true;
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            // Attribute_ContainOven and the
                                                                                                                            // Attribute_ContainPump test below take the same
                                                                                                                            // boolean text forms.
                                                                                                                            if ((!paramsRead[27] && ((object)(Reader.LocalName) == (object)(this.id31_Attribute_ContainOven) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                o.Attribute_ContainOven = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                paramsRead[27] = true;
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if ((!paramsRead[28] && ((object)(Reader.LocalName) == (object)(this.id32_Attribute_ContainPump) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                    o.Attribute_ContainPump = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                    paramsRead[28] = true;
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    // Reached by an unexpected name, a wrong namespace,
                                                                                                                                    // or a repeated element whose flag is already set.
                                                                                                                                    // With two DemoMode elements, the first value is
                                                                                                                                    // kept and the second is reported here. The string
                                                                                                                                    // lists the expected names for that report.
                                                                                                                                    this.UnknownNode(((object)(o)), @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :InstalledDevice, :Model, :ModelName, :ModelShortName, :SerialNumber, :ROMVersion, :UnitID, :PumpOperationMode, :SystemProtectionEnabled, :TurnOffRelaysOnError, :FireStartRelayOn, :PressureUnit, :FastLC, :SystemPMaxMode, :SystemPMaxValue, :SystemPMaxAutoValue, :Relay1, :Relay2, :Relay3, :Relay4, :Attribute_ContainAutosampler, :Attribute_AutosamplerIsDirectInjection, :Attribute_ContainOven, :Attribute_ContainPump");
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
                    // Non-element content inside the root, such as stray text, is reported with
                    // the same list of expected names.
                    this.UnknownNode(((object)(o)), @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :InstalledDevice, :Model, :ModelName, :ModelShortName, :SerialNumber, :ROMVersion, :UnitID, :PumpOperationMode, :SystemProtectionEnabled, :TurnOffRelaysOnError, :FireStartRelayOn, :PressureUnit, :FastLC, :SystemPMaxMode, :SystemPMaxValue, :SystemPMaxAutoValue, :Relay1, :Relay2, :Relay3, :Relay4, :Attribute_ContainAutosampler, :Attribute_AutosamplerIsDirectInjection, :Attribute_ContainOven, :Attribute_ContainPump");
                }
                // Skips whitespace and comments so that the next iteration tests a meaningful node
                // or the end tag.
                Reader.MoveToContent();
                // Throws if this pass did not move the reader, which prevents an endless loop on a
                // node that no branch consumes.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the root's end tag, leaving the reader after it for the caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps PumpOperationMode text to EnumSolventDeliveryMode by exact, case-sensitive match on
        /// five names, with no trimming. "BGEx2" maps, while "bgex2", " BGE" or an empty string
        /// throw through CreateUnknownConstantException, which names the text and the enum type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode Read14_EnumSolventDeliveryMode(string s) {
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
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode));
            }
        }
        
        /// <summary>
        /// Maps the Model text to EnumSysconType by exact match on five names, including Unknown.
        /// "CBM40lite" maps, while "CBM40Lite" differs in case and throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSysconType Read13_EnumSysconType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumSysconType.Unknown;
                case @"CBM20A":
                    return Calvetix.LCDriver.CommonData.EnumSysconType.CBM20A;
                case @"CBM20Alite":
                    return Calvetix.LCDriver.CommonData.EnumSysconType.CBM20Alite;
                case @"CBM40":
                    return Calvetix.LCDriver.CommonData.EnumSysconType.CBM40;
                case @"CBM40lite":
                    return Calvetix.LCDriver.CommonData.EnumSysconType.CBM40lite;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSysconType));
            }
        }
        
        /// <summary>
        /// Builds one ConfigData.DeviceInfo from the InstalledDevice element. The steps follow
        /// Read15_ConfigData: check xsi:type, reject attributes, return early for a self-closing
        /// tag, then loop over children with one flag per property. Each device group uses the same
        /// trio or pair: an Installed boolean, a Model enum, and for pumps and SubconA an FCVType
        /// integer; ovens add RVL and RVR valve models.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.SystemController.ConfigData.DeviceInfo Read12_DeviceInfo(bool isNullable, bool checkType) {
            // With checkType true from the caller, the type test below runs whenever an xsi:type
            // is present.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // An xsi:type is accepted only when it names DeviceInfo in the id2_Item namespace. The
            // element name, InstalledDevice, plays no part in this check.
            if ((checkType && !((object)xsiType == null))) {
                if (((object)(xsiType.Name) != (object)(this.id33_DeviceInfo) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Unreachable from Read15_ConfigData, which passes isNullable false. It applies only
            // if a caller passes true.
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CBM20A.SystemController.ConfigData.DeviceInfo o = new Calvetix.LCDriver.CBM20A.SystemController.ConfigData.DeviceInfo();
            // 47 flags, one for each child element and none for attributes, indexed 0 to 46 in the
            // order tested below.
            bool[] paramsRead = new bool[47];
            // This element takes no attributes. Every attribute other than a namespace declaration
            // is reported through UnknownNode, without the expected-name list the root reader
            // passes.
            while (Reader.MoveToNextAttribute()) {
                if ((!this.IsXmlnsAttribute(Reader.Name))) {
                    this.UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing InstalledDevice gives a DeviceInfo whose properties keep their
            // constructor defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Separate counters from the root reader's, so that CheckReaderCount tracks progress
            // inside this element only.
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The pump group comes first: each pump letter A to D has flags Installed,
                    // Model and FCVType, so pump A uses 0 to 2 and pump D uses 9 to 11.
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id34_PumpA_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.PumpA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id35_PumpA_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                            // Pump models go through Read4_EnumPumpType, so "LC20AD" maps and
                            // "LC-20AD" throws.
                            o.PumpA_Model = this.Read4_EnumPumpType(Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else {
                            if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(this.id36_PumpA_FCVType) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                // FCVType is a plain Int32 with no range check here. "2" gives 2,
                                // and "" throws FormatException.
                                o.PumpA_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                paramsRead[2] = true;
                            }
                            else {
                                if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(this.id37_PumpB_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                    o.PumpB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                    paramsRead[3] = true;
                                }
                                else {
                                    if ((!paramsRead[4] && ((object)(Reader.LocalName) == (object)(this.id38_PumpB_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                        o.PumpB_Model = this.Read4_EnumPumpType(Reader.ReadElementString());
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        if ((!paramsRead[5] && ((object)(Reader.LocalName) == (object)(this.id39_PumpB_FCVType) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                            o.PumpB_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                            paramsRead[5] = true;
                                        }
                                        else {
                                            if ((!paramsRead[6] && ((object)(Reader.LocalName) == (object)(this.id40_PumpC_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                o.PumpC_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                paramsRead[6] = true;
                                            }
                                            else {
                                                if ((!paramsRead[7] && ((object)(Reader.LocalName) == (object)(this.id41_PumpC_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                    o.PumpC_Model = this.Read4_EnumPumpType(Reader.ReadElementString());
                                                    paramsRead[7] = true;
                                                }
                                                else {
                                                    if ((!paramsRead[8] && ((object)(Reader.LocalName) == (object)(this.id42_PumpC_FCVType) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                        o.PumpC_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                        paramsRead[8] = true;
                                                    }
                                                    else {
                                                        if ((!paramsRead[9] && ((object)(Reader.LocalName) == (object)(this.id43_PumpD_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                            o.PumpD_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                            paramsRead[9] = true;
                                                        }
                                                        else {
                                                            if ((!paramsRead[10] && ((object)(Reader.LocalName) == (object)(this.id44_PumpD_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                o.PumpD_Model = this.Read4_EnumPumpType(Reader.ReadElementString());
                                                                paramsRead[10] = true;
                                                            }
                                                            else {
                                                                if ((!paramsRead[11] && ((object)(Reader.LocalName) == (object)(this.id45_PumpD_FCVType) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                    o.PumpD_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                    paramsRead[11] = true;
                                                                }
                                                                else {
                                                                    // The sampler has only Installed and Model, at flags
                                                                    // 12 and 13.
                                                                    if ((!paramsRead[12] && ((object)(Reader.LocalName) == (object)(this.id46_Sampler_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                        o.Sampler_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                        paramsRead[12] = true;
                                                                    }
                                                                    else {
                                                                        if ((!paramsRead[13] && ((object)(Reader.LocalName) == (object)(this.id47_Sampler_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                            o.Sampler_Model = this.Read5_EnumSamplerType(Reader.ReadElementString());
                                                                            paramsRead[13] = true;
                                                                        }
                                                                        else {
                                                                            // Each oven letter has four flags in the order
                                                                            // Installed, Model, RVL and RVR: oven A uses 14 to
                                                                            // 17, and each later oven adds 4, so oven D uses 26
                                                                            // to 29.
                                                                            if ((!paramsRead[14] && ((object)(Reader.LocalName) == (object)(this.id48_OvenA_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                o.OvenA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                paramsRead[14] = true;
                                                                            }
                                                                            else {
                                                                                if ((!paramsRead[15] && ((object)(Reader.LocalName) == (object)(this.id49_OvenA_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                    o.OvenA_Model = this.Read6_EnumOvenType(Reader.ReadElementString());
                                                                                    paramsRead[15] = true;
                                                                                }
                                                                                else {
                                                                                    if ((!paramsRead[16] && ((object)(Reader.LocalName) == (object)(this.id50_OvenA_RVL) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                        // RVL and RVR both map through
                                                                                        // Read7_EnumOvenValveModel, whose neutral value is
                                                                                        // None, not Unknown.
                                                                                        o.OvenA_RVL = this.Read7_EnumOvenValveModel(Reader.ReadElementString());
                                                                                        paramsRead[16] = true;
                                                                                    }
                                                                                    else {
                                                                                        if ((!paramsRead[17] && ((object)(Reader.LocalName) == (object)(this.id51_OvenA_RVR) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                            o.OvenA_RVR = this.Read7_EnumOvenValveModel(Reader.ReadElementString());
                                                                                            paramsRead[17] = true;
                                                                                        }
                                                                                        else {
                                                                                            if ((!paramsRead[18] && ((object)(Reader.LocalName) == (object)(this.id52_OvenB_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                o.OvenB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                paramsRead[18] = true;
                                                                                            }
                                                                                            else {
                                                                                                if ((!paramsRead[19] && ((object)(Reader.LocalName) == (object)(this.id53_OvenB_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                    o.OvenB_Model = this.Read6_EnumOvenType(Reader.ReadElementString());
                                                                                                    paramsRead[19] = true;
                                                                                                }
                                                                                                else {
                                                                                                    if ((!paramsRead[20] && ((object)(Reader.LocalName) == (object)(this.id54_OvenB_RVL) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                        o.OvenB_RVL = this.Read7_EnumOvenValveModel(Reader.ReadElementString());
                                                                                                        paramsRead[20] = true;
                                                                                                    }
                                                                                                    else {
                                                                                                        if ((!paramsRead[21] && ((object)(Reader.LocalName) == (object)(this.id55_OvenB_RVR) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                            o.OvenB_RVR = this.Read7_EnumOvenValveModel(Reader.ReadElementString());
                                                                                                            paramsRead[21] = true;
                                                                                                        }
                                                                                                        else {
                                                                                                            if ((!paramsRead[22] && ((object)(Reader.LocalName) == (object)(this.id56_OvenC_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                o.OvenC_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                paramsRead[22] = true;
                                                                                                            }
                                                                                                            else {
                                                                                                                if ((!paramsRead[23] && ((object)(Reader.LocalName) == (object)(this.id57_OvenC_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                    o.OvenC_Model = this.Read6_EnumOvenType(Reader.ReadElementString());
                                                                                                                    paramsRead[23] = true;
                                                                                                                }
                                                                                                                else {
                                                                                                                    if ((!paramsRead[24] && ((object)(Reader.LocalName) == (object)(this.id58_OvenC_RVL) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                        o.OvenC_RVL = this.Read7_EnumOvenValveModel(Reader.ReadElementString());
                                                                                                                        paramsRead[24] = true;
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        if ((!paramsRead[25] && ((object)(Reader.LocalName) == (object)(this.id59_OvenC_RVR) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                            o.OvenC_RVR = this.Read7_EnumOvenValveModel(Reader.ReadElementString());
                                                                                                                            paramsRead[25] = true;
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            if ((!paramsRead[26] && ((object)(Reader.LocalName) == (object)(this.id60_OvenD_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                o.OvenD_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                paramsRead[26] = true;
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if ((!paramsRead[27] && ((object)(Reader.LocalName) == (object)(this.id61_OvenD_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                    o.OvenD_Model = this.Read6_EnumOvenType(Reader.ReadElementString());
                                                                                                                                    paramsRead[27] = true;
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    if ((!paramsRead[28] && ((object)(Reader.LocalName) == (object)(this.id62_OvenD_RVL) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                        o.OvenD_RVL = this.Read7_EnumOvenValveModel(Reader.ReadElementString());
                                                                                                                                        paramsRead[28] = true;
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        if ((!paramsRead[29] && ((object)(Reader.LocalName) == (object)(this.id63_OvenD_RVR) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                            o.OvenD_RVR = this.Read7_EnumOvenValveModel(Reader.ReadElementString());
                                                                                                                                            paramsRead[29] = true;
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            // UV detectors A and B each have Installed and
                                                                                                                                            // Model, at flags 30 to 33, mapped through
                                                                                                                                            // Read8_EnumUvdType.
                                                                                                                                            if ((!paramsRead[30] && ((object)(Reader.LocalName) == (object)(this.id64_UvdA_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                o.UvdA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                paramsRead[30] = true;
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                if ((!paramsRead[31] && ((object)(Reader.LocalName) == (object)(this.id65_UvdA_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                    o.UvdA_Model = this.Read8_EnumUvdType(Reader.ReadElementString());
                                                                                                                                                    paramsRead[31] = true;
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    if ((!paramsRead[32] && ((object)(Reader.LocalName) == (object)(this.id66_UvdB_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                        o.UvdB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                        paramsRead[32] = true;
                                                                                                                                                    }
                                                                                                                                                    else {
                                                                                                                                                        if ((!paramsRead[33] && ((object)(Reader.LocalName) == (object)(this.id67_UvdB_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                            o.UvdB_Model = this.Read8_EnumUvdType(Reader.ReadElementString());
                                                                                                                                                            paramsRead[33] = true;
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            // FLD units A and B use flags 34 to 37 and map their
                                                                                                                                                            // models through Read9_EnumFldType.
                                                                                                                                                            if ((!paramsRead[34] && ((object)(Reader.LocalName) == (object)(this.id68_FldA_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                o.FldA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                                paramsRead[34] = true;
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                if ((!paramsRead[35] && ((object)(Reader.LocalName) == (object)(this.id69_FldA_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                    o.FldA_Model = this.Read9_EnumFldType(Reader.ReadElementString());
                                                                                                                                                                    paramsRead[35] = true;
                                                                                                                                                                }
                                                                                                                                                                else {
                                                                                                                                                                    if ((!paramsRead[36] && ((object)(Reader.LocalName) == (object)(this.id70_FldB_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                        o.FldB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                                        paramsRead[36] = true;
                                                                                                                                                                    }
                                                                                                                                                                    else {
                                                                                                                                                                        if ((!paramsRead[37] && ((object)(Reader.LocalName) == (object)(this.id71_FldB_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                            o.FldB_Model = this.Read9_EnumFldType(Reader.ReadElementString());
                                                                                                                                                                            paramsRead[37] = true;
                                                                                                                                                                        }
                                                                                                                                                                        else {
                                                                                                                                                                            // RID units A and B use flags 38 to 41 and map their
                                                                                                                                                                            // models through Read10_EnumRidType.
                                                                                                                                                                            if ((!paramsRead[38] && ((object)(Reader.LocalName) == (object)(this.id72_RidA_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                o.RidA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                                                paramsRead[38] = true;
                                                                                                                                                                            }
                                                                                                                                                                            else {
                                                                                                                                                                                if ((!paramsRead[39] && ((object)(Reader.LocalName) == (object)(this.id73_RidA_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                    o.RidA_Model = this.Read10_EnumRidType(Reader.ReadElementString());
                                                                                                                                                                                    paramsRead[39] = true;
                                                                                                                                                                                }
                                                                                                                                                                                else {
                                                                                                                                                                                    if ((!paramsRead[40] && ((object)(Reader.LocalName) == (object)(this.id74_RidB_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                        o.RidB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                                                        paramsRead[40] = true;
                                                                                                                                                                                    }
                                                                                                                                                                                    else {
                                                                                                                                                                                        if ((!paramsRead[41] && ((object)(Reader.LocalName) == (object)(this.id75_RidB_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                            o.RidB_Model = this.Read10_EnumRidType(Reader.ReadElementString());
                                                                                                                                                                                            paramsRead[41] = true;
                                                                                                                                                                                        }
                                                                                                                                                                                        else {
                                                                                                                                                                                            // SubconA has three flags, 42 to 44, including
                                                                                                                                                                                            // FCVType. SubconB has only Installed and Model, at
                                                                                                                                                                                            // 45 and 46, so a SubconB_FCVType element is
                                                                                                                                                                                            // reported as unknown.
                                                                                                                                                                                            if ((!paramsRead[42] && ((object)(Reader.LocalName) == (object)(this.id76_SubconA_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                                o.SubconA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                                                                paramsRead[42] = true;
                                                                                                                                                                                            }
                                                                                                                                                                                            else {
                                                                                                                                                                                                if ((!paramsRead[43] && ((object)(Reader.LocalName) == (object)(this.id77_SubconA_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                                    o.SubconA_Model = this.Read11_EnumSubControllerType(Reader.ReadElementString());
                                                                                                                                                                                                    paramsRead[43] = true;
                                                                                                                                                                                                }
                                                                                                                                                                                                else {
                                                                                                                                                                                                    if ((!paramsRead[44] && ((object)(Reader.LocalName) == (object)(this.id78_SubconA_FCVType) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                                        o.SubconA_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                                                                                                                        paramsRead[44] = true;
                                                                                                                                                                                                    }
                                                                                                                                                                                                    else {
                                                                                                                                                                                                        if ((!paramsRead[45] && ((object)(Reader.LocalName) == (object)(this.id79_SubconB_Installed) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                                            o.SubconB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                                                                            paramsRead[45] = true;
                                                                                                                                                                                                        }
                                                                                                                                                                                                        else {
                                                                                                                                                                                                            if ((!paramsRead[46] && ((object)(Reader.LocalName) == (object)(this.id80_SubconB_Model) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                                                o.SubconB_Model = this.Read11_EnumSubControllerType(Reader.ReadElementString());
                                                                                                                                                                                                                paramsRead[46] = true;
                                                                                                                                                                                                            }
                                                                                                                                                                                                            else {
                                                                                                                                                                                                                // Handles unexpected names, wrong namespaces and
                                                                                                                                                                                                                // repeated elements; with repeats, the first value
                                                                                                                                                                                                                // stays. The list names the 47 expected elements for
                                                                                                                                                                                                                // the report.
                                                                                                                                                                                                                this.UnknownNode(((object)(o)), @":PumpA_Installed, :PumpA_Model, :PumpA_FCVType, :PumpB_Installed, :PumpB_Model, :PumpB_FCVType, :PumpC_Installed, :PumpC_Model, :PumpC_FCVType, :PumpD_Installed, :PumpD_Model, :PumpD_FCVType, :Sampler_Installed, :Sampler_Model, :OvenA_Installed, :OvenA_Model, :OvenA_RVL, :OvenA_RVR, :OvenB_Installed, :OvenB_Model, :OvenB_RVL, :OvenB_RVR, :OvenC_Installed, :OvenC_Model, :OvenC_RVL, :OvenC_RVR, :OvenD_Installed, :OvenD_Model, :OvenD_RVL, :OvenD_RVR, :UvdA_Installed, :UvdA_Model, :UvdB_Installed, :UvdB_Model, :FldA_Installed, :FldA_Model, :FldB_Installed, :FldB_Model, :RidA_Installed, :RidA_Model, :RidB_Installed, :RidB_Model, :SubconA_Installed, :SubconA_Model, :SubconA_FCVType, :SubconB_Installed, :SubconB_Model");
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
                    // Text or other non-element nodes inside InstalledDevice are reported with the
                    // same expected names.
                    this.UnknownNode(((object)(o)), @":PumpA_Installed, :PumpA_Model, :PumpA_FCVType, :PumpB_Installed, :PumpB_Model, :PumpB_FCVType, :PumpC_Installed, :PumpC_Model, :PumpC_FCVType, :PumpD_Installed, :PumpD_Model, :PumpD_FCVType, :Sampler_Installed, :Sampler_Model, :OvenA_Installed, :OvenA_Model, :OvenA_RVL, :OvenA_RVR, :OvenB_Installed, :OvenB_Model, :OvenB_RVL, :OvenB_RVR, :OvenC_Installed, :OvenC_Model, :OvenC_RVL, :OvenC_RVR, :OvenD_Installed, :OvenD_Model, :OvenD_RVL, :OvenD_RVR, :UvdA_Installed, :UvdA_Model, :UvdB_Installed, :UvdB_Model, :FldA_Installed, :FldA_Model, :FldB_Installed, :FldB_Model, :RidA_Installed, :RidA_Model, :RidB_Installed, :RidB_Model, :SubconA_Installed, :SubconA_Model, :SubconA_FCVType, :SubconB_Installed, :SubconB_Model");
                }
                Reader.MoveToContent();
                // Throws if an iteration left the reader where it was, which stops an endless loop
                // inside this element.
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the InstalledDevice end tag, so that Read15_ConfigData resumes on the
            // following sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps SubconA_Model and SubconB_Model text to EnumSubControllerType by exact match on
        /// three names. "OptionBoxVpB" and "OptionBoxVp" are distinct whole-string cases, not a
        /// prefix match, and any other text throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSubControllerType Read11_EnumSubControllerType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumSubControllerType.Unknown;
                case @"OptionBoxVp":
                    return Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVp;
                case @"OptionBoxVpB":
                    return Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVpB;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSubControllerType));
            }
        }
        
        /// <summary>
        /// Maps RidA_Model and RidB_Model text to EnumRidType by exact match on three names.
        /// "RID20A_410" must include the underscore suffix to reach its own value; "RID20A-410"
        /// throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumRidType Read10_EnumRidType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumRidType.Unknown;
                case @"RID20A":
                    return Calvetix.LCDriver.CommonData.EnumRidType.RID20A;
                case @"RID20A_410":
                    return Calvetix.LCDriver.CommonData.EnumRidType.RID20A_410;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumRidType));
            }
        }
        
        /// <summary>
        /// Maps FldA_Model and FldB_Model text to EnumFldType by exact match on three names.
        /// "RF20AXS" and "RF20A" are separate cases, and lowercase text throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumFldType Read9_EnumFldType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumFldType.Unknown;
                case @"RF20A":
                    return Calvetix.LCDriver.CommonData.EnumFldType.RF20A;
                case @"RF20AXS":
                    return Calvetix.LCDriver.CommonData.EnumFldType.RF20AXS;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumFldType));
            }
        }
        
        /// <summary>
        /// Maps UvdA_Model and UvdB_Model text to EnumUvdType by exact match on three names.
        /// "SPD20AV" and "SPD20A" are matched as whole strings.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumUvdType Read8_EnumUvdType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumUvdType.Unknown;
                case @"SPD20A":
                    return Calvetix.LCDriver.CommonData.EnumUvdType.SPD20A;
                case @"SPD20AV":
                    return Calvetix.LCDriver.CommonData.EnumUvdType.SPD20AV;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumUvdType));
            }
        }
        
        /// <summary>
        /// Maps all eight RVL and RVR elements to EnumOvenValveModel by exact match on six names.
        /// The neutral value is spelled None here, so text of "Unknown", which the other device
        /// mappers accept, throws for a valve.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumOvenValveModel Read7_EnumOvenValveModel(string s) {
            switch (s) {
                case @"None":
                    return Calvetix.LCDriver.CommonData.EnumOvenValveModel.None;
                case @"FCV12AH":
                    return Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV12AH;
                case @"FCV14AH":
                    return Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV14AH;
                case @"FCV32AH":
                    return Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV32AH;
                case @"FCV34AH":
                    return Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV34AH;
                case @"FCV36AH":
                    return Calvetix.LCDriver.CommonData.EnumOvenValveModel.FCV36AH;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumOvenValveModel));
            }
        }
        
        /// <summary>
        /// Maps the four oven model elements to EnumOvenType by exact match on five names,
        /// including Unknown. "CTO20AC" maps to its own value and not to CTO20A.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumOvenType Read6_EnumOvenType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumOvenType.Unknown;
                case @"CTO30A":
                    return Calvetix.LCDriver.CommonData.EnumOvenType.CTO30A;
                case @"CTO30AS":
                    return Calvetix.LCDriver.CommonData.EnumOvenType.CTO30AS;
                case @"CTO20A":
                    return Calvetix.LCDriver.CommonData.EnumOvenType.CTO20A;
                case @"CTO20AC":
                    return Calvetix.LCDriver.CommonData.EnumOvenType.CTO20AC;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumOvenType));
            }
        }
        
        /// <summary>
        /// Maps Sampler_Model text to EnumSamplerType by exact match on seven names, including
        /// Unknown. Similar names such as SIL20AC, SIL20ACXR and SIL20AXR are separate whole-string
        /// cases, so a missing suffix selects a different model rather than failing.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSamplerType Read5_EnumSamplerType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumSamplerType.Unknown;
                case @"SIL30AC":
                    return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC;
                case @"SIL30ACMP":
                    return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP;
                case @"SIL20A":
                    return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20A;
                case @"SIL20AC":
                    return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC;
                case @"SIL20AXR":
                    return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AXR;
                case @"SIL20ACXR":
                    return Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20ACXR;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSamplerType));
            }
        }
        
        /// <summary>
        /// Maps the four pump model elements to EnumPumpType by exact match on ten names, including
        /// Unknown. The _OEM2 names are separate values: "LC20AD_OEM2" does not map to LC20AD, and
        /// an unlisted suffix throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumPumpType Read4_EnumPumpType(string s) {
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
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumPumpType));
            }
        }
        
        /// <summary>
        /// Builds one ConnectionInfo from the element of that name, using the same steps as the
        /// other object readers, with five flags and no attributes accepted. Four of its properties
        /// stay text and one, SharedPort, is a boolean.
        /// </summary>
        private Calvetix.LCDriver.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // An xsi:type must name ConnectionInfo; the same atom serves as the element name in
            // Read15_ConfigData.
            if ((checkType && !((object)xsiType == null))) {
                if (((object)(xsiType.Name) != (object)(this.id8_ConnectionInfo) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Unreachable from Read15_ConfigData, which passes isNullable false.
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.DataHelper.ConnectionInfo o = new Calvetix.LCDriver.DataHelper.ConnectionInfo();
            // Five flags for Address, Details, SharedPort, SubAddress and Type, indexed 0 to 4 in
            // the order tested.
            bool[] paramsRead = new bool[5];
            // This element takes no attributes; any attribute other than a namespace declaration
            // is reported as unknown.
            while (Reader.MoveToNextAttribute()) {
                if ((!this.IsXmlnsAttribute(Reader.Name))) {
                    this.UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing ConnectionInfo yields an object with all five properties left at
            // their constructor defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = this.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Address is stored as raw text and is not parsed or validated here.
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id81_Address) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id82_Details) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                            o.Details = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            // SharedPort is the only non-text property here. "1" gives true, and
                            // "on" throws FormatException.
                            if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(this.id83_SharedPort) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                o.SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                paramsRead[2] = true;
                            }
                            else {
                                // SubAddress is stored as raw text, like Address.
                                if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(this.id84_SubAddress) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                    o.SubAddress = Reader.ReadElementString();
                                    paramsRead[3] = true;
                                }
                                else {
                                    // Type matches the same atom as ConfigData's Type, but here
                                    // the text is stored as is and not mapped to EnumComponentID,
                                    // so any string is accepted.
                                    if ((!paramsRead[4] && ((object)(Reader.LocalName) == (object)(this.id6_Type) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                        o.Type = Reader.ReadElementString();
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        // Unexpected or repeated children of ConnectionInfo are
                                        // reported with the five expected names, and the first
                                        // value of a repeat is kept.
                                        this.UnknownNode(((object)(o)), @":Address, :Details, :SharedPort, :SubAddress, :Type");
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                // Throws if the reader did not advance during this pass, which stops an endless
                // loop.
                this.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Consumes the ConnectionInfo end tag, returning control to Read15_ConfigData on the
            // next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps ConfigData's Type text to EnumComponentID by exact match on nineteen names. Names
        /// such as ISO or BGE map to this enum's members, not to EnumSolventDeliveryMode's;
        /// "SUBCONB" and "SUBCON" are separate whole-string cases.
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
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumComponentID));
            }
        }
        
        /// <summary>
        /// Registers nothing; the Read methods call one another directly.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds every element, attribute, type and namespace name to the reader's name table and
        /// keeps the returned instances. The reference comparisons in the Read methods match only
        /// these instances, so a name renamed here must also match the XML exactly. The order of
        /// the Add calls does not matter.
        /// </summary>
        protected override void InitIDs() {
            this.id11_ModelName = Reader.NameTable.Add(@"ModelName");
            this.id78_SubconA_FCVType = Reader.NameTable.Add(@"SubconA_FCVType");
            this.id34_PumpA_Installed = Reader.NameTable.Add(@"PumpA_Installed");
            this.id46_Sampler_Installed = Reader.NameTable.Add(@"Sampler_Installed");
            this.id58_OvenC_RVL = Reader.NameTable.Add(@"OvenC_RVL");
            this.id44_PumpD_Model = Reader.NameTable.Add(@"PumpD_Model");
            this.id59_OvenC_RVR = Reader.NameTable.Add(@"OvenC_RVR");
            this.id40_PumpC_Installed = Reader.NameTable.Add(@"PumpC_Installed");
            this.id79_SubconB_Installed = Reader.NameTable.Add(@"SubconB_Installed");
            this.id20_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            this.id48_OvenA_Installed = Reader.NameTable.Add(@"OvenA_Installed");
            this.id72_RidA_Installed = Reader.NameTable.Add(@"RidA_Installed");
            this.id18_TurnOffRelaysOnError = Reader.NameTable.Add(@"TurnOffRelaysOnError");
            this.id17_SystemProtectionEnabled = Reader.NameTable.Add(@"SystemProtectionEnabled");
            this.id38_PumpB_Model = Reader.NameTable.Add(@"PumpB_Model");
            this.id6_Type = Reader.NameTable.Add(@"Type");
            this.id81_Address = Reader.NameTable.Add(@"Address");
            this.id69_FldA_Model = Reader.NameTable.Add(@"FldA_Model");
            this.id29_Attribute_ContainAutosampler = Reader.NameTable.Add(@"Attribute_ContainAutosampler");
            this.id80_SubconB_Model = Reader.NameTable.Add(@"SubconB_Model");
            this.id77_SubconA_Model = Reader.NameTable.Add(@"SubconA_Model");
            this.id13_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            this.id54_OvenB_RVL = Reader.NameTable.Add(@"OvenB_RVL");
            this.id55_OvenB_RVR = Reader.NameTable.Add(@"OvenB_RVR");
            this.id14_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            this.id33_DeviceInfo = Reader.NameTable.Add(@"DeviceInfo");
            this.id1_SysconConfig = Reader.NameTable.Add(@"SysconConfig");
            // The atom stored here is the namespace that every element and xsi:type is compared
            // against, so changing it changes the namespace the whole document must use.
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id12_ModelShortName = Reader.NameTable.Add(@"ModelShortName");
            this.id39_PumpB_FCVType = Reader.NameTable.Add(@"PumpB_FCVType");
            this.id68_FldA_Installed = Reader.NameTable.Add(@"FldA_Installed");
            this.id74_RidB_Installed = Reader.NameTable.Add(@"RidB_Installed");
            this.id47_Sampler_Model = Reader.NameTable.Add(@"Sampler_Model");
            this.id42_PumpC_FCVType = Reader.NameTable.Add(@"PumpC_FCVType");
            this.id82_Details = Reader.NameTable.Add(@"Details");
            this.id41_PumpC_Model = Reader.NameTable.Add(@"PumpC_Model");
            this.id10_Model = Reader.NameTable.Add(@"Model");
            this.id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            this.id19_FireStartRelayOn = Reader.NameTable.Add(@"FireStartRelayOn");
            this.id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            this.id15_UnitID = Reader.NameTable.Add(@"UnitID");
            this.id36_PumpA_FCVType = Reader.NameTable.Add(@"PumpA_FCVType");
            this.id57_OvenC_Model = Reader.NameTable.Add(@"OvenC_Model");
            this.id27_Relay3 = Reader.NameTable.Add(@"Relay3");
            this.id64_UvdA_Installed = Reader.NameTable.Add(@"UvdA_Installed");
            this.id60_OvenD_Installed = Reader.NameTable.Add(@"OvenD_Installed");
            this.id28_Relay4 = Reader.NameTable.Add(@"Relay4");
            this.id22_SystemPMaxMode = Reader.NameTable.Add(@"SystemPMaxMode");
            this.id21_FastLC = Reader.NameTable.Add(@"FastLC");
            this.id16_PumpOperationMode = Reader.NameTable.Add(@"PumpOperationMode");
            this.id70_FldB_Installed = Reader.NameTable.Add(@"FldB_Installed");
            this.id62_OvenD_RVL = Reader.NameTable.Add(@"OvenD_RVL");
            this.id63_OvenD_RVR = Reader.NameTable.Add(@"OvenD_RVR");
            this.id73_RidA_Model = Reader.NameTable.Add(@"RidA_Model");
            // The only entry whose field name differs from its string: searches for the
            // Attribute_AutosamplerIsDirectInjection element lead to id30_Item.
            this.id30_Item = Reader.NameTable.Add(@"Attribute_AutosamplerIsDirectInjection");
            this.id65_UvdA_Model = Reader.NameTable.Add(@"UvdA_Model");
            this.id67_UvdB_Model = Reader.NameTable.Add(@"UvdB_Model");
            this.id45_PumpD_FCVType = Reader.NameTable.Add(@"PumpD_FCVType");
            this.id23_SystemPMaxValue = Reader.NameTable.Add(@"SystemPMaxValue");
            this.id66_UvdB_Installed = Reader.NameTable.Add(@"UvdB_Installed");
            this.id84_SubAddress = Reader.NameTable.Add(@"SubAddress");
            this.id71_FldB_Model = Reader.NameTable.Add(@"FldB_Model");
            this.id53_OvenB_Model = Reader.NameTable.Add(@"OvenB_Model");
            this.id49_OvenA_Model = Reader.NameTable.Add(@"OvenA_Model");
            this.id76_SubconA_Installed = Reader.NameTable.Add(@"SubconA_Installed");
            this.id50_OvenA_RVL = Reader.NameTable.Add(@"OvenA_RVL");
            this.id51_OvenA_RVR = Reader.NameTable.Add(@"OvenA_RVR");
            this.id31_Attribute_ContainOven = Reader.NameTable.Add(@"Attribute_ContainOven");
            this.id61_OvenD_Model = Reader.NameTable.Add(@"OvenD_Model");
            this.id24_SystemPMaxAutoValue = Reader.NameTable.Add(@"SystemPMaxAutoValue");
            this.id37_PumpB_Installed = Reader.NameTable.Add(@"PumpB_Installed");
            this.id56_OvenC_Installed = Reader.NameTable.Add(@"OvenC_Installed");
            this.id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            this.id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            this.id32_Attribute_ContainPump = Reader.NameTable.Add(@"Attribute_ContainPump");
            this.id75_RidB_Model = Reader.NameTable.Add(@"RidB_Model");
            this.id35_PumpA_Model = Reader.NameTable.Add(@"PumpA_Model");
            this.id52_OvenB_Installed = Reader.NameTable.Add(@"OvenB_Installed");
            this.id26_Relay2 = Reader.NameTable.Add(@"Relay2");
            this.id9_InstalledDevice = Reader.NameTable.Add(@"InstalledDevice");
            this.id25_Relay1 = Reader.NameTable.Add(@"Relay1");
            this.id43_PumpD_Installed = Reader.NameTable.Add(@"PumpD_Installed");
            this.id4_Version = Reader.NameTable.Add(@"Version");
            this.id83_SharedPort = Reader.NameTable.Add(@"SharedPort");
        }
    }
}
