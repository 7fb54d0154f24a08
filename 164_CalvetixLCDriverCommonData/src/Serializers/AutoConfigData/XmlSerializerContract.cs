/*
 * Reads AutoConfigData XML back into objects and exposes that reader, with a matching writer, to
 * the XmlSerializer infrastructure. XmlSerializationReaderAutoConfigData interns every expected
 * element name in InitIDs. Read9 checks the root, and Read8 walks the root's children, sending
 * each one to the Read helper for its nested object, enum or array type. AutoConfigDataSerializer
 * links the reader and writer to XmlSerializer. XmlSerializerContract publishes that serializer,
 * plus the reader and writer method names, keyed by a single type string.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CommonData.Serializers.AutoConfigData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    
    
    /// <summary>
    /// A reader that returns to the caller after each element and keeps only the interned names as
    /// state between calls.
    /// </summary>
    public class XmlSerializationReaderAutoConfigData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Interned name strings filled by InitIDs. Element names are compared against these by
        /// reference, so they must come from the same name table the Reader uses.
        /// </summary>
        private string id20_IsInstalledRID;
        private string id23_Value;
        private string id12_EnvPar;
        private string id19_IsInstalledPDA;
        private string id28_ShortName;
        private string id18_IsInstalledPump;
        private string id32_Data;
        private string id29_RomVersion;
        private string id15_DemoMode;
        private string id11_Option;
        private string id36_Type;
        private string id8_PressureUnit;
        private string id3_ConnectionInfo;
        private string id35_Address;
        private string id14_Param;
        private string id37_SubAddress;
        private string id17_IsInstalledOven;
        private string id21_CbmParamData;
        private string id2_Item;
        private string id26_Port;
        private string id7_FastLC;
        private string id22_Command;
        private string id4_ComponentID;
        private string id31_SubID;
        private string id10_Configuration;
        private string id33_CbmData;
        private string id5_ID;
        private string id27_Name;
        private string id1_AutoConfigData;
        private string id13_AuxEnv;
        private string id9_Configurations;
        private string id25_CH;
        private string id30_SerialNo;
        private string id16_InjectionType;
        private string id6_Mode;
        private string id24_CbmConfigData;
        private string id34_CbmConnectionInfo;
        private string id38_ControllerType;
        
        /// <summary>
        /// Returns an AutoConfigData, or null when the root is nil-marked or the content is not an
        /// element. Any other root element name throws.
        /// </summary>
        public object Read9_AutoConfigData() {
            object o = null;
            // Skips whitespace, comments and processing instructions so the check below sees the
            // first real node.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Reference comparison works only because LocalName comes back as the same
                // atomized instance that InitIDs added to Reader.NameTable.
                if (((object)Reader.LocalName == (object)id1_AutoConfigData) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read8_AutoConfigData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // A non-element at the root is passed to UnknownNode and the method returns null
                // without throwing.
                UnknownNode(null, @":AutoConfigData");
            }
            return (object)o;
        }
        
        /// <summary>
        /// Reads one AutoConfigData element. It checks xsi:type and xsi:nil, rejects unexpected
        /// attributes through UnknownNode, then fills properties from child elements in any order
        /// until the end tag.
        /// </summary>
        private Calvetix.LCDriver.CommonData.AutoConfigData Read8_AutoConfigData(bool isNullable, bool checkType) {
            // Reads xsi:type only when checkType is set. A missing xsi:type passes, but a
            // different declared type throws below.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull reports xsi:nil. The type check still runs before the null is returned.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id1_AutoConfigData) && ((object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) { }
            else
                throw CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.AutoConfigData o;
            o = new Calvetix.LCDriver.CommonData.AutoConfigData();
            // One flag per member slot. Slots 6 and 9 are never set because Configurations and
            // AuxEnv are arrays and have no duplicate guard.
            bool[] paramsRead = new bool[16];
            // Attributes other than xmlns declarations are passed to UnknownNode instead of being
            // mapped.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // <AutoConfigData/> returns an object whose properties hold only their constructor
            // defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The iteration counter and the ReaderCount snapshot feed CheckReaderCount at the
            // bottom of the loop, which watches for a pass that fails to move the reader forward.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Once paramsRead[0] is set, a second ConnectionInfo element no longer matches
                    // here. It falls through to UnknownNode and is skipped.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id3_ConnectionInfo) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ConnectionInfo = Read2_CbmConnectionInfo(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id4_ComponentID) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The element text must spell an EnumComponentID name exactly. For
                        // example, "OVEN" maps to OVEN, while "Oven" throws.
                        o.ComponentID = Read3_EnumComponentID(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id5_ID) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert parses invariant XML number text. Text such as "abc" or a
                        // value beyond the Int32 range throws instead of being ignored.
                        o.ID = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id6_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Mode = Read4_EnumSolventDeliveryMode(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id7_FastLC) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.FastLC = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id8_PressureUnit) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PressureUnit = Read5_EnumPressureUnit(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id9_Configurations) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // A nil-marked Configurations leaves o.Configurations untouched instead of
                        // setting it.
                        if (!ReadNull()) {
                            CbmConfigData[] a_20 = null;
                            int ca_20 = 0;
                            // An empty <Configurations/> reads no items. ShrinkArray below then
                            // turns the null buffer into an empty array.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object)Reader.LocalName == (object)id10_Configuration) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                            // EnsureArrayIndex grows the buffer as needed before
                                            // each store, and ca_20 counts the items actually
                                            // filled. For example, three Configuration children
                                            // leave ca_20 at 3 and trim the buffer to length 3.
                                            a_20 = (CbmConfigData[])EnsureArrayIndex(a_20, ca_20, typeof(CbmConfigData)); a_20[ca_20++] = Read6_CbmConfigData(false, true);
                                        }
                                        else {
                                            // Any child other than Configuration inside the list
                                            // is skipped through UnknownNode and not added to the
                                            // array.
                                            UnknownNode(null, @":Configuration");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":Configuration");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            // With isNullable false, reading no items yields a zero-length array
                            // rather than null.
                            o.Configurations = (CbmConfigData[])ShrinkArray(a_20, ca_20, typeof(CbmConfigData), false);
                        }
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_Option) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Option is read as hexadecimal text and becomes a byte array. The false
                        // argument means it is not read as nullable.
                        o.Option = ToByteArrayHex(false);
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id12_EnvPar) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.EnvPar = ToByteArrayHex(false);
                        paramsRead[8] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id13_AuxEnv) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        if (!ReadNull()) {
                            CbmParamData[] a_22 = null;
                            int ca_22 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations2 = 0;
                                int readerCount2 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object)Reader.LocalName == (object)id14_Param) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                            a_22 = (CbmParamData[])EnsureArrayIndex(a_22, ca_22, typeof(CbmParamData)); a_22[ca_22++] = Read7_CbmParamData(false, true);
                                        }
                                        else {
                                            UnknownNode(null, @":Param");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":Param");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                ReadEndElement();
                            }
                            o.AuxEnv = (CbmParamData[])ShrinkArray(a_22, ca_22, typeof(CbmParamData), false);
                        }
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id15_DemoMode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id16_InjectionType) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.InjectionType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id17_IsInstalledOven) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.IsInstalledOven = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id18_IsInstalledPump) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.IsInstalledPump = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id19_IsInstalledPDA) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.IsInstalledPDA = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id20_IsInstalledRID) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The last of the single-value members. Any element not matched above, or
                        // a duplicate of a guarded one, reaches the UnknownNode call below.
                        o.IsInstalledRID = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else {
                        // The string lists the element names accepted here and goes to UnknownNode
                        // along with the skipped node.
                        UnknownNode((object)o, @":ConnectionInfo, :ComponentID, :ID, :Mode, :FastLC, :PressureUnit, :Configurations, :Option, :EnvPar, :AuxEnv, :DemoMode, :InjectionType, :IsInstalledOven, :IsInstalledPump, :IsInstalledPDA, :IsInstalledRID");
                    }
                }
                else {
                    // Text and other non-element content between children is also handed to
                    // UnknownNode.
                    UnknownNode((object)o, @":ConnectionInfo, :ComponentID, :ID, :Mode, :FastLC, :PressureUnit, :Configurations, :Option, :EnvPar, :AuxEnv, :DemoMode, :InjectionType, :IsInstalledOven, :IsInstalledPump, :IsInstalledPDA, :IsInstalledRID");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag so the caller resumes after this element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a Param item from AuxEnv. Command and Value are kept as raw strings with no
        /// conversion, and each is accepted only once.
        /// </summary>
        private CbmParamData Read7_CbmParamData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id21_CbmParamData) && ((object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) { }
            else
                throw CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }
            if (isNull) return null;
            CbmParamData o;
            o = new CbmParamData();
            // Two slots: 0 for Command and 1 for Value.
            bool[] paramsRead = new bool[2];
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
            int whileIterations3 = 0;
            int readerCount3 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id22_Command) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the element's text content and moves past the
                        // element.
                        o.Command = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id23_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Value = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Command, :Value");
                    }
                }
                else {
                    UnknownNode((object)o, @":Command, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one Configuration item, converting numeric children with XmlConvert so that
        /// out-of-range text throws.
        /// </summary>
        private CbmConfigData Read6_CbmConfigData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id24_CbmConfigData) && ((object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) { }
            else
                throw CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }
            if (isNull) return null;
            CbmConfigData o;
            o = new CbmConfigData();
            // Ten slots match the ten accepted elements, CH through CbmData, in the order tested
            // below.
            bool[] paramsRead = new bool[10];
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
            int whileIterations4 = 0;
            int readerCount4 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id25_CH) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // CH must fit a byte. For example, "255" parses, while "256" or "-1"
                        // throws.
                        o.CH = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_ID) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ID shares the interned name used for the root's ID, but here it is
                        // parsed as UInt16 (0 to 65535), not Int32.
                        o.ID = System.Xml.XmlConvert.ToUInt16(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id26_Port) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Port = System.Xml.XmlConvert.ToUInt16(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id27_Name) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Name = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id28_ShortName) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ShortName = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id29_RomVersion) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RomVersion = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id30_SerialNo) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SerialNo = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id31_SubID) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SubID = System.Xml.XmlConvert.ToUInt16(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id32_Data) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Data and CbmData are read as UInt32, so negative text throws.
                        o.Data = System.Xml.XmlConvert.ToUInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id33_CbmData) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmData = System.Xml.XmlConvert.ToUInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else {
                        UnknownNode((object)o, @":CH, :ID, :Port, :Name, :ShortName, :RomVersion, :SerialNo, :SubID, :Data, :CbmData");
                    }
                }
                else {
                    UnknownNode((object)o, @":CH, :ID, :Port, :Name, :ShortName, :RomVersion, :SerialNo, :SubID, :Data, :CbmData");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps pressure-unit text by exact, case-sensitive match. Text outside the four listed
        /// names throws an unknown-constant exception.
        /// </summary>
        private EnumPressureUnit Read5_EnumPressureUnit(string s) {
            switch (s) {
                case @"Unit_kgf": return EnumPressureUnit.Unit_kgf;
                case @"Unit_psi": return EnumPressureUnit.Unit_psi;
                case @"Unit_MPa": return EnumPressureUnit.Unit_MPa;
                case @"Unit_bar": return EnumPressureUnit.Unit_bar;
                default: throw CreateUnknownConstantException(s, typeof(EnumPressureUnit));
            }
        }
        
        /// <summary>
        /// Same exact-match rule for the solvent delivery mode. For example, "BGEx2" maps, while
        /// "bgex2" throws.
        /// </summary>
        private EnumSolventDeliveryMode Read4_EnumSolventDeliveryMode(string s) {
            switch (s) {
                case @"ISO": return EnumSolventDeliveryMode.ISO;
                case @"BGE": return EnumSolventDeliveryMode.BGE;
                case @"TGE": return EnumSolventDeliveryMode.TGE;
                case @"LPGE": return EnumSolventDeliveryMode.LPGE;
                case @"BGEx2": return EnumSolventDeliveryMode.BGEx2;
                default: throw CreateUnknownConstantException(s, typeof(EnumSolventDeliveryMode));
            }
        }
        
        /// <summary>
        /// Accepts exactly the component names listed here. Any other text, including an empty
        /// element, throws rather than defaulting to Unknown.
        /// </summary>
        private EnumComponentID Read3_EnumComponentID(string s) {
            switch (s) {
                case @"Unknown": return EnumComponentID.Unknown;
                case @"SYSCON": return EnumComponentID.SYSCON;
                case @"ISO": return EnumComponentID.ISO;
                case @"BGE": return EnumComponentID.BGE;
                case @"TGE": return EnumComponentID.TGE;
                case @"LPGE": return EnumComponentID.LPGE;
                case @"BINPUMP": return EnumComponentID.BINPUMP;
                case @"SAMPLER": return EnumComponentID.SAMPLER;
                case @"OVEN": return EnumComponentID.OVEN;
                case @"UV": return EnumComponentID.UV;
                case @"RF": return EnumComponentID.RF;
                case @"RID": return EnumComponentID.RID;
                case @"AD": return EnumComponentID.AD;
                case @"SUBCON": return EnumComponentID.SUBCON;
                case @"SUBCONB": return EnumComponentID.SUBCONB;
                case @"PDA": return EnumComponentID.PDA;
                case @"IntegratedLC": return EnumComponentID.IntegratedLC;
                case @"PUMP": return EnumComponentID.PUMP;
                case @"FRC": return EnumComponentID.FRC;
                default: throw CreateUnknownConstantException(s, typeof(EnumComponentID));
            }
        }
        
        /// <summary>
        /// Reads the ConnectionInfo child. All four members stay as raw strings, each accepted
        /// once.
        /// </summary>
        private CbmConnectionInfo Read2_CbmConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id34_CbmConnectionInfo) && ((object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) { }
            else
                throw CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }
            if (isNull) return null;
            CbmConnectionInfo o;
            o = new CbmConnectionInfo();
            // Four slots cover Address, Type, SubAddress and ControllerType.
            bool[] paramsRead = new bool[4];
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
            int whileIterations5 = 0;
            int readerCount5 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id35_Address) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id36_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Type = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id37_SubAddress) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SubAddress = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id38_ControllerType) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ControllerType = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Address, :Type, :SubAddress, :ControllerType");
                    }
                }
                else {
                    UnknownNode((object)o, @":Address, :Type, :SubAddress, :ControllerType");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// No callbacks are registered, so every object is read only through the Read methods
        /// above.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Runs before any Read method compares names. It adds each expected name to
        /// Reader.NameTable and keeps the returned instances so the reference comparisons above
        /// succeed.
        /// </summary>
        protected override void InitIDs() {
            id20_IsInstalledRID = Reader.NameTable.Add(@"IsInstalledRID");
            id23_Value = Reader.NameTable.Add(@"Value");
            id12_EnvPar = Reader.NameTable.Add(@"EnvPar");
            id19_IsInstalledPDA = Reader.NameTable.Add(@"IsInstalledPDA");
            id28_ShortName = Reader.NameTable.Add(@"ShortName");
            id18_IsInstalledPump = Reader.NameTable.Add(@"IsInstalledPump");
            id32_Data = Reader.NameTable.Add(@"Data");
            id29_RomVersion = Reader.NameTable.Add(@"RomVersion");
            id15_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id11_Option = Reader.NameTable.Add(@"Option");
            id36_Type = Reader.NameTable.Add(@"Type");
            id8_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            id3_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id35_Address = Reader.NameTable.Add(@"Address");
            id14_Param = Reader.NameTable.Add(@"Param");
            id37_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id17_IsInstalledOven = Reader.NameTable.Add(@"IsInstalledOven");
            id21_CbmParamData = Reader.NameTable.Add(@"CbmParamData");
            id2_Item = Reader.NameTable.Add(@"");
            id26_Port = Reader.NameTable.Add(@"Port");
            id7_FastLC = Reader.NameTable.Add(@"FastLC");
            id22_Command = Reader.NameTable.Add(@"Command");
            id4_ComponentID = Reader.NameTable.Add(@"ComponentID");
            id31_SubID = Reader.NameTable.Add(@"SubID");
            id10_Configuration = Reader.NameTable.Add(@"Configuration");
            id33_CbmData = Reader.NameTable.Add(@"CbmData");
            id5_ID = Reader.NameTable.Add(@"ID");
            id27_Name = Reader.NameTable.Add(@"Name");
            id1_AutoConfigData = Reader.NameTable.Add(@"AutoConfigData");
            id13_AuxEnv = Reader.NameTable.Add(@"AuxEnv");
            id9_Configurations = Reader.NameTable.Add(@"Configurations");
            id25_CH = Reader.NameTable.Add(@"CH");
            id30_SerialNo = Reader.NameTable.Add(@"SerialNo");
            id16_InjectionType = Reader.NameTable.Add(@"InjectionType");
            id6_Mode = Reader.NameTable.Add(@"Mode");
            id24_CbmConfigData = Reader.NameTable.Add(@"CbmConfigData");
            id34_CbmConnectionInfo = Reader.NameTable.Add(@"CbmConnectionInfo");
            id38_ControllerType = Reader.NameTable.Add(@"ControllerType");
        }
    }
    
    /// <summary>
    /// A base class that gives XmlSerializer the reader and writer from this file. Each call
    /// creates a fresh instance.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderAutoConfigData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterAutoConfigData();
        }
    }
    
    /// <summary>
    /// A serializer bound to the AutoConfigData root. It forwards Serialize and Deserialize to the
    /// matching Write9 and Read9 methods.
    /// </summary>
    public sealed class AutoConfigDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Only the element name and namespace of the current start element are checked. The
        /// contents are not validated.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"AutoConfigData", @"");
        }
        
        /// <summary>
        /// The writer passed in must be the type CreateWriter returns, otherwise the cast throws.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterAutoConfigData)writer).Write9_AutoConfigData(objectToSerialize);
        }
        
        /// <summary>
        /// Returns null when Read9 does, for a nil root or a non-element root.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderAutoConfigData)reader).Read9_AutoConfigData();
        }
    }
    
    /// <summary>
    /// Presents this file's reader and writer to XmlSerializer. It handles only AutoConfigData,
    /// under one key string in each table.
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// The three tables are built on first access and then reused.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;

        private System.Collections.Hashtable typedSerializers = null;

        /// <summary>
        /// Returns a new reader on each access, so reader instances are never shared between
        /// callers.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderAutoConfigData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterAutoConfigData();
            }
        }
        
        /// <summary>
        /// Maps the type key to the name of the reader's public entry method.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (this.readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.AutoConfigData::"] = @"Read9_AutoConfigData";
                    // Re-checking before assigning keeps a table that is already stored. Two
                    // racing first calls may each build a table, but only the first one assigned
                    // is kept.
                    if (readMethods == null) readMethods = _tmp;
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (this.writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CommonData.AutoConfigData::"] = @"Write9_AutoConfigData";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return this.writeMethods;
            }
        }

        /// <summary>
        /// Holds a single AutoConfigDataSerializer instance that is built once and handed out on
        /// each later access.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (this.typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.LCDriver.CommonData.AutoConfigData::", new AutoConfigDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return this.typedSerializers;
            }
        }

        /// <summary>
        /// Only an exact type match returns true. Subclasses of AutoConfigData return false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.CommonData.AutoConfigData)) return true;
            return false;
        }

        /// <summary>
        /// Returns a new AutoConfigDataSerializer on each call for the supported type, and null for
        /// any other type, including subclasses.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.CommonData.AutoConfigData)) return new AutoConfigDataSerializer();
            return null;
        }
    }
}

#pragma warning restore 1591
