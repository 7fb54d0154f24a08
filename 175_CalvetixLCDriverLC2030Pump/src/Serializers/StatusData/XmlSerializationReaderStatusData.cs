/*
 * Reads a StatusData object back from XML whose root element is CombinedPumpStatus, and connects
 * that reader to the XmlSerializer machinery. Read9_CombinedPumpStatus checks the root and hands
 * it to Read8_StatusData. Read8_StatusData reads the child elements by name, in any order, into
 * matching properties, converting their text with XmlConvert or with the enum readers below.
 * Element and type names are compared by reference against strings that InitIDs adds to the
 * reader's name table, so InitIDs must run on the reader before any Read method.
 * StatusDataSerializer and XmlSerializerContract offer this reader, with a matching writer, to
 * callers that ask for StatusData.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.StatusData {
    using System;
    using System.Xml.Serialization;
    
    
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each idN field holds the name-table instance of one element or type name, set in
        /// InitIDs. Because XmlReader returns names from that same table, a plain reference
        /// comparison with these fields is enough to recognise a name.
        /// </summary>
        private string id3_StatusData;
        
        private string id10_IsReady;
        
        private string id38_SolventA1_Remaining;
        
        private string id16_PercentC;
        
        private string id45_SolventD2_Remaining;
        
        private string id34_SolventC1_Capacity;
        
        private string id11_IsError;
        
        private string id36_SolventD1_Capacity;
        
        private string id15_PercentB;
        
        private string id21_MinimumPressureLimit;
        
        private string id28_TotalDeliveredVolumeL;
        
        private string id31_SolventA2_Capacity;
        
        private string id4_ConnectionState;
        
        private string id23_PressureUnit;
        
        private string id46_PumpOn;
        
        private string id26_ValvePosition;
        
        private string id37_SolventD2_Capacity;
        
        private string id1_CombinedPumpStatus;
        
        private string id19_CurveC;
        
        private string id6_RunState;
        
        private string id30_SolventA1_Capacity;
        
        private string id42_SolventC1_Remaining;
        
        /// <summary>
        /// id2_Item is the namespace that every element name and the xsi:type namespace are checked
        /// against, so each expected element must sit in this one namespace to be recognised.
        /// </summary>
        private string id2_Item;
        
        private string id25_Port;
        
        private string id33_SolventB2_Capacity;
        
        private string id9_IsBusy;
        
        private string id29_TotalDeliveredVolumeR;
        
        private string id14_Flow;
        
        private string id43_SolventC2_Remaining;
        
        private string id35_SolventC2_Capacity;
        
        private string id27_DegasPressure;
        
        private string id24_Pressure;
        
        private string id40_SolventB1_Remaining;
        
        private string id20_CurveD;
        
        private string id8_SystemIsReadyForRun;
        
        private string id32_SolventB1_Capacity;
        
        private string id22_MaximumPressureLimit;
        
        private string id41_SolventB2_Remaining;
        
        private string id39_SolventA2_Remaining;
        
        private string id12_KeyLock;
        
        private string id17_PercentD;
        
        private string id44_SolventD1_Remaining;
        
        private string id13_Mode;
        
        private string id18_CurveB;
        
        private string id7_ErrorState;
        
        private string id5_ReadyState;
        
        private string id47_Channel;
        
        /// <summary>
        /// Entry point of the reader, reached through StatusDataSerializer.Deserialize. It returns
        /// the StatusData as an object, or null when the input holds no element at all.
        /// </summary>
        public object Read9_CombinedPumpStatus() {
            object o = null;
            // Skips whitespace, comments and the XML declaration, so the check below sees the
            // first real node.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(Reader.LocalName) == (object)(this.id1_CombinedPumpStatus) 
                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    // The root is read as nullable with type checking, so an xsi:nil root yields
                    // null and an xsi:type naming anything but StatusData throws.
                    o = this.Read8_StatusData(true, true);
                }
                else {
                    // An element with any other name or namespace is an error here, not something
                    // to skip.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // When no element is found, the node goes to UnknownNode together with the name
                // that was expected, and o stays null.
                UnknownNode(null, ":CombinedPumpStatus");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one StatusData from the current element. isNullable enables xsi:nil handling and
        /// checkType enables the xsi:type check; Read9 passes true for both.
        /// </summary>
        private Calvetix.LCDriver.LC2030.Pump.StatusData Read8_StatusData(bool isNullable, bool checkType) {
            // GetXsiType returns null when the element has no xsi:type attribute, and then no type
            // check takes place.
            System.Xml.XmlQualifiedName xsiType = ((checkType == true) ? this.GetXsiType() : null);
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            // The type check runs before the null return, so a nil element that carries a wrong
            // xsi:type still throws.
            if (((checkType == true) 
                        && ((xsiType == null) == false))) {
                if (((object)(xsiType.Name) != (object)(this.id3_StatusData) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // Properties whose elements never appear keep whatever value a new StatusData holds.
            global::Calvetix.LCDriver.LC2030.Pump.StatusData o = new global::Calvetix.LCDriver.LC2030.Pump.StatusData();
            // One flag per property, indexes 0 to 43 in the order of the branches below. Once a
            // flag is set its branch no longer matches, so a repeated element, for example a
            // second Flow, falls through to UnknownNode and the first value stays.
            bool[] paramsRead = new bool[44];
            // StatusData is read only from child elements. Namespace declarations are allowed, and
            // any other attribute goes to UnknownNode instead of causing a failure.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode(o, null);
            }

            // Returns the reader from the attributes to the element, which the empty-element test
            // and ReadStartElement below need.
            Reader.MoveToElement();
            // An empty element such as <CombinedPumpStatus/> has no end tag to consume, so it is
            // skipped whole and the defaulted object is returned.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIndex0 = 0;
            // The iteration counter and the reader count taken here are what CheckReaderCount
            // compares on each pass to detect a loop in which the reader stops advancing.
            int readerCount0 = base.ReaderCount;
            // The loop ends at the parent's end tag, or at None when the input runs out.
            while ((((System.Xml.XmlNodeType.EndElement == Reader.NodeType)
                        || (System.Xml.XmlNodeType.None == Reader.NodeType)) == false)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id4_ConnectionState) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ConnectionState text must exactly match one of the names in
                        // Read1_EDeviceConnectionStates; any other text throws and stops the whole
                        // read.
                        o.ConnectionState = this.Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id5_ReadyState) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ReadElementString consumes the whole child element, start tag, text and
                        // end tag, which is what moves the loop forward.
                        o.ReadyState = this.Read2_EDeviceReadyStates(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id6_RunState) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The run state is read by name through Read3_EDeviceRunStates, for
                        // example eRRun gives EDeviceRunStates.eRRun.
                        o.RunState = this.Read3_EDeviceRunStates(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((paramsRead[3] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id7_ErrorState) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ErrorState = this.Read4_EDeviceErrorStates(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((paramsRead[4] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id8_SystemIsReadyForRun) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0 with surrounding
                        // whitespace, so <SystemIsReadyForRun>1</SystemIsReadyForRun> gives true.
                        // Text such as True or yes throws a FormatException.
                        o.SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((paramsRead[5] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id9_IsBusy) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.IsBusy = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((paramsRead[6] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id10_IsReady) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.IsReady = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((paramsRead[7] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id11_IsError) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.IsError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((paramsRead[8] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id12_KeyLock) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (((paramsRead[9] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id13_Mode) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Mode is parsed by Read7_EnumPumpMode, which knows only the four pump
                        // modes and is case-sensitive.
                        o.Mode = this.Read7_EnumPumpMode(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (((paramsRead[10] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id14_Flow) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.Flow = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((paramsRead[11] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id15_PercentB) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.PercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((paramsRead[12] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id16_PercentC) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.PercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((paramsRead[13] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id17_PercentD) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.PercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (((paramsRead[14] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id18_CurveB) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // XmlConvert.ToInt32 accepts only whole numbers in Int32 range.
                        // <CurveB>6</CurveB> gives 6, a value such as 6.0 throws a
                        // FormatException, and one beyond Int32 range throws an OverflowException.
                        o.CurveB = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (((paramsRead[15] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id19_CurveC) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.CurveC = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (((paramsRead[16] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id20_CurveD) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.CurveD = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (((paramsRead[17] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id21_MinimumPressureLimit) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.MinimumPressureLimit = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (((paramsRead[18] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id22_MaximumPressureLimit) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.MaximumPressureLimit = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (((paramsRead[19] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id23_PressureUnit) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // PressureUnit, like Port and ValvePosition below, is read as a bare
                        // number and not as an enum name.
                        o.PressureUnit = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (((paramsRead[20] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id24_Pressure) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.Pressure = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (((paramsRead[21] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id25_Port) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.Port = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (((paramsRead[22] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id26_ValvePosition) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ValvePosition = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (((paramsRead[23] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id27_DegasPressure) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.DegasPressure = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (((paramsRead[24] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id28_TotalDeliveredVolumeL) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The delivered volumes are integers, so text such as 2.5 in
                        // TotalDeliveredVolumeL fails the whole read.
                        o.TotalDeliveredVolumeL = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (((paramsRead[25] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id29_TotalDeliveredVolumeR) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.TotalDeliveredVolumeR = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (((paramsRead[26] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id30_SolventA1_Capacity) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The capacity and remaining values of the eight solvent channels A1 to D2
                        // are all read as Int32 through the same pattern of flags and conversion.
                        o.SolventA1_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (((paramsRead[27] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id31_SolventA2_Capacity) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventA2_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if (((paramsRead[28] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id32_SolventB1_Capacity) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventB1_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if (((paramsRead[29] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id33_SolventB2_Capacity) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventB2_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (((paramsRead[30] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id34_SolventC1_Capacity) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventC1_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (((paramsRead[31] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id35_SolventC2_Capacity) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventC2_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (((paramsRead[32] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id36_SolventD1_Capacity) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventD1_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (((paramsRead[33] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id37_SolventD2_Capacity) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventD2_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (((paramsRead[34] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id38_SolventA1_Remaining) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventA1_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else if (((paramsRead[35] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id39_SolventA2_Remaining) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventA2_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[35] = true;
                    }
                    else if (((paramsRead[36] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id40_SolventB1_Remaining) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventB1_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[36] = true;
                    }
                    else if (((paramsRead[37] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id41_SolventB2_Remaining) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventB2_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[37] = true;
                    }
                    else if (((paramsRead[38] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id42_SolventC1_Remaining) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventC1_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[38] = true;
                    }
                    else if (((paramsRead[39] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id43_SolventC2_Remaining) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventC2_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[39] = true;
                    }
                    else if (((paramsRead[40] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id44_SolventD1_Remaining) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventD1_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[40] = true;
                    }
                    else if (((paramsRead[41] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id45_SolventD2_Remaining) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SolventD2_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[41] = true;
                    }
                    else if (((paramsRead[42] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id46_PumpOn) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // PumpOn uses the same boolean rules as IsBusy and the other flags, so 0
                        // and false both give false.
                        o.PumpOn = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[42] = true;
                    }
                    else if (((paramsRead[43] == false) 
                                && (object)(Reader.LocalName) == (object)(this.id47_Channel) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.Channel = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[43] = true;
                    }
                    else {
                        // An element that matches no branch, because its name or namespace is
                        // unknown or because it was already read, goes to UnknownNode, which moves
                        // past it. The list names the expected elements for reporting.
                        UnknownNode(o, ":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :Mode, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD, :MinimumPressureLimit, :MaximumPressureLimit, :PressureUnit, :Pressure, :Port, :ValvePosition, :DegasPressure, :TotalDeliveredVolumeL, :TotalDeliveredVolumeR, :SolventA1_Capacity, :SolventA2_Capacity, :SolventB1_Capacity, :SolventB2_Capacity, :SolventC1_Capacity, :SolventC2_Capacity, :SolventD1_Capacity, :SolventD2_Capacity, :SolventA1_Remaining, :SolventA2_Remaining, :SolventB1_Remaining, :SolventB2_Remaining, :SolventC1_Remaining, :SolventC2_Remaining, :SolventD1_Remaining, :SolventD2_Remaining, :PumpOn, :Channel");
                    }
                }
                else {
                    // Text or other non-element content between the children goes the same way, so
                    // stray text does not fail the read.
                    UnknownNode(o, ":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :Mode, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD, :MinimumPressureLimit, :MaximumPressureLimit, :PressureUnit, :Pressure, :Port, :ValvePosition, :DegasPressure, :TotalDeliveredVolumeL, :TotalDeliveredVolumeR, :SolventA1_Capacity, :SolventA2_Capacity, :SolventB1_Capacity, :SolventB2_Capacity, :SolventC1_Capacity, :SolventC2_Capacity, :SolventD1_Capacity, :SolventD2_Capacity, :SolventA1_Remaining, :SolventA2_Remaining, :SolventB1_Remaining, :SolventB2_Remaining, :SolventC1_Remaining, :SolventC2_Remaining, :SolventD1_Remaining, :SolventD2_Remaining, :PumpOn, :Channel");
                }
                Reader.MoveToContent();
                // Runs after each node is handled, so a node that nothing consumed can be noticed
                // instead of being visited forever.
                CheckReaderCount(ref whileIndex0, ref readerCount0);
            }
            // Consumes the parent's end tag, so the caller's reader is left just after this
            // element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps pump mode text to EnumPumpMode by exact, case-sensitive match: BGE gives
        /// EnumPumpMode.BGE, while bge or an empty string raises the unknown-constant exception.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.EnumPumpMode Read7_EnumPumpMode(string s) {
            switch (s) {
                case "ISO":
                    return global::Calvetix.LCDriver.CommonData.EnumPumpMode.ISO;
                case "BGE":
                    return global::Calvetix.LCDriver.CommonData.EnumPumpMode.BGE;
                case "TGE":
                    return global::Calvetix.LCDriver.CommonData.EnumPumpMode.TGE;
                case "LPGE":
                    return global::Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumPumpMode));
            }
        }
        
        /// <summary>
        /// Text-to-enum mapping for the error state. Only the three listed names are accepted and
        /// anything else throws.
        /// </summary>
        private global::Calvetix.UniversalControl.Types.EDeviceErrorStates Read4_EDeviceErrorStates(string s) {
            switch (s) {
                case "eUnknown":
                    return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown;
                case "eError":
                    return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eError;
                case "eNoError":
                    return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceErrorStates));
            }
        }
        
        /// <summary>
        /// Maps run state text to EDeviceRunStates. Nine names are accepted, from eUnknown through
        /// the prerun, injecting, run and postrun phases to the two tune states. Any other spelling
        /// throws.
        /// </summary>
        private global::Calvetix.UniversalControl.Types.EDeviceRunStates Read3_EDeviceRunStates(string s) {
            switch (s) {
                case "eUnknown":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown;
                case "eRStandby":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby;
                case "eRIdle":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle;
                case "eRPrerun":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun;
                case "eRInjecting":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting;
                case "eRRun":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun;
                case "eRPostrun":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun;
                case "eTune":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eTune;
                case "eTuneWithData":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceRunStates));
            }
        }
        
        /// <summary>
        /// Text-to-enum mapping for the ready state. Only eUnknown, eReady and eNotReady are
        /// accepted.
        /// </summary>
        private global::Calvetix.UniversalControl.Types.EDeviceReadyStates Read2_EDeviceReadyStates(string s) {
            switch (s) {
                case "eUnknown":
                    return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown;
                case "eReady":
                    return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady;
                case "eNotReady":
                    return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceReadyStates));
            }
        }
        
        /// <summary>
        /// Maps connection state text to EDeviceConnectionStates. Only the four listed names are
        /// accepted, and unknown text throws an exception that names the enum type.
        /// </summary>
        private global::Calvetix.UniversalControl.Types.EDeviceConnectionStates Read1_EDeviceConnectionStates(string s) {
            switch (s) {
                case "eNotInitialized":
                    return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized;
                case "eOnline":
                    return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
                case "eOffline":
                    return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline;
                case "eMonitor":
                    return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor;
                default:
                    throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates));
            }
        }
        
        /// <summary>
        /// No callbacks are registered, since StatusData needs no special handling for referenced
        /// or derived types.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds every name the reader compares against to the reader's name table and keeps the
        /// returned instances. Add returns the existing instance when the name is already present,
        /// and this is what lets the Read methods compare by reference.
        /// </summary>
        protected override void InitIDs() {
            this.id3_StatusData = Reader.NameTable.Add("StatusData");
            this.id10_IsReady = Reader.NameTable.Add("IsReady");
            this.id38_SolventA1_Remaining = Reader.NameTable.Add("SolventA1_Remaining");
            this.id16_PercentC = Reader.NameTable.Add("PercentC");
            this.id45_SolventD2_Remaining = Reader.NameTable.Add("SolventD2_Remaining");
            this.id34_SolventC1_Capacity = Reader.NameTable.Add("SolventC1_Capacity");
            this.id11_IsError = Reader.NameTable.Add("IsError");
            this.id36_SolventD1_Capacity = Reader.NameTable.Add("SolventD1_Capacity");
            this.id15_PercentB = Reader.NameTable.Add("PercentB");
            this.id21_MinimumPressureLimit = Reader.NameTable.Add("MinimumPressureLimit");
            this.id28_TotalDeliveredVolumeL = Reader.NameTable.Add("TotalDeliveredVolumeL");
            this.id31_SolventA2_Capacity = Reader.NameTable.Add("SolventA2_Capacity");
            this.id4_ConnectionState = Reader.NameTable.Add("ConnectionState");
            this.id23_PressureUnit = Reader.NameTable.Add("PressureUnit");
            this.id46_PumpOn = Reader.NameTable.Add("PumpOn");
            this.id26_ValvePosition = Reader.NameTable.Add("ValvePosition");
            this.id37_SolventD2_Capacity = Reader.NameTable.Add("SolventD2_Capacity");
            this.id1_CombinedPumpStatus = Reader.NameTable.Add("CombinedPumpStatus");
            this.id19_CurveC = Reader.NameTable.Add("CurveC");
            this.id6_RunState = Reader.NameTable.Add("RunState");
            this.id30_SolventA1_Capacity = Reader.NameTable.Add("SolventA1_Capacity");
            this.id42_SolventC1_Remaining = Reader.NameTable.Add("SolventC1_Remaining");
            // id2_Item receives the namespace that all names are checked in.
            this.id2_Item = Reader.NameTable.Add("");
            this.id25_Port = Reader.NameTable.Add("Port");
            this.id33_SolventB2_Capacity = Reader.NameTable.Add("SolventB2_Capacity");
            this.id9_IsBusy = Reader.NameTable.Add("IsBusy");
            this.id29_TotalDeliveredVolumeR = Reader.NameTable.Add("TotalDeliveredVolumeR");
            this.id14_Flow = Reader.NameTable.Add("Flow");
            this.id43_SolventC2_Remaining = Reader.NameTable.Add("SolventC2_Remaining");
            this.id35_SolventC2_Capacity = Reader.NameTable.Add("SolventC2_Capacity");
            this.id27_DegasPressure = Reader.NameTable.Add("DegasPressure");
            this.id24_Pressure = Reader.NameTable.Add("Pressure");
            this.id40_SolventB1_Remaining = Reader.NameTable.Add("SolventB1_Remaining");
            this.id20_CurveD = Reader.NameTable.Add("CurveD");
            this.id8_SystemIsReadyForRun = Reader.NameTable.Add("SystemIsReadyForRun");
            this.id32_SolventB1_Capacity = Reader.NameTable.Add("SolventB1_Capacity");
            this.id22_MaximumPressureLimit = Reader.NameTable.Add("MaximumPressureLimit");
            this.id41_SolventB2_Remaining = Reader.NameTable.Add("SolventB2_Remaining");
            this.id39_SolventA2_Remaining = Reader.NameTable.Add("SolventA2_Remaining");
            this.id12_KeyLock = Reader.NameTable.Add("KeyLock");
            this.id17_PercentD = Reader.NameTable.Add("PercentD");
            this.id44_SolventD1_Remaining = Reader.NameTable.Add("SolventD1_Remaining");
            this.id13_Mode = Reader.NameTable.Add("Mode");
            this.id18_CurveB = Reader.NameTable.Add("CurveB");
            this.id7_ErrorState = Reader.NameTable.Add("ErrorState");
            this.id5_ReadyState = Reader.NameTable.Add("ReadyState");
            this.id47_Channel = Reader.NameTable.Add("Channel");
        }
    }
    
    /// <summary>
    /// Base serializer that pairs this file's StatusData reader with a StatusData writer, so both
    /// directions come from one place.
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
    /// XmlSerializer for StatusData whose XML root is CombinedPumpStatus.
    /// </summary>
    public sealed class StatusDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Matches the same root name and namespace that Read9_CombinedPumpStatus accepts, so a
            // true result means the reader will at least pass its root check.
            return xmlReader.IsStartElement("CombinedPumpStatus", "");
        }
        
        /// <summary>
        /// Expects the writer created by CreateWriter; a writer of any other type fails the cast.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)(writer)).Write9_CombinedPumpStatus(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // Expects the reader created by CreateReader and returns StatusData or null, as
            // Read9_CombinedPumpStatus does.
            return ((XmlSerializationReaderStatusData)(reader)).Read9_CombinedPumpStatus();
        }
    }
    
    /// <summary>
    /// Lookup tables that connect StatusData to its reader, writer and serializer. Each table has a
    /// single entry, under the same key, which joins the type name, the root element name and the
    /// nullable flag.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods;
        
        private System.Collections.Hashtable writeMethods;
        
        private System.Collections.Hashtable typedSerializers;
        
        /// <summary>
        /// Each get returns a new reader, so readers are not shared between calls.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderStatusData();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterStatusData();
            }
        }
        
        /// <summary>
        /// Built on first use in a local table and stored only if the field is still null, so the
        /// field never holds a partly filled table. The value is the name of the read method for
        /// the key.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.LC2030.Pump.StatusData::CombinedPumpStatus:True:"] = "Read9_CombinedPumpStatus";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// Same lazy pattern as ReadMethods, mapping the same key to the name of the write method.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.LC2030.Pump.StatusData::CombinedPumpStatus:True:"] = "Write9_CombinedPumpStatus";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        /// <summary>
        /// Same lazy pattern, but the table holds a StatusDataSerializer instance instead of a
        /// method name.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add("Calvetix.LCDriver.LC2030.Pump.StatusData::CombinedPumpStatus:True:", new StatusDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type match only, so a class derived from StatusData is reported as not
        /// serializable here.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.LC2030.Pump.StatusData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Gives a new StatusDataSerializer for StatusData and null for every other type, including
        /// derived ones.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.LCDriver.LC2030.Pump.StatusData))) {
                return new StatusDataSerializer();
            }
            return null;
        }
    }
}

#pragma warning restore 1591
