/*
 * Reads instrument status XML into a StatusData object, with FldStatus as the root element and
 * StatusData as the expected xsi:type. Read8_FldStatus checks the root name, and Read7_StatusData
 * then fills up to 35 fields from child elements that may come in any order. Four helper methods
 * turn text into device state enum values. As in any XmlSerializationReader, element names are
 * compared by reference against atoms that InitIDs stores in the reader's NameTable, so InitIDs
 * must run first. StatusDataSerializer exposes this reading as an XmlSerializer.
 * XmlSerializerContract registers that serializer and its read and write methods under one shared
 * mapping key.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.FLD.Serializers.StatusData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using Calvetix.UniversalControl.Types;
    using Calvetix.LCDriver.CBM20A.FLD;
    
    
    /// <summary>
    /// Stateless apart from the name atoms, which are filled once per reader by InitIDs.
    /// </summary>
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Returns the parsed StatusData as object, or null when no element is found where the root
        /// should be.
        /// </summary>
        public object Read8_FldStatus() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // The root must be named FldStatus, not StatusData, in the namespace held by
                // id2_Item; any other element throws.
                if (((object) Reader.LocalName == (object)this.id1_FldStatus) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                    o = Read7_StatusData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Non-element content at the root goes to UnknownNode and the result stays null.
                UnknownNode(null, @":FldStatus");
            }
            return (object)o;
        }
        
        /// <summary>
        /// Builds one StatusData from the current element: resolves xsi:type and xsi:nil first,
        /// then reads attributes and children.
        /// </summary>
        Calvetix.LCDriver.CBM20A.FLD.StatusData Read7_StatusData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }

            // A present xsi:type must name StatusData, the type, not FldStatus, the root element;
            // anything else throws an unknown-type exception.
            if (checkType && !(xsiType == null)) {
                if ((object) xsiType.Name != (object)this.id3_StatusData || (object) xsiType.Namespace != (object) this.id2_Item) 
                    throw CreateUnknownTypeException(xsiType);
            }
            // A nil element yields null, but only after the xsi:type check above has passed.
            if (isNull) return null;
            Calvetix.LCDriver.CBM20A.FLD.StatusData o = new Calvetix.LCDriver.CBM20A.FLD.StatusData();
            // One flag per field, indexed in the same order as the element checks below, from
            // ConnectionState at 0 to Signal4 at 34.
            bool[] paramsRead = new bool[35];

            // Namespace declarations are skipped; every other attribute is passed to UnknownNode,
            // since StatusData has no attribute-mapped members.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // <FldStatus/> returns a StatusData with every field left at its constructor value.
            if (Reader.IsEmptyElement) {
                Reader.Skip(); 
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = base.ReaderCount;
            // Children may come in any order and missing ones keep their defaults; the loop ends
            // at the parent's end tag or at end of input.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The four state fields are parsed through the Read1 to Read4 helpers, which
                    // accept only exact enum member names.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)this.id4_ConnectionState) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.ConnectionState = Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)this.id5_ReadyState) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.ReadyState = Read2_EDeviceReadyStates(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) Reader.LocalName == (object)this.id6_RunState) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.RunState = Read3_EDeviceRunStates(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)this.id7_ErrorState) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.ErrorState = Read4_EDeviceErrorStates(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) Reader.LocalName == (object)this.id8_SystemIsReadyForRun) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0"; any other
                        // text throws.
                        o.SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object) Reader.LocalName == (object)this.id9_IsBusy) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.IsBusy = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object) Reader.LocalName == (object)this.id10_IsReady) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.IsReady = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object) Reader.LocalName == (object)this.id11_IsError) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.IsError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object) Reader.LocalName == (object)this.id12_KeyLock) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object) Reader.LocalName == (object)this.id13_DataAcquisition) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.DataAcquisition = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object) Reader.LocalName == (object)this.id14_Lamp) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        // Integer fields such as Lamp throw on non-numeric text or on values
                        // beyond the Int32 range, for example "3000000000".
                        o.Lamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object) Reader.LocalName == (object)this.id15_WavelengthMode) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.WavelengthMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object) Reader.LocalName == (object)this.id16_EmissionWavelength1_ZeroOrder) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.EmissionWavelength1_ZeroOrder = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object) Reader.LocalName == (object)this.id17_ExcitationWavelength1) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        // Doubles are parsed culture-independently: "254.5" reads as 254.5
                        // whatever the machine's locale, and "INF" or "NaN" are accepted.
                        o.ExcitationWavelength1 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object) Reader.LocalName == (object)this.id18_EmissionWavelength1) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.EmissionWavelength1 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object) Reader.LocalName == (object)this.id19_ExcitationWavelength2) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.ExcitationWavelength2 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object) Reader.LocalName == (object)this.id20_EmissionWavelength2) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.EmissionWavelength2 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object) Reader.LocalName == (object)this.id21_ExcitationWavelength3) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.ExcitationWavelength3 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object) Reader.LocalName == (object)this.id22_EmissionWavelength3) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.EmissionWavelength3 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object) Reader.LocalName == (object)this.id23_ExcitationWavelength4) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.ExcitationWavelength4 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object) Reader.LocalName == (object)this.id24_EmissionWavelength4) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.EmissionWavelength4 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object) Reader.LocalName == (object)this.id25_SampleEnergy) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.SampleEnergy = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object) Reader.LocalName == (object)this.id26_ReferenceEnergy) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.ReferenceEnergy = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object) Reader.LocalName == (object)this.id27_Response) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object) Reader.LocalName == (object)this.id28_Gain) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.Gain = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object) Reader.LocalName == (object)this.id29_Sensitivity) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.Sensitivity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object) Reader.LocalName == (object)this.id30_UseTemperatureControl) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object) Reader.LocalName == (object)this.id31_CellTemperature_Actual) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.CellTemperature_Actual = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object) Reader.LocalName == (object)this.id32_CellTemperature) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.CellTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object) Reader.LocalName == (object)this.id33_XeLampIgnitionCount) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.XeLampIgnitionCount = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object) Reader.LocalName == (object)this.id34_XeLampOperatingTime) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.XeLampOperatingTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object) Reader.LocalName == (object)this.id35_Signal1) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.Signal1 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object) Reader.LocalName == (object)this.id36_Signal2) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.Signal2 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (!paramsRead[33] && ((object) Reader.LocalName == (object)this.id37_Signal3) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.Signal3 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (!paramsRead[34] && ((object) Reader.LocalName == (object)this.id38_Signal4) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.Signal4 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else {
                        // Reached for unexpected element names and for a second occurrence of an
                        // already-read field, since its paramsRead flag is then set; the string
                        // lists the expected names.
                        UnknownNode((object)o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :DataAcquisition, :Lamp, :WavelengthMode, :EmissionWavelength1_ZeroOrder, :ExcitationWavelength1, :EmissionWavelength1, :ExcitationWavelength2, :EmissionWavelength2, :ExcitationWavelength3, :EmissionWavelength3, :ExcitationWavelength4, :EmissionWavelength4, :SampleEnergy, :ReferenceEnergy, :Response, :Gain, :Sensitivity, :UseTemperatureControl, :CellTemperature_Actual, :CellTemperature, :XeLampIgnitionCount, :XeLampOperatingTime, :Signal1, :Signal2, :Signal3, :Signal4");
                    }
                }
                else {
                    // Text or other non-element nodes between children are passed to UnknownNode
                    // too.
                    UnknownNode((object)o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :DataAcquisition, :Lamp, :WavelengthMode, :EmissionWavelength1_ZeroOrder, :ExcitationWavelength1, :EmissionWavelength1, :ExcitationWavelength2, :EmissionWavelength2, :ExcitationWavelength3, :EmissionWavelength3, :ExcitationWavelength4, :EmissionWavelength4, :SampleEnergy, :ReferenceEnergy, :Response, :Gain, :Sensitivity, :UseTemperatureControl, :CellTemperature_Actual, :CellTemperature, :XeLampIgnitionCount, :XeLampOperatingTime, :Signal1, :Signal2, :Signal3, :Signal4");
                }
                Reader.MoveToContent();
                // Guards the loop against spinning when an iteration fails to move the reader
                // forward.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            // Consumes the FldStatus end tag so the caller continues after it.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps the exact text to an EDeviceErrorStates member; matching is case-sensitive, so
        /// "eError" works but "error" throws.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceErrorStates Read4_EDeviceErrorStates(string s) {
            switch (s) {
                case @"eUnknown": return Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown;
                case @"eError": return Calvetix.UniversalControl.Types.EDeviceErrorStates.eError;
                case @"eNoError": return Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceErrorStates));
            }
        }
        
        /// <summary>
        /// Accepts the nine run state names listed below; any other text, including an empty
        /// element, throws an unknown-constant exception.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceRunStates Read3_EDeviceRunStates(string s) {
            switch (s) {
                case @"eUnknown": return Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown;
                case @"eRStandby": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby;
                case @"eRIdle": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle;
                case @"eRPrerun": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun;
                case @"eRInjecting": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting;
                case @"eRRun": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun;
                case @"eRPostrun": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun;
                case @"eTune": return Calvetix.UniversalControl.Types.EDeviceRunStates.eTune;
                case @"eTuneWithData": return Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceRunStates));
            }
        }
        
        /// <summary>
        /// Same mapping for ready states: "eReady" gives EDeviceReadyStates.eReady, and unlisted
        /// text throws.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceReadyStates Read2_EDeviceReadyStates(string s) {
            switch (s) {
                case @"eUnknown": return Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown;
                case @"eReady": return Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady;
                case @"eNotReady": return Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceReadyStates));
            }
        }
        
        /// <summary>
        /// Connection states have no eUnknown case, so that text throws here even though the other
        /// three state helpers accept it.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceConnectionStates Read1_EDeviceConnectionStates(string s) {
            switch (s) {
                case @"eNotInitialized": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized;
                case @"eOnline": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
                case @"eOffline": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline;
                case @"eMonitor": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceConnectionStates));
            }
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds all 38 names (two root names, 35 field names and the namespace) to the NameTable
        /// and keeps the returned instances for reference comparison.
        /// </summary>
        protected override void InitIDs() {
            this.id27_Response = Reader.NameTable.Add(@"Response");
            this.id1_FldStatus = Reader.NameTable.Add(@"FldStatus");
            this.id3_StatusData = Reader.NameTable.Add(@"StatusData");
            this.id10_IsReady = Reader.NameTable.Add(@"IsReady");
            this.id25_SampleEnergy = Reader.NameTable.Add(@"SampleEnergy");
            this.id9_IsBusy = Reader.NameTable.Add(@"IsBusy");
            this.id11_IsError = Reader.NameTable.Add(@"IsError");
            this.id26_ReferenceEnergy = Reader.NameTable.Add(@"ReferenceEnergy");
            this.id31_CellTemperature_Actual = Reader.NameTable.Add(@"CellTemperature_Actual");
            this.id33_XeLampIgnitionCount = Reader.NameTable.Add(@"XeLampIgnitionCount");
            this.id6_RunState = Reader.NameTable.Add(@"RunState");
            this.id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            this.id29_Sensitivity = Reader.NameTable.Add(@"Sensitivity");
            this.id34_XeLampOperatingTime = Reader.NameTable.Add(@"XeLampOperatingTime");
            this.id24_EmissionWavelength4 = Reader.NameTable.Add(@"EmissionWavelength4");
            this.id18_EmissionWavelength1 = Reader.NameTable.Add(@"EmissionWavelength1");
            this.id22_EmissionWavelength3 = Reader.NameTable.Add(@"EmissionWavelength3");
            this.id20_EmissionWavelength2 = Reader.NameTable.Add(@"EmissionWavelength2");
            // The namespace atom; every root and child comparison requires the element's namespace
            // to be this same instance.
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id30_UseTemperatureControl = Reader.NameTable.Add(@"UseTemperatureControl");
            this.id32_CellTemperature = Reader.NameTable.Add(@"CellTemperature");
            this.id14_Lamp = Reader.NameTable.Add(@"Lamp");
            this.id38_Signal4 = Reader.NameTable.Add(@"Signal4");
            this.id37_Signal3 = Reader.NameTable.Add(@"Signal3");
            this.id36_Signal2 = Reader.NameTable.Add(@"Signal2");
            this.id35_Signal1 = Reader.NameTable.Add(@"Signal1");
            this.id13_DataAcquisition = Reader.NameTable.Add(@"DataAcquisition");
            this.id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
            this.id16_EmissionWavelength1_ZeroOrder = Reader.NameTable.Add(@"EmissionWavelength1_ZeroOrder");
            this.id12_KeyLock = Reader.NameTable.Add(@"KeyLock");
            this.id23_ExcitationWavelength4 = Reader.NameTable.Add(@"ExcitationWavelength4");
            this.id15_WavelengthMode = Reader.NameTable.Add(@"WavelengthMode");
            this.id28_Gain = Reader.NameTable.Add(@"Gain");
            this.id17_ExcitationWavelength1 = Reader.NameTable.Add(@"ExcitationWavelength1");
            this.id19_ExcitationWavelength2 = Reader.NameTable.Add(@"ExcitationWavelength2");
            this.id21_ExcitationWavelength3 = Reader.NameTable.Add(@"ExcitationWavelength3");
            this.id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            this.id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
        }

        /// <summary>
        /// Each id field holds a NameTable instance set in InitIDs and stays null until that call.
        /// </summary>
        private string id27_Response;
        
        private string id1_FldStatus;
        
        private string id3_StatusData;
        
        private string id10_IsReady;
        
        private string id25_SampleEnergy;
        
        private string id9_IsBusy;
        
        private string id11_IsError;
        
        private string id26_ReferenceEnergy;
        
        private string id31_CellTemperature_Actual;
        
        private string id33_XeLampIgnitionCount;
        
        private string id6_RunState;
        
        private string id4_ConnectionState;
        
        private string id29_Sensitivity;
        
        private string id34_XeLampOperatingTime;
        
        private string id24_EmissionWavelength4;
        
        private string id18_EmissionWavelength1;
        
        private string id22_EmissionWavelength3;
        
        private string id20_EmissionWavelength2;
        
        private string id2_Item;
        
        private string id30_UseTemperatureControl;
        
        private string id32_CellTemperature;
        
        private string id14_Lamp;
        
        private string id38_Signal4;
        
        private string id37_Signal3;
        
        private string id36_Signal2;
        
        private string id35_Signal1;
        
        private string id13_DataAcquisition;
        
        private string id8_SystemIsReadyForRun;
        
        private string id16_EmissionWavelength1_ZeroOrder;
        
        private string id12_KeyLock;
        
        private string id23_ExcitationWavelength4;
        
        private string id15_WavelengthMode;
        
        private string id28_Gain;
        
        private string id17_ExcitationWavelength1;
        
        private string id19_ExcitationWavelength2;
        
        private string id21_ExcitationWavelength3;
        
        private string id7_ErrorState;
        
        private string id5_ReadyState;
    }
    
    /// <summary>
    /// Connects the StatusData reader and its writer counterpart to the XmlSerializer base.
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
    /// Concrete serializer used by XmlSerializerContract for StatusData.
    /// </summary>
    public sealed class StatusDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Claims only a reader positioned on a FldStatus start element with no namespace; a
        /// StatusData root element is not accepted.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("FldStatus", "");
        }
        
        /// <summary>
        /// Delegates to the writer's FldStatus method, so written output uses the same root name
        /// that reading expects.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)writer).Write8_FldStatus(objectToSerialize);
        }
        
        /// <summary>
        /// The result may be null when the root is nil or missing.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderStatusData)reader).Read8_FldStatus();
        }
    }


    /// <summary>
    /// Registry that maps StatusData to its reader, writer and serializer, all under the same
    /// mapping key.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// The three tables below start null and are built on first access by their properties.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;

        /// <summary>
        /// Each access creates a new reader instance, so callers never share one reader's state.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderStatusData();
            }
        }
        
        /// <summary>
        /// Each access likewise returns a fresh writer.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterStatusData();
            }
        }
        
        /// <summary>
        /// Builds the table in a local and stores it only if the field is still null, so the field
        /// never points at a half-filled table.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (this.readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key names the type, the root element FldStatus and a nullable flag; the
                    // value is the name of the reader method to call.
                    _tmp[@"Calvetix.LCDriver.CBM20A.FLD.StatusData::FldStatus:True:"] = @"Read8_FldStatus";
                    // Re-checked so that when two callers build the table, the first one stored
                    // stays in place.
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// Same lazy pattern as ReadMethods, naming the writer method for the same key.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CBM20A.FLD.StatusData::FldStatus:True:"] = @"Write8_FldStatus";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        /// <summary>
        /// Holds a ready StatusDataSerializer under the shared key, built lazily like the method
        /// tables.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add is safe here because _tmp is a new, empty table.
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.FLD.StatusData::FldStatus:True:", new Calvetix.LCDriver.CBM20A.FLD.Serializers.StatusData.StatusDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Matches the exact type only, so a class derived from StatusData is reported as not
        /// serializable.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.CBM20A.FLD.StatusData)) return true;
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer on every call for StatusData and null for any other type,
        /// including derived ones.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.CBM20A.FLD.StatusData)) return new Calvetix.LCDriver.CBM20A.FLD.Serializers.StatusData.StatusDataSerializer();
            return null;
        }
    }
}

#pragma warning restore 1591
