/*
 * Turns XML whose root element is CombinedPumpConfig into a pump ConfigData object, and plugs that
 * reader, together with a matching writer, into XmlSerializer. Read11_CombinedPumpConfig checks
 * the root element and hands it to Read10_ConfigData. Read10_ConfigData fills ConfigData from one
 * Version attribute and a set of child elements, passes the nested ConnectionInfo element to
 * Read4_ConnectionInfo and turns enum text into values through the ReadN_Enum switch methods.
 * ConfigDataSerializer sends Deserialize and Serialize to the reader and writer classes, and
 * XmlSerializerContract offers that serializer for the ConfigData type. Every name match compares
 * string references, so InitIDs must have added its names to the reader's name table before any
 * read method runs.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.ConfigData {
    using System;
    using System.Collections;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Calvetix.LCDriver.LC2030.Pump;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    
    
    /// <summary>
    /// Stateful reader for one document: it uses the inherited Reader and the name atoms below, so
    /// a new instance is needed for each deserialization.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each id field holds the name-table instance of one XML name, set in InitIDs. The read
        /// methods compare these fields with the reader's names by reference, so a field left null
        /// matches nothing.
        /// </summary>
        private string id10_ConnectionInfo;
        
        private string id31_Details;
        
        private string id12_ModelName;
        
        private string id27_Channel2_MixerVolume;
        
        private string id28_Channel2_DelayVolume;
        
        private string id17_Valve_Model;
        
        private string id9_HasDeviceConfig;
        
        private string id20_Valve2_ConnectedPort;
        
        private string id15_PressureUnit;
        
        private string id11_Model;
        
        private string id8_Type;
        
        private string id26_Channel2_Name;
        
        private string id4_Version;
        
        private string id19_Valve1_ConnectedPort;
        
        private string id33_SubAddress;
        
        private string id16_ValveInstalled;
        
        private string id23_Channel1_Name;
        
        private string id3_ConfigData;
        
        private string id18_Valve_SerialNumber;
        
        private string id13_ModelShortName;
        
        private string id5_SerialNumber;
        
        private string id25_Channel1_DelayVolume;
        
        /// <summary>
        /// Holds the atom for the Attribute_GradientAdjustmentSupported element name.
        /// </summary>
        private string id22_Item;
        
        private string id24_Channel1_MixerVolume;
        
        /// <summary>
        /// Namespace atom that every element, attribute and xsi:type comparison in this class also
        /// requires.
        /// </summary>
        private string id2_Item;
        
        private string id30_Address;
        
        private string id32_SharedPort;
        
        private string id21_Valve3_ConnectedPort;
        
        /// <summary>
        /// Holds the atom for the SystemCheck_TotalDeliveredVolume element name.
        /// </summary>
        private string id29_Item;
        
        private string id7_DemoMode;
        
        private string id14_ModulePort;
        
        private string id6_ROMVersion;
        
        private string id1_CombinedPumpConfig;
        
        /// <summary>
        /// Entry point used by ConfigDataSerializer.Deserialize. It returns the ConfigData as
        /// object, or null when no element is found at the current position.
        /// </summary>
        public object Read11_CombinedPumpConfig() {
            object o = null;
            // Skips the XML declaration, comments and whitespace so the test below sees the first
            // real node.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Reference comparison of atomized strings: it works because the reader's name
                // table returns the same instances that InitIDs stored.
                if (((object)(Reader.LocalName) == (object)(id1_CombinedPumpConfig) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    // The root may carry xsi:nil (isNullable) and xsi:type (checkType), so a nil
                    // root yields a null result rather than an empty object.
                    o = @Read10_ConfigData(true, true);
                }
                else {
                    // A root element with any other name or namespace stops deserialization with
                    // an exception, with no attempt to skip it.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Reached when the content is not an element, for example at the end of empty
                // input. The node goes to UnknownNode and o stays null.
                UnknownNode(null, ":CombinedPumpConfig");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one ConfigData from the current element. Attributes are read first, then child
        /// elements in any order, and each member is set at most once.
        /// </summary>
        private global::Calvetix.LCDriver.LC2030.Pump.ConfigData Read10_ConfigData(bool isNullable, bool checkType) {
            // The xsi:type attribute is looked up only when the caller asks for type checking.
            // Read11 always does.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull reports whether the element is marked xsi:nil="true". In that case the
                // element is consumed here and null is returned below.
                isNull = ReadNull();
            }
            // A missing xsi:type is accepted. One naming any type other than ConfigData in the
            // expected namespace throws.
            if (((checkType && !(xsiType == null)) 
                        && (!((object)(xsiType.Name) == (object)(id3_ConfigData)) 
                        || !((object)(xsiType.Namespace) == (object)(id2_Item))))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                // Returns before a ConfigData is created, so a nil element never yields a
                // half-filled object.
                return ((ConfigData)(null));
            }
            ConfigData o = new ConfigData();
            // One flag per member. Slot 2 belongs to the Version attribute and slots 0, 1 and 3 to
            // 25 to the elements. Once a flag is set, a repeated element or attribute falls
            // through to UnknownNode instead of overwriting the first value.
            bool[] paramsRead = new bool[26];
            // Walks every attribute on the element, and Version is the only one mapped.
            while (Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(id4_Version))) 
                            && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                    // XmlConvert.ToInt32 throws on text that is not an integer, and on an
                    // out-of-range value such as "2147483648".
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[2] = true;
                }
                else {
                    // Namespace declarations pass silently. Any other attribute is reported
                    // through UnknownNode and the loop goes on.
                    if (!IsXmlnsAttribute(Reader.Name)) {
                        UnknownNode(((object)(o)), ":Version");
                    }
                }
            }
            // Moves back from the last attribute to the element itself, which IsEmptyElement and
            // ReadStartElement need.
            Reader.MoveToElement();
            // A self-closing element such as <CombinedPumpConfig Version="3"/> returns with only
            // Version set. Every other member keeps the value given by the ConfigData constructor.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag so the loop below begins at the first child.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            // These two counters feed CheckReaderCount, which stops the loop if an iteration
            // leaves the reader where it was.
            int readerCount0 = ReaderCount;
            // Runs until the closing tag of this element, or until the end of input if the
            // document is cut short.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(id5_SerialNumber))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // ReadElementString returns the text content and moves past the end tag.
                        // An element that holds child elements throws instead.
                        o.@SerialNumber = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(id6_ROMVersion))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@ROMVersion = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(id7_DemoMode))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", and throws on
                        // other text such as "yes".
                        o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] && ((object)(Reader.LocalName) == (object)(id8_Type))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // The text goes through the component-ID switch, so it must match a member
                        // name exactly.
                        o.@Type = Read3_EnumComponentID(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] && ((object)(Reader.LocalName) == (object)(id9_HasDeviceConfig))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] && ((object)(Reader.LocalName) == (object)(id10_ConnectionInfo))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // The nested element is parsed by Read4_ConnectionInfo. With isNullable
                        // false, xsi:nil on it is not honoured, but a wrong xsi:type still throws.
                        o.@ConnectionInfo = Read4_ConnectionInfo(false, true);
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] && ((object)(Reader.LocalName) == (object)(id11_Model))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // Model text must be one of the names accepted by
                        // Read5_EnumIntegratedLCModel, or reading stops with an exception.
                        o.@Model = Read5_EnumIntegratedLCModel(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] && ((object)(Reader.LocalName) == (object)(id12_ModelName))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@ModelName = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if (((!paramsRead[9] && ((object)(Reader.LocalName) == (object)(id13_ModelShortName))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@ModelShortName = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (((!paramsRead[10] && ((object)(Reader.LocalName) == (object)(id14_ModulePort))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // ModulePort and the valve ports use different enum types with the same
                        // letters, so each goes through its own switch.
                        o.@ModulePort = Read6_EnumModulePort(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((!paramsRead[11] && ((object)(Reader.LocalName) == (object)(id15_PressureUnit))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@PressureUnit = Read7_EnumPressureUnit(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((!paramsRead[12] && ((object)(Reader.LocalName) == (object)(id16_ValveInstalled))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@ValveInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((!paramsRead[13] && ((object)(Reader.LocalName) == (object)(id17_Valve_Model))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // "None" is a valid value here and differs from leaving the element out,
                        // which keeps the constructor default.
                        o.@Valve_Model = Read8_EnumSolenoidValveModel(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (((!paramsRead[14] && ((object)(Reader.LocalName) == (object)(id18_Valve_SerialNumber))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Valve_SerialNumber = Reader.ReadElementString();
                        paramsRead[14] = true;
                    }
                    else if (((!paramsRead[15] && ((object)(Reader.LocalName) == (object)(id19_Valve1_ConnectedPort))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // The same mobile-phase port mapping is reused for Valve1, Valve2 and
                        // Valve3.
                        o.@Valve1_ConnectedPort = Read9_EnumMobilePhasePort(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (((!paramsRead[16] && ((object)(Reader.LocalName) == (object)(id20_Valve2_ConnectedPort))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Valve2_ConnectedPort = Read9_EnumMobilePhasePort(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (((!paramsRead[17] && ((object)(Reader.LocalName) == (object)(id21_Valve3_ConnectedPort))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Valve3_ConnectedPort = Read9_EnumMobilePhasePort(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (((!paramsRead[18] && ((object)(Reader.LocalName) == (object)(id22_Item))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // Although the member name starts with Attribute_, it is read from a child
                        // element, not from an XML attribute.
                        o.@Attribute_GradientAdjustmentSupported = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (((!paramsRead[19] && ((object)(Reader.LocalName) == (object)(id23_Channel1_Name))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Channel1_Name = Reader.ReadElementString();
                        paramsRead[19] = true;
                    }
                    else if (((!paramsRead[20] && ((object)(Reader.LocalName) == (object)(id24_Channel1_MixerVolume))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Channel1_MixerVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (((!paramsRead[21] && ((object)(Reader.LocalName) == (object)(id25_Channel1_DelayVolume))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Channel1_DelayVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (((!paramsRead[22] && ((object)(Reader.LocalName) == (object)(id26_Channel2_Name))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Channel2_Name = Reader.ReadElementString();
                        paramsRead[22] = true;
                    }
                    else if (((!paramsRead[23] && ((object)(Reader.LocalName) == (object)(id27_Channel2_MixerVolume))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Channel2_MixerVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (((!paramsRead[24] && ((object)(Reader.LocalName) == (object)(id28_Channel2_DelayVolume))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Channel2_DelayVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (((!paramsRead[25] && ((object)(Reader.LocalName) == (object)(id29_Item))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // An integer element. Decimals such as "1.5" or values beyond Int32 range
                        // throw.
                        o.@SystemCheck_TotalDeliveredVolume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else {
                        // Reached for an element with an unknown name, one in another namespace,
                        // or a second copy of an element already read. The list names the expected
                        // elements for UnknownNode's report.
                        UnknownNode(((object)(o)), ":SerialNumber, :ROMVersion, :DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :" +
                                "Model, :ModelName, :ModelShortName, :ModulePort, :PressureUnit, :ValveInstalled" +
                                ", :Valve_Model, :Valve_SerialNumber, :Valve1_ConnectedPort, :Valve2_ConnectedPo" +
                                "rt, :Valve3_ConnectedPort, :Attribute_GradientAdjustmentSupported, :Channel1_Na" +
                                "me, :Channel1_MixerVolume, :Channel1_DelayVolume, :Channel2_Name, :Channel2_Mixe" +
                                "rVolume, :Channel2_DelayVolume, :SystemCheck_TotalDeliveredVolume");
                    }
                }
                else {
                    // Non-element content between children, such as text, goes to UnknownNode with
                    // the same expected list.
                    UnknownNode(((object)(o)), ":SerialNumber, :ROMVersion, :DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :" +
                            "Model, :ModelName, :ModelShortName, :ModulePort, :PressureUnit, :ValveInstalled" +
                            ", :Valve_Model, :Valve_SerialNumber, :Valve1_ConnectedPort, :Valve2_ConnectedPo" +
                            "rt, :Valve3_ConnectedPort, :Attribute_GradientAdjustmentSupported, :Channel1_Na" +
                            "me, :Channel1_MixerVolume, :Channel1_DelayVolume, :Channel2_Name, :Channel2_Mixe" +
                            "rVolume, :Channel2_DelayVolume, :SystemCheck_TotalDeliveredVolume");
                }
                // Skips whitespace and comments so the loop test sees the next meaningful node.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag of this element, leaving the reader on whatever follows.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps element text to the mobile-phase port enum by exact, case-sensitive match: "B"
        /// gives B, while "b" or " B" throws.
        /// </summary>
        private global::Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort Read9_EnumMobilePhasePort(string s) {
            switch (s) {
                case "A":
                    return global::Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.A;
                case "B":
                    return global::Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.B;
                case "C":
                    return global::Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.C;
                case "D":
                    return global::Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.D;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort));
            }
        }
        
        /// <summary>
        /// Exact text match for the solenoid valve model. Any name not listed, including different
        /// letter case, throws an unknown-constant exception.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel Read8_EnumSolenoidValveModel(string s) {
            switch (s) {
                case "None":
                    return global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.None;
                case "LPGEUnit":
                    return global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.LPGEUnit;
                case "FCV10AL":
                    return global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10AL;
                case "FCV10ALvp":
                    return global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10ALvp;
                case "FCV11AL":
                    return global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11AL;
                case "FCV11ALS":
                    return global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11ALS;
                case "FCV15AL":
                    return global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV15AL;
                case "RSV30A":
                    return global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.RSV30A;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumSolenoidValveModel));
            }
        }
        
        /// <summary>
        /// Maps unit text such as "Unit_psi" to the pressure unit. Plain "psi" is not accepted and
        /// throws.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.EnumPressureUnit Read7_EnumPressureUnit(string s) {
            switch (s) {
                case "Unit_kgf":
                    return global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_kgf;
                case "Unit_psi":
                    return global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_psi;
                case "Unit_MPa":
                    return global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa;
                case "Unit_bar":
                    return global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_bar;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumPressureUnit));
            }
        }
        
        /// <summary>
        /// Module port letters A to D. The text must be a single uppercase letter with no
        /// surrounding whitespace.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.EnumModulePort Read6_EnumModulePort(string s) {
            switch (s) {
                case "A":
                    return global::Calvetix.LCDriver.CommonData.EnumModulePort.A;
                case "B":
                    return global::Calvetix.LCDriver.CommonData.EnumModulePort.B;
                case "C":
                    return global::Calvetix.LCDriver.CommonData.EnumModulePort.C;
                case "D":
                    return global::Calvetix.LCDriver.CommonData.EnumModulePort.D;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumModulePort));
            }
        }
        
        /// <summary>
        /// Exact, case-sensitive match against the integrated LC model names. Unmatched text throws
        /// rather than falling back to Unknown.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel Read5_EnumIntegratedLCModel(string s) {
            switch (s) {
                case "Unknown":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown;
                case "LC2030":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030;
                case "LC2030C":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C;
                case "LC2030C3D":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D;
                case "LC2040C":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C;
                case "LC2040C3D":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D;
                case "LC2030CS":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS;
                case "LC2030CLT":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT;
                case "LC2040CLT":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT;
                case "LC2040CMT":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT;
                case "LC2040C3DMT":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT;
                case "LC2030Plus":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus;
                case "LC2030CPlus":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus;
                case "LC2030C3DPlus":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus;
                case "LC2040CPlus":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus;
                case "LC2040C3DPlus":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus;
                case "LC2030CLTPlus":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus;
                case "LC2040CLTPlus":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus;
                case "LC2040CMTPlus":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus;
                case "LC2040C3DMTPlus":
                    return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel));
            }
        }
        
        /// <summary>
        /// Builds a ConnectionInfo from the current element with the same pattern as
        /// Read10_ConfigData: optional nil and type checks, then child elements in any order, each
        /// set at most once.
        /// </summary>
        private Calvetix.LCDriver.DataHelper.ConnectionInfo Read4_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // A missing xsi:type passes. Any other type name or namespace throws before an object
            // is made.
            if (((checkType && !(xsiType == null)) 
                        && (!((object)(xsiType.Name) == (object)(id10_ConnectionInfo)) 
                        || !((object)(xsiType.Namespace) == (object)(id2_Item))))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)(null));
            }
            global::Calvetix.LCDriver.DataHelper.ConnectionInfo o = new global::Calvetix.LCDriver.DataHelper.ConnectionInfo();
            // One flag for each of the five child elements. A repeated element falls through to
            // UnknownNode.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                // No attributes are mapped for ConnectionInfo, so every attribute except a
                // namespace declaration is reported as unknown.
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty <ConnectionInfo/> yields an object with constructor defaults for all five
            // members.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(id30_Address))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(id31_Details))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(id32_SharedPort))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // SharedPort uses the same boolean rules: true, false, 1 or 0.
                        o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(id33_SubAddress))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.@SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] && ((object)(Reader.LocalName) == (object)(id8_Type))) 
                                && ((object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // Matched with the same Type atom as ConfigData.Type, but here the text is
                        // stored as a string with no enum check.
                        o.@Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else {
                        // Unknown names, foreign namespaces and duplicates all end up here, and
                        // the loop goes on with the next node.
                        UnknownNode(((object)(o)), ":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps component ID text to the enum by exact, case-sensitive match. For example, "PUMP"
        /// gives PUMP, while "Pump" throws.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.EnumComponentID Read3_EnumComponentID(string s) {
            switch (s) {
                case "Unknown":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.Unknown;
                case "SYSCON":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON;
                case "ISO":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.ISO;
                case "BGE":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.BGE;
                case "TGE":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.TGE;
                case "LPGE":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.LPGE;
                case "BINPUMP":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP;
                case "SAMPLER":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER;
                case "OVEN":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.OVEN;
                case "UV":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.UV;
                case "RF":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.RF;
                case "RID":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.RID;
                case "AD":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.AD;
                case "SUBCON":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON;
                case "SUBCONB":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB;
                case "PDA":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.PDA;
                case "IntegratedLC":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC;
                case "PUMP":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.PUMP;
                case "FRC":
                    return global::Calvetix.LCDriver.CommonData.EnumComponentID.FRC;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumComponentID));
            }
        }
        
        /// <summary>
        /// The read methods here register no fixups or callbacks, so nothing is set up.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// NameTable.Add returns the instance already stored for an equal string, so these fields
        /// end up as the very objects the reader returns as names. That is what lets the reference
        /// comparisons above succeed. The order of the calls does not matter.
        /// </summary>
        protected override void InitIDs() {
            id10_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id31_Details = Reader.NameTable.Add(@"Details");
            id12_ModelName = Reader.NameTable.Add(@"ModelName");
            id27_Channel2_MixerVolume = Reader.NameTable.Add(@"Channel2_MixerVolume");
            id28_Channel2_DelayVolume = Reader.NameTable.Add(@"Channel2_DelayVolume");
            id17_Valve_Model = Reader.NameTable.Add(@"Valve_Model");
            id9_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id20_Valve2_ConnectedPort = Reader.NameTable.Add(@"Valve2_ConnectedPort");
            id15_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            id11_Model = Reader.NameTable.Add(@"Model");
            id8_Type = Reader.NameTable.Add(@"Type");
            id26_Channel2_Name = Reader.NameTable.Add(@"Channel2_Name");
            id4_Version = Reader.NameTable.Add(@"Version");
            id19_Valve1_ConnectedPort = Reader.NameTable.Add(@"Valve1_ConnectedPort");
            id33_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id16_ValveInstalled = Reader.NameTable.Add(@"ValveInstalled");
            id23_Channel1_Name = Reader.NameTable.Add(@"Channel1_Name");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id18_Valve_SerialNumber = Reader.NameTable.Add(@"Valve_SerialNumber");
            id13_ModelShortName = Reader.NameTable.Add(@"ModelShortName");
            id5_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id25_Channel1_DelayVolume = Reader.NameTable.Add(@"Channel1_DelayVolume");
            id22_Item = Reader.NameTable.Add(@"Attribute_GradientAdjustmentSupported");
            id24_Channel1_MixerVolume = Reader.NameTable.Add(@"Channel1_MixerVolume");
            id2_Item = Reader.NameTable.Add(@"");
            id30_Address = Reader.NameTable.Add(@"Address");
            id32_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id21_Valve3_ConnectedPort = Reader.NameTable.Add(@"Valve3_ConnectedPort");
            id29_Item = Reader.NameTable.Add(@"SystemCheck_TotalDeliveredVolume");
            id7_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id14_ModulePort = Reader.NameTable.Add(@"ModulePort");
            id6_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id1_CombinedPumpConfig = Reader.NameTable.Add(@"CombinedPumpConfig");
        }
    }

    /// <summary>
    /// Base class that pairs this file's reader with the XmlSerializationWriterConfigData writer,
    /// so every derived serializer reads and writes through these classes.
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
    /// The concrete serializer for ConfigData with a CombinedPumpConfig root. It holds no state,
    /// and a new one is created per request.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer1 {
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Checks only the root element name and namespace, the same ones that
            // Read11_CombinedPumpConfig requires, without reading any content.
            return xmlReader.IsStartElement(@"CombinedPumpConfig", @"");
        }
        
        /// <summary>
        /// The cast assumes the writer came from CreateWriter. Any other writer type raises an
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)(writer)).Write11_CombinedPumpConfig(((object)(objectToSerialize)));
        }
        
        /// <summary>
        /// Returns null when no root element is present, as Read11_CombinedPumpConfig does.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)(reader)).Read11_CombinedPumpConfig();
        }
    }
    
    /// <summary>
    /// Serializer implementation that lets XmlSerializer look up the ConfigData reader, writer and
    /// serializer by mapping key instead of building its own.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// The three tables stay null until first used and are then built once. All of them use the
        /// same single key string.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// A new reader on every call, since a reader carries the state of one document.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new Calvetix.LCDriver.LC2030.Pump.Serializers.ConfigData.XmlSerializationReaderConfigData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new Calvetix.LCDriver.LC2030.Pump.Serializers.ConfigData.XmlSerializationWriterConfigData();
            }
        }
        
        /// <summary>
        /// Maps the mapping key to the name of the top-level read method in
        /// XmlSerializationReaderConfigData.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.LC2030.Pump.ConfigData::CombinedPumpConfig:True:"] = "Read11_CombinedPumpConfig";
                    // The second null check keeps a table that was already stored, so later
                    // callers get the same instance.
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// Same key, mapped to the top-level write method name in the writer class.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.LC2030.Pump.ConfigData::CombinedPumpConfig:True:"] = "Write11_CombinedPumpConfig";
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
                    // Add on the new, empty table cannot meet a duplicate key, and this key leads
                    // to a ConfigDataSerializer.
                    _tmp.Add("Calvetix.LCDriver.LC2030.Pump.ConfigData::CombinedPumpConfig:True:", new Calvetix.LCDriver.LC2030.Pump.Serializers.ConfigData.ConfigDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type equality, so only ConfigData itself matches and a derived type returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.LC2030.Pump.ConfigData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new ConfigDataSerializer for ConfigData and null for every other type,
        /// matching CanSerialize.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.LC2030.Pump.ConfigData))) {
                return new global::Calvetix.LCDriver.LC2030.Pump.Serializers.ConfigData.ConfigDataSerializer();
            }
            return null;
        }
    }
}
