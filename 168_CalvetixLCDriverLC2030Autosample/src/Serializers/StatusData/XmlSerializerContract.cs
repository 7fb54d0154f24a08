/*
 * Reads a CombinedSamplerStatus XML element into a StatusData object, and registers that reader
 * with the XmlSerializer framework. XmlSerializerContract exposes StatusDataSerializer and the
 * reader and writer classes, keyed by one mapping string. StatusDataSerializer gets its reader and
 * writer from XmlSerializer1 and routes Deserialize to Read8_CombinedSamplerStatus, which checks
 * the root element and calls Read7_StatusData. Read7_StatusData walks the child elements and
 * converts each one's text with XmlConvert or with one of the four enum mappers. Every name check
 * compares object references against the strings that InitIDs stores in the reader's NameTable, so
 * InitIDs must run on the same reader before any Read method.
 */
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.StatusData {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using Calvetix.UniversalControl.Types;
    using Calvetix.LCDriver.LC2030.Autosampler;

    /// <summary>
    /// Turns XML into a StatusData graph. It keeps no state between calls beyond the atomized name
    /// strings, so one instance serves any number of reads that share its XmlReader.
    /// </summary>
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each field holds the NameTable-atomized copy of one element, type or namespace name, set
        /// in InitIDs. Because XmlReader hands back names from the same table, the read methods can
        /// compare them with a cheap reference check instead of string equality; a field left null
        /// by a skipped InitIDs would make every check fail.
        /// </summary>
        private string id22_MaximumInjectionVolume;
        private string id3_StatusData;
        private string id26_CoolerTemperature;
        private string id15_CbmStatus2;
        private string id21_Volume;
        private string id9_IsBusy;
        private string id33_HighPressureValveRotations;
        private string id27_RackL_UseTemperatureControl;
        private string id24_RackR_Code;
        private string id32_Injections;
        private string id29_RackL_Temperature;
        private string id10_IsReady;
        private string id20_Vial;
        private string id6_RunState;
        private string id4_ConnectionState;
        private string id17_CbmStatus4;
        private string id35_LowPressureValveRotations;
        private string id36_LowPressureValveStatorUsed;
        private string id18_CbmStatus5;
        private string id13_Status;
        private string id2_Item;
        private string id11_IsError;
        private string id14_CbmStatus1;
        private string id25_RackInf;
        private string id30_RackR_Temperature;
        private string id8_SystemIsReadyForRun;
        private string id28_RackR_UseTemperatureControl;
        private string id12_KeyLock;
        private string id19_CbmStatus6;
        private string id1_CombinedSamplerStatus;
        private string id23_RackL_Code;
        private string id34_HighPressureValveStatorUsed;
        private string id31_RinseSolutionR0_Remaining;
        private string id16_CbmStatus3;
        private string id7_ErrorState;
        private string id5_ReadyState;
        
        /// <summary>
        /// Entry point used by StatusDataSerializer.Deserialize. It returns the StatusData read
        /// from the root element, or null when the reader holds no element at that point.
        /// </summary>
        public object Read8_CombinedSamplerStatus() {
            object o = null;
            // Skips the XML declaration, comments and whitespace so the test below sees the first
            // real node.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // The root must be named CombinedSamplerStatus in the id2_Item namespace; any
                // other root element is an error rather than being skipped.
                if (((object) Reader.LocalName == (object)id1_CombinedSamplerStatus) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Both flags are true: an xsi:nil root yields null, and an xsi:type other than
                    // StatusData is rejected.
                    o = Read7_StatusData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // A non-element node, such as the end of the input, is passed to UnknownNode with
                // the expected name, and the method then returns null.
                UnknownNode(null, @":CombinedSamplerStatus");
            }
            return (object)o;
        }
        
        /// <summary>
        /// Builds one StatusData from the current element. isNullable allows xsi:nil to produce
        /// null, and checkType validates any xsi:type attribute. Children may come in any order;
        /// any child that is missing keeps the value the StatusData constructor gave it.
        /// </summary>
        Calvetix.LCDriver.LC2030.Autosampler.StatusData Read7_StatusData(bool isNullable, bool checkType) {
            // GetXsiType is only consulted when checkType is set. A null result means the element
            // carries no xsi:type, which is accepted.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull looks for xsi:nil on the element; when it finds one, the method returns
            // null after the type check.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            // The accepted cases are an absent xsi:type, or exactly StatusData in the id2_Item
            // namespace. A derived or foreign type name throws through CreateUnknownTypeException.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_StatusData) && ((object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)){
            }
            else
                throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.LC2030.Autosampler.StatusData o = new Calvetix.LCDriver.LC2030.Autosampler.StatusData();
            // One flag per mapped child element, in the same order as the branches below: 0 is
            // ConnectionState and 32 is LowPressureValveStatorUsed. If a member is added, both
            // this size and the branch indexes must change together.
            bool[] paramsRead = new bool[33];
            // Attributes carry no data for this type. Namespace declarations are let through, and
            // any other attribute goes to UnknownNode with the partly built object.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // Returns the reader from the attribute list to the element itself, so that
            // IsEmptyElement and ReadStartElement act on the element.
            Reader.MoveToElement();
            // A self-closing element such as an empty CombinedSamplerStatus tag has no children.
            // It is skipped whole and the object comes back with all defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These counters feed CheckReaderCount at the bottom of the loop, which the base class
            // uses to spot a loop that no longer advances the reader.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop runs until the matching end tag, or until the input runs out when NodeType
            // is None. Each pass either consumes one child element or hands the node to
            // UnknownNode.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A branch matches only if its flag is still false. A second ConnectionState
                    // element therefore falls through to the UnknownNode branch instead of
                    // overwriting the first value.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_ConnectionState) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString reads the text and moves past the end tag. The text is
                        // then mapped to the enum by exact, case-sensitive name, and unknown text
                        // throws.
                        o.ConnectionState = Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id5_ReadyState) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ReadyState = Read2_EDeviceReadyStates(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id6_RunState) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RunState = Read3_EDeviceRunStates(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id7_ErrorState) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ErrorState = Read4_EDeviceErrorStates(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id8_SystemIsReadyForRun) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0, with surrounding
                        // whitespace trimmed; text like "True" or "yes" throws a FormatException
                        // and ends the whole read.
                        o.SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id9_IsBusy) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.IsBusy = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id10_IsReady) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.IsReady = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id11_IsError) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.IsError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object) Reader.LocalName == (object)id12_KeyLock) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id13_Status) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToInt32 accepts optional sign and digits only. For example,
                        // "2147483648" overflows and throws, while "-5" gives -5.
                        o.Status = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id14_CbmStatus1) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus1 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id15_CbmStatus2) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus2 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id16_CbmStatus3) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus3 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object) Reader.LocalName == (object)id17_CbmStatus4) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus4 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object) Reader.LocalName == (object)id18_CbmStatus5) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus5 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object) Reader.LocalName == (object)id19_CbmStatus6) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus6 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object) Reader.LocalName == (object)id20_Vial) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Vial is the one text member and is stored as read with no conversion; an
                        // empty element gives an empty string.
                        o.Vial = Reader.ReadElementString();
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object) Reader.LocalName == (object)id21_Volume) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Volume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object) Reader.LocalName == (object)id22_MaximumInjectionVolume) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.MaximumInjectionVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object) Reader.LocalName == (object)id23_RackL_Code) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackL_Code = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object) Reader.LocalName == (object)id24_RackR_Code) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackR_Code = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object) Reader.LocalName == (object)id25_RackInf) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackInf = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object) Reader.LocalName == (object)id26_CoolerTemperature) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CoolerTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object) Reader.LocalName == (object)id27_RackL_UseTemperatureControl) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackL_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object) Reader.LocalName == (object)id28_RackR_UseTemperatureControl) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackR_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object) Reader.LocalName == (object)id29_RackL_Temperature) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackL_Temperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object) Reader.LocalName == (object)id30_RackR_Temperature) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackR_Temperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object) Reader.LocalName == (object)id31_RinseSolutionR0_Remaining) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RinseSolutionR0_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object) Reader.LocalName == (object)id32_Injections) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Injections = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object) Reader.LocalName == (object)id33_HighPressureValveRotations) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.HighPressureValveRotations = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object) Reader.LocalName == (object)id34_HighPressureValveStatorUsed) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.HighPressureValveStatorUsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object) Reader.LocalName == (object)id35_LowPressureValveRotations) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.LowPressureValveRotations = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object) Reader.LocalName == (object)id36_LowPressureValveStatorUsed) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.LowPressureValveStatorUsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else {
                        // Reached for an element of an unexpected name or namespace, or for a
                        // repeated one whose flag is already set. The list names the expected
                        // elements for UnknownNode's report, and the node is consumed so the loop
                        // can go on.
                        UnknownNode((object)o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :Status, :CbmStatus1, :CbmStatus2, :CbmStatus3, :CbmStatus4, :CbmStatus5, :CbmStatus6, :Vial, :Volume, :MaximumInjectionVolume, :RackL_Code, :RackR_Code, :RackInf, :CoolerTemperature, :RackL_UseTemperatureControl, :RackR_UseTemperatureControl, :RackL_Temperature, :RackR_Temperature, :RinseSolutionR0_Remaining, :Injections, :HighPressureValveRotations, :HighPressureValveStatorUsed, :LowPressureValveRotations, :LowPressureValveStatorUsed");
                    }
                }
                else {
                    // Text, CDATA or other non-element content between the children is reported
                    // here and consumed like an unknown element.
                    UnknownNode((object)o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :Status, :CbmStatus1, :CbmStatus2, :CbmStatus3, :CbmStatus4, :CbmStatus5, :CbmStatus6, :Vial, :Volume, :MaximumInjectionVolume, :RackL_Code, :RackR_Code, :RackInf, :CoolerTemperature, :RackL_UseTemperatureControl, :RackR_UseTemperatureControl, :RackL_Temperature, :RackR_Temperature, :RinseSolutionR0_Remaining, :Injections, :HighPressureValveRotations, :HighPressureValveStatorUsed, :LowPressureValveRotations, :LowPressureValveStatorUsed");
                }
                // Skips whitespace and comments after the node just handled, so the loop condition
                // sees the next element or the closing tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag of the StatusData element, which leaves the reader on
            // whatever follows it.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps ErrorState element text to EDeviceErrorStates. Only the three exact names below are
        /// accepted, and anything else, including an empty string, throws.
        /// </summary>
        EDeviceErrorStates Read4_EDeviceErrorStates(string s) {
            switch (s) {
            case @"eUnknown": return EDeviceErrorStates.eUnknown;
            case @"eError": return EDeviceErrorStates.eError;
            case @"eNoError": return EDeviceErrorStates.eNoError;
            default: throw CreateUnknownConstantException(s, typeof(EDeviceErrorStates));
            }
        }
        
        /// <summary>
        /// Maps RunState text to EDeviceRunStates by exact member name. For example, "eRRun" gives
        /// EDeviceRunStates.eRRun, while "eRrun" throws CreateUnknownConstantException.
        /// </summary>
        EDeviceRunStates Read3_EDeviceRunStates(string s) {
            switch (s) {
            case @"eUnknown": return EDeviceRunStates.eUnknown;
            case @"eRStandby": return EDeviceRunStates.eRStandby;
            case @"eRIdle": return EDeviceRunStates.eRIdle;
            case @"eRPrerun": return EDeviceRunStates.eRPrerun;
            case @"eRInjecting": return EDeviceRunStates.eRInjecting;
            case @"eRRun": return EDeviceRunStates.eRRun;
            case @"eRPostrun": return EDeviceRunStates.eRPostrun;
            case @"eTune": return EDeviceRunStates.eTune;
            case @"eTuneWithData": return EDeviceRunStates.eTuneWithData;
            default: throw CreateUnknownConstantException(s, typeof(EDeviceRunStates));
            }
        }
        
        /// <summary>
        /// Maps ReadyState text to EDeviceReadyStates; only eUnknown, eReady and eNotReady are
        /// accepted.
        /// </summary>
        EDeviceReadyStates Read2_EDeviceReadyStates(string s) {
            switch (s) {
            case @"eUnknown": return EDeviceReadyStates.eUnknown;
            case @"eReady": return EDeviceReadyStates.eReady;
            case @"eNotReady": return EDeviceReadyStates.eNotReady;
            default: throw CreateUnknownConstantException(s, typeof(EDeviceReadyStates));
            }
        }
        
        /// <summary>
        /// Maps ConnectionState text to EDeviceConnectionStates. Unlike the other three mappers, it
        /// has no eUnknown case, so that text throws here.
        /// </summary>
        EDeviceConnectionStates Read1_EDeviceConnectionStates(string s) {
            switch (s) {
            case @"eNotInitialized": return EDeviceConnectionStates.eNotInitialized;
            case @"eOnline": return EDeviceConnectionStates.eOnline;
            case @"eOffline": return EDeviceConnectionStates.eOffline;
            case @"eMonitor": return EDeviceConnectionStates.eMonitor;
            default: throw CreateUnknownConstantException(s, typeof(EDeviceConnectionStates));
            }
        }
        /// <summary>
        /// This reader uses no fix-up or id-reference callbacks, so the override does nothing.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Atomizes every name the read methods compare against, in the reader's own NameTable.
        /// Each reader instance must run this before reading, because the reference checks only
        /// hold for strings drawn from that same table.
        /// </summary>
        protected override void InitIDs() {
            id22_MaximumInjectionVolume = Reader.NameTable.Add(@"MaximumInjectionVolume");
            id3_StatusData = Reader.NameTable.Add(@"StatusData");
            id26_CoolerTemperature = Reader.NameTable.Add(@"CoolerTemperature");
            id15_CbmStatus2 = Reader.NameTable.Add(@"CbmStatus2");
            id21_Volume = Reader.NameTable.Add(@"Volume");
            id9_IsBusy = Reader.NameTable.Add(@"IsBusy");
            id33_HighPressureValveRotations = Reader.NameTable.Add(@"HighPressureValveRotations");
            id27_RackL_UseTemperatureControl = Reader.NameTable.Add(@"RackL_UseTemperatureControl");
            id24_RackR_Code = Reader.NameTable.Add(@"RackR_Code");
            id32_Injections = Reader.NameTable.Add(@"Injections");
            id29_RackL_Temperature = Reader.NameTable.Add(@"RackL_Temperature");
            id10_IsReady = Reader.NameTable.Add(@"IsReady");
            id20_Vial = Reader.NameTable.Add(@"Vial");
            id6_RunState = Reader.NameTable.Add(@"RunState");
            id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            id17_CbmStatus4 = Reader.NameTable.Add(@"CbmStatus4");
            id35_LowPressureValveRotations = Reader.NameTable.Add(@"LowPressureValveRotations");
            id36_LowPressureValveStatorUsed = Reader.NameTable.Add(@"LowPressureValveStatorUsed");
            id18_CbmStatus5 = Reader.NameTable.Add(@"CbmStatus5");
            id13_Status = Reader.NameTable.Add(@"Status");
            id2_Item = Reader.NameTable.Add(@"");
            id11_IsError = Reader.NameTable.Add(@"IsError");
            id14_CbmStatus1 = Reader.NameTable.Add(@"CbmStatus1");
            id25_RackInf = Reader.NameTable.Add(@"RackInf");
            id30_RackR_Temperature = Reader.NameTable.Add(@"RackR_Temperature");
            id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
            id28_RackR_UseTemperatureControl = Reader.NameTable.Add(@"RackR_UseTemperatureControl");
            id12_KeyLock = Reader.NameTable.Add(@"KeyLock");
            id19_CbmStatus6 = Reader.NameTable.Add(@"CbmStatus6");
            id1_CombinedSamplerStatus = Reader.NameTable.Add(@"CombinedSamplerStatus");
            id23_RackL_Code = Reader.NameTable.Add(@"RackL_Code");
            id34_HighPressureValveStatorUsed = Reader.NameTable.Add(@"HighPressureValveStatorUsed");
            id31_RinseSolutionR0_Remaining = Reader.NameTable.Add(@"RinseSolutionR0_Remaining");
            id16_CbmStatus3 = Reader.NameTable.Add(@"CbmStatus3");
            id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
        }
    }
    
    /// <summary>
    /// Supplies both halves of the mapping to the XmlSerializer base class: a fresh reader and a
    /// fresh writer on each call, so no reader state carries over between operations.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderStatusData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterStatusData();
        }
    }
    
    /// <summary>
    /// The typed serializer for StatusData under the CombinedSamplerStatus root; it is what
    /// GetSerializer and TypedSerializers hand out.
    /// </summary>
    public sealed class StatusDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Peeks at the input: IsStartElement moves to content and checks the name and namespace
        /// without consuming the element, so Deserialize can still read it afterwards.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"CombinedSamplerStatus", @"");
        }
        
        /// <summary>
        /// The cast holds because the base class passes the writer built by
        /// XmlSerializer1.CreateWriter.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)writer).Write8_CombinedSamplerStatus(objectToSerialize);
        }
        
        /// <summary>
        /// Likewise, the reader here comes from CreateReader, so the cast to the status reader is
        /// valid.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderStatusData)reader).Read8_CombinedSamplerStatus();
        }
    }
    
    /// <summary>
    /// Registers this mapping with the XmlSerializer framework. Lookups use the key string that
    /// appears in the three tables below, which pairs the StatusData type with the
    /// CombinedSamplerStatus root.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private global::System.Collections.Hashtable readMethods = null;
        private global::System.Collections.Hashtable writeMethods = null;
        private global::System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Each access creates a new reader rather than sharing one, so callers do not see each
        /// other's NameTable atoms or position.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderStatusData(); } }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterStatusData(); } }
        
        /// <summary>
        /// Built lazily on first access, and later calls return the same table. The method named in
        /// the table must exist on the reader class, because it is looked up by that string.
        /// </summary>
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if (readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.Autosampler.StatusData::CombinedSamplerStatus:True:"] = @"Read8_CombinedSamplerStatus";
                    // The second null check means that if two threads build the table at once,
                    // whichever assigns first is kept. The other thread's copy is dropped but is
                    // identical in content.
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.Autosampler.StatusData::CombinedSamplerStatus:True:"] = @"Write8_CombinedSamplerStatus";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }
        
        /// <summary>
        /// Maps the same key to a single StatusDataSerializer instance. Hashtable.Add would throw
        /// on a duplicate key, but only one entry is added.
        /// </summary>
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // This instance is created once and shared by every caller of
                    // TypedSerializers, whereas GetSerializer below creates a new one each time.
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.Autosampler.StatusData::CombinedSamplerStatus:True:", new StatusDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// The type check is an exact match, so a subclass of StatusData is reported as not
        /// serializable here.
        /// </summary>
        public override global::System.Boolean CanSerialize(global::System.Type type) {
            if (type == typeof(global::Calvetix.LCDriver.LC2030.Autosampler.StatusData)) return true;
            return false;
        }
        
        /// <summary>
        /// Returns null for any type other than StatusData, so callers must check the result before
        /// using it.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            if (type == typeof(global::Calvetix.LCDriver.LC2030.Autosampler.StatusData)) return new StatusDataSerializer();
            return null;
        }
    }
}
