/*
 * Rebuilds a ConfigData object from a CombinedSysconConfig XML document and plugs that reader into
 * XmlSerializer. Read11_CombinedSysconConfig checks the root element. Read10_ConfigData then fills
 * ConfigData from a Version attribute and child elements, calling Read4_ConnectionInfo and
 * Read6_DeviceInfo for nested objects and the Read*_Enum* switches for enum text. Every name check
 * compares object references against strings that InitIDs has added to the reader's NameTable, so
 * InitIDs must have run before any Read method. ConfigDataSerializer and XmlSerializerContract
 * route XmlSerializer calls to this reader and to the ConfigData writer, and accept ConfigData as
 * their only type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;


namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.ConfigData
{
    /// <summary>
    /// Reads one document shape: root CombinedSysconConfig of type ConfigData, with nested
    /// ConnectionInfo and DeviceInfo elements and several enum-valued elements.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader
    {

        protected override void InitCallbacks()
        {
        }
        /// <summary>
        /// Each field holds the NameTable instance of one element, attribute or type name. The Read
        /// methods compare these instances by reference, not by string content.
        /// </summary>
        private string id23_DeviceInfo;
        private string id24_Pump_ValveInstalled;
        private string id3_ConfigData;
        private string id19_Relay2;
        private string id12_Model;
        private string id1_CombinedSysconConfig;
        private string id7_DemoMode;
        private string id32_Details;
        private string id8_Type;
        private string id27_Pump_ValveConnectionPort2;
        private string id10_ConnectionInfo;
        private string id21_Relay4;
        private string id22_OptionalADInstalled;
        private string id25_Pump_FCVType;
        private string id18_Relay1;
        private string id34_SubAddress;
        private string id6_ROMVersion;
        private string id14_ModelShortName;
        private string id2_Item;
        private string id15_UnitID;
        private string id33_SharedPort;
        private string id4_Version;
        private string id20_Relay3;
        private string id17_FireStartRelayOn;
        private string id30_RidB_Model;
        private string id29_RidB_Installed;
        private string id13_ModelName;
        private string id11_InstalledDevice;
        private string id5_SerialNumber;
        private string id28_Pump_ValveConnectionPort3;
        private string id26_Pump_ValveConnectionPort1;
        private string id9_HasDeviceConfig;
        private string id16_SystemProtectionEnabled;
        private string id31_Address;

        /// <summary>
        /// NameTable.Add returns the single stored instance for a string. A LocalName that the
        /// reader produces from the same table is therefore the very same object, which is what
        /// makes the (object)== comparisons below work. For example, a document element named
        /// Relay2 yields a LocalName identical to id19_Relay2.
        /// </summary>
        protected override void InitIDs()
        {
            id23_DeviceInfo = Reader.NameTable.Add(@"DeviceInfo");
            id24_Pump_ValveInstalled = Reader.NameTable.Add(@"Pump_ValveInstalled");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id19_Relay2 = Reader.NameTable.Add(@"Relay2");
            id12_Model = Reader.NameTable.Add(@"Model");
            id1_CombinedSysconConfig = Reader.NameTable.Add(@"CombinedSysconConfig");
            id7_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id32_Details = Reader.NameTable.Add(@"Details");
            id8_Type = Reader.NameTable.Add(@"Type");
            id27_Pump_ValveConnectionPort2 = Reader.NameTable.Add(@"Pump_ValveConnectionPort2");
            id10_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id21_Relay4 = Reader.NameTable.Add(@"Relay4");
            id22_OptionalADInstalled = Reader.NameTable.Add(@"OptionalADInstalled");
            id25_Pump_FCVType = Reader.NameTable.Add(@"Pump_FCVType");
            id18_Relay1 = Reader.NameTable.Add(@"Relay1");
            id34_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id6_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id14_ModelShortName = Reader.NameTable.Add(@"ModelShortName");
            // id2_Item is the namespace that every element, attribute and xsi:type below must
            // carry; a name in any other namespace fails every match.
            id2_Item = Reader.NameTable.Add(@"");
            id15_UnitID = Reader.NameTable.Add(@"UnitID");
            id33_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id4_Version = Reader.NameTable.Add(@"Version");
            id20_Relay3 = Reader.NameTable.Add(@"Relay3");
            id17_FireStartRelayOn = Reader.NameTable.Add(@"FireStartRelayOn");
            id30_RidB_Model = Reader.NameTable.Add(@"RidB_Model");
            id29_RidB_Installed = Reader.NameTable.Add(@"RidB_Installed");
            id13_ModelName = Reader.NameTable.Add(@"ModelName");
            id11_InstalledDevice = Reader.NameTable.Add(@"InstalledDevice");
            id5_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id28_Pump_ValveConnectionPort3 = Reader.NameTable.Add(@"Pump_ValveConnectionPort3");
            id26_Pump_ValveConnectionPort1 = Reader.NameTable.Add(@"Pump_ValveConnectionPort1");
            id9_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id16_SystemProtectionEnabled = Reader.NameTable.Add(@"SystemProtectionEnabled");
            id31_Address = Reader.NameTable.Add(@"Address");
        }

        /// <summary>
        /// Entry point used by Deserialize. It returns the ConfigData, or null when the root is nil
        /// or no element is found.
        /// </summary>
        public object Read11_CombinedSysconConfig()
        {
            object o = null;
            // Skips the XML declaration, comments and whitespace so the check below sees the first
            // real node.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // Both the local name and the namespace must match; an element with the right name
                // in another namespace throws here.
                if (((System.Object)Reader.LocalName == (System.Object)id1_CombinedSysconConfig) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                {
                    // The root is read as nullable with a type check, so xsi:nil on it yields null
                    // and a wrong xsi:type throws.
                    o = Read10_ConfigData(true, true);
                }
                else
                    throw CreateUnknownNodeException();
            }
            else
            {
                // Reached when no element is left, for example at end of input; o stays null and
                // is returned as such.
                UnknownNode(null, @":CombinedSysconConfig");
            }
            return (object)o;
        }

        /// <summary>
        /// Builds a ConfigData from the current element. Version comes from an attribute; the other
        /// eighteen members come from child elements, in any order.
        /// </summary>
        Calvetix.LCDriver.LC2030.SystemController.ConfigData Read10_ConfigData(bool isNullable, bool checkType)
        {
        // The xsi:type attribute is read before ReadNull so that a nil element carrying a wrong
        // type still fails the check below.
        System.Xml.XmlQualifiedName xsiType =
            checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                // The expected type name is ConfigData, not the element name:
                // xsi:type="CombinedSysconConfig" would throw.
                if ((xsiType.Name != id3_ConfigData) || (xsiType.Namespace != id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null only after the type check has passed.
            if (isNull) return null;
            Calvetix.LCDriver.LC2030.SystemController.ConfigData o;
            o = new Calvetix.LCDriver.LC2030.SystemController.ConfigData();
            // There is one flag per member: index 2 is the Version attribute and the other
            // eighteen indices are the child elements. A flag is set after the first read, so a
            // second element of the same name no longer matches, falls through to UnknownNode, and
            // the first value is kept.
            bool[] paramsRead = new bool[19];

            // Walks every attribute. xmlns declarations are skipped silently, and any attribute
            // other than Version goes to UnknownNode.
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[2] && ((System.Object)Reader.LocalName == (System.Object)id4_Version) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                {
                    // ToInt32 throws on text that is not a whole number in Int32 range; for
                    // example, "3.0" and "2147483648" both fail.
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[2] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o, @":Version");
                }
            }
            // Returns the reader from the last attribute to the element itself; IsEmptyElement and
            // ReadStartElement need this position.
            Reader.MoveToElement();
            // A self-closing root such as <CombinedSysconConfig Version="3"/> returns at once.
            // Only Version is set, and every other member keeps the value ConfigData's constructor
            // gave it.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag, then moves to the first child node, skipping whitespace and
            // comments.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop stops at the root's end tag or at end of input, whichever comes first.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Each branch checks its own flag, name and namespace. Because the chain is
                    // tested in full on every pass, children may arrive in any order.
                    if (!paramsRead[0] && ((System.Object)Reader.LocalName == (System.Object)id5_SerialNumber) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@SerialNumber = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((System.Object)Reader.LocalName == (System.Object)id6_ROMVersion) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@ROMVersion = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[3] && ((System.Object)Reader.LocalName == (System.Object)id7_DemoMode) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0 (surrounding
                        // whitespace allowed); anything else, such as "True" or "yes", throws.
                        o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((System.Object)Reader.LocalName == (System.Object)id8_Type) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // The text is mapped by Read3_EnumComponentID, which throws on any name
                        // outside its list.
                        o.@Type = Read3_EnumComponentID(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((System.Object)Reader.LocalName == (System.Object)id9_HasDeviceConfig) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((System.Object)Reader.LocalName == (System.Object)id10_ConnectionInfo) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // Nested objects are read as non-nullable, so an xsi:nil attribute on
                        // ConnectionInfo is not treated as nil. It is reported through UnknownNode
                        // inside Read4_ConnectionInfo.
                        o.@ConnectionInfo = Read4_ConnectionInfo(false, true);
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((System.Object)Reader.LocalName == (System.Object)id11_InstalledDevice) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // Same rules as ConnectionInfo: no nil handling, but xsi:type must name
                        // DeviceInfo if it is present.
                        o.@InstalledDevice = Read6_DeviceInfo(false, true);
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((System.Object)Reader.LocalName == (System.Object)id12_Model) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // The element text must equal one of the model names listed in
                        // Read7_EnumIntegratedLCModel exactly.
                        o.@Model = Read7_EnumIntegratedLCModel(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((System.Object)Reader.LocalName == (System.Object)id13_ModelName) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@ModelName = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((System.Object)Reader.LocalName == (System.Object)id14_ModelShortName) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@ModelShortName = Reader.ReadElementString();
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((System.Object)Reader.LocalName == (System.Object)id15_UnitID) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@UnitID = Reader.ReadElementString();
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((System.Object)Reader.LocalName == (System.Object)id16_SystemProtectionEnabled) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@SystemProtectionEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((System.Object)Reader.LocalName == (System.Object)id17_FireStartRelayOn) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // Only Disable, AllRuns and InjOnly are accepted here.
                        o.@FireStartRelayOn = Read8_EnumFireStartRelayOnType(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((System.Object)Reader.LocalName == (System.Object)id18_Relay1) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // Relay1 through Relay4 share Read9_EnumRelaysType, so all four accept the
                        // same five names.
                        o.@Relay1 = Read9_EnumRelaysType(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((System.Object)Reader.LocalName == (System.Object)id19_Relay2) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@Relay2 = Read9_EnumRelaysType(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((System.Object)Reader.LocalName == (System.Object)id20_Relay3) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@Relay3 = Read9_EnumRelaysType(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((System.Object)Reader.LocalName == (System.Object)id21_Relay4) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@Relay4 = Read9_EnumRelaysType(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((System.Object)Reader.LocalName == (System.Object)id22_OptionalADInstalled) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@OptionalADInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else
                    {
                        // Reached for an element whose name is not in the list, or for a repeat of
                        // one already read. The string passed is the list of expected names, used
                        // when the unknown node is reported.
                        UnknownNode((object)o, @":SerialNumber, :ROMVersion, :DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :InstalledDevice, :Model, :ModelName, :ModelShortName, :UnitID, :SystemProtectionEnabled, :FireStartRelayOn, :Relay1, :Relay2, :Relay3, :Relay4, :OptionalADInstalled");
                    }
                }
                else
                {
                    // Non-element content inside the root, such as text, also goes to UnknownNode.
                    UnknownNode((object)o, @":SerialNumber, :ROMVersion, :DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :InstalledDevice, :Model, :ModelName, :ModelShortName, :UnitID, :SystemProtectionEnabled, :FireStartRelayOn, :Relay1, :Relay2, :Relay3, :Relay4, :OptionalADInstalled");
                }
                // Moves past any whitespace or comments left after the branch so the loop test
                // sees the next element or the end tag.
                Reader.MoveToContent();
                // Checks that the reader has advanced since the last pass, so a node that no
                // branch consumes cannot keep the loop running forever.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            ReadEndElement();///// the end of for "CombinedSysconConfig"
            return o;
        }

        /// <summary>
        /// The match is case-sensitive and exact, so "start" or " Start" throws
        /// CreateUnknownConstantException instead of returning a value.
        /// </summary>
        Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType Read9_EnumRelaysType(string s)
        {
            switch (s)
            {
                case @"Start": return Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Start;
                case @"Stop": return Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Stop;
                case @"Error": return Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Error;
                case @"Event": return Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Event;
                case @"Ready": return Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Ready;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType));
            }
        }

        /// <summary>
        /// Any text other than these three names throws, including an empty element.
        /// </summary>
        Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType Read8_EnumFireStartRelayOnType(string s)
        {
            switch (s)
            {
                case @"Disable": return Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType.Disable;
                case @"AllRuns": return Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType.AllRuns;
                case @"InjOnly": return Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType.InjOnly;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType));
            }
        }

        /// <summary>
        /// Every accepted spelling maps to the enum member of the same name; for example,
        /// "LC2040CMTPlus" returns LC2040CMTPlus, while "lc2040cmtplus" throws.
        /// </summary>
        Calvetix.LCDriver.CommonData.EnumIntegratedLCModel Read7_EnumIntegratedLCModel(string s)
        {
            switch (s)
            {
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
        /// Builds a ConnectionInfo from five child elements. Its structure mirrors
        /// Read10_ConfigData, but no attributes are expected.
        /// </summary>
        Calvetix.LCDriver.DataHelper.ConnectionInfo Read4_ConnectionInfo(bool isNullable, bool checkType)
        {
        System.Xml.XmlQualifiedName xsiType =
            checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                // xsi:type, if present, must be ConnectionInfo in the shared namespace.
                if ((xsiType.Name != id10_ConnectionInfo) || (xsiType.Namespace != id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.DataHelper.ConnectionInfo o;
            o = new Calvetix.LCDriver.DataHelper.ConnectionInfo();
            // There are five flags, one per child element, indexed in the order the branches test
            // them.
            bool[] paramsRead = new bool[5];

            while (Reader.MoveToNextAttribute())
            {
                // ConnectionInfo defines no attributes, so every attribute other than an xmlns
                // declaration is reported.
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing <ConnectionInfo/> gives an object whose members keep their
            // constructor defaults.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((System.Object)Reader.LocalName == (System.Object)id31_Address) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((System.Object)Reader.LocalName == (System.Object)id32_Details) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((System.Object)Reader.LocalName == (System.Object)id33_SharedPort) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // SharedPort uses the same boolean parsing rules as the flags in
                        // ConfigData.
                        o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((System.Object)Reader.LocalName == (System.Object)id34_SubAddress) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((System.Object)Reader.LocalName == (System.Object)id8_Type) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // The same Type name atom is reused here, but the value is kept as a plain
                        // string. ConfigData's Type, by contrast, goes through
                        // Read3_EnumComponentID.
                        o.@Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else
                    {
                        // The unknown-element list names only the five ConnectionInfo members.
                        UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else
                {
                    UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                // This loop has its own iteration counters, separate from those of the enclosing
                // ConfigData loop.
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }

            // Consumes </ConnectionInfo> so the caller's loop resumes at the next sibling.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Builds a DeviceInfo from seven child elements, using the same flag, loop and
        /// unknown-node scheme as the other readers.
        /// </summary>
        Calvetix.LCDriver.LC2030.SystemController.ConfigData.DeviceInfo Read6_DeviceInfo(bool isNullable, bool checkType)
        {
        System.Xml.XmlQualifiedName xsiType =
            checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                // xsi:type, if present, must be DeviceInfo.
                if ((xsiType.Name != id23_DeviceInfo) || (xsiType.Namespace != id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.LC2030.SystemController.ConfigData.DeviceInfo o;
            o = new Calvetix.LCDriver.LC2030.SystemController.ConfigData.DeviceInfo();
            // There are seven flags: indices 0 to 4 cover the pump and valve values, 5 covers
            // RidB_Installed and 6 covers RidB_Model.
            bool[] paramsRead = new bool[7];

            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing <InstalledDevice/> returns a DeviceInfo with its default member
            // values.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((System.Object)Reader.LocalName == (System.Object)id24_Pump_ValveInstalled) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@Pump_ValveInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((System.Object)Reader.LocalName == (System.Object)id25_Pump_FCVType) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // Pump_FCVType is parsed as a plain integer, so no range beyond Int32 is
                        // checked here.
                        o.@Pump_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((System.Object)Reader.LocalName == (System.Object)id26_Pump_ValveConnectionPort1) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // The three connection-port values are each parsed with ToInt32 and throw
                        // on non-numeric text.
                        o.@Pump_ValveConnectionPort1 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((System.Object)Reader.LocalName == (System.Object)id27_Pump_ValveConnectionPort2) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@Pump_ValveConnectionPort2 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((System.Object)Reader.LocalName == (System.Object)id28_Pump_ValveConnectionPort3) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@Pump_ValveConnectionPort3 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((System.Object)Reader.LocalName == (System.Object)id29_RidB_Installed) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        o.@RidB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((System.Object)Reader.LocalName == (System.Object)id30_RidB_Model) && ((System.Object)Reader.NamespaceURI == (System.Object)id2_Item))
                    {
                        // The text must be Unknown, RID20A or RID20A_410; anything else throws.
                        o.@RidB_Model = Read5_EnumRidType(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, @":Pump_ValveInstalled, :Pump_FCVType, :Pump_ValveConnectionPort1, :Pump_ValveConnectionPort2, :Pump_ValveConnectionPort3, :RidB_Installed, :RidB_Model");
                    }
                }
                else
                {
                    UnknownNode((object)o, @":Pump_ValveInstalled, :Pump_FCVType, :Pump_ValveConnectionPort1, :Pump_ValveConnectionPort2, :Pump_ValveConnectionPort3, :RidB_Installed, :RidB_Model");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }

            // Consumes the end tag of the InstalledDevice element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, as in the other enum readers.
        /// </summary>
        Calvetix.LCDriver.CommonData.EnumRidType Read5_EnumRidType(string s)
        {
            switch (s)
            {
                case @"Unknown": return Calvetix.LCDriver.CommonData.EnumRidType.Unknown;
                case @"RID20A": return Calvetix.LCDriver.CommonData.EnumRidType.RID20A;
                case @"RID20A_410": return Calvetix.LCDriver.CommonData.EnumRidType.RID20A_410;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumRidType));
            }
        }

        /// <summary>
        /// This maps the text of ConfigData's Type element. The list has 19 accepted names, and
        /// each maps to the member of the same name.
        /// </summary>
        Calvetix.LCDriver.CommonData.EnumComponentID Read3_EnumComponentID(string s)
        {
            switch (s)
            {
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
    }

    /// <summary>
    /// Factory base that gives XmlSerializer a fresh ConfigData reader and writer for each
    /// operation.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {

        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderConfigData();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterConfigData();
        }
    }

    /// <summary>
    /// Concrete serializer for ConfigData. It checks the root name before reading and forwards to
    /// the Read11/Write11 entry points.
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer1
    {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            // Reports true only when the reader sits on a CombinedSysconConfig start element in
            // the namespace given; it does not look at content or Version.
            return xmlReader.IsStartElement(@"CombinedSysconConfig", @"");
        }

        /// <summary>
        /// The writer passed in comes from CreateWriter, so this cast holds when the base class
        /// drives the call.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterConfigData)writer).Write11_CombinedSysconConfig(objectToSerialize);
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            // Returns null for a nil root or when no element is present, as
            // Read11_CombinedSysconConfig does.
            return ((XmlSerializationReaderConfigData)reader).Read11_CombinedSysconConfig();
        }
    }

    /// <summary>
    /// Registry that lets XmlSerializer find this serializer for ConfigData. Its three tables share
    /// one key that identifies ConfigData with the CombinedSysconConfig root.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
    {
        /// <summary>
        /// The table is built on first access and then reused for later calls.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;

        public override System.Collections.Hashtable ReadMethods
        {
            get
            {
                if (readMethods == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // This key must be identical in ReadMethods, WriteMethods and TypedSerializers
                    // so that lookups for ConfigData line up across all three.
                    _tmp[@"Calvetix.LCDriver.LC2030.SystemController.ConfigData::CombinedSysconConfig:True:"] = @"Read11_CombinedSysconConfig";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }
        private System.Collections.Hashtable writeMethods = null;

        public override System.Collections.Hashtable WriteMethods
        {
            get
            {
                if (writeMethods == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.SystemController.ConfigData::CombinedSysconConfig:True:"] = @"Write11_CombinedSysconConfig";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }
        private System.Collections.Hashtable typedSerializers = null;

        public override System.Collections.Hashtable TypedSerializers
        {
            get
            {
                if (typedSerializers == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // This table holds a single ConfigDataSerializer instance, created once and
                    // then shared by lookups through this table.
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.SystemController.ConfigData::CombinedSysconConfig:True:", new ConfigDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        public override System.Boolean CanSerialize(System.Type type)
        {
            // Only the exact ConfigData type is accepted; a derived type returns false.
            if (type == typeof(Calvetix.LCDriver.LC2030.SystemController.ConfigData)) return true;
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type)
        {
            // A new serializer is created on each call. Any other type, including a subclass of
            // ConfigData, gets null.
            if (type == typeof(Calvetix.LCDriver.LC2030.SystemController.ConfigData)) return new ConfigDataSerializer();
            return null;
        }

        public override System.Xml.Serialization.XmlSerializationReader Reader
        {
            // Each access creates a new reader, so no state is shared between callers through this
            // property.
            get { return new XmlSerializationReaderConfigData(); }
        }

        public override System.Xml.Serialization.XmlSerializationWriter Writer
        {
            get { return new XmlSerializationWriterConfigData(); }
        }
    }
}
