/*
 * Turns an XML document whose root element is SysconConfig into a ConfigData object, reading one
 * node at a time from the base class's Reader. Read15_SysconConfig is the entry point; it hands
 * the root to Read14_ConfigData, which sets members from a Version attribute and named child
 * elements and descends into Read3_ConnectionInfo and Read11_DeviceInfo for the two nested
 * objects. Text values go through XmlConvert or through small switch methods that map exact
 * strings onto enum members and throw on anything else. Every name check compares by reference
 * against the id fields, so InitIDs must have filled them from the reader's own NameTable before
 * any Read method runs.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.SystemController;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.ConfigData {
    /// <summary>
    /// The Read methods compare Reader.LocalName and Reader.NamespaceURI against the id fields
    /// through (object) casts, which is reference equality. That works only because the reader's
    /// name table hands back one shared string instance for equal text, so a field holding an equal
    /// string from anywhere else would never match.
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// The number inside each field name does not follow declaration order, and nothing depends
        /// on that order. Only InitIDs assigns these fields, and only the Read methods and their
        /// type checks read them.
        /// </summary>
        private string id11_ModelName;
        private string id73_SubconA_FCVType;
        private string id33_PumpA_Installed;
        private string id45_Sampler_Installed;
        private string id57_OvenC_RVL;
        private string id43_PumpD_Model;
        private string id58_OvenC_RVR;
        private string id39_PumpC_Installed;
        private string id74_SubconB_Installed;
        private string id19_PressureUnit;
        private string id47_OvenA_Installed;
        private string id17_TurnOffRelaysOnError;
        private string id16_SystemProtectionEnabled;
        private string id37_PumpB_Model;
        /// <summary>
        /// Shared by two readers: inside ConfigData an element with this name is parsed as
        /// EnumComponentID, while inside ConnectionInfo the same name is stored as a plain string.
        /// </summary>
        private string id6_Type;
        private string id76_Address;
        private string id68_FldA_Model;
        private string id77_Details;
        private string id22_SystemPMaxValue;
        private string id75_SubconB_Model;
        private string id72_SubconA_Model;
        private string id12_SerialNumber;
        private string id53_OvenB_RVL;
        private string id54_OvenB_RVR;
        private string id13_ROMVersion;
        private string id32_DeviceInfo;
        /// <summary>
        /// Root element name accepted by Read15_SysconConfig. It is distinct from id3_ConfigData,
        /// which is only the name expected in an xsi:type attribute.
        /// </summary>
        private string id1_SysconConfig;
        /// <summary>
        /// Namespace atom that every element, attribute and xsi:type comparison in this class must
        /// match. It is only ever compared with a namespace, never with a local name.
        /// </summary>
        private string id2_Item;
        private string id38_PumpB_FCVType;
        private string id67_FldA_Installed;
        private string id46_Sampler_Model;
        private string id41_PumpC_FCVType;
        private string id40_PumpC_Model;
        private string id10_Model;
        private string id5_DemoMode;
        private string id18_FireStartRelayOn;
        private string id7_HasDeviceConfig;
        private string id14_UnitID;
        private string id35_PumpA_FCVType;
        private string id56_OvenC_Model;
        private string id26_Relay3;
        private string id63_UvdA_Installed;
        private string id59_OvenD_Installed;
        private string id27_Relay4;
        private string id20_FastLC;
        private string id15_PumpOperationMode;
        private string id69_FldB_Installed;
        private string id61_OvenD_RVL;
        private string id62_OvenD_RVR;
        private string id21_SystemPMaxMode;
        /// <summary>
        /// Atom for the element name Attribute_AutosamplerIsDirectInjection, assigned in InitIDs;
        /// Read14_ConfigData stores the matching element into the member of that same name.
        /// </summary>
        private string id29_Item;
        private string id64_UvdA_Model;
        private string id66_UvdB_Model;
        private string id44_PumpD_FCVType;
        private string id71_SubconA_Installed;
        private string id65_UvdB_Installed;
        private string id79_SubAddress;
        private string id70_FldB_Model;
        private string id52_OvenB_Model;
        private string id48_OvenA_Model;
        private string id28_Attribute_ContainAutosampler;
        private string id49_OvenA_RVL;
        private string id50_OvenA_RVR;
        private string id30_Attribute_ContainOven;
        private string id60_OvenD_Model;
        private string id23_SystemPMaxAutoValue;
        private string id36_PumpB_Installed;
        private string id55_OvenC_Installed;
        private string id8_ConnectionInfo;
        private string id3_ConfigData;
        private string id31_Attribute_ContainPump;
        private string id34_PumpA_Model;
        private string id51_OvenB_Installed;
        private string id25_Relay2;
        private string id9_InstalledDevice;
        private string id24_Relay1;
        private string id42_PumpD_Installed;
        private string id4_Version;
        private string id78_SharedPort;

        /// <summary>
        /// Reads the whole document and returns the ConfigData it describes, typed as object, or
        /// null when no root element is found. Only a root named SysconConfig in namespace id2_Item
        /// is accepted; its content is delegated to Read14_ConfigData with both the nil check and
        /// the xsi:type check turned on.
        /// </summary>
        public object Read15_SysconConfig() {
            object o = null;
            // MoveToContent skips non-content nodes such as the XML declaration, comments and
            // whitespace, so NodeType below reflects the first real node of the document.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Both name and namespace must match by reference; a root with the right local
                // name but another namespace fails this test just like a wrongly named root.
                if ((object)Reader.LocalName == (object)id1_SysconConfig && (object)Reader.NamespaceURI == (object)id2_Item) {
                    // isNullable true lets a root carrying xsi:nil="true" come back as null;
                    // checkType true rejects any xsi:type other than ConfigData.
                    o = Read14_ConfigData(true, true);
                }
                else {
                    // A wrong root element is fatal, unlike unknown child elements deeper in the
                    // tree, which are reported and skipped while reading continues.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Reached when the input holds no element at all, for example only a declaration
                // and comments. The node is reported as unknown and o stays null, so the caller
                // receives null rather than an exception.
                UnknownNode((object)null, ":SysconConfig");
            }
            // Either the object built by Read14_ConfigData, null for an xsi:nil root, or null from
            // the non-element branch above.
            return o;
        }

        /// <summary>
        /// Builds one ConfigData from the element the reader is on and leaves the reader just past
        /// that element's end tag. Members missing from the XML keep whatever the ConfigData
        /// constructor gives them. The Version attribute and 27 possible child elements may appear
        /// in any order, because each pass of the loop tests the current child against every
        /// branch.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.SystemController.ConfigData Read14_ConfigData(bool isNullable, bool checkType) {
            // GetXsiType reads an xsi:type attribute if the element has one; when checkType is
            // false no type check happens at all.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // The nil result is held back until after the type check, so an element with
            // xsi:nil="true" and a foreign xsi:type still throws instead of returning null.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // An absent xsi:type passes, and so does one naming ConfigData in namespace
                // id2_Item. Any other type name throws, since this method handles no other type.
                if (xsiType == null || (((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_ConfigData) && ((object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item))) {
                }
                else 
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            // A nil element yields null before any object is created, so no constructor defaults
            // leak into the result.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.SystemController.ConfigData o;
            o = new Calvetix.BELRARO.CBM20A.SystemController.ConfigData();
            // One flag per member: index 0 for the Version attribute and 1 to 27 for the child
            // elements in branch order. Once a flag is set, a repeated element misses its branch
            // and falls through to UnknownNode, so the first occurrence wins.
            bool[] paramsRead = new bool[28];
            // Walks every attribute on the element; only Version is stored.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version && (object)Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToInt32 allows surrounding whitespace and a sign but nothing
                    // else: "3" gives 3, while "3.0" throws FormatException and "2147483648"
                    // throws OverflowException, ending the whole read.
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    // Namespace declarations are ignored silently; any other attribute goes to the
                    // base class's unknown-node handling, with Version named as the expected one,
                    // and reading goes on.
                    UnknownNode((object)o, ":Version");
                }
            }
            // Moves back from the attribute list to the element itself, where IsEmptyElement and
            // ReadStartElement apply.
            Reader.MoveToElement();
            // A self-closing element has no children and no end tag. Skip moves past it and the
            // object returns with only its Version and constructor defaults set.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag; the following MoveToContent then steps over whitespace and
            // comments to the first child or to the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations6 = 0;
            // Snapshot of the base class's reader counter; CheckReaderCount compares against it on
            // each pass so the base class can detect a pass that did not move the reader.
            int readerCount6 = ReaderCount;
            // Stops at this element's end tag; the None test stops the loop when the input ends
            // early instead of looping on a finished reader.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_DemoMode && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the element's text and moves past its end tag,
                        // so each branch consumes exactly one child. XmlConvert.ToBoolean accepts
                        // true, false, 1 and 0 (after trimming whitespace); "True" or "yes" throws
                        // FormatException.
                        o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_Type && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The Type text becomes an EnumComponentID through an exact string match;
                        // an unlisted or differently cased value throws.
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_HasDeviceConfig && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_ConnectionInfo && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // A nested object read with isNullable false: xsi:nil is not checked, so a
                        // ConnectionInfo element is never read as null, while its xsi:type is
                        // still checked.
                        o.@ConnectionInfo = Read3_ConnectionInfo(false, true);
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_InstalledDevice && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The InstalledDevice element fills a DeviceInfo object; its own reader
                        // accepts no attributes and up to 43 child elements.
                        o.@InstalledDevice = Read11_DeviceInfo(false, true);
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id10_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Model goes through Read12_EnumSysconType, so only its three listed
                        // spellings are accepted.
                        o.@Model = Read12_EnumSysconType(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_ModelName && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Plain strings are stored as read; an empty element such as <ModelName/>
                        // yields an empty string, not null.
                        o.@ModelName = Reader.ReadElementString();
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id12_SerialNumber && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SerialNumber = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id13_ROMVersion && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ROMVersion = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id14_UnitID && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UnitID = Reader.ReadElementString();
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id15_PumpOperationMode && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // PumpOperationMode is parsed by Read13_PumpMode, which is a separate enum
                        // from the one used for Type even though some of their spellings coincide.
                        o.@PumpOperationMode = Read13_PumpMode(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id16_SystemProtectionEnabled && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SystemProtectionEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id17_TurnOffRelaysOnError && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@TurnOffRelaysOnError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id18_FireStartRelayOn && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // FireStartRelayOn is an integer, not a boolean like the three flags
                        // before it: "1" gives 1, while "true" throws FormatException.
                        o.@FireStartRelayOn = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id19_PressureUnit && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Stored as a raw integer; this method does not check it against any range
                        // or list of units.
                        o.@PressureUnit = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id20_FastLC && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@FastLC = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id21_SystemPMaxMode && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SystemPMaxMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id22_SystemPMaxValue && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SystemPMaxValue = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id23_SystemPMaxAutoValue && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SystemPMaxAutoValue = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id24_Relay1 && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The four relay elements are read identically, each as a raw integer with
                        // no range check here.
                        o.@Relay1 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id25_Relay2 && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Relay2 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id26_Relay3 && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Relay3 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)Reader.LocalName == (object)id27_Relay4 && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Relay4 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id28_Attribute_ContainAutosampler && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Attribute_ContainAutosampler = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)Reader.LocalName == (object)id29_Item && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The element name comes from id29_Item, whose text matches this member's
                        // name.
                        o.@Attribute_AutosamplerIsDirectInjection = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)Reader.LocalName == (object)id30_Attribute_ContainOven && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Attribute_ContainOven = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object)Reader.LocalName == (object)id31_Attribute_ContainPump && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Attribute_ContainPump = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else {
                        // Reached for an element not in the list or one whose flag is already set.
                        // The base class receives the list of expected names for its report and
                        // moves past the node, so the loop continues with the next sibling.
                        UnknownNode((object)o, ":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :InstalledDevice, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :PumpOperationMode, :SystemProtectionEnabled, :TurnOffRelaysOnError, :FireStartRelayOn, :PressureUnit, :FastLC, :SystemPMaxMode, :SystemPMaxValue, :SystemPMaxAutoValue, :Relay1, :Relay2, :Relay3, :Relay4, :Attribute_ContainAutosampler, :Attribute_AutosamplerIsDirectInjection, :Attribute_ContainOven, :Attribute_ContainPump");
                    }
                }
                else {
                    // Non-element content between the children, such as stray text, takes the same
                    // route and is skipped rather than stored.
                    UnknownNode((object)o, ":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :InstalledDevice, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :PumpOperationMode, :SystemProtectionEnabled, :TurnOffRelaysOnError, :FireStartRelayOn, :PressureUnit, :FastLC, :SystemPMaxMode, :SystemPMaxValue, :SystemPMaxAutoValue, :Relay1, :Relay2, :Relay3, :Relay4, :Attribute_ContainAutosampler, :Attribute_AutosamplerIsDirectInjection, :Attribute_ContainOven, :Attribute_ContainPump");
                }
                // Positions the reader on the next child or on the end tag, past any whitespace or
                // comments left by the branch just run.
                Reader.MoveToContent();
                // Updates the counters taken before the loop so that a pass that did not advance
                // the reader can be detected.
                CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            // Consumes the end tag of this element, leaving the reader on whatever node follows
            // it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps the text of a PumpOperationMode element onto PumpMode by exact, case-sensitive
        /// match. "iso", " ISO" with a leading space, or an empty element all reach the default
        /// branch and throw through CreateUnknownConstantException.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.PumpMode Read13_PumpMode(string s) {
            switch (s) {
                case "ISO": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO;
                case "BGE": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE;
                case "TGE": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.TGE;
                case "LPGE": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE;
                case "BGEx2": return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGEx2;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.PumpMode));
            }
        }

        /// <summary>
        /// Accepts only three spellings; "Unknown" is a literal value here, so an empty or
        /// unrecognised string is not mapped to it but throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType Read12_EnumSysconType(string s) {
            switch (s) {
                case "Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType.Unknown;
                case "CBM20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType.CBM20A;
                case "CBM20Alite": return Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType.CBM20Alite;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType));
            }
        }

        /// <summary>
        /// Builds the DeviceInfo for the InstalledDevice element using the same xsi:type check,
        /// attribute walk, empty-element shortcut and first-wins child loop as Read14_ConfigData.
        /// Children may appear in any order, and any device element left out keeps its constructor
        /// default.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.SystemController.ConfigData.DeviceInfo Read11_DeviceInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (xsiType == null || (((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id32_DeviceInfo) && ((object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item))) {
                }
                else 
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.SystemController.ConfigData.DeviceInfo o;
            o = new Calvetix.BELRARO.CBM20A.SystemController.ConfigData.DeviceInfo();
            // One flag per child element, indexed 0 to 42 in the order of the branches below.
            bool[] paramsRead = new bool[43];
            // DeviceInfo stores no attributes, so every attribute other than a namespace
            // declaration is passed to UnknownNode without an expected-name list.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing <InstalledDevice/> returns a DeviceInfo holding only constructor
            // defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations7 = 0;
            int readerCount7 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Devices appear as flat groups of sibling elements: pumps A to D with
                    // Installed, Model and FCVType; the sampler with Installed and Model; ovens A
                    // to D with Installed, Model, RVL and RVR; Uvd A and B and Fld A and B with
                    // Installed and Model; and Subcon A and B, of which only A has an FCVType.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id33_PumpA_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id34_PumpA_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The four pump slots share Read4_EnumPumpType, so every pump model string
                        // must match one of the same four spellings.
                        o.@PumpA_Model = Read4_EnumPumpType(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id35_PumpA_FCVType && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // FCVType is read as a raw integer, unlike the oven valve elements, which
                        // go through an enum.
                        o.@PumpA_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id36_PumpB_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id37_PumpB_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpB_Model = Read4_EnumPumpType(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id38_PumpB_FCVType && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpB_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id39_PumpC_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpC_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id40_PumpC_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpC_Model = Read4_EnumPumpType(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id41_PumpC_FCVType && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpC_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id42_PumpD_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpD_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id43_PumpD_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpD_Model = Read4_EnumPumpType(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id44_PumpD_FCVType && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PumpD_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id45_Sampler_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Sampler_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id46_Sampler_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Sampler_Model = Read5_EnumSamplerType(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id47_OvenA_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id48_OvenA_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenA_Model = Read6_EnumOvenType(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id49_OvenA_RVL && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Both valve elements of each oven go through Read7_EnumOvenValveType,
                        // whose empty value is spelled None rather than Unknown.
                        o.@OvenA_RVL = Read7_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id50_OvenA_RVR && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenA_RVR = Read7_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id51_OvenB_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id52_OvenB_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenB_Model = Read6_EnumOvenType(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id53_OvenB_RVL && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenB_RVL = Read7_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id54_OvenB_RVR && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenB_RVR = Read7_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id55_OvenC_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenC_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)Reader.LocalName == (object)id56_OvenC_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenC_Model = Read6_EnumOvenType(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id57_OvenC_RVL && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenC_RVL = Read7_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)Reader.LocalName == (object)id58_OvenC_RVR && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenC_RVR = Read7_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)Reader.LocalName == (object)id59_OvenD_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenD_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object)Reader.LocalName == (object)id60_OvenD_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenD_Model = Read6_EnumOvenType(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object)Reader.LocalName == (object)id61_OvenD_RVL && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenD_RVL = Read7_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object)Reader.LocalName == (object)id62_OvenD_RVR && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OvenD_RVR = Read7_EnumOvenValveType(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object)Reader.LocalName == (object)id63_UvdA_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UvdA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object)Reader.LocalName == (object)id64_UvdA_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Both Uvd slots use Read8_EnumUvdType, and both Fld slots further down
                        // use Read9_EnumFldType.
                        o.@UvdA_Model = Read8_EnumUvdType(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object)Reader.LocalName == (object)id65_UvdB_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UvdB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (!paramsRead[33] && ((object)Reader.LocalName == (object)id66_UvdB_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UvdB_Model = Read8_EnumUvdType(Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (!paramsRead[34] && ((object)Reader.LocalName == (object)id67_FldA_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@FldA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else if (!paramsRead[35] && ((object)Reader.LocalName == (object)id68_FldA_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@FldA_Model = Read9_EnumFldType(Reader.ReadElementString());
                        paramsRead[35] = true;
                    }
                    else if (!paramsRead[36] && ((object)Reader.LocalName == (object)id69_FldB_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@FldB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[36] = true;
                    }
                    else if (!paramsRead[37] && ((object)Reader.LocalName == (object)id70_FldB_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@FldB_Model = Read9_EnumFldType(Reader.ReadElementString());
                        paramsRead[37] = true;
                    }
                    else if (!paramsRead[38] && ((object)Reader.LocalName == (object)id71_SubconA_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SubconA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[38] = true;
                    }
                    else if (!paramsRead[39] && ((object)Reader.LocalName == (object)id72_SubconA_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Both Subcon slots use Read10_EnumSubControllerType for their model.
                        o.@SubconA_Model = Read10_EnumSubControllerType(Reader.ReadElementString());
                        paramsRead[39] = true;
                    }
                    else if (!paramsRead[40] && ((object)Reader.LocalName == (object)id73_SubconA_FCVType && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SubconA_FCVType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[40] = true;
                    }
                    else if (!paramsRead[41] && ((object)Reader.LocalName == (object)id74_SubconB_Installed && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SubconB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[41] = true;
                    }
                    else if (!paramsRead[42] && ((object)Reader.LocalName == (object)id75_SubconB_Model && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SubconB_Model = Read10_EnumSubControllerType(Reader.ReadElementString());
                        paramsRead[42] = true;
                    }
                    else {
                        // Unlisted or repeated elements are reported with the full list of
                        // expected names and skipped, so a misspelled element name silently leaves
                        // that member at its default.
                        UnknownNode((object)o, ":PumpA_Installed, :PumpA_Model, :PumpA_FCVType, :PumpB_Installed, :PumpB_Model, :PumpB_FCVType, :PumpC_Installed, :PumpC_Model, :PumpC_FCVType, :PumpD_Installed, :PumpD_Model, :PumpD_FCVType, :Sampler_Installed, :Sampler_Model, :OvenA_Installed, :OvenA_Model, :OvenA_RVL, :OvenA_RVR, :OvenB_Installed, :OvenB_Model, :OvenB_RVL, :OvenB_RVR, :OvenC_Installed, :OvenC_Model, :OvenC_RVL, :OvenC_RVR, :OvenD_Installed, :OvenD_Model, :OvenD_RVL, :OvenD_RVR, :UvdA_Installed, :UvdA_Model, :UvdB_Installed, :UvdB_Model, :FldA_Installed, :FldA_Model, :FldB_Installed, :FldB_Model, :SubconA_Installed, :SubconA_Model, :SubconA_FCVType, :SubconB_Installed, :SubconB_Model");
                    }
                }
                else {
                    // Stray non-element content inside InstalledDevice is reported and skipped the
                    // same way.
                    UnknownNode((object)o, ":PumpA_Installed, :PumpA_Model, :PumpA_FCVType, :PumpB_Installed, :PumpB_Model, :PumpB_FCVType, :PumpC_Installed, :PumpC_Model, :PumpC_FCVType, :PumpD_Installed, :PumpD_Model, :PumpD_FCVType, :Sampler_Installed, :Sampler_Model, :OvenA_Installed, :OvenA_Model, :OvenA_RVL, :OvenA_RVR, :OvenB_Installed, :OvenB_Model, :OvenB_RVL, :OvenB_RVR, :OvenC_Installed, :OvenC_Model, :OvenC_RVL, :OvenC_RVR, :OvenD_Installed, :OvenD_Model, :OvenD_RVL, :OvenD_RVR, :UvdA_Installed, :UvdA_Model, :UvdB_Installed, :UvdB_Model, :FldA_Installed, :FldA_Model, :FldB_Installed, :FldB_Model, :SubconA_Installed, :SubconA_Model, :SubconA_FCVType, :SubconB_Installed, :SubconB_Model");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            // Consumes the InstalledDevice end tag, returning control to the ConfigData loop at
            // the next sibling.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Exact, case-sensitive match onto EnumSubControllerType; any other text, including an
        /// empty element, throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType Read10_EnumSubControllerType(string s) {
            switch (s) {
                case "Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.Unknown;
                case "OptionBoxVp": return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.OptionBoxVp;
                case "OptionBoxVpB": return Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.OptionBoxVpB;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType));
            }
        }

        /// <summary>
        /// Exact, case-sensitive match onto EnumFldType; any other text throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumFldType Read9_EnumFldType(string s) {
            switch (s) {
                case "Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumFldType.Unknown;
                case "RF20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumFldType.RF20A;
                case "RF20AXS": return Calvetix.BELRARO.CBM20A.CommonData.EnumFldType.RF20AXS;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumFldType));
            }
        }

        /// <summary>
        /// Exact, case-sensitive match onto EnumUvdType; any other text throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType Read8_EnumUvdType(string s) {
            switch (s) {
                case "Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.Unknown;
                case "SPD20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.SPD20A;
                case "SPD20AV": return Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.SPD20AV;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType));
            }
        }

        /// <summary>
        /// Unlike the other enum readers, the first accepted spelling here is "None"; "Unknown" is
        /// not listed and therefore throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType Read7_EnumOvenValveType(string s) {
            switch (s) {
                case "None": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.None;
                case "FCV12AH": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH;
                case "FCV14AH": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV14AH;
                case "FCV32AH": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV32AH;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType));
            }
        }

        /// <summary>
        /// Exact, case-sensitive match onto EnumOvenType; any of the five listed spellings is
        /// accepted and any other text throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType Read6_EnumOvenType(string s) {
            switch (s) {
                case "Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.Unknown;
                case "CTO30A": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30A;
                case "CTO30AS": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30AS;
                case "CTO20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20A;
                case "CTO20AC": return Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20AC;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType));
            }
        }

        /// <summary>
        /// Exact, case-sensitive match onto EnumSamplerType; any of the five listed spellings is
        /// accepted and any other text throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType Read5_EnumSamplerType(string s) {
            switch (s) {
                case "Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.Unknown;
                case "SIL30AC": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL30AC;
                case "SIL30ACMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL30ACMP;
                case "SIL20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL20A;
                case "SIL20AC": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL20AC;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType));
            }
        }

        /// <summary>
        /// Used by all four pump slots; text outside the four listed spellings throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType Read4_EnumPumpType(string s) {
            switch (s) {
                case "Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.Unknown;
                case "LC30AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.LC30AD;
                case "LC20AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.LC20AD;
                case "LC20AT": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.LC20AT;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType));
            }
        }

        /// <summary>
        /// Builds a ConnectionInfo from four string elements and one boolean, using the same type
        /// check, attribute walk, empty-element shortcut and first-wins child loop as the other
        /// object readers.
        /// </summary>
        private Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (xsiType == null || (((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id8_ConnectionInfo) && ((object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item))) {
                }
                else 
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.DataHelper.ConnectionInfo o;
            o = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            // Flags for Address, Details, SharedPort, SubAddress and Type, in branch order.
            bool[] paramsRead = new bool[5];
            // ConnectionInfo stores no attributes; every attribute other than a namespace
            // declaration is reported as unknown.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing <ConnectionInfo/> returns an object holding only constructor
            // defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id76_Address && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Address, Details and SubAddress are stored as raw text, with no format
                        // check here; an empty element yields an empty string.
                        o.@Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id77_Details && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id78_SharedPort && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // SharedPort follows XmlConvert.ToBoolean, so only true, false, 1 or 0 are
                        // accepted.
                        o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id79_SubAddress && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id6_Type && (object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The same Type element name that ConfigData parses as an enum is kept
                        // here as a plain string, so any text is accepted.
                        o.@Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else {
                        // Unknown or repeated children are reported with the five expected names
                        // and skipped.
                        UnknownNode((object)o, ":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else {
                    UnknownNode((object)o, ":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            // Consumes the ConnectionInfo end tag, returning control to the ConfigData loop.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps the ConfigData Type text onto EnumComponentID from fourteen exact spellings. ISO,
        /// BGE, TGE and LPGE also appear in Read13_PumpMode, but here they resolve to members of a
        /// different enum.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case "SYSCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case "ISO": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case "BGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case "TGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case "LPGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case "BINPUMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case "SAMPLER": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case "OVEN": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case "UV": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case "RF": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case "AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case "SUBCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case "SUBCONB": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case "PDA": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }

        /// <summary>
        /// Left empty: the Read methods here parse every type directly and register no callbacks
        /// with the base class.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Fills each id field by adding its text to the reader's NameTable; Add returns the
        /// table's shared instance for that text, which is what makes the reference comparisons in
        /// the Read methods valid. The atoms belong to this reader's table, and the order of the
        /// Add calls does not matter.
        /// </summary>
        protected override void InitIDs() {
            id11_ModelName = Reader.NameTable.Add(@"ModelName");
            id73_SubconA_FCVType = Reader.NameTable.Add(@"SubconA_FCVType");
            id33_PumpA_Installed = Reader.NameTable.Add(@"PumpA_Installed");
            id45_Sampler_Installed = Reader.NameTable.Add(@"Sampler_Installed");
            id57_OvenC_RVL = Reader.NameTable.Add(@"OvenC_RVL");
            id43_PumpD_Model = Reader.NameTable.Add(@"PumpD_Model");
            id58_OvenC_RVR = Reader.NameTable.Add(@"OvenC_RVR");
            id39_PumpC_Installed = Reader.NameTable.Add(@"PumpC_Installed");
            id74_SubconB_Installed = Reader.NameTable.Add(@"SubconB_Installed");
            id19_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            id47_OvenA_Installed = Reader.NameTable.Add(@"OvenA_Installed");
            id17_TurnOffRelaysOnError = Reader.NameTable.Add(@"TurnOffRelaysOnError");
            id16_SystemProtectionEnabled = Reader.NameTable.Add(@"SystemProtectionEnabled");
            id37_PumpB_Model = Reader.NameTable.Add(@"PumpB_Model");
            id6_Type = Reader.NameTable.Add(@"Type");
            id76_Address = Reader.NameTable.Add(@"Address");
            id68_FldA_Model = Reader.NameTable.Add(@"FldA_Model");
            id77_Details = Reader.NameTable.Add(@"Details");
            id22_SystemPMaxValue = Reader.NameTable.Add(@"SystemPMaxValue");
            id75_SubconB_Model = Reader.NameTable.Add(@"SubconB_Model");
            id72_SubconA_Model = Reader.NameTable.Add(@"SubconA_Model");
            id12_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id53_OvenB_RVL = Reader.NameTable.Add(@"OvenB_RVL");
            id54_OvenB_RVR = Reader.NameTable.Add(@"OvenB_RVR");
            id13_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id32_DeviceInfo = Reader.NameTable.Add(@"DeviceInfo");
            id1_SysconConfig = Reader.NameTable.Add(@"SysconConfig");
            // Namespace atom taken from the same table as every other atom, so it matches
            // Reader.NamespaceURI and the xsi:type namespace by reference.
            id2_Item = Reader.NameTable.Add(@"");
            id38_PumpB_FCVType = Reader.NameTable.Add(@"PumpB_FCVType");
            id67_FldA_Installed = Reader.NameTable.Add(@"FldA_Installed");
            id46_Sampler_Model = Reader.NameTable.Add(@"Sampler_Model");
            id41_PumpC_FCVType = Reader.NameTable.Add(@"PumpC_FCVType");
            id40_PumpC_Model = Reader.NameTable.Add(@"PumpC_Model");
            id10_Model = Reader.NameTable.Add(@"Model");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id18_FireStartRelayOn = Reader.NameTable.Add(@"FireStartRelayOn");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id14_UnitID = Reader.NameTable.Add(@"UnitID");
            id35_PumpA_FCVType = Reader.NameTable.Add(@"PumpA_FCVType");
            id56_OvenC_Model = Reader.NameTable.Add(@"OvenC_Model");
            id26_Relay3 = Reader.NameTable.Add(@"Relay3");
            id63_UvdA_Installed = Reader.NameTable.Add(@"UvdA_Installed");
            id59_OvenD_Installed = Reader.NameTable.Add(@"OvenD_Installed");
            id27_Relay4 = Reader.NameTable.Add(@"Relay4");
            id20_FastLC = Reader.NameTable.Add(@"FastLC");
            id15_PumpOperationMode = Reader.NameTable.Add(@"PumpOperationMode");
            id69_FldB_Installed = Reader.NameTable.Add(@"FldB_Installed");
            id61_OvenD_RVL = Reader.NameTable.Add(@"OvenD_RVL");
            id62_OvenD_RVR = Reader.NameTable.Add(@"OvenD_RVR");
            id21_SystemPMaxMode = Reader.NameTable.Add(@"SystemPMaxMode");
            // The only atom whose field name does not echo its text; it holds the element name for
            // the direct-injection flag.
            id29_Item = Reader.NameTable.Add(@"Attribute_AutosamplerIsDirectInjection");
            id64_UvdA_Model = Reader.NameTable.Add(@"UvdA_Model");
            id66_UvdB_Model = Reader.NameTable.Add(@"UvdB_Model");
            id44_PumpD_FCVType = Reader.NameTable.Add(@"PumpD_FCVType");
            id71_SubconA_Installed = Reader.NameTable.Add(@"SubconA_Installed");
            id65_UvdB_Installed = Reader.NameTable.Add(@"UvdB_Installed");
            id79_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id70_FldB_Model = Reader.NameTable.Add(@"FldB_Model");
            id52_OvenB_Model = Reader.NameTable.Add(@"OvenB_Model");
            id48_OvenA_Model = Reader.NameTable.Add(@"OvenA_Model");
            id28_Attribute_ContainAutosampler = Reader.NameTable.Add(@"Attribute_ContainAutosampler");
            id49_OvenA_RVL = Reader.NameTable.Add(@"OvenA_RVL");
            id50_OvenA_RVR = Reader.NameTable.Add(@"OvenA_RVR");
            id30_Attribute_ContainOven = Reader.NameTable.Add(@"Attribute_ContainOven");
            id60_OvenD_Model = Reader.NameTable.Add(@"OvenD_Model");
            id23_SystemPMaxAutoValue = Reader.NameTable.Add(@"SystemPMaxAutoValue");
            id36_PumpB_Installed = Reader.NameTable.Add(@"PumpB_Installed");
            id55_OvenC_Installed = Reader.NameTable.Add(@"OvenC_Installed");
            // Used twice: as the child element name inside ConfigData and as the xsi:type name
            // Read3_ConnectionInfo accepts.
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            // Only the xsi:type check uses this name; the root element itself must be named
            // SysconConfig.
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id31_Attribute_ContainPump = Reader.NameTable.Add(@"Attribute_ContainPump");
            id34_PumpA_Model = Reader.NameTable.Add(@"PumpA_Model");
            id51_OvenB_Installed = Reader.NameTable.Add(@"OvenB_Installed");
            id25_Relay2 = Reader.NameTable.Add(@"Relay2");
            id9_InstalledDevice = Reader.NameTable.Add(@"InstalledDevice");
            id24_Relay1 = Reader.NameTable.Add(@"Relay1");
            id42_PumpD_Installed = Reader.NameTable.Add(@"PumpD_Installed");
            id4_Version = Reader.NameTable.Add(@"Version");
            id78_SharedPort = Reader.NameTable.Add(@"SharedPort");
        }
    }

}
