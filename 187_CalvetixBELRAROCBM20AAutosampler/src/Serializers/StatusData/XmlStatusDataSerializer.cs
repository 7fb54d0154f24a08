/*
 * Turns a SamplerStatus XML document into a StatusData object and plugs that conversion into the
 * standard XmlSerializer machinery. XmlSerializationReaderStatusData does the reading. InitIDs
 * interns every expected name in the reader's name table. Read8_SamplerStatus checks the root
 * element and hands off to Read7_StatusData, which fills one flat object from child elements in
 * any order and uses four small lookups for the enum-valued states. XmlSerializer1 and
 * StatusDataSerializer pair this reader with XmlSerializationWriterStatusData, and
 * XmlSerializerContract publishes the same pair under one shared mapping key, so a caller can find
 * the serializer for StatusData by type.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.Autosampler;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.StatusData {
    /// <summary>
    /// Holds one interned name string for each expected element, type and namespace. The reference
    /// comparisons in Read8_SamplerStatus and Read7_StatusData only match once InitIDs has filled
    /// these fields from the same name table that the XmlReader uses.
    /// </summary>
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each field stays null until InitIDs runs, then holds the name-table instance of one
        /// name. The reader hands back atomized names from that table, so a comparison through
        /// (object) casts is a reference check that gives the same answer as a string match.
        /// </summary>
        private string id26_StackB_Code;
        private string id35_RackM_UseTemperatureControl;
        private string id18_MaximumInjectionVolume;
        private string id30_CoolerTemperature_IsUsed;
        private string id1_SamplerStatus;
        private string id32_CoolerTemperature;
        private string id11_CbmStatus2;
        private string id41_RinseSolutionR1_Remaining;
        private string id17_Volume;
        private string id27_StackC_Code;
        private string id23_RackM_Code;
        private string id33_ChangerTemperature;
        private string id3_StatusData;
        private string id12_CbmStatus3;
        private string id24_RackR_Code;
        private string id43_Injections;
        private string id40_RinseSolutionR0_Remaining;
        private string id37_RackL_Temperature;
        private string id16_Vial;
        private string id6_RunState;
        private string id13_CbmStatus4;
        private string id36_RackR_UseTemperatureControl;
        private string id46_LowPressureValveRotations;
        private string id42_RinseSolutionR2_Remaining;
        private string id14_CbmStatus5;
        private string id9_Status;
        private string id2_Item;
        private string id28_StackD_Code;
        private string id34_RackL_UseTemperatureControl;
        private string id44_HighPressureValveRotations;
        private string id38_RackM_Temperature;
        private string id10_CbmStatus1;
        private string id47_LowPressureValveStatorUsed;
        private string id29_RackInf;
        private string id15_CbmStatus6;
        private string id4_ConnectionState;
        private string id21_RackCode;
        private string id39_RackR_Temperature;
        private string id8_SystemIsReadyForRun;
        private string id7_ErrorState;
        private string id19_ValveLoopVolume;
        private string id49_KeyLock;
        private string id20_NeedleLoopVolume;
        private string id22_RackL_Code;
        private string id45_HighPressureValveStatorUsed;
        private string id31_CoolerTemperature_Actual;
        private string id25_StackA_Code;
        private string id5_ReadyState;
        private string id48_RinsePumpOperatingTime;

        /// <summary>
        /// Entry point for one document. It moves past whitespace, comments and processing
        /// instructions to the first content node and accepts only a SamplerStatus element in the
        /// id2_Item namespace. It returns the filled StatusData, or null when the element is marked
        /// xsi:nil or when no element is found.
        /// </summary>
        public System.Object Read8_SamplerStatus() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // A root element with any other name or namespace is rejected with an exception
                // rather than skipped, so a document rooted at, say, <Status> fails here.
                if (((object) Reader.LocalName == (object)id1_SamplerStatus) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Passing true, true allows the root to carry xsi:nil and an xsi:type, and
                    // both are checked inside Read7_StatusData.
                    o = Read7_StatusData(true, true);
                }
                else
                    throw CreateUnknownNodeException();
            }
            else
                UnknownNode(null, ":SamplerStatus");
            // When the first content node is not an element, for example at the end of an empty
            // input, it goes to UnknownNode with the expected name for reporting, o stays null and
            // null is returned.
            return (object)o;
        }

        /// <summary>
        /// Builds one StatusData from the current element. The steps run in order: read xsi:type
        /// and xsi:nil while the reader still sits on the start tag, reject a foreign type, return
        /// null for nil, visit the attributes, then read child elements until the matching end tag.
        /// Each child is matched by name and namespace and converted by XmlConvert or an enum
        /// lookup, and an absent child leaves whatever value the StatusData constructor set.
        /// </summary>
        Calvetix.BELRARO.CBM20A.Autosampler.StatusData Read7_StatusData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull reports whether the element is marked xsi:nil. The type check below still
            // runs before a nil result is returned at the isNull test.
            if (isNullable) isNull = ReadNull();

            if (checkType) {
                // An element with no xsi:type is accepted as StatusData, and so is one naming
                // StatusData in the id2_Item namespace. Any other type name throws, including the
                // name of a derived type.
                if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_StatusData && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }

            // A nil element returns null here, after the type check but before any object is
            // created or any attribute is examined.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.Autosampler.StatusData o;
            // The object is created before any child is read, so an element that is empty or has
            // no recognised children still yields a StatusData with constructor defaults rather
            // than null.
            o = new Calvetix.BELRARO.CBM20A.Autosampler.StatusData();
            // One flag per member, with indexes 0 to 45 matching the 46 branches below in order.
            // Once the first matching child sets a flag, a later child with the same name falls
            // through to UnknownNode. Example: <Status>5</Status><Status>7</Status> leaves Status
            // at 5. Adding a member means growing this array and both expected-name lists.
            bool[] paramsRead = new bool[46];
            // Attributes carry no data for this type: namespace declarations pass silently, and
            // every other attribute is reported to UnknownNode against o.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // The attribute loop leaves the reader on the last attribute, and IsEmptyElement and
            // ReadStartElement need it back on the element node.
            Reader.MoveToElement();
            // A self-closing <SamplerStatus/> has no end tag to consume, so Skip moves past it and
            // the default-valued object returns early; the loop and ReadEndElement below must not
            // run for it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag, and MoveToContent then skips whitespace and comments so the
            // loop test sees the first child element or the closing tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations0 and readerCount0 feed CheckReaderCount, which lets the base reader
            // detect a pass through the loop that did not advance the reader.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Runs until the closing tag of this element or until the input ends. Children may
            // appear in any order because every branch is tested on every pass.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Each branch needs its flag unset, a local name identical to the interned
                    // name and a namespace identical to id2_Item. ReadElementString then returns
                    // the child's text and moves past its end tag.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_ConnectionState && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // The text goes through a case-sensitive lookup, so a value such as
                        // eonline throws instead of mapping to eOnline.
                        o.ConnectionState = Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id5_ReadyState && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ReadyState = Read2_EDeviceReadyStates(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id6_RunState && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // RunState uses the seven-name lookup Read3_EDeviceRunStates, and any text
                        // outside that list throws out of the read.
                        o.RunState = Read3_EDeviceRunStates(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id7_ErrorState && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ErrorState = Read4_EDeviceErrorStates(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id8_SystemIsReadyForRun && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts only true, false, 1 and 0, so 1 gives true
                        // while True or yes throws a FormatException.
                        o.SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id9_Status && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToInt32 reads an invariant-culture integer. A value of
                        // 3000000000 exceeds Int32 and throws an OverflowException, and empty text
                        // throws a FormatException; either exception propagates out of the whole
                        // read.
                        o.Status = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id10_CbmStatus1 && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus1 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id11_CbmStatus2 && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus2 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object) Reader.LocalName == (object)id12_CbmStatus3 && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus3 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id13_CbmStatus4 && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus4 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id14_CbmStatus5 && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus5 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id15_CbmStatus6 && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.CbmStatus6 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id16_Vial && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // Vial is the only member taken as raw text with no conversion, so an
                        // empty <Vial/> gives an empty string.
                        o.Vial = Reader.ReadElementString();
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object) Reader.LocalName == (object)id17_Volume && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.Volume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object) Reader.LocalName == (object)id18_MaximumInjectionVolume && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.MaximumInjectionVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object) Reader.LocalName == (object)id19_ValveLoopVolume && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ValveLoopVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object) Reader.LocalName == (object)id20_NeedleLoopVolume && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.NeedleLoopVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object) Reader.LocalName == (object)id21_RackCode && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // Rack and stack codes are plain integers under the same ToInt32 rules as
                        // Status. No range is enforced here, so a negative code is stored as read.
                        o.RackCode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object) Reader.LocalName == (object)id22_RackL_Code && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackL_Code = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object) Reader.LocalName == (object)id23_RackM_Code && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackM_Code = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object) Reader.LocalName == (object)id24_RackR_Code && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackR_Code = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object) Reader.LocalName == (object)id25_StackA_Code && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.StackA_Code = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object) Reader.LocalName == (object)id26_StackB_Code && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.StackB_Code = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object) Reader.LocalName == (object)id27_StackC_Code && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.StackC_Code = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object) Reader.LocalName == (object)id28_StackD_Code && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.StackD_Code = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object) Reader.LocalName == (object)id29_RackInf && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackInf = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object) Reader.LocalName == (object)id30_CoolerTemperature_IsUsed && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // This flag follows the same boolean rules as SystemIsReadyForRun: only
                        // true, false, 1 and 0 are accepted.
                        o.CoolerTemperature_IsUsed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object) Reader.LocalName == (object)id31_CoolerTemperature_Actual && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // CoolerTemperature_Actual and CoolerTemperature are separate elements and
                        // members, so a document supplying only one leaves the other at its
                        // default.
                        o.CoolerTemperature_Actual = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object) Reader.LocalName == (object)id32_CoolerTemperature && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.CoolerTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object) Reader.LocalName == (object)id33_ChangerTemperature && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ChangerTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object) Reader.LocalName == (object)id34_RackL_UseTemperatureControl && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackL_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object) Reader.LocalName == (object)id35_RackM_UseTemperatureControl && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackM_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object) Reader.LocalName == (object)id36_RackR_UseTemperatureControl && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackR_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (!paramsRead[33] && ((object) Reader.LocalName == (object)id37_RackL_Temperature && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackL_Temperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (!paramsRead[34] && ((object) Reader.LocalName == (object)id38_RackM_Temperature && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackM_Temperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else if (!paramsRead[35] && ((object) Reader.LocalName == (object)id39_RackR_Temperature && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RackR_Temperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[35] = true;
                    }
                    else if (!paramsRead[36] && ((object) Reader.LocalName == (object)id40_RinseSolutionR0_Remaining && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RinseSolutionR0_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[36] = true;
                    }
                    else if (!paramsRead[37] && ((object) Reader.LocalName == (object)id41_RinseSolutionR1_Remaining && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RinseSolutionR1_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[37] = true;
                    }
                    else if (!paramsRead[38] && ((object) Reader.LocalName == (object)id42_RinseSolutionR2_Remaining && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RinseSolutionR2_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[38] = true;
                    }
                    else if (!paramsRead[39] && ((object) Reader.LocalName == (object)id43_Injections && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.Injections = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[39] = true;
                    }
                    else if (!paramsRead[40] && ((object) Reader.LocalName == (object)id44_HighPressureValveRotations && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.HighPressureValveRotations = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[40] = true;
                    }
                    else if (!paramsRead[41] && ((object) Reader.LocalName == (object)id45_HighPressureValveStatorUsed && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.HighPressureValveStatorUsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[41] = true;
                    }
                    else if (!paramsRead[42] && ((object) Reader.LocalName == (object)id46_LowPressureValveRotations && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.LowPressureValveRotations = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[42] = true;
                    }
                    else if (!paramsRead[43] && ((object) Reader.LocalName == (object)id47_LowPressureValveStatorUsed && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.LowPressureValveStatorUsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[43] = true;
                    }
                    else if (!paramsRead[44] && ((object) Reader.LocalName == (object)id48_RinsePumpOperatingTime && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RinsePumpOperatingTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[44] = true;
                    }
                    else if (!paramsRead[45] && ((object) Reader.LocalName == (object)id49_KeyLock && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // KeyLock is the last member, and its flag at index 45 is the final slot
                        // of paramsRead.
                        o.KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[45] = true;
                    }
                    else {
                        // This branch is reached for an unknown element, for a member already
                        // read, or for a known name in another namespace. UnknownNode receives the
                        // list of expected names for its report and passes over the node so the
                        // loop can continue.
                        UnknownNode((object)o, ":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :Status, :CbmStatus1, :CbmStatus2, :CbmStatus3, :CbmStatus4, :CbmStatus5, :CbmStatus6, :Vial, :Volume, :MaximumInjectionVolume, :ValveLoopVolume, :NeedleLoopVolume, :RackCode, :RackL_Code, :RackM_Code, :RackR_Code, :StackA_Code, :StackB_Code, :StackC_Code, :StackD_Code, :RackInf, :CoolerTemperature_IsUsed, :CoolerTemperature_Actual, :CoolerTemperature, :ChangerTemperature, :RackL_UseTemperatureControl, :RackM_UseTemperatureControl, :RackR_UseTemperatureControl, :RackL_Temperature, :RackM_Temperature, :RackR_Temperature, :RinseSolutionR0_Remaining, :RinseSolutionR1_Remaining, :RinseSolutionR2_Remaining, :Injections, :HighPressureValveRotations, :HighPressureValveStatorUsed, :LowPressureValveRotations, :LowPressureValveStatorUsed, :RinsePumpOperatingTime, :KeyLock");
                    }
                }
                else {
                    // Text or other non-element content between children is handed to UnknownNode
                    // in the same way and is never read into any member.
                    UnknownNode((object)o, ":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :Status, :CbmStatus1, :CbmStatus2, :CbmStatus3, :CbmStatus4, :CbmStatus5, :CbmStatus6, :Vial, :Volume, :MaximumInjectionVolume, :ValveLoopVolume, :NeedleLoopVolume, :RackCode, :RackL_Code, :RackM_Code, :RackR_Code, :StackA_Code, :StackB_Code, :StackC_Code, :StackD_Code, :RackInf, :CoolerTemperature_IsUsed, :CoolerTemperature_Actual, :CoolerTemperature, :ChangerTemperature, :RackL_UseTemperatureControl, :RackM_UseTemperatureControl, :RackR_UseTemperatureControl, :RackL_Temperature, :RackM_Temperature, :RackR_Temperature, :RinseSolutionR0_Remaining, :RinseSolutionR1_Remaining, :RinseSolutionR2_Remaining, :Injections, :HighPressureValveRotations, :HighPressureValveStatorUsed, :LowPressureValveRotations, :LowPressureValveStatorUsed, :RinsePumpOperatingTime, :KeyLock");
                }
                // Skips whitespace after the child just read, so the loop test sees the next
                // element or the end tag.
                Reader.MoveToContent();
                // Lets the base reader compare loop passes with its own progress, so a pass that
                // does not move the reader is caught instead of repeating forever.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes this element's closing tag, leaving the caller's reader positioned after
            // it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps the exact text of an ErrorState element to its enum member. The three accepted
        /// names equal the member names, and any other text throws through
        /// CreateUnknownConstantException, which names the value and the enum type.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceErrorStates Read4_EDeviceErrorStates(string s) {
            switch (s) {
                case "eUnknown": return Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown;
                case "eError": return Calvetix.UniversalControl.Types.EDeviceErrorStates.eError;
                case "eNoError": return Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceErrorStates));
            }
        }

        /// <summary>
        /// Maps RunState text to one of seven EDeviceRunStates members. The switch compares strings
        /// ordinally and case-sensitively, so eRRun matches but errun does not.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceRunStates Read3_EDeviceRunStates(string s) {
            switch (s) {
                case "eUnknown": return Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown;
                case "eRStandby": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby;
                case "eRIdle": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle;
                case "eRPrerun": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun;
                case "eRInjecting": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting;
                case "eRRun": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun;
                case "eRPostrun": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceRunStates));
            }
        }

        /// <summary>
        /// ReadyState uses the same scheme with three accepted names.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceReadyStates Read2_EDeviceReadyStates(string s) {
            switch (s) {
                case "eUnknown": return Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown;
                case "eReady": return Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady;
                case "eNotReady": return Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceReadyStates));
            }
        }

        /// <summary>
        /// ConnectionState uses the same scheme, except that eNotInitialized takes the place
        /// eUnknown has in the other three lookups, so the text eUnknown is rejected for this
        /// element.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceConnectionStates Read1_EDeviceConnectionStates(string s) {
            switch (s) {
                case "eNotInitialized": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized;
                case "eOnline": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
                case "eOffline": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline;
                case "eMonitor": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceConnectionStates));
            }
        }

        /// <summary>
        /// No read callbacks are registered, and every member is read inline by Read7_StatusData.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Interns each expected name in the reader's own NameTable and keeps the returned
        /// instance. This must happen before any read, because the reference comparisons fail for
        /// names not taken from this table. Adding the same name again to the same table returns
        /// the same instance.
        /// </summary>
        protected override void InitIDs() {
            id26_StackB_Code = Reader.NameTable.Add(@"StackB_Code");
            id35_RackM_UseTemperatureControl = Reader.NameTable.Add(@"RackM_UseTemperatureControl");
            id18_MaximumInjectionVolume = Reader.NameTable.Add(@"MaximumInjectionVolume");
            id30_CoolerTemperature_IsUsed = Reader.NameTable.Add(@"CoolerTemperature_IsUsed");
            // SamplerStatus is the name checked for the root element in Read8_SamplerStatus and in
            // CanDeserialize.
            id1_SamplerStatus = Reader.NameTable.Add(@"SamplerStatus");
            id32_CoolerTemperature = Reader.NameTable.Add(@"CoolerTemperature");
            id11_CbmStatus2 = Reader.NameTable.Add(@"CbmStatus2");
            id41_RinseSolutionR1_Remaining = Reader.NameTable.Add(@"RinseSolutionR1_Remaining");
            id17_Volume = Reader.NameTable.Add(@"Volume");
            id27_StackC_Code = Reader.NameTable.Add(@"StackC_Code");
            id23_RackM_Code = Reader.NameTable.Add(@"RackM_Code");
            id33_ChangerTemperature = Reader.NameTable.Add(@"ChangerTemperature");
            // StatusData is the name checked for an xsi:type value in Read7_StatusData, not an
            // element name.
            id3_StatusData = Reader.NameTable.Add(@"StatusData");
            id12_CbmStatus3 = Reader.NameTable.Add(@"CbmStatus3");
            id24_RackR_Code = Reader.NameTable.Add(@"RackR_Code");
            id43_Injections = Reader.NameTable.Add(@"Injections");
            id37_RackL_Temperature = Reader.NameTable.Add(@"RackL_Temperature");
            id16_Vial = Reader.NameTable.Add(@"Vial");
            id6_RunState = Reader.NameTable.Add(@"RunState");
            id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            id13_CbmStatus4 = Reader.NameTable.Add(@"CbmStatus4");
            id36_RackR_UseTemperatureControl = Reader.NameTable.Add(@"RackR_UseTemperatureControl");
            id46_LowPressureValveRotations = Reader.NameTable.Add(@"LowPressureValveRotations");
            id42_RinseSolutionR2_Remaining = Reader.NameTable.Add(@"RinseSolutionR2_Remaining");
            id14_CbmStatus5 = Reader.NameTable.Add(@"CbmStatus5");
            id9_Status = Reader.NameTable.Add(@"Status");
            id2_Item = Reader.NameTable.Add(@"");
            id28_StackD_Code = Reader.NameTable.Add(@"StackD_Code");
            id34_RackL_UseTemperatureControl = Reader.NameTable.Add(@"RackL_UseTemperatureControl");
            id44_HighPressureValveRotations = Reader.NameTable.Add(@"HighPressureValveRotations");
            id38_RackM_Temperature = Reader.NameTable.Add(@"RackM_Temperature");
            id10_CbmStatus1 = Reader.NameTable.Add(@"CbmStatus1");
            id47_LowPressureValveStatorUsed = Reader.NameTable.Add(@"LowPressureValveStatorUsed");
            id29_RackInf = Reader.NameTable.Add(@"RackInf");
            id15_CbmStatus6 = Reader.NameTable.Add(@"CbmStatus6");
            id21_RackCode = Reader.NameTable.Add(@"RackCode");
            id39_RackR_Temperature = Reader.NameTable.Add(@"RackR_Temperature");
            id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
            id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            id19_ValveLoopVolume = Reader.NameTable.Add(@"ValveLoopVolume");
            id49_KeyLock = Reader.NameTable.Add(@"KeyLock");
            id20_NeedleLoopVolume = Reader.NameTable.Add(@"NeedleLoopVolume");
            id22_RackL_Code = Reader.NameTable.Add(@"RackL_Code");
            id45_HighPressureValveStatorUsed = Reader.NameTable.Add(@"HighPressureValveStatorUsed");
            id40_RinseSolutionR0_Remaining = Reader.NameTable.Add(@"RinseSolutionR0_Remaining");
            id31_CoolerTemperature_Actual = Reader.NameTable.Add(@"CoolerTemperature_Actual");
            id25_StackA_Code = Reader.NameTable.Add(@"StackA_Code");
            id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
            id48_RinsePumpOperatingTime = Reader.NameTable.Add(@"RinsePumpOperatingTime");
        }
    }

    /// <summary>
    /// Connects the XmlSerializer base to this file's reader and to
    /// XmlSerializationWriterStatusData. Each call creates a new instance, so each document gets
    /// its own reader or writer.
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
    /// The concrete serializer for StatusData rooted at SamplerStatus. It inherits the reader and
    /// writer factory from XmlSerializer1 and adds only the root check and the two dispatch
    /// overrides.
    /// </summary>
    public sealed class StatusDataSerializer : XmlSerializer1 {

        /// <summary>
        /// Checks the name and namespace of the current start element, the same ones
        /// Read8_SamplerStatus requires. IsStartElement moves to content first but does not consume
        /// the element.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"SamplerStatus", @"");
        }

        /// <summary>
        /// The cast relies on the writer having come from CreateWriter above, and a writer of any
        /// other type would throw InvalidCastException.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)writer).Write8_SamplerStatus(objectToSerialize);
        }

        /// <summary>
        /// This cast likewise relies on CreateReader. The result is whatever Read8_SamplerStatus
        /// returns, which can be null.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderStatusData)reader).Read8_SamplerStatus();
        }
    }

    /// <summary>
    /// Publishes this file's reader, writer and serializer through XmlSerializerImplementation. The
    /// three tables share one key for StatusData with root SamplerStatus, mapping it to the read
    /// method name, the write method name and a StatusDataSerializer.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Filled lazily on the first access to ReadMethods, so null means the table has not yet
        /// been built.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;

        private System.Collections.Hashtable writeMethods = null;

        private System.Collections.Hashtable typedSerializers = null;

        /// <summary>
        /// Returns a new reader on each access, so no caller shares the name-table ids or position
        /// of another read.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get { return new XmlSerializationReaderStatusData(); }
        }

        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new XmlSerializationWriterStatusData(); }
        }

        /// <summary>
        /// Builds the table in a local first and stores it only if the field is still null. The
        /// field therefore goes from null straight to a filled table, and a table built by a second
        /// caller at the same time is dropped.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (this.readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // This key must be the identical string in ReadMethods, WriteMethods and
                    // TypedSerializers; here its value names Read8_SamplerStatus, the reader's
                    // entry point.
                    _tmp["Calvetix.BELRARO.CBM20A.Autosampler.StatusData::SamplerStatus:True:"] = @"Read8_SamplerStatus";
                    if (readMethods == null) readMethods = _tmp;
                }
                return this.readMethods;
            }
        }

        public override System.Collections.Hashtable WriteMethods {
            get {
                if (this.writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Uses the same key as ReadMethods, pointing at the writer's matching entry
                    // method.
                    _tmp["Calvetix.BELRARO.CBM20A.Autosampler.StatusData::SamplerStatus:True:"] = @"Write8_SamplerStatus";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return this.writeMethods;
            }
        }

        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (this.typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add, unlike the indexer used in the other two tables, throws on a duplicate
                    // key, but the table is new and holds only this one entry.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Autosampler.StatusData::SamplerStatus:True:", new StatusDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return this.typedSerializers;
            }
        }

        /// <summary>
        /// Requires an exact type match, so a subclass of StatusData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.Autosampler.StatusData)) return true;
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Returns a new StatusDataSerializer for StatusData and null for every other type, in
            // line with CanSerialize.
            if (type == typeof(Calvetix.BELRARO.CBM20A.Autosampler.StatusData)) return new StatusDataSerializer();
            return null;
        }
    }
}
