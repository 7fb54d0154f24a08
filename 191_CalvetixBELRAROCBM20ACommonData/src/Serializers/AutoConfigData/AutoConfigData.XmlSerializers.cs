/*
 * Turns an XML document whose root element is AutoConfigData into an AutoConfigData object graph,
 * and wires that reader and a matching writer into the XmlSerializer machinery. The reader class
 * atomizes every element and type name it compares against in InitIDs, so those fields must be
 * filled before any Read method runs. Read9_AutoConfigData is the entry point and hands off to
 * Read8_AutoConfigData. Read8 walks the child elements and calls the type-specific Read methods
 * for nested objects, and the string-to-enum mappers for enum values. AutoConfigDataSerializer and
 * XmlSerializerContract expose the reader and writer to callers, keyed by the AutoConfigData type
 * only.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData {
    using System.Xml.Serialization;
    using System;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml.Serialization.Configuration;
    using Calvetix.BELRARO.DataHelper;
    
    
    /// <summary>
    /// Streaming reader built on XmlSerializationReader that uses the base class's Reader cursor as
    /// shared state. Each Read method starts on an element and leaves the cursor just past that
    /// element's end tag, so the caller's loop can continue with the next sibling.
    /// </summary>
    public class XmlSerializationReaderAutoConfigData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// The idN_ fields hold names added to the reader's NameTable in InitIDs. They stay null
        /// until InitIDs runs, and every LocalName, NamespaceURI and xsi:type comparison below
        /// checks against them.
        /// </summary>
        private string id21_Value;

        private string id11_EnvPar;

        private string id18_IsInstalledPDA;

        private string id32_CbmConnectionInfo;

        private string id17_IsInstalledPump;

        private string id30_Data;

        private string id27_RomVersion;

        private string id14_DemoMode;

        private string id10_Option;

        private string id34_Type;

        private string id7_PressureUnit;

        private string id3_ConnectionInfo;

        private string id13_Param;

        private string id35_SubAddress;

        private string id16_IsInstalledOven;

        private string id19_CbmParamData;

        private string id2_Item;

        private string id25_Port;

        private string id6_FastLC;

        private string id20_Command;

        private string id4_ComponentID;

        private string id29_SubID;

        private string id9_Configuration;

        private string id31_CbmData;

        private string id24_ID;

        private string id26_Name;

        private string id1_AutoConfigData;

        private string id12_AuxEnv;

        private string id8_Configurations;

        private string id23_CH;

        private string id28_SerialNo;

        private string id15_InjectionType;

        private string id5_Mode;

        private string id22_CbmConfigData;

        private string id33_Address;
        
        /// <summary>
        /// Top-level entry called by AutoConfigDataSerializer.Deserialize; it returns the parsed
        /// object as object, or null when no matching root element is read.
        /// </summary>
        public object Read9_AutoConfigData() {
            object o = null;
            // MoveToContent skips the XML declaration, comments and whitespace, so the check below
            // sees the first real node.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // The root must match both the local name and the namespace; a root element with
                // any other name is rejected outright rather than skipped.
                if (((Reader.LocalName == this.id1_AutoConfigData) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    // isNullable is false, so an xsi:nil on the root is not honoured and an object
                    // is always built; checkType true lets a wrong xsi:type raise an error.
                    o = this.Read8_AutoConfigData(false, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // A non-element node at the top level (for example, end of input) is reported
                // through UnknownNode, and o stays null.
                this.UnknownNode(null, @":AutoConfigData");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one AutoConfigData from the current element: it validates any xsi:type, skips
        /// unknown attributes, then dispatches each child element by name until the closing tag.
        /// Nested objects go to Read2, Read6 and Read7, and enum text goes to Read3, Read4 and
        /// Read5.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData Read8_AutoConfigData(bool isNullable, bool checkType) {
            // GetXsiType reads the xsi:type attribute when present; the result is used only to
            // reject a mismatched declared type.
            System.Xml.XmlQualifiedName xsiType = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // A document may omit xsi:type; only an xsi:type naming some other type or namespace
            // causes an exception.
            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id1_AutoConfigData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // The null check runs after the type check, so a nil element with a wrong xsi:type
            // still throws.
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData o = new Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData();
            // One flag per member slot, 14 in all, so each scalar member is taken from its first
            // matching element only. A repeat of, say, two Mode elements sends the second one to
            // UnknownNode, and the first value stays. Slots 5 and 8 belong to the array members
            // Configurations and AuxEnv, which never set a flag.
            bool[] paramsRead = new bool[14];
            // AutoConfigData members are all mapped to elements, so every attribute other than
            // namespace declarations is reported as unknown and otherwise ignored.
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns the cursor from the last attribute to the element node; the IsEmptyElement
            // and ReadStartElement calls below need it there.
            Reader.MoveToElement();
            // An empty root element such as <AutoConfigData/> yields an object with every member
            // at its constructor default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The iteration and position counters feed CheckReaderCount at the end of each pass,
            // which guards the loop against a reader that stops advancing.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Children are matched in any order; the chain of name tests only picks the
                    // member, and document order has no effect on which member is set.
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == this.id3_ConnectionInfo)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.ConnectionInfo = this.Read2_CbmConnectionInfo(false, true);
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == this.id4_ComponentID)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // ReadElementString reads the text and moves past the end tag.
                        // Read3_EnumComponentID then maps the exact text, and unmatched text
                        // throws.
                        o.ComponentID = this.Read3_EnumComponentID(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && (Reader.LocalName == this.id5_Mode)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.Mode = this.Read4_PumpMode(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && (Reader.LocalName == this.id6_FastLC)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" or "0", allowing
                        // surrounding whitespace; anything else, such as "yes", throws a
                        // FormatException.
                        o.FastLC = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && (Reader.LocalName == this.id7_PressureUnit)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.PressureUnit = this.Read5_EnumPressureUnitType(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((Reader.LocalName == this.id8_Configurations) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // An xsi:nil="true" wrapper leaves o.Configurations as the constructor set
                        // it, rather than assigning an empty array.
                        if (!ReadNull()) {
                            Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[] a_2 = null;
                            int ca_2 = 0;
                            // <Configurations/> skips the parse but still reaches the ShrinkArray
                            // assignment below with no items counted.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((Reader.LocalName == this.id9_Configuration) 
                                                    && (Reader.NamespaceURI == this.id2_Item))) {
                                            // EnsureArrayIndex returns an array with room for
                                            // index ca_2, growing or allocating as needed, so
                                            // items can be appended without knowing the count in
                                            // advance.
                                            a_2 = ((Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[])(this.EnsureArrayIndex(a_2, ca_2, typeof(Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData))));
                                            // Items are read with isNullable false, so each
                                            // Configuration element produces an object even if it
                                            // carries xsi:nil.
                                            a_2[ca_2++] = this.Read6_CbmConfigData(false, true);
                                        }
                                        else {
                                            // Inside the wrapper, only Configuration children are
                                            // collected; any other element is reported and the
                                            // loop moves on.
                                            this.UnknownNode(null, @":Configuration");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, @":Configuration");
                                    }
                                    Reader.MoveToContent();
                                    this.CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consumes the wrapper's end tag so the outer loop resumes at the
                                // next AutoConfigData child.
                                this.ReadEndElement();
                            }
                            // ShrinkArray trims the working buffer to the ca_2 items actually
                            // read. For example, three Configuration children leave ca_2 at 3 and
                            // give an array of length 3, whatever size the buffer grew to.
                            o.Configurations = ((Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[])(this.ShrinkArray(a_2, ca_2, typeof(Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData), false)));
                        }
                    }
                    else if (((!paramsRead[6] 
                                && (Reader.LocalName == this.id10_Option)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // ToByteArrayHex(false) reads the element content as hexadecimal text and
                        // decodes it into a byte array; two hex digits make one byte.
                        o.Option = this.ToByteArrayHex(false);
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && (Reader.LocalName == this.id11_EnvPar)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.EnvPar = this.ToByteArrayHex(false);
                        paramsRead[7] = true;
                    }
                    else if (((Reader.LocalName == this.id12_AuxEnv) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        if (!ReadNull()) {
                            Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[] a_8 = null;
                            int ca_8 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations2 = 0;
                                int readerCount2 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((Reader.LocalName == this.id13_Param) 
                                                    && (Reader.NamespaceURI == this.id2_Item))) {
                                            // Grows the Param buffer exactly as for
                                            // Configurations, with ca_8 counting the items stored
                                            // so far.
                                            a_8 = ((Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[])(this.EnsureArrayIndex(a_8, ca_8, typeof(Calvetix.BELRARO.CBM20A.CommonData.CbmParamData))));
                                            a_8[ca_8++] = this.Read7_CbmParamData(false, true);
                                        }
                                        else {
                                            this.UnknownNode(null, @":Param");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, @":Param");
                                    }
                                    Reader.MoveToContent();
                                    this.CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                this.ReadEndElement();
                            }
                            o.AuxEnv = ((Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[])(this.ShrinkArray(a_8, ca_8, typeof(Calvetix.BELRARO.CBM20A.CommonData.CbmParamData), false)));
                        }
                    }
                    else if (((!paramsRead[9] 
                                && (Reader.LocalName == this.id14_DemoMode)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (((!paramsRead[10] 
                                && (Reader.LocalName == this.id15_InjectionType)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // XmlConvert.ToInt32 parses invariant-culture integer text; values outside
                        // the Int32 range throw OverflowException, and non-numeric text throws
                        // FormatException.
                        o.InjectionType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((!paramsRead[11] 
                                && (Reader.LocalName == this.id16_IsInstalledOven)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.IsInstalledOven = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((!paramsRead[12] 
                                && (Reader.LocalName == this.id17_IsInstalledPump)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.IsInstalledPump = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((!paramsRead[13] 
                                && (Reader.LocalName == this.id18_IsInstalledPDA)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.IsInstalledPDA = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else {
                        // An element whose name is unknown, or whose member flag is already set,
                        // goes to UnknownNode. The listed names are those this method accepts, for
                        // the report.
                        this.UnknownNode(((object)(o)), @":ConnectionInfo, :ComponentID, :Mode, :FastLC, :PressureUnit, :Configurations, :Option, :EnvPar, :AuxEnv, :DemoMode, :InjectionType, :IsInstalledOven, :IsInstalledPump, :IsInstalledPDA");
                    }
                }
                else {
                    // Text, comments and other non-element nodes between children are reported the
                    // same way and do not stop the loop.
                    this.UnknownNode(((object)(o)), @":ConnectionInfo, :ComponentID, :Mode, :FastLC, :PressureUnit, :Configurations, :Option, :EnvPar, :AuxEnv, :DemoMode, :InjectionType, :IsInstalledOven, :IsInstalledPump, :IsInstalledPDA");
                }
                // Skips whitespace before the next loop test, so the NodeType checks see only
                // elements or the closing tag.
                Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the AutoConfigData end tag so the reader is left after this element for the
            // caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds one CbmParamData from a Param element, with Command and Value read as raw
        /// strings. Its flow is the same as Read8's: type check, attribute skip, empty-element
        /// shortcut, then a name-dispatch loop.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.CbmParamData Read7_CbmParamData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id19_CbmParamData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.CbmParamData o = new Calvetix.BELRARO.CBM20A.CommonData.CbmParamData();
            // Two flags, for Command and Value; a duplicate of either is reported as unknown
            // rather than overwriting the first.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == this.id20_Command)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // The text is kept as written, with no trimming or conversion; <Command/>
                        // gives an empty string.
                        o.Command = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == this.id21_Value)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.Value = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else {
                        // Anything other than Command or Value, including a repeated one, is
                        // reported and skipped.
                        this.UnknownNode(((object)(o)), @":Command, :Value");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), @":Command, :Value");
                }
                Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds one CbmConfigData from a Configuration element, with nine members: three byte
        /// fields, three strings, one UInt16 and two UInt32.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData Read6_CbmConfigData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id22_CbmConfigData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData o = new Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData();
            // One flag per member; only the first occurrence of each element name sets its member.
            bool[] paramsRead = new bool[9];
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == this.id23_CH)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // XmlConvert.ToByte accepts 0 through 255; for example, "255" reads as
                        // 255, while "256" or "-1" throws OverflowException and aborts the whole
                        // deserialization.
                        o.CH = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == this.id24_ID)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // ID and Port use the same byte range as CH.
                        o.ID = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && (Reader.LocalName == this.id25_Port)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.Port = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && (Reader.LocalName == this.id26_Name)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // Name, RomVersion and SerialNo are taken verbatim as strings with no
                        // format check.
                        o.Name = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && (Reader.LocalName == this.id27_RomVersion)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.RomVersion = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && (Reader.LocalName == this.id28_SerialNo)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.SerialNo = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && (Reader.LocalName == this.id29_SubID)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // SubID must fit in 0 through 65535; "65536" throws OverflowException.
                        o.SubID = System.Xml.XmlConvert.ToUInt16(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && (Reader.LocalName == this.id30_Data)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // Data and CbmData take unsigned 32-bit text, 0 through 4294967295; a
                        // leading minus sign on a nonzero value throws.
                        o.Data = System.Xml.XmlConvert.ToUInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && (Reader.LocalName == this.id31_CbmData)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.CbmData = System.Xml.XmlConvert.ToUInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else {
                        // Unmatched or repeated children are reported with the list of accepted
                        // names and then ignored.
                        this.UnknownNode(((object)(o)), @":CH, :ID, :Port, :Name, :RomVersion, :SerialNo, :SubID, :Data, :CbmData");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), @":CH, :ID, :Port, :Name, :RomVersion, :SerialNo, :SubID, :Data, :CbmData");
                }
                Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps element text to EnumPressureUnitType by exact, case-sensitive match; "Unit_psi"
        /// maps, but "unit_psi" or " Unit_psi" does not.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType Read5_EnumPressureUnitType(string s) {
            switch (s) {
                case "Unit_kgf":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_kgf;
                case "Unit_psi":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_psi;
                case "Unit_MPa":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_MPa;
                case "Unit_bar":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_bar;
                default:
                    // Unknown text raises an exception naming the value and target enum, which
                    // ends the deserialization.
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType));
            }
        }
        
        /// <summary>
        /// PumpMode names overlap with some EnumComponentID names, such as ISO and BGE. This mapper
        /// is used only for the Mode element, so the two enums are never confused.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.PumpMode Read4_PumpMode(string s) {
            switch (s) {
                case "ISO":
                    return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO;
                case "BGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE;
                case "TGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.TGE;
                case "LPGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE;
                case "BGEx2":
                    return Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGEx2;
                default:
                    // Any value outside the five listed names throws; an empty <Mode/> element
                    // also throws, since its text is an empty string with no case.
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.PumpMode));
            }
        }
        
        /// <summary>
        /// Maps ComponentID text to one of the fourteen listed EnumComponentID members, again by
        /// exact match.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read3_EnumComponentID(string s) {
            switch (s) {
                case "SYSCON":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case "ISO":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case "BGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case "TGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case "LPGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case "BINPUMP":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case "SAMPLER":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case "OVEN":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case "UV":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case "RF":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case "AD":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case "SUBCON":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case "SUBCONB":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case "PDA":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }
        
        /// <summary>
        /// Builds the CbmConnectionInfo held in AutoConfigData.ConnectionInfo, with Address, Type
        /// and SubAddress kept as plain strings.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo Read2_CbmConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id32_CbmConnectionInfo) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo o = new Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo();
            // Three flags, one per member, so only the first Address, Type or SubAddress element
            // is used.
            bool[] paramsRead = new bool[3];
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == this.id33_Address)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // Address is stored as text; no address parsing or validation happens
                        // here.
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == this.id34_Type)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.Type = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && (Reader.LocalName == this.id35_SubAddress)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        o.SubAddress = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), @":Address, :Type, :SubAddress");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), @":Address, :Type, :SubAddress");
                }
                Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Registers no callbacks; every type in this graph is read by the methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds each name to the reader's NameTable and keeps the returned instance. The
        /// comparisons in the Read methods then work against the same string instances the reader
        /// reports.
        /// </summary>
        protected override void InitIDs() {
            this.id21_Value = Reader.NameTable.Add(@"Value");
            this.id11_EnvPar = Reader.NameTable.Add(@"EnvPar");
            this.id18_IsInstalledPDA = Reader.NameTable.Add(@"IsInstalledPDA");
            this.id32_CbmConnectionInfo = Reader.NameTable.Add(@"CbmConnectionInfo");
            this.id17_IsInstalledPump = Reader.NameTable.Add(@"IsInstalledPump");
            this.id30_Data = Reader.NameTable.Add(@"Data");
            this.id27_RomVersion = Reader.NameTable.Add(@"RomVersion");
            this.id14_DemoMode = Reader.NameTable.Add(@"DemoMode");
            this.id10_Option = Reader.NameTable.Add(@"Option");
            this.id34_Type = Reader.NameTable.Add(@"Type");
            this.id7_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            this.id3_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            this.id13_Param = Reader.NameTable.Add(@"Param");
            this.id35_SubAddress = Reader.NameTable.Add(@"SubAddress");
            this.id16_IsInstalledOven = Reader.NameTable.Add(@"IsInstalledOven");
            this.id19_CbmParamData = Reader.NameTable.Add(@"CbmParamData");
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id25_Port = Reader.NameTable.Add(@"Port");
            this.id6_FastLC = Reader.NameTable.Add(@"FastLC");
            this.id20_Command = Reader.NameTable.Add(@"Command");
            this.id4_ComponentID = Reader.NameTable.Add(@"ComponentID");
            this.id29_SubID = Reader.NameTable.Add(@"SubID");
            this.id9_Configuration = Reader.NameTable.Add(@"Configuration");
            this.id31_CbmData = Reader.NameTable.Add(@"CbmData");
            this.id24_ID = Reader.NameTable.Add(@"ID");
            this.id26_Name = Reader.NameTable.Add(@"Name");
            this.id1_AutoConfigData = Reader.NameTable.Add(@"AutoConfigData");
            this.id12_AuxEnv = Reader.NameTable.Add(@"AuxEnv");
            this.id8_Configurations = Reader.NameTable.Add(@"Configurations");
            this.id23_CH = Reader.NameTable.Add(@"CH");
            this.id28_SerialNo = Reader.NameTable.Add(@"SerialNo");
            this.id15_InjectionType = Reader.NameTable.Add(@"InjectionType");
            this.id5_Mode = Reader.NameTable.Add(@"Mode");
            this.id22_CbmConfigData = Reader.NameTable.Add(@"CbmConfigData");
            this.id33_Address = Reader.NameTable.Add(@"Address");
        }
    }
    
    /// <summary>
    /// Base for the typed serializer that pairs this file's reader with
    /// XmlSerializationWriterAutoConfigData; each call creates a new reader or writer instance.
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
    /// Serializer bound to the AutoConfigData type alone; it is handed out by
    /// XmlSerializerContract.
    /// </summary>
    public sealed class AutoConfigDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Checks only that the reader sits on a start element with the expected root name and
        /// namespace; it consumes nothing and does not validate the content.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"AutoConfigData", @"");
        }
        
        /// <summary>
        /// The cast assumes the writer came from CreateWriter above; a writer of any other type
        /// would throw InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterAutoConfigData)(writer)).Write9_AutoConfigData(objectToSerialize);
        }
        
        /// <summary>
        /// Like Serialize, this depends on the reader created by CreateReader, then returns
        /// whatever Read9 produced, including null.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderAutoConfigData)(reader)).Read9_AutoConfigData();
        }
    }
    
    /// <summary>
    /// Lookup table for XmlSerializer that maps the AutoConfigData type key to reader and writer
    /// method names and to a ready serializer. It answers only for AutoConfigData.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// The three tables start null and are built on first access by their properties, then
        /// cached for later calls.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Returns a fresh reader on every access, so no parse state is shared between callers.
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
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key is the type's full name followed by the fixed suffix used in all
                    // three tables; these keys must match exactly for the lookups to find the
                    // entries.
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData:::False:"] = @"Read9_AutoConfigData";
                    // The table is built in a local and published only if still unset, so a reader
                    // of the property never sees a half-filled table.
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
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData:::False:"] = @"Write9_AutoConfigData";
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
                    // Unlike the method tables, this one holds a serializer instance, created once
                    // and reused through the cache.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData:::False:", new AutoConfigDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Only the exact AutoConfigData type is accepted; a derived type returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Creates a new AutoConfigDataSerializer per call rather than reusing the cached instance
        /// in TypedSerializers.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData))) {
                return new AutoConfigDataSerializer();
            }
            // Any other type yields null, which tells the caller this contract cannot handle it.
            return null;
        }
    }
}
