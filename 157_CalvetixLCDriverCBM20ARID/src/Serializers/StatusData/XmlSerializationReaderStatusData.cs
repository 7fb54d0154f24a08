/*
 * Reads a RidStatus XML element into a StatusData object. InitIDs first adds every element, type
 * and namespace name to the reader's name table, so the parse methods can compare names by
 * reference instead of by content. Read9_RidStatus checks the root element and passes it to
 * Read8_StatusData. Read8_StatusData accepts the child elements in any order and sets one property
 * for each child it recognizes. Text is converted with XmlConvert, or with the per-enum Read
 * methods, which throw on any value they do not list.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.StatusData {
    
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each id field holds the name-table instance of one name. All of them are null until
        /// InitIDs runs, and a comparison against a null field never matches, so InitIDs must run
        /// before any Read method.
        /// </summary>
        private string id9_IsBusy;
        private string id25_WLampOperatingTime;
        private string id18_Response;
        private string id16_WLampEnergyL;
        private string id17_WLampEnergyR;
        private string id24_DetectorAutopurgeIsRunning;
        private string id3_StatusData;
        private string id20_UseTemperatureControl;
        private string id11_IsError;
        private string id13_DataAcquisition;
        private string id12_KeyLock;
        private string id21_CellTemperature_Actual;
        private string id10_IsReady;
        private string id8_SystemIsReadyForRun;
        private string id6_RunState;
        private string id5_ReadyState;
        private string id7_ErrorState;
        private string id1_RidStatus;
        /// <summary>
        /// This is the namespace that each matched element, and any xsi:type, must carry. It is
        /// compared by reference, like the names.
        /// </summary>
        private string id2_Item;
        private string id22_CellTemperature;
        private string id23_DetectorPurgeOn;
        private string id4_ConnectionState;
        private string id14_Signal1;
        private string id19_Polarity;
        private string id15_Balance;
        
        /// <summary>
        /// Entry point for a whole document. It returns the StatusData that Read8_StatusData
        /// builds, or null when the reader is not on an element.
        /// </summary>
        public object Read9_RidStatus() {
            object o = null;
            // Skips whitespace, comments and processing instructions, so the check below sees the
            // first element or the end of input.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Reference equality works here only because LocalName and the id fields come from
                // the same Reader.NameTable, which hands out one instance for each distinct
                // string.
                if ((((object)(Reader.LocalName) == (object)(this.id1_RidStatus)) 
                            && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    // Passing true, true lets the root carry xsi:nil and makes any xsi:type on it
                    // be checked.
                    o = this.Read8_StatusData(true, true);
                }
                else {
                    // An element with another name or namespace, for example <Status>, aborts the
                    // read with an exception instead of being skipped.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // A non-element node goes to the unknown-node handling, and o stays null, so the
                // caller gets null back.
                this.UnknownNode(null, ":RidStatus");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one StatusData from the current element. It returns null for an xsi:nil element.
        /// A child that is absent keeps whatever value the StatusData constructor gives that
        /// property.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.RID.StatusData Read8_StatusData(bool isNullable, bool checkType) {
            // Reads xsi:type only when checkType is set. Otherwise xsiType stays null and the type
            // check below is skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The type check runs before the null return, so even a nil element with a foreign
            // xsi:type throws. An element without any xsi:type passes.
            if (((checkType 
                        && (!(xsiType == null))) 
                        && (((object)(xsiType.Name) != (object)(this.id3_StatusData)) 
                        || ((object)(xsiType.Namespace) != (object)(this.id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CBM20A.RID.StatusData o = new Calvetix.LCDriver.CBM20A.RID.StatusData();
            // There is one flag per property, from 0 to 21 in the order of the if chain below.
            // Once a flag is set, a second element with that name no longer matches. For example,
            // with two <IsBusy> children, the first sets IsBusy and paramsRead[5], and the second
            // falls through to the final else branch.
            bool[] paramsRead = new bool[22];
            // xmlns declarations are ignored. Any other attribute, such as id="1", is passed to
            // UnknownNode with the object and is not stored.
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves back from the attributes to the element, so that IsEmptyElement and
            // ReadStartElement act on the element itself.
            Reader.MoveToElement();
            // For <RidStatus/>, Skip moves past the element and the object is returned with no
            // property read from XML.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Holds the iteration count and the reader position taken before the loop, for
            // CheckReaderCount to compare on each pass.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // The loop ends at the parent's end tag or when the reader reports no node (None).
            while (((!(Reader.NodeType == System.Xml.XmlNodeType.EndElement)) 
                        && (!(Reader.NodeType == System.Xml.XmlNodeType.None)))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Each branch needs three things: its flag still clear, a matching local name,
                    // and a matching namespace.
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)(this.id4_ConnectionState))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // ReadElementString returns the child's text and moves past its end tag.
                        // The text must spell an enum member exactly.
                        o.ConnectionState = this.Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)(this.id5_ReadyState))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.ReadyState = this.Read2_EDeviceReadyStates(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)(this.id6_RunState))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.RunState = this.Read3_EDeviceRunStates(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)(this.id7_ErrorState))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.ErrorState = this.Read4_EDeviceErrorStates(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)(this.id8_SystemIsReadyForRun))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // XmlConvert.ToBoolean takes the XML forms true, false, 1 and 0. A value
                        // such as "yes" throws a FormatException.
                        o.SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && ((object)(Reader.LocalName) == (object)(this.id9_IsBusy))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.IsBusy = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && ((object)(Reader.LocalName) == (object)(this.id10_IsReady))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.IsReady = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && ((object)(Reader.LocalName) == (object)(this.id11_IsError))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.IsError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && ((object)(Reader.LocalName) == (object)(this.id12_KeyLock))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (((!paramsRead[9] 
                                && ((object)(Reader.LocalName) == (object)(this.id13_DataAcquisition))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.DataAcquisition = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (((!paramsRead[10] 
                                && ((object)(Reader.LocalName) == (object)(this.id14_Signal1))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.Signal1 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((!paramsRead[11] 
                                && ((object)(Reader.LocalName) == (object)(this.id15_Balance))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.Balance = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((!paramsRead[12] 
                                && ((object)(Reader.LocalName) == (object)(this.id16_WLampEnergyL))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.WLampEnergyL = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((!paramsRead[13] 
                                && ((object)(Reader.LocalName) == (object)(this.id17_WLampEnergyR))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.WLampEnergyR = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (((!paramsRead[14] 
                                && ((object)(Reader.LocalName) == (object)(this.id18_Response))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // XmlConvert.ToInt32 throws an OverflowException for text outside the int
                        // range, such as "3000000000".
                        o.Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (((!paramsRead[15] 
                                && ((object)(Reader.LocalName) == (object)(this.id19_Polarity))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Polarity uses the enum from the MethodData namespace, not one from
                        // UniversalControl.Types.
                        o.Polarity = this.Read7_EnumPolarity(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (((!paramsRead[16] 
                                && ((object)(Reader.LocalName) == (object)(this.id20_UseTemperatureControl))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (((!paramsRead[17] 
                                && ((object)(Reader.LocalName) == (object)(this.id21_CellTemperature_Actual))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.CellTemperature_Actual = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (((!paramsRead[18] 
                                && ((object)(Reader.LocalName) == (object)(this.id22_CellTemperature))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.CellTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (((!paramsRead[19] 
                                && ((object)(Reader.LocalName) == (object)(this.id23_DetectorPurgeOn))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.DetectorPurgeOn = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (((!paramsRead[20] 
                                && ((object)(Reader.LocalName) == (object)(this.id24_DetectorAutopurgeIsRunning))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.DetectorAutopurgeIsRunning = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (((!paramsRead[21] 
                                && ((object)(Reader.LocalName) == (object)(this.id25_WLampOperatingTime))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // WLampOperatingTime is parsed as an Int32, just like Response.
                        o.WLampOperatingTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else {
                        // Any unmatched element, including a repeat of one already read, goes to
                        // UnknownNode. The list of expected names is passed along with it.
                        this.UnknownNode(((object)(o)), @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :DataAcquisition, :Signal1, :Balance, :WLampEnergyL, :WLampEnergyR, :Response, :Polarity, :UseTemperatureControl, :CellTemperature_Actual, :CellTemperature, :DetectorPurgeOn, :DetectorAutopurgeIsRunning, :WLampOperatingTime");
                    }
                }
                else {
                    // Non-element nodes between the children, such as stray text, also go to
                    // UnknownNode.
                    this.UnknownNode(((object)(o)), @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :DataAcquisition, :Signal1, :Balance, :WLampEnergyL, :WLampEnergyR, :Response, :Polarity, :UseTemperatureControl, :CellTemperature_Actual, :CellTemperature, :DetectorPurgeOn, :DetectorAutopurgeIsRunning, :WLampOperatingTime");
                }
                // Moves past whitespace and comments after each child, so the next pass starts on
                // an element or on the end tag.
                Reader.MoveToContent();
                // Compares the reader's progress with readerCount0, so the base class can detect a
                // pass that did not advance the reader.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </RidStatus>, so the caller continues with whatever follows the element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Each enum reader matches the exact, case-sensitive member name. For example, "Positive"
        /// maps to Positive, while "positive" throws.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity Read7_EnumPolarity(string s) {
            switch (s) {
                case @"Reversed":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity.Reversed;
                case @"Positive":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity.Positive;
                default:
                    // Any text not listed above, including an empty element, ends the read with an
                    // exception that names the enum type.
                    throw CreateUnknownConstantException(s, typeof (Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity));
            }
        }
        
        /// <summary>
        /// Maps the ErrorState text to one of its three states. Any other text throws.
        /// </summary>
        private Calvetix.UniversalControl.Types.EDeviceErrorStates Read4_EDeviceErrorStates(string s) {
            switch (s) {
                case @"eUnknown":
                    return Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown;
                case @"eError":
                    return Calvetix.UniversalControl.Types.EDeviceErrorStates.eError;
                case @"eNoError":
                    return Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError;
                default:
                    throw CreateUnknownConstantException(s, typeof (Calvetix.UniversalControl.Types.EDeviceErrorStates));
            }
        }
        
        /// <summary>
        /// Covers all nine run states. For example, "eRRun" returns eRRun, and "eRun" throws.
        /// </summary>
        private Calvetix.UniversalControl.Types.EDeviceRunStates Read3_EDeviceRunStates(string s) {
            switch (s) {
                case @"eUnknown":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown;
                case @"eRStandby":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby;
                case @"eRIdle":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle;
                case @"eRPrerun":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun;
                case @"eRInjecting":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting;
                case @"eRRun":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun;
                case @"eRPostrun":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun;
                case @"eTune":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eTune;
                case @"eTuneWithData":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData;
                default:
                    throw CreateUnknownConstantException(s, typeof (Calvetix.UniversalControl.Types.EDeviceRunStates));
            }
        }
        
        /// <summary>
        /// Maps the ReadyState text to one of three states, in the same way as the error-state
        /// reader.
        /// </summary>
        private Calvetix.UniversalControl.Types.EDeviceReadyStates Read2_EDeviceReadyStates(string s) {
            switch (s) {
                case @"eUnknown":
                    return Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown;
                case @"eReady":
                    return Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady;
                case @"eNotReady":
                    return Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady;
                default:
                    throw CreateUnknownConstantException(s, typeof (Calvetix.UniversalControl.Types.EDeviceReadyStates));
            }
        }
        
        /// <summary>
        /// Maps the ConnectionState text. eNotInitialized is included here, but eUnknown is not, so
        /// "eUnknown" throws for this field.
        /// </summary>
        private Calvetix.UniversalControl.Types.EDeviceConnectionStates Read1_EDeviceConnectionStates(string s) {
            switch (s) {
                case @"eNotInitialized":
                    return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized;
                case @"eOnline":
                    return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
                case @"eOffline":
                    return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline;
                case @"eMonitor":
                    return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor;
                default:
                    throw CreateUnknownConstantException(s, typeof (Calvetix.UniversalControl.Types.EDeviceConnectionStates));
            }
        }
        
        /// <summary>
        /// Registers no callbacks, so the reader resolves no references by id.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// NameTable.Add returns the stored instance of a string, adding it first if needed. Names
        /// later read from this reader are therefore the same objects as these fields.
        /// </summary>
        protected override void InitIDs() {
            this.id9_IsBusy = Reader.NameTable.Add(@"IsBusy");
            this.id25_WLampOperatingTime = Reader.NameTable.Add(@"WLampOperatingTime");
            this.id18_Response = Reader.NameTable.Add(@"Response");
            this.id16_WLampEnergyL = Reader.NameTable.Add(@"WLampEnergyL");
            this.id17_WLampEnergyR = Reader.NameTable.Add(@"WLampEnergyR");
            this.id24_DetectorAutopurgeIsRunning = Reader.NameTable.Add(@"DetectorAutopurgeIsRunning");
            this.id3_StatusData = Reader.NameTable.Add(@"StatusData");
            this.id20_UseTemperatureControl = Reader.NameTable.Add(@"UseTemperatureControl");
            this.id11_IsError = Reader.NameTable.Add(@"IsError");
            this.id13_DataAcquisition = Reader.NameTable.Add(@"DataAcquisition");
            this.id12_KeyLock = Reader.NameTable.Add(@"KeyLock");
            this.id21_CellTemperature_Actual = Reader.NameTable.Add(@"CellTemperature_Actual");
            this.id10_IsReady = Reader.NameTable.Add(@"IsReady");
            this.id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
            this.id6_RunState = Reader.NameTable.Add(@"RunState");
            this.id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
            this.id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            this.id1_RidStatus = Reader.NameTable.Add(@"RidStatus");
            // This namespace entry is compared with both Reader.NamespaceURI and
            // xsiType.Namespace.
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id22_CellTemperature = Reader.NameTable.Add(@"CellTemperature");
            this.id23_DetectorPurgeOn = Reader.NameTable.Add(@"DetectorPurgeOn");
            this.id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            this.id14_Signal1 = Reader.NameTable.Add(@"Signal1");
            this.id19_Polarity = Reader.NameTable.Add(@"Polarity");
            this.id15_Balance = Reader.NameTable.Add(@"Balance");
        }
    }
}
