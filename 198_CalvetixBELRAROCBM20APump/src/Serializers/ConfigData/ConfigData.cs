/*
 * Reads a pump configuration XML document into a ConfigData object graph, and exposes that reader
 * through XmlSerializer subclasses and an XmlSerializerImplementation contract. Reading enters at
 * Read10_PumpConfig, which requires a PumpConfig root element and hands it to Read9_ConfigData.
 * Read9_ConfigData fills scalar fields, one ConnectionInfo through Read3_ConnectionInfo, and any
 * number of ModuleConfigData entries through Read8_ModuleConfigData. Text values for enum fields
 * go through the ReadN_Enum switch methods, which throw on an unknown name. Every name comparison
 * uses reference equality against strings that InitIDs atomizes in the reader's NameTable, so
 * InitIDs must run before any Read method.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.ConfigData
{
using System;
using System.Xml.Serialization;
/// <remarks/>
public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader
{
    /// <summary>
    /// Each idN field holds the NameTable copy of one XML name, set in InitIDs; the field name does
    /// not always equal the text it holds, so check InitIDs before relying on one.
    /// </summary>
    string id8_ConnectionInfo;
    string id16_Item;
    string id25_Valve_Model;
    string id9_ModelName;
    string id23_FlowChannelValveType;
    string id24_ValveInstalled;
    string id11_SystemPumpMode;
    string id7_HasDeviceConfig;
    string id14_PressureUnit;
    string id18_Model;
    string id6_Type;
    string id30_Address;
    string id13_FastLC;
    string id4_Version;
    string id33_SubAddress;
    string id17_ModuleConfigData;
    string id12_ModuleConfig;
    string id3_ConfigData;
    string id26_Valve_SerialNumber;
    string id31_Details;
    string id20_SerialNumber;
    string id22_UnitID;
    string id27_Valve_UnitID;
    string id28_Valve_MobilePhaseMixingEnabled;
    string id2_Item;
    string id1_PumpConfig;
    string id15_Attribute_ContainAutosampler;
    string id32_SharedPort;
    string id29_Item;
    string id5_DemoMode;
    string id19_ModulePort;
    string id21_ROMVersion;
    string id10_OperationMode;

    /// <remarks/>
    protected override void InitCallbacks()
    {
    }

    /// <remarks/>
    protected override void InitIDs()
    {
        // Adding each name to the reader's NameTable returns the one shared instance for that
        // text, and the reader reports LocalName and NamespaceURI from the same table. That is why
        // every match below can use (object) reference comparison instead of string comparison.
        // The base reader calls this before reading.
        id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
        id16_Item = Reader.NameTable.Add(@"Attribute_AutosamplerIsDirectInjection");
        id25_Valve_Model = Reader.NameTable.Add(@"Valve_Model");
        id9_ModelName = Reader.NameTable.Add(@"ModelName");
        id23_FlowChannelValveType = Reader.NameTable.Add(@"FlowChannelValveType");
        id24_ValveInstalled = Reader.NameTable.Add(@"ValveInstalled");
        id11_SystemPumpMode = Reader.NameTable.Add(@"SystemPumpMode");
        id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
        id14_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
        id18_Model = Reader.NameTable.Add(@"Model");
        id6_Type = Reader.NameTable.Add(@"Type");
        id30_Address = Reader.NameTable.Add(@"Address");
        id13_FastLC = Reader.NameTable.Add(@"FastLC");
        id4_Version = Reader.NameTable.Add(@"Version");
        id33_SubAddress = Reader.NameTable.Add(@"SubAddress");
        id17_ModuleConfigData = Reader.NameTable.Add(@"ModuleConfigData");
        id12_ModuleConfig = Reader.NameTable.Add(@"ModuleConfig");
        id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
        id26_Valve_SerialNumber = Reader.NameTable.Add(@"Valve_SerialNumber");
        id31_Details = Reader.NameTable.Add(@"Details");
        id20_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
        id22_UnitID = Reader.NameTable.Add(@"UnitID");
        id27_Valve_UnitID = Reader.NameTable.Add(@"Valve_UnitID");
        id28_Valve_MobilePhaseMixingEnabled = Reader.NameTable.Add(@"Valve_MobilePhaseMixingEnabled");
        // Every element, attribute and xsi:type check below compares the namespace against this
        // atom as well as the local name, so a known name in any other namespace falls through to
        // the unknown-node path.
        id2_Item = Reader.NameTable.Add(@"");
        id1_PumpConfig = Reader.NameTable.Add(@"PumpConfig");
        id15_Attribute_ContainAutosampler = Reader.NameTable.Add(@"Attribute_ContainAutosampler");
        id32_SharedPort = Reader.NameTable.Add(@"SharedPort");
        id29_Item = Reader.NameTable.Add(@"SystemCheck_TotalDeliveredVolume");
        id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
        id19_ModulePort = Reader.NameTable.Add(@"ModulePort");
        id21_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
        id10_OperationMode = Reader.NameTable.Add(@"OperationMode");
    }

    /// <remarks/>
    public object Read10_PumpConfig() {
        // o stays null unless a PumpConfig element is found, so a document with no element content
        // returns null rather than throwing.
        object o = null;
        // MoveToContent skips whitespace, comments and the XML declaration so the root element
        // check sees the first real node.
        Reader.MoveToContent();
        if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
            // The root must be named PumpConfig, although the object built is ConfigData; the
            // xsi:type check inside Read9_ConfigData uses the name ConfigData instead.
            if ((object) Reader.LocalName == (object)id1_PumpConfig && (object) Reader.NamespaceURI == (object)id2_Item) {
                // isNullable is true here, so an xsi:nil root yields null, and checkType is true,
                // so a foreign xsi:type throws.
                o = Read9_ConfigData(true, true);
            }
            else {
                // Any other root element name or namespace is a hard error, unlike unknown child
                // elements, which are only reported.
                throw CreateUnknownNodeException();
            }
        }
        else {
            // A non-element node, such as the end of the input, is reported as unknown and null is
            // returned.
            UnknownNode(null, @":PumpConfig");
        }
        return (object)o;
    }

    Calvetix.BELRARO.CBM20A.Pump.ConfigData Read9_ConfigData(bool isNullable, bool checkType) {
        // The xsi:type attribute is read before the nil check, so an element that is nil but
        // carries a wrong xsi:type still throws rather than returning null.
        System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
        bool isNull = false;
        if (isNullable) isNull = ReadNull();
        if (checkType) {
        // No xsi:type, or exactly ConfigData in the matched namespace, is accepted; any other type
        // name throws, so derived types cannot be read here.
        if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName) xsiType).Name == (object)id3_ConfigData && (object) ((System.Xml.XmlQualifiedName) xsiType).Namespace == (object)id2_Item)) {
        }
        else
            throw CreateUnknownTypeException((System.Xml.XmlQualifiedName) xsiType);
        }
        // Only reached with isNull true when the caller passed isNullable true, which
        // Read10_PumpConfig does.
        if (isNull) return null;
        Calvetix.BELRARO.CBM20A.Pump.ConfigData o;
        o = new Calvetix.BELRARO.CBM20A.Pump.ConfigData();
        // The list is created whenever the ConfigData constructor leaves it null, so a result
        // always has a list even with no ModuleConfig elements; the local alias below is filled
        // directly.
        if (o.ModuleConfigDataList == null)
        {
            o.ModuleConfigDataList = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData>();
        }
        System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData> moduleConfigDataList = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData>)o.ModuleConfigDataList;
        // One flag per member slot: a scalar element is accepted only the first time it appears,
        // and a second copy is treated as unknown instead of overwriting the first value.
        bool[] paramsRead = new bool[13];
        // Version is the only attribute read; xmlns declarations are ignored and every other
        // attribute goes to UnknownNode without stopping the read.
        while (Reader.MoveToNextAttribute()) {
            if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_Version && (object) Reader.NamespaceURI == (object)id2_Item)) {
                // XmlConvert parses invariant XML integer text; for example Version="3" gives 3,
                // while a non-numeric or out-of-range value throws and aborts the whole read.
                o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                paramsRead[0] = true;
            }
            else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, @":Version");
            }
        }
        // Return from the attribute list to the element itself before testing for emptiness or
        // reading its content.
        Reader.MoveToElement();
        // A self-closing <PumpConfig Version="1"/> ends here with only Version set and an empty
        // module list; Skip moves the reader past it.
        if (Reader.IsEmptyElement) {
            Reader.Skip();
            return o;
        }
        Reader.ReadStartElement();
        Reader.MoveToContent();
        // These two values let CheckReaderCount detect a loop pass that does not move the reader
        // forward.
        int whileIterations11 = 0;
        int readerCount11 = ReaderCount;
        // Child elements are handled one per pass in any order, until the closing tag or end of
        // input.
        while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // XmlConvert.ToBoolean accepts "true", "false", "1" and "0"; any other text
                // throws.
                if (!paramsRead[1] && ((object) Reader.LocalName == (object)id5_DemoMode && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[1] = true;
                }
                else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id6_Type && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // The Type text must exactly match an EnumComponentID name, case included, or
                    // the read fails.
                    o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id7_HasDeviceConfig && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id8_ConnectionInfo && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Nested object: this call consumes the whole ConnectionInfo element including
                    // its end tag; it is not nullable, so xsi:nil is not honoured there.
                    o.@ConnectionInfo = Read3_ConnectionInfo(false, true);
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id9_ModelName && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ModelName = Reader.ReadElementString();
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id10_OperationMode && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // OperationMode and SystemPumpMode share the PumpMode converter, so both
                    // accept only ISO, BGE, TGE, LPGE and BGEx2.
                    o.@OperationMode = Read4_PumpMode(Reader.ReadElementString());
                    paramsRead[6] = true;
                }
                else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id11_SystemPumpMode && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@SystemPumpMode = Read4_PumpMode(Reader.ReadElementString());
                    paramsRead[7] = true;
                }
                else if ((object) Reader.LocalName == (object)id12_ModuleConfig && (object) Reader.NamespaceURI == (object)id2_Item) {
                    // ModuleConfig has no read-once flag, so each occurrence appends a new entry;
                    // three ModuleConfig elements give a list of three in document order.
                    if ((object)(moduleConfigDataList) == null) Reader.Skip(); else moduleConfigDataList.Add((Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData)Read8_ModuleConfigData(false, true));
                }
                else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id13_FastLC && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@FastLC = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[9] = true;
                }
                else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id14_PressureUnit && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // PressureUnit is stored as a raw integer with no range check here.
                    o.@PressureUnit = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[10] = true;
                }
                else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id15_Attribute_ContainAutosampler && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Attribute_ContainAutosampler = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[11] = true;
                }
                else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id16_Item && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Attribute_AutosamplerIsDirectInjection = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[12] = true;
                }
                else {
                    // Unknown or repeated child elements are reported with the list of expected
                    // names and skipped, so reading continues.
                    UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :ModelName, :OperationMode, :SystemPumpMode, :ModuleConfig, :FastLC, :PressureUnit, :Attribute_ContainAutosampler, :Attribute_AutosamplerIsDirectInjection");
                }
            }
            else {
                    // Non-element content such as stray text between children takes the same
                    // report-and-continue path.
                    UnknownNode((object)o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :ModelName, :OperationMode, :SystemPumpMode, :ModuleConfig, :FastLC, :PressureUnit, :Attribute_ContainAutosampler, :Attribute_AutosamplerIsDirectInjection");
            }
            Reader.MoveToContent();
            // Throws if the reader did not advance during this pass, which stops an endless loop
            // on input the branches above cannot consume.
            CheckReaderCount(ref whileIterations11, ref readerCount11);
        }
        // Consumes the closing tag so the caller's reader sits on the node after this element.
        ReadEndElement();
        return o;
    }

    /// <summary>
    /// Reads one ModuleConfig element; its xsi:type, when present, must be ModuleConfigData.
    /// </summary>
    Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData Read8_ModuleConfigData(bool isNullable, bool checkType) {
        System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
        bool isNull = false;
        if (isNullable) isNull = ReadNull();
        if (checkType) {
        if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName) xsiType).Name == (object)id17_ModuleConfigData && (object) ((System.Xml.XmlQualifiedName) xsiType).Namespace == (object)id2_Item)) {
        }
        else
            throw CreateUnknownTypeException((System.Xml.XmlQualifiedName) xsiType);
        }
        if (isNull) return null;
        Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData o;
        o = new Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData();
        // Thirteen flags, one per accepted child element, each used to accept that element only
        // once.
        bool[] paramsRead = new bool[13];
        // This element has no known attributes; any attribute other than an xmlns declaration is
        // reported as unknown.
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
        int whileIterations12 = 0;
        int readerCount12 = ReaderCount;
        while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (!paramsRead[0] && ((object) Reader.LocalName == (object)id18_Model && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Model must exactly name an EnumPumpType value, for example LC20AD, or the
                    // read throws.
                    o.@Model = Read5_EnumPumpType(Reader.ReadElementString());
                    paramsRead[0] = true;
                }
                else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id9_ModelName && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ModelName = Reader.ReadElementString();
                    paramsRead[1] = true;
                }
                else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id19_ModulePort && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // ModulePort accepts only the single letters A to D.
                    o.@ModulePort = Read6_EnumModulePort(Reader.ReadElementString());
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id20_SerialNumber && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@SerialNumber = Reader.ReadElementString();
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id21_ROMVersion && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ROMVersion = Reader.ReadElementString();
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id22_UnitID && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@UnitID = Reader.ReadElementString();
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id23_FlowChannelValveType && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // FlowChannelValveType is read as a plain integer, while Valve_Model below
                    // goes through the EnumSolenoidValveType names.
                    o.@FlowChannelValveType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[6] = true;
                }
                else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id24_ValveInstalled && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ValveInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[7] = true;
                }
                else if (!paramsRead[8] && ((object) Reader.LocalName == (object)id25_Valve_Model && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Valve_Model = Read7_EnumSolenoidValveType(Reader.ReadElementString());
                    paramsRead[8] = true;
                }
                else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id26_Valve_SerialNumber && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Valve_SerialNumber = Reader.ReadElementString();
                    paramsRead[9] = true;
                }
                else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id27_Valve_UnitID && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Valve_UnitID = Reader.ReadElementString();
                    paramsRead[10] = true;
                }
                else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id28_Valve_MobilePhaseMixingEnabled && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Valve_MobilePhaseMixingEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[11] = true;
                }
                else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id29_Item && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Parsed as Int32, so a total that does not fit in Int32 text throws
                    // OverflowException from XmlConvert.
                    o.@SystemCheck_TotalDeliveredVolume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[12] = true;
                }
                else {
                    // Same report-and-continue rule as in Read9_ConfigData, with the ModuleConfig
                    // child names listed.
                    UnknownNode((object)o, @":Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :FlowChannelValveType, :ValveInstalled, :Valve_Model, :Valve_SerialNumber, :Valve_UnitID, :Valve_MobilePhaseMixingEnabled, :SystemCheck_TotalDeliveredVolume");
                }
            }
            else {
                    UnknownNode((object)o, @":Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :FlowChannelValveType, :ValveInstalled, :Valve_Model, :Valve_SerialNumber, :Valve_UnitID, :Valve_MobilePhaseMixingEnabled, :SystemCheck_TotalDeliveredVolume");
            }
            Reader.MoveToContent();
            CheckReaderCount(ref whileIterations12, ref readerCount12);
        }
        ReadEndElement();
        return o;
    }

    /// <summary>
    /// Maps element text to an enum value by exact, case-sensitive name; "fcv10al" or surrounding
    /// whitespace matches no case and throws CreateUnknownConstantException.
    /// </summary>
    Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType Read7_EnumSolenoidValveType(string s) {
        switch (s) {
            case @"None": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.None;
            case @"LPGEUnit": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.LPGEUnit;
            case @"FCV10AL": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            case @"FCV10ALvp": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10ALvp;
            case @"FCV11AL": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV11AL;
            case @"FCV11ALS": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV11ALS;
            case @"FCV15AL": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV15AL;
            case @"RSV30A": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.RSV30A;
            default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType));
        }
    }

    /// <summary>
    /// Exact single-letter match; "a" or "E" throws.
    /// </summary>
    Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort Read6_EnumModulePort(string s) {
        switch (s) {
            case @"A": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.A;
            case @"B": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.B;
            case @"C": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.C;
            case @"D": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.D;
            default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort));
        }
    }

    /// <summary>
    /// Unknown is itself an accepted name, distinct from text that matches nothing, which throws.
    /// </summary>
    Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType Read5_EnumPumpType(string s) {
        switch (s) {
            case @"Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.Unknown;
            case @"LC30AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.LC30AD;
            case @"LC20AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.LC20AD;
            case @"LC20AT": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.LC20AT;
            default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType));
        }
    }

    /// <summary>
    /// ISO, BGE, TGE and LPGE also exist in EnumComponentID, but these cases return PumpMode
    /// values.
    /// </summary>
    Calvetix.BELRARO.CBM20A.CommonData.PumpMode Read4_PumpMode(string s) {
        switch (s) {
            case @"ISO": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO;
            case @"BGE": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE;
            case @"TGE": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.TGE;
            case @"LPGE": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE;
            case @"BGEx2": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGEx2;
            default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.PumpMode));
        }
    }

    /// <summary>
    /// Reads the ConnectionInfo child of ConfigData; it shares the Type name atom with ConfigData,
    /// but here Type is kept as plain text, not an enum.
    /// </summary>
    Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
        System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
        bool isNull = false;
        // Read9_ConfigData passes isNullable false, so this nil check is skipped for that caller.
        if (isNullable) isNull = ReadNull();
        if (checkType) {
        if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName) xsiType).Name == (object)id8_ConnectionInfo && (object) ((System.Xml.XmlQualifiedName) xsiType).Namespace == (object)id2_Item)) {
        }
        else
            throw CreateUnknownTypeException((System.Xml.XmlQualifiedName) xsiType);
        }
        if (isNull) return null;
        Calvetix.BELRARO.DataHelper.ConnectionInfo o;
        o = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
        // Five flags for the five accepted child elements, each read at most once.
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
        int whileIterations13 = 0;
        int readerCount13 = ReaderCount;
        while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (!paramsRead[0] && ((object) Reader.LocalName == (object)id30_Address && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Address, Details and SubAddress are stored as raw text; an empty element
                    // gives an empty string.
                    o.@Address = Reader.ReadElementString();
                    paramsRead[0] = true;
                }
                else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id31_Details && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Details = Reader.ReadElementString();
                    paramsRead[1] = true;
                }
                else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id32_SharedPort && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id33_SubAddress && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@SubAddress = Reader.ReadElementString();
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id6_Type && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Any text is accepted for Type here, unlike ConfigData.Type, which must be an
                    // EnumComponentID name.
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
            CheckReaderCount(ref whileIterations13, ref readerCount13);
        }
        ReadEndElement();
        return o;
    }

    /// <summary>
    /// Converts the ConfigData Type text; the names must match exactly, and anything else throws.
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
}

/// <remarks/>
public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
    /// <remarks/>
    protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
        // Each call returns a fresh reader instance, so no read state is shared between
        // deserializations.
        return new XmlSerializationReaderConfigData();
    }
    /// <remarks/>
    protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
        // The writer type is paired here with the reader so Serialize and Deserialize in
        // ConfigDataSerializer can cast the instance they receive.
        return new XmlSerializationWriterConfigData();
    }
}

/// <remarks/>
public sealed class ConfigDataSerializer : XmlSerializer1 {

    /// <remarks/>
    public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
        // Only checks that the current element is PumpConfig in the matched namespace; it does not
        // validate content, so Deserialize can still throw.
        return xmlReader.IsStartElement(@"PumpConfig", @"");
    }

    /// <remarks/>
    protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
        ((XmlSerializationWriterConfigData)writer).Write10_PumpConfig(objectToSerialize);
    }

    /// <remarks/>
    protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
        // The cast holds because the base XmlSerializer obtains the reader from CreateReader
        // above.
        return ((XmlSerializationReaderConfigData)reader).Read10_PumpConfig();
    }
}

/// <remarks/>
public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
    /// <remarks/>
    public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderConfigData(); } }

    /// <remarks/>
    public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterConfigData(); } }

    /// <summary>
    /// Built on first access and then returned unchanged; the cached table maps the ConfigData
    /// mapping key to the read method name.
    /// </summary>
    global::System.Collections.Hashtable readMethods = null;
    /// <remarks/>
    public override global::System.Collections.Hashtable ReadMethods {
        get {
            if (readMethods == null) {
                global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                // The key combines the type name, the root element name PumpConfig and a flag; the
                // same key is used in WriteMethods and TypedSerializers so the three tables line
                // up.
                _tmp[@"Calvetix.BELRARO.CBM20A.Pump.ConfigData::PumpConfig:True:"] = @"Read10_PumpConfig";
                // The table is assigned only if no other access stored one first; the value is the
                // same either way.
                if (readMethods == null) readMethods = _tmp;
            }
            return readMethods;
        }
    }

    global::System.Collections.Hashtable writeMethods = null;
    /// <remarks/>
    public override global::System.Collections.Hashtable WriteMethods {
        get {
            if (writeMethods == null) {
                global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                _tmp[@"Calvetix.BELRARO.CBM20A.Pump.ConfigData::PumpConfig:True:"] = @"Write10_PumpConfig";
                if (writeMethods == null) writeMethods = _tmp;
            }
            return writeMethods;
        }
    }

    global::System.Collections.Hashtable typedSerializers = null;
    /// <remarks/>
    public override global::System.Collections.Hashtable TypedSerializers {
        get {
            if (typedSerializers == null) {
                global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                // Holds one shared ConfigDataSerializer instance, unlike GetSerializer, which
                // creates a new one per call.
                _tmp.Add(@"Calvetix.BELRARO.CBM20A.Pump.ConfigData::PumpConfig:True:", new ConfigDataSerializer());
                if (typedSerializers == null) typedSerializers = _tmp;
            }
            return typedSerializers;
        }
    }

    /// <remarks/>
    public override System.Boolean CanSerialize(System.Type type) {
        // Exact type match only: a subclass of ConfigData returns false.
        if (type == typeof(Calvetix.BELRARO.CBM20A.Pump.ConfigData)) return true;
        return false;
    }

    /// <remarks/>
    public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
        // Returns a new serializer per call for ConfigData and null for any other type, including
        // subclasses.
        if (type == typeof(Calvetix.BELRARO.CBM20A.Pump.ConfigData)) return new ConfigDataSerializer();
        return null;
    }
}

}
