/*
 * Turns an XML document rooted at a PDAStatus element into a StatusData object by reading an
 * XmlReader forward once. Read19_PDAStatus passes the root to Read18_StatusData, which fills the
 * scalar properties and calls Read17, Read13, Read10 and Read9 (and, through Read9, Read8) for
 * nested elements, while small switch methods convert element text to enum values. Every element
 * and type name is matched by reference against strings that InitIDs adds to the reader's
 * NameTable, so InitIDs must run on the same reader before any Read method. Nodes that match
 * nothing go to the base class's UnknownNode handling instead of being stored.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.StatusData {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    
    
    /// <summary>
    /// Its only state is the set of name strings filled by InitIDs. Each Read method builds new
    /// objects and works through the base class's Reader, so what it returns depends on where that
    /// reader is positioned when it is called.
    /// </summary>
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each id field holds the NameTable instance of one element or type name. The instance
        /// comes from InitIDs, so a field stays null until InitIDs has run. Names are compared by
        /// reference, so these fields only match names that come from the same reader's NameTable.
        /// </summary>
        private string id19_CautionStatus;
        
        /// <summary>
        /// Used twice: as the child element name in Read18_StatusData and as the expected xsi:type
        /// name in Read9_SystemCheckTimeTable.
        /// </summary>
        private string id14_SystemCheckTimeTable;
        
        private string id52_SenderComponentID;
        
        private string id38_WLampOperatingTime;
        
        /// <summary>
        /// Never used as an element name. It is only the type name that an xsi:type on the root
        /// must match. The root element itself must be named PDAStatus.
        /// </summary>
        private string id3_StatusData;
        
        private string id40_FlowCellID;
        
        private string id47_RunHasBeenStarted;
        
        private string id10_IsReady;
        
        private string id16_SystemCheckLastResult;
        
        private string id31_ToWavelength3D;
        
        private string id59_Bandwidth;
        
        private string id30_FromWavelength3D;
        
        /// <summary>
        /// Serves as the item element name inside WavelengthSetting2DList and as the xsi:type name
        /// that Read13 checks on each item.
        /// </summary>
        private string id33_MethodWavelengthSetting2D;
        
        private string id25_StopTime;
        
        /// <summary>
        /// The only element name Read19_PDAStatus accepts for the document root.
        /// </summary>
        private string id1_PDAStatus;
        
        private string id68_EstimatedTime;
        
        private string id49_ModuleType;
        
        private string id11_IsError;
        
        private string id58_ToWavelength;
        
        private string id37_D2LampOperatingTime;
        
        private string id39_FlowCellType;
        
        private string id6_RunState;
        
        private string id4_ConnectionState;
        
        private string id63_CurrentElapsed;
        
        private string id55_ChannelNumber;
        
        private string id23_RunTime;
        
        private string id43_FlowCellVolume;
        
        private string id60_Acquire;
        
        /// <summary>
        /// Used only in Read17's xsi:type check. The element that carries this content is named
        /// ErrorDetail, which is held in id46_ErrorDetail.
        /// </summary>
        private string id48_ErrorDetailData;
        
        private string id17_SystemCheckLastDateChecked;
        
        private string id24_CellTemperature_Actual;
        
        /// <summary>
        /// The item element name inside a Components wrapper. Each match becomes one array slot in
        /// Read9.
        /// </summary>
        private string id65_Component;
        
        /// <summary>
        /// The name of each item element inside Signal2DList. Every match adds one number to the
        /// list.
        /// </summary>
        private string id35_double;
        
        private string id29_Acquire3D;
        
        private string id42_FlowCellOpticalPathLength;
        
        private string id21_LightStatus;
        
        private string id50_Port;
        
        private string id41_FlowCellFunction;
        
        private string id27_UseTemperatureControl;
        
        private string id18_ActionStatus;
        
        private string id26_CellTemperature;
        
        private string id56_Wavelength;
        
        private string id44_FlowCellInletVolume;
        
        private string id28_Lamp;
        
        /// <summary>
        /// The element name under the root whose content Read17 reads into an ErrorDetailData.
        /// </summary>
        private string id46_ErrorDetail;
        
        /// <summary>
        /// The xsi:type name that Read8 checks. Components items themselves are named Component.
        /// </summary>
        private string id66_SystemCheckComponent;
        
        private string id20_AnalysisStatus;
        
        private string id67_Name;
        
        private string id51_ErrorCode;
        
        /// <summary>
        /// The wrapper element whose MethodWavelengthSetting2D children are appended to
        /// StatusData.WavelengthSetting2DList.
        /// </summary>
        private string id32_WavelengthSetting2DList;
        
        private string id8_SystemIsReadyForRun;
        
        private string id54_ChromatogramType;
        
        private string id62_CurrentStep;
        
        private string id12_KeyLock;
        
        private string id13_SystemCheckRunState;
        
        /// <summary>
        /// The namespace string compared on every element match and every xsi:type check in this
        /// class. A child whose NamespaceURI is a different instance fails every branch and ends at
        /// UnknownNode.
        /// </summary>
        private string id2_Item;
        
        private string id45_FlowCellOutletVolume;
        
        /// <summary>
        /// The wrapper element whose Component children Read9 collects into an array.
        /// </summary>
        private string id64_Components;
        
        private string id9_IsBusy;
        
        private string id57_FromWavelength;
        
        /// <summary>
        /// The wrapper element whose double children are appended to StatusData.Signal2DList.
        /// </summary>
        private string id34_Signal2DList;
        
        private string id36_ReferenceSignal;
        
        private string id61_UseReference;
        
        /// <summary>
        /// Used both as the child element name in Read18 and as the xsi:type name checked in
        /// Read10_SystemCheckProgress.
        /// </summary>
        private string id15_SystemCheckProgress;
        
        private string id22_Event;
        
        private string id7_ErrorState;
        
        private string id5_ReadyState;
        
        private string id53_ErrorModuleID;
        
        /// <summary>
        /// Returns the StatusData read from the root element, typed as object, or null when the
        /// reader is not on an element. The root is read as nullable, so a root with xsi:nil="true"
        /// also yields null. A root with another name or namespace throws.
        /// </summary>
        public object Read19_PDAStatus() {
            object o = null;
            // Moves past whitespace, comments, processing instructions and the XML declaration so
            // the check below sees the first content node. At the end of input, NodeType is None.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // The reference comparison works because LocalName and NamespaceURI come from the
                // NameTable that InitIDs filled. A separately built string with the same text
                // would not match.
                if (((object)(Reader.LocalName) == (object)(this.id1_PDAStatus) 
                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    // Passes true for both flags, so xsi:nil on the root returns null and any
                    // xsi:type on it must name StatusData.
                    o = this.Read18_StatusData(true, true);
                }
                else {
                    // An element with any other name, for example a root named StatusData, throws
                    // here instead of being skipped.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // Non-element content, such as the end of input, is handed to UnknownNode with the
                // expected name. o stays null, so null is returned.
                UnknownNode(null, @":PDAStatus");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one StatusData from the current element. isNullable lets xsi:nil produce null.
        /// checkType makes an xsi:type, if present, be checked against StatusData. Children may
        /// appear in any order. Each of the forty scalar children is taken at most once. The two
        /// list children append items every time they occur. On return, the element's end tag has
        /// been consumed.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.PDA.StatusData Read18_StatusData(bool isNullable, bool checkType) {
            // Read while the reader is still on the start tag. It is null when checkType is false
            // or when the element carries no xsi:type attribute.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull reports xsi:nil="true" and consumes the element in that case, so the
                // nil path below returns without touching the reader again.
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                // A type is accepted only when both its name and its namespace are the same
                // instances as StatusData's. Any other xsi:type, including a derived one, throws
                // rather than being mapped.
                if (((object)(xsiType.Name) != (object)(this.id3_StatusData) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // The type check above runs first, so a nil element that also carries a wrong xsi:type
            // still throws.
            if (isNull) {
                return null;
            }
            // Properties whose elements do not appear in the XML keep whatever values this
            // constructor gives them.
            global::Calvetix.BELRARO.CBM20A.PDA.StatusData o = new global::Calvetix.BELRARO.CBM20A.PDA.StatusData();
            // If the constructor leaves either list null, it is created here. A document with no
            // list elements therefore still produces empty lists rather than null ones.
            if ((o.WavelengthSetting2DList == null)) {
                o.WavelengthSetting2DList = new System.Collections.Generic.List<MethodWavelengthSetting2D>();
            }
            global::System.Collections.Generic.List<MethodWavelengthSetting2D> a_4 = o.WavelengthSetting2DList;
            if ((o.Signal2DList == null)) {
                o.Signal2DList = new System.Collections.Generic.List<double>();
            }
            global::System.Collections.Generic.List<double> a_53 = o.Signal2DList;
            // One flag per scalar child, indexed by the child's position in the expected-name
            // list. Indices 0 to 27 and 30 to 41 are set below, and the two list branches use no
            // flag. A second occurrence of a flagged element no longer matches its own branch and
            // falls through to UnknownNode, so the first value wins.
            bool[] paramsRead = new bool[42];
            // Walks every attribute on the start tag. Any attribute that is not a namespace
            // declaration is handed to UnknownNode together with the object being built.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            // Returns the reader from the last attribute to the element node, which IsEmptyElement
            // and ReadStartElement both need.
            Reader.MoveToElement();
            // A self-closing root gives an object holding only constructor defaults and the two
            // lists. Skip consumes the tag so the caller continues after it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then skips whitespace and comments, so the
            // loop starts on the first child or on the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Iteration count and a snapshot of the base class's read counter. CheckReaderCount
            // receives both at the end of each pass so the base class can notice a pass that
            // consumed nothing.
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            // Ends at this element's end tag, or when the input runs out and NodeType becomes
            // None.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Each branch tests its flag first, then the name and namespace. The names are
                    // distinct, so at most one branch can match a given child. Their order affects
                    // only how many comparisons run, not the result.
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id4_ConnectionState) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // ReadElementString returns the element's text and moves past its end tag.
                        // The text must equal one of the four names in
                        // Read1_EDeviceConnectionStates exactly, or that method throws.
                        o.ConnectionState = this.Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id5_ReadyState) 
                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                            // Converted by Read2_EDeviceReadyStates, which accepts exactly
                            // eUnknown, eReady and eNotReady.
                            o.ReadyState = this.Read2_EDeviceReadyStates(Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else {
                            if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(this.id6_RunState) 
                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                // Converted by Read3_EDeviceRunStates. Text outside its seven
                                // names throws and stops the whole read.
                                o.RunState = this.Read3_EDeviceRunStates(Reader.ReadElementString());
                                paramsRead[2] = true;
                            }
                            else {
                                if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(this.id7_ErrorState) 
                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                    o.ErrorState = this.Read4_EDeviceErrorStates(Reader.ReadElementString());
                                    paramsRead[3] = true;
                                }
                                else {
                                    if ((!paramsRead[4] && ((object)(Reader.LocalName) == (object)(this.id8_SystemIsReadyForRun) 
                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                        // XmlConvert.ToBoolean accepts true, false, 1 and 0 after
                                        // trimming whitespace. Text such as True or yes throws
                                        // FormatException.
                                        o.SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        if ((!paramsRead[5] && ((object)(Reader.LocalName) == (object)(this.id9_IsBusy) 
                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                            o.IsBusy = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                            paramsRead[5] = true;
                                        }
                                        else {
                                            if ((!paramsRead[6] && ((object)(Reader.LocalName) == (object)(this.id10_IsReady) 
                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                o.IsReady = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                paramsRead[6] = true;
                                            }
                                            else {
                                                if ((!paramsRead[7] && ((object)(Reader.LocalName) == (object)(this.id11_IsError) 
                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                    o.IsError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                    paramsRead[7] = true;
                                                }
                                                else {
                                                    if ((!paramsRead[8] && ((object)(Reader.LocalName) == (object)(this.id12_KeyLock) 
                                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                        o.KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                        paramsRead[8] = true;
                                                    }
                                                    else {
                                                        if ((!paramsRead[9] && ((object)(Reader.LocalName) == (object)(this.id13_SystemCheckRunState) 
                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                            // Read7_EnumSystemCheckState accepts only Idle,
                                                            // Running, Stopping and Error, with exact case.
                                                            o.SystemCheckRunState = this.Read7_EnumSystemCheckState(Reader.ReadElementString());
                                                            paramsRead[9] = true;
                                                        }
                                                        else {
                                                            if ((!paramsRead[10] && ((object)(Reader.LocalName) == (object)(this.id14_SystemCheckTimeTable) 
                                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                // Read with isNullable false, so xsi:nil on this
                                                                // child does not produce null. An xsi:type other
                                                                // than SystemCheckTimeTable throws inside Read9.
                                                                o.SystemCheckTimeTable = this.Read9_SystemCheckTimeTable(false, true);
                                                                paramsRead[10] = true;
                                                            }
                                                            else {
                                                                if ((!paramsRead[11] && ((object)(Reader.LocalName) == (object)(this.id15_SystemCheckProgress) 
                                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                    // Also read with isNullable false. The element name
                                                                    // and the expected xsi:type name are the same
                                                                    // string, held in id15_SystemCheckProgress.
                                                                    o.SystemCheckProgress = this.Read10_SystemCheckProgress(false, true);
                                                                    paramsRead[11] = true;
                                                                }
                                                                else {
                                                                    if ((!paramsRead[12] && ((object)(Reader.LocalName) == (object)(this.id16_SystemCheckLastResult) 
                                                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                        // Stored as raw text with no conversion. An empty
                                                                        // element yields an empty string, not null.
                                                                        o.SystemCheckLastResult = Reader.ReadElementString();
                                                                        paramsRead[12] = true;
                                                                    }
                                                                    else {
                                                                        if ((!paramsRead[13] && ((object)(Reader.LocalName) == (object)(this.id17_SystemCheckLastDateChecked) 
                                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                            // Kept exactly as the text in the XML. Nothing in
                                                                            // this class parses it.
                                                                            o.SystemCheckLastDateChecked = Reader.ReadElementString();
                                                                            paramsRead[13] = true;
                                                                        }
                                                                        else {
                                                                            if ((!paramsRead[14] && ((object)(Reader.LocalName) == (object)(this.id18_ActionStatus) 
                                                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                // XmlConvert.ToInt32 reads integer text using the
                                                                                // invariant culture. A value of 2147483648 is
                                                                                // outside Int32 and throws OverflowException. Empty
                                                                                // text throws FormatException.
                                                                                o.ActionStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                paramsRead[14] = true;
                                                                            }
                                                                            else {
                                                                                if ((!paramsRead[15] && ((object)(Reader.LocalName) == (object)(this.id19_CautionStatus) 
                                                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                    o.CautionStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                    paramsRead[15] = true;
                                                                                }
                                                                                else {
                                                                                    if ((!paramsRead[16] && ((object)(Reader.LocalName) == (object)(this.id20_AnalysisStatus) 
                                                                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                        o.AnalysisStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                        paramsRead[16] = true;
                                                                                    }
                                                                                    else {
                                                                                        if ((!paramsRead[17] && ((object)(Reader.LocalName) == (object)(this.id21_LightStatus) 
                                                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                            o.LightStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                            paramsRead[17] = true;
                                                                                        }
                                                                                        else {
                                                                                            if ((!paramsRead[18] && ((object)(Reader.LocalName) == (object)(this.id22_Event) 
                                                                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                o.Event = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                paramsRead[18] = true;
                                                                                            }
                                                                                            else {
                                                                                                if ((!paramsRead[19] && ((object)(Reader.LocalName) == (object)(this.id23_RunTime) 
                                                                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                    o.RunTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                    paramsRead[19] = true;
                                                                                                }
                                                                                                else {
                                                                                                    if ((!paramsRead[20] && ((object)(Reader.LocalName) == (object)(this.id24_CellTemperature_Actual) 
                                                                                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                        o.CellTemperature_Actual = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                        paramsRead[20] = true;
                                                                                                    }
                                                                                                    else {
                                                                                                        if ((!paramsRead[21] && ((object)(Reader.LocalName) == (object)(this.id25_StopTime) 
                                                                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                            o.StopTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                            paramsRead[21] = true;
                                                                                                        }
                                                                                                        else {
                                                                                                            if ((!paramsRead[22] && ((object)(Reader.LocalName) == (object)(this.id26_CellTemperature) 
                                                                                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                // Read independently of CellTemperature_Actual
                                                                                                                // above. Nothing here relates or checks the two
                                                                                                                // values.
                                                                                                                o.CellTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                                paramsRead[22] = true;
                                                                                                            }
                                                                                                            else {
                                                                                                                if ((!paramsRead[23] && ((object)(Reader.LocalName) == (object)(this.id27_UseTemperatureControl) 
                                                                                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                    o.UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                    paramsRead[23] = true;
                                                                                                                }
                                                                                                                else {
                                                                                                                    if ((!paramsRead[24] && ((object)(Reader.LocalName) == (object)(this.id28_Lamp) 
                                                                                                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                        // Read as an Int32 like the status counters above.
                                                                                                                        // Empty or non-numeric text throws FormatException.
                                                                                                                        o.Lamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                                        paramsRead[24] = true;
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        if ((!paramsRead[25] && ((object)(Reader.LocalName) == (object)(this.id29_Acquire3D) 
                                                                                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                            o.Acquire3D = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                            paramsRead[25] = true;
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            if ((!paramsRead[26] && ((object)(Reader.LocalName) == (object)(this.id30_FromWavelength3D) 
                                                                                                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                // FromWavelength3D and ToWavelength3D are read
                                                                                                                                // independently. Nothing here checks that one is
                                                                                                                                // smaller than the other.
                                                                                                                                o.FromWavelength3D = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                                                paramsRead[26] = true;
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if ((!paramsRead[27] && ((object)(Reader.LocalName) == (object)(this.id31_ToWavelength3D) 
                                                                                                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                    o.ToWavelength3D = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                                                    paramsRead[27] = true;
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    // No flag guards this branch, so every
                                                                                                                                    // WavelengthSetting2DList element is read and its
                                                                                                                                    // items are appended to the same list. For example,
                                                                                                                                    // wrappers with 2 and then 3 items give a list of 5.
                                                                                                                                    if (((object)(Reader.LocalName) == (object)(this.id32_WavelengthSetting2DList) 
                                                                                                                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                                                                                        // With xsi:nil="true", ReadNull consumes the wrapper
                                                                                                                                        // and the list built earlier stays as it was; it is
                                                                                                                                        // not set to null.
                                                                                                                                        if (!ReadNull()) {
                                                                                                                                            if ((o.WavelengthSetting2DList == null)) {
                                                                                                                                                o.WavelengthSetting2DList = new System.Collections.Generic.List<MethodWavelengthSetting2D>();
                                                                                                                                            }
                                                                                                                                            global::System.Collections.Generic.List<MethodWavelengthSetting2D> a_4_0 = o.WavelengthSetting2DList;
                                                                                                                                            // An empty wrapper adds nothing, but it must still
                                                                                                                                            // be consumed so that the outer loop moves on.
                                                                                                                                            if ((Reader.IsEmptyElement)) {
                                                                                                                                                Reader.Skip();
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                Reader.ReadStartElement();
                                                                                                                                                Reader.MoveToContent();
                                                                                                                                                int whileIterations0 = 0;
                                                                                                                                                int readerCount0 = base.ReaderCount;
                                                                                                                                                // The inner loop runs over the wrapper's children
                                                                                                                                                // and ends at the wrapper's end tag, which the
                                                                                                                                                // ReadEndElement below consumes.
                                                                                                                                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                                                                                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                                                                                                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                                                                                                                        // Only MethodWavelengthSetting2D children become
                                                                                                                                                        // list items. Any other element or non-element node
                                                                                                                                                        // goes to UnknownNode and adds nothing.
                                                                                                                                                        if (((object)(Reader.LocalName) == (object)(this.id33_MethodWavelengthSetting2D) 
                                                                                                                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                                                                                                            if ((a_4_0 == null)) {
                                                                                                                                                                Reader.Skip();
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                // Items are read as nullable, so an item with
                                                                                                                                                                // xsi:nil="true" appends a null entry instead of
                                                                                                                                                                // being left out.
                                                                                                                                                                a_4_0.Add(this.Read13_MethodWavelengthSetting2D(true, true));
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            UnknownNode(null, @":MethodWavelengthSetting2D");
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                    else {
                                                                                                                                                        UnknownNode(null, @":MethodWavelengthSetting2D");
                                                                                                                                                    }
                                                                                                                                                    Reader.MoveToContent();
                                                                                                                                                    // Each loop has its own counters, so the progress
                                                                                                                                                    // check for the inner loop is independent of the
                                                                                                                                                    // outer one.
                                                                                                                                                    CheckReaderCount(ref whileIterations0, ref readerCount0);
                                                                                                                                                }
                                                                                                                                                // Consumes the wrapper's end tag, leaving the outer
                                                                                                                                                // loop positioned on the next sibling.
                                                                                                                                                ReadEndElement();
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        // Like WavelengthSetting2DList, Signal2DList has no
                                                                                                                                        // flag, and each occurrence appends to the same
                                                                                                                                        // list.
                                                                                                                                        if (((object)(Reader.LocalName) == (object)(this.id34_Signal2DList) 
                                                                                                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                                                                                            // A nil Signal2DList leaves the list unchanged,
                                                                                                                                            // including any values appended by earlier wrappers.
                                                                                                                                            if (!ReadNull()) {
                                                                                                                                                if ((o.Signal2DList == null)) {
                                                                                                                                                    o.Signal2DList = new System.Collections.Generic.List<double>();
                                                                                                                                                }
                                                                                                                                                global::System.Collections.Generic.List<double> a_53_0 = o.Signal2DList;
                                                                                                                                                // A self-closing wrapper contributes no values and
                                                                                                                                                // is only skipped.
                                                                                                                                                if ((Reader.IsEmptyElement)) {
                                                                                                                                                    Reader.Skip();
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    Reader.ReadStartElement();
                                                                                                                                                    Reader.MoveToContent();
                                                                                                                                                    int whileIterations1 = 0;
                                                                                                                                                    int readerCount1 = base.ReaderCount;
                                                                                                                                                    while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                                                                                                                && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                                                                                                                        if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                                                                                                                            if (((object)(Reader.LocalName) == (object)(this.id35_double) 
                                                                                                                                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                                                                                                                a_53_0.Add(System.Xml.XmlConvert.ToDouble(Reader.ReadElementString()));
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                // An element with another name inside the wrapper is
                                                                                                                                                                // not turned into a number. It goes to UnknownNode
                                                                                                                                                                // with double as the expected name.
                                                                                                                                                                UnknownNode(null, @":double");
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            UnknownNode(null, @":double");
                                                                                                                                                        }
                                                                                                                                                        Reader.MoveToContent();
                                                                                                                                                        CheckReaderCount(ref whileIterations1, ref readerCount1);
                                                                                                                                                    }
                                                                                                                                                    // Consumes the Signal2DList end tag before control
                                                                                                                                                    // returns to the outer child loop.
                                                                                                                                                    ReadEndElement();
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            // The flag index jumps from 27 to 30 because
                                                                                                                                            // positions 28 and 29 in the element list belong to
                                                                                                                                            // the two list elements, which do not use flags.
                                                                                                                                            if ((!paramsRead[30] && ((object)(Reader.LocalName) == (object)(this.id36_ReferenceSignal) 
                                                                                                                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                o.ReferenceSignal = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                                                                paramsRead[30] = true;
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                if ((!paramsRead[31] && ((object)(Reader.LocalName) == (object)(this.id37_D2LampOperatingTime) 
                                                                                                                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                    // Operating times are parsed as Int32 here. A value
                                                                                                                                                    // beyond the Int32 range throws OverflowException.
                                                                                                                                                    o.D2LampOperatingTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                                                                    paramsRead[31] = true;
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    if ((!paramsRead[32] && ((object)(Reader.LocalName) == (object)(this.id38_WLampOperatingTime) 
                                                                                                                                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                        o.WLampOperatingTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                                                                        paramsRead[32] = true;
                                                                                                                                                    }
                                                                                                                                                    else {
                                                                                                                                                        if ((!paramsRead[33] && ((object)(Reader.LocalName) == (object)(this.id39_FlowCellType) 
                                                                                                                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                            // Stored as raw text, as are FlowCellID and the
                                                                                                                                                            // other string properties. An empty element gives an
                                                                                                                                                            // empty string.
                                                                                                                                                            o.FlowCellType = Reader.ReadElementString();
                                                                                                                                                            paramsRead[33] = true;
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            if ((!paramsRead[34] && ((object)(Reader.LocalName) == (object)(this.id40_FlowCellID) 
                                                                                                                                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                o.FlowCellID = Reader.ReadElementString();
                                                                                                                                                                paramsRead[34] = true;
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                if ((!paramsRead[35] && ((object)(Reader.LocalName) == (object)(this.id41_FlowCellFunction) 
                                                                                                                                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                    // FlowCellFunction is stored as a plain integer, not
                                                                                                                                                                    // converted through an enum switch like the state
                                                                                                                                                                    // values.
                                                                                                                                                                    o.FlowCellFunction = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                                                                                                                                                    paramsRead[35] = true;
                                                                                                                                                                }
                                                                                                                                                                else {
                                                                                                                                                                    if ((!paramsRead[36] && ((object)(Reader.LocalName) == (object)(this.id42_FlowCellOpticalPathLength) 
                                                                                                                                                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                        // The flow-cell geometry values from here to
                                                                                                                                                                        // FlowCellOutletVolume are parsed as
                                                                                                                                                                        // invariant-culture doubles and stored without any
                                                                                                                                                                        // range check.
                                                                                                                                                                        o.FlowCellOpticalPathLength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                                                                                        paramsRead[36] = true;
                                                                                                                                                                    }
                                                                                                                                                                    else {
                                                                                                                                                                        if ((!paramsRead[37] && ((object)(Reader.LocalName) == (object)(this.id43_FlowCellVolume) 
                                                                                                                                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                            o.FlowCellVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                                                                                            paramsRead[37] = true;
                                                                                                                                                                        }
                                                                                                                                                                        else {
                                                                                                                                                                            if ((!paramsRead[38] && ((object)(Reader.LocalName) == (object)(this.id44_FlowCellInletVolume) 
                                                                                                                                                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                o.FlowCellInletVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                                                                                                paramsRead[38] = true;
                                                                                                                                                                            }
                                                                                                                                                                            else {
                                                                                                                                                                                if ((!paramsRead[39] && ((object)(Reader.LocalName) == (object)(this.id45_FlowCellOutletVolume) 
                                                                                                                                                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                    o.FlowCellOutletVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                                                                                                                                                                    paramsRead[39] = true;
                                                                                                                                                                                }
                                                                                                                                                                                else {
                                                                                                                                                                                    if ((!paramsRead[40] && ((object)(Reader.LocalName) == (object)(this.id46_ErrorDetail) 
                                                                                                                                                                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                        // Read17 fills an ErrorDetailData from this child.
                                                                                                                                                                                        // isNullable is false, so xsi:nil does not yield
                                                                                                                                                                                        // null. An xsi:type, if given, must be
                                                                                                                                                                                        // ErrorDetailData, not ErrorDetail.
                                                                                                                                                                                        o.ErrorDetail = this.Read17_ErrorDetailData(false, true);
                                                                                                                                                                                        paramsRead[40] = true;
                                                                                                                                                                                    }
                                                                                                                                                                                    else {
                                                                                                                                                                                        if ((!paramsRead[41] && ((object)(Reader.LocalName) == (object)(this.id47_RunHasBeenStarted) 
                                                                                                                                                                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                                                                                                                                                            // The last scalar flag, index 41. Together with the
                                                                                                                                                                                            // two list elements, this accounts for all 42 names
                                                                                                                                                                                            // in the expected list below.
                                                                                                                                                                                            o.RunHasBeenStarted = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                                                                                                                                                            paramsRead[41] = true;
                                                                                                                                                                                        }
                                                                                                                                                                                        else {
                                                                                                                                                                                            // Reached for an unexpected element name, a wrong
                                                                                                                                                                                            // namespace, or a repeat of an already-read scalar.
                                                                                                                                                                                            // The string lists the names that were expected.
                                                                                                                                                                                            UnknownNode(((object)(o)), @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :SystemCheckRunState, :SystemCheckTimeTable, :SystemCheckProgress, :SystemCheckLastResult, :SystemCheckLastDateChecked, :ActionStatus, :CautionStatus, :AnalysisStatus, :LightStatus, :Event, :RunTime, :CellTemperature_Actual, :StopTime, :CellTemperature, :UseTemperatureControl, :Lamp, :Acquire3D, :FromWavelength3D, :ToWavelength3D, :WavelengthSetting2DList, :Signal2DList, :ReferenceSignal, :D2LampOperatingTime, :WLampOperatingTime, :FlowCellType, :FlowCellID, :FlowCellFunction, :FlowCellOpticalPathLength, :FlowCellVolume, :FlowCellInletVolume, :FlowCellOutletVolume, :ErrorDetail, :RunHasBeenStarted");
                                                                                                                                                                                        }
                                                                                                                                                                                    }
                                                                                                                                                                                }
                                                                                                                                                                            }
                                                                                                                                                                        }
                                                                                                                                                                    }
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Text, CDATA and other non-element nodes between children are handled in the
                    // same way as an unknown element.
                    UnknownNode(((object)(o)), @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :SystemCheckRunState, :SystemCheckTimeTable, :SystemCheckProgress, :SystemCheckLastResult, :SystemCheckLastDateChecked, :ActionStatus, :CautionStatus, :AnalysisStatus, :LightStatus, :Event, :RunTime, :CellTemperature_Actual, :StopTime, :CellTemperature, :UseTemperatureControl, :Lamp, :Acquire3D, :FromWavelength3D, :ToWavelength3D, :WavelengthSetting2DList, :Signal2DList, :ReferenceSignal, :D2LampOperatingTime, :WLampOperatingTime, :FlowCellType, :FlowCellID, :FlowCellFunction, :FlowCellOpticalPathLength, :FlowCellVolume, :FlowCellInletVolume, :FlowCellOutletVolume, :ErrorDetail, :RunHasBeenStarted");
                }
                // Skips whitespace and comments after the child, so the loop condition sees the
                // next element or the end tag.
                Reader.MoveToContent();
                // Called once per pass. A pass that neither read a child nor let UnknownNode move
                // the reader is what this check is there to catch.
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the end tag of the StatusData element, so the caller continues after it.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an ErrorDetailData from the current element, following the same steps as Read18:
        /// an optional xsi:nil check, an xsi:type check, attributes handed to UnknownNode, and then
        /// children in any order. Each of its five children is taken at most once.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData Read17_ErrorDetailData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id48_ErrorDetailData) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData o = new global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData();
            // Five flags, one per child, in the order ModuleType, Port, ErrorCode,
            // SenderComponentID, ErrorModuleID.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty ErrorDetail element gives an object holding only constructor defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id49_ModuleType) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // The nested ErrorModuleType enum is converted by Read14. Text outside its
                        // eighteen names throws.
                        o.ModuleType = this.Read14_ErrorModuleType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id50_Port) 
                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                            // Read15 accepts only the single letters A, B, C and D.
                            o.Port = this.Read15_EnumModulePort(Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else {
                            if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(this.id51_ErrorCode) 
                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                // ErrorCode is a plain Int32 with no mapping to names.
                                o.ErrorCode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                paramsRead[2] = true;
                            }
                            else {
                                if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(this.id52_SenderComponentID) 
                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                    // Read16 maps the text to EnumComponentID. Its names are
                                    // upper-case, so casing must match exactly.
                                    o.SenderComponentID = this.Read16_EnumComponentID(Reader.ReadElementString());
                                    paramsRead[3] = true;
                                }
                                else {
                                    if ((!paramsRead[4] && ((object)(Reader.LocalName) == (object)(this.id53_ErrorModuleID) 
                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                        // XmlConvert.ToByte limits the value to the range 0 to
                                        // 255. Text of 256 or -1 throws OverflowException instead
                                        // of wrapping.
                                        o.ErrorModuleID = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        // A repeated child or an unknown name lands here, so a
                                        // second ModuleType leaves the first value in place.
                                        UnknownNode(((object)(o)), @":ModuleType, :Port, :ErrorCode, :SenderComponentID, :ErrorModuleID");
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Non-element content inside ErrorDetail is passed on with the same list of
                    // expected names.
                    UnknownNode(((object)(o)), @":ModuleType, :Port, :ErrorCode, :SenderComponentID, :ErrorModuleID");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the ErrorDetail end tag and returns to Read18's child loop.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps the exact text of a SenderComponentID element to EnumComponentID. Matching is
        /// case-sensitive with no trimming, so pda or PDA padded with spaces throws through
        /// CreateUnknownConstantException, which reports the text and the target type.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read16_EnumComponentID(string s) {
            switch (s) {
                case @"SYSCON":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case @"ISO":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case @"BGE":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case @"TGE":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case @"LPGE":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case @"UV":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case @"RF":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case @"AD":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case @"SUBCON":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case @"PDA":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }
        
        /// <summary>
        /// Accepts exactly one of four single-letter names. Lower-case letters or empty text fall
        /// to the default and throw.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort Read15_EnumModulePort(string s) {
            switch (s) {
                case @"A":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.A;
                case @"B":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.B;
                case @"C":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.C;
                case @"D":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.D;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort));
            }
        }
        
        /// <summary>
        /// A separate switch from Read16, so similar text maps to different enums depending on the
        /// element: PDA here gives ErrorModuleType.PDA. Case matters too, so Oven is accepted here
        /// while only OVEN is accepted in Read16.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType Read14_ErrorModuleType(string s) {
            switch (s) {
                case @"Unknown":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.Unknown;
                case @"NoError":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.NoError;
                case @"SystemController":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.SystemController;
                case @"PumpA":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PumpA;
                case @"PumpB":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PumpB;
                case @"PumpC":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PumpC;
                case @"PumpD":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PumpD;
                case @"Autosampler":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.Autosampler;
                case @"Oven":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.Oven;
                case @"DetectorA":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.DetectorA;
                case @"DetectorB":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.DetectorB;
                case @"FractionCollector":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.FractionCollector;
                case @"SubControllerA":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.SubControllerA;
                case @"SubControllerB":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.SubControllerB;
                case @"PDA":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PDA;
                case @"OvenB":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.OvenB;
                case @"OvenC":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.OvenC;
                case @"OvenD":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.OvenD;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType));
            }
        }
        
        /// <summary>
        /// Reads one item of WavelengthSetting2DList. Read18 calls it with both flags true, so a
        /// nil item returns null and an xsi:type must name MethodWavelengthSetting2D. Children may
        /// come in any order, and each of the eight is taken at most once.
        /// </summary>
        private MethodWavelengthSetting2D Read13_MethodWavelengthSetting2D(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id33_MethodWavelengthSetting2D) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            MethodWavelengthSetting2D o = new MethodWavelengthSetting2D();
            // Eight flags, in the order ChromatogramType, ChannelNumber, Wavelength,
            // FromWavelength, ToWavelength, Bandwidth, Acquire, UseReference.
            bool[] paramsRead = new bool[8];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing item is still added to the list by the caller, with constructor
            // defaults only.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id54_ChromatogramType) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Converted by Read11, which accepts only Absorbance, MaxPlot and Average.
                        o.ChromatogramType = this.Read11_EnumChromatogramType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id55_ChannelNumber) 
                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                            // ChannelNumber is taken as given. Nothing here checks it against the
                            // item's position in the list or for duplicates.
                            o.ChannelNumber = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else {
                            if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(this.id56_Wavelength) 
                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                // The wavelength values and Bandwidth are parsed as
                                // invariant-culture doubles. Nothing checks that FromWavelength is
                                // not above ToWavelength.
                                o.Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                paramsRead[2] = true;
                            }
                            else {
                                if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(this.id57_FromWavelength) 
                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                    o.FromWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                    paramsRead[3] = true;
                                }
                                else {
                                    if ((!paramsRead[4] && ((object)(Reader.LocalName) == (object)(this.id58_ToWavelength) 
                                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                        o.ToWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                        paramsRead[4] = true;
                                    }
                                    else {
                                        if ((!paramsRead[5] && ((object)(Reader.LocalName) == (object)(this.id59_Bandwidth) 
                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                            o.Bandwidth = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                            paramsRead[5] = true;
                                        }
                                        else {
                                            if ((!paramsRead[6] && ((object)(Reader.LocalName) == (object)(this.id60_Acquire) 
                                                        && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                // Acquire and UseReference use XmlConvert.ToBoolean,
                                                // so 1 and 0 are accepted as well as true and false.
                                                o.Acquire = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                paramsRead[6] = true;
                                            }
                                            else {
                                                if ((!paramsRead[7] && ((object)(Reader.LocalName) == (object)(this.id61_UseReference) 
                                                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                                                    o.UseReference = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                                                    paramsRead[7] = true;
                                                }
                                                else {
                                                    // An unknown name, a repeat, or a name in the wrong
                                                    // namespace inside an item is handed to UnknownNode
                                                    // with the item as context.
                                                    UnknownNode(((object)(o)), @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :Acquire, :UseReference");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":ChromatogramType, :ChannelNumber, :Wavelength, :FromWavelength, :ToWavelength, :Bandwidth, :Acquire, :UseReference");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Converts chromatogram-type text into the enum from the MethodData namespace. Matching is
        /// exact and case-sensitive, and any other text throws.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType Read11_EnumChromatogramType(string s) {
            switch (s) {
                case @"Absorbance":
                    return Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.Absorbance;
                case @"MaxPlot":
                    return Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.MaxPlot;
                case @"Average":
                    return Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.Average;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType));
            }
        }
        
        /// <summary>
        /// Reads a SystemCheckProgress from the current element. It has two integer children, each
        /// taken at most once. Read18 calls it with isNullable false, so a nil attribute does not
        /// give null along that path.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress Read10_SystemCheckProgress(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id15_SystemCheckProgress) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress o = new global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress();
            // Flag 0 is for CurrentStep and flag 1 for CurrentElapsed.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id62_CurrentStep) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Both values are parsed with XmlConvert.ToInt32. Empty text throws
                        // FormatException, and values beyond the Int32 range throw
                        // OverflowException.
                        o.CurrentStep = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id63_CurrentElapsed) 
                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                            o.CurrentElapsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else {
                            // A second CurrentStep or CurrentElapsed reaches this branch, so the
                            // first value is kept.
                            UnknownNode(((object)(o)), @":CurrentStep, :CurrentElapsed");
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":CurrentStep, :CurrentElapsed");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a SystemCheckTimeTable from the current element. Unlike the other object readers,
        /// it uses no flags. Every Components child is processed, and each one replaces
        /// o.Components, so with two Components elements only the array from the last one survives.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable Read9_SystemCheckTimeTable(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id14_SystemCheckTimeTable) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // If no Components child appears, Components keeps whatever the constructor sets.
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable o = new global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(Reader.LocalName) == (object)(this.id64_Components) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // A Components element with xsi:nil="true" is consumed and leaves
                        // o.Components unchanged.
                        if (!ReadNull()) {
                            // The working array and its fill count start fresh for each Components
                            // element, which is why a later wrapper replaces rather than extends
                            // the earlier result.
                            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[] a_0_0 = null;
                            int ca_0_0 = 0;
                            // An empty Components element skips straight to ShrinkArray with a
                            // null array and a count of 0.
                            if ((Reader.IsEmptyElement)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations0 = 0;
                                int readerCount0 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(this.id65_Component) 
                                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            // EnsureArrayIndex returns an array with room at index
                                            // ca_0_0. When the array is full, it returns a larger
                                            // copy, so the result must be assigned back before the
                                            // store below.
                                            a_0_0 = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[])(EnsureArrayIndex(a_0_0, ca_0_0, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent))));
                                            // Items are read as nullable, so a Component with
                                            // xsi:nil="true" stores a null in its slot and still
                                            // advances the count.
                                            a_0_0[ca_0_0++] = this.Read8_SystemCheckComponent(true, true);
                                        }
                                        else {
                                            // Children with any other name inside Components are
                                            // handed to UnknownNode and take up no array slot.
                                            UnknownNode(null, @":Component");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":Component");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations0, ref readerCount0);
                                }
                                ReadEndElement();
                            }
                            // ShrinkArray trims the working array to the ca_0_0 items read; for
                            // example, three Component children give an array of length 3. Because
                            // isNullable is false, a wrapper with no children gives an empty array
                            // rather than null.
                            o.Components = ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[])(ShrinkArray(a_0_0, ca_0_0, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent), false)));
                        }
                    }
                    else {
                        // Children other than Components, including text, go to UnknownNode. This
                        // branch and the one below report the same expected name.
                        UnknownNode(((object)(o)), @":Components");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Components");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one Component item into a SystemCheckComponent. The element is named Component,
        /// but an xsi:type must name SystemCheckComponent. Its two children may come in either
        /// order, and each is taken at most once.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent Read8_SystemCheckComponent(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(this.id66_SystemCheckComponent) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent o = new global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing Component still fills a slot in the caller's array, holding only
            // constructor defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id67_Name) 
                                && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Name is kept as raw text, and an empty element gives an empty string.
                        o.Name = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id68_EstimatedTime) 
                                    && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                            // EstimatedTime is parsed as an Int32. Text with a fractional part,
                            // such as 1.5, throws FormatException.
                            o.EstimatedTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else {
                            // A repeated Name or EstimatedTime ends here, so the first value is
                            // kept.
                            UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Converts system-check state text to EnumSystemCheckState. Only the four exact names are
        /// accepted, and anything else throws with the text and type named.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState Read7_EnumSystemCheckState(string s) {
            switch (s) {
                case @"Idle":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState.Idle;
                case @"Running":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState.Running;
                case @"Stopping":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState.Stopping;
                case @"Error":
                    return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState.Error;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState));
            }
        }
        
        /// <summary>
        /// Error-state text must be exactly eUnknown, eError or eNoError, including the leading
        /// lower-case e.
        /// </summary>
        private global::Calvetix.UniversalControl.Types.EDeviceErrorStates Read4_EDeviceErrorStates(string s) {
            switch (s) {
                case @"eUnknown":
                    return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown;
                case @"eError":
                    return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eError;
                case @"eNoError":
                    return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceErrorStates));
            }
        }
        
        /// <summary>
        /// Accepts seven run-state names, each with the eR prefix apart from eUnknown. For example,
        /// eRRun maps to EDeviceRunStates.eRRun, while Run or errun throws.
        /// </summary>
        private global::Calvetix.UniversalControl.Types.EDeviceRunStates Read3_EDeviceRunStates(string s) {
            switch (s) {
                case @"eUnknown":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown;
                case @"eRStandby":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby;
                case @"eRIdle":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle;
                case @"eRPrerun":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun;
                case @"eRInjecting":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting;
                case @"eRRun":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun;
                case @"eRPostrun":
                    return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceRunStates));
            }
        }
        
        /// <summary>
        /// Ready-state text accepts three exact names. Anything else, including empty text, goes to
        /// the default branch and throws.
        /// </summary>
        private global::Calvetix.UniversalControl.Types.EDeviceReadyStates Read2_EDeviceReadyStates(string s) {
            switch (s) {
                case @"eUnknown":
                    return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown;
                case @"eReady":
                    return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady;
                case @"eNotReady":
                    return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceReadyStates));
            }
        }
        
        /// <summary>
        /// Connection-state text accepts four exact names. The first element under the root is
        /// converted here when present.
        /// </summary>
        private global::Calvetix.UniversalControl.Types.EDeviceConnectionStates Read1_EDeviceConnectionStates(string s) {
            switch (s) {
                case @"eNotInitialized":
                    return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized;
                case @"eOnline":
                    return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
                case @"eOffline":
                    return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline;
                case @"eMonitor":
                    return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates));
            }
        }
        
        /// <summary>
        /// Registers nothing. None of the read methods here look up callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds each name to the reader's NameTable and keeps the returned instance. NameTable.Add
        /// returns the existing instance for text already added, so these fields are the same
        /// objects the reader reports as LocalName and NamespaceURI, which the reference
        /// comparisons depend on. It must run against the reader that is then read. If it has not
        /// run, no element matches and Read19 throws on the root.
        /// </summary>
        protected override void InitIDs() {
            // The order of these Add calls does not matter. Each field depends only on its own
            // text.
            this.id19_CautionStatus = Reader.NameTable.Add(@"CautionStatus");
            this.id14_SystemCheckTimeTable = Reader.NameTable.Add(@"SystemCheckTimeTable");
            this.id52_SenderComponentID = Reader.NameTable.Add(@"SenderComponentID");
            this.id38_WLampOperatingTime = Reader.NameTable.Add(@"WLampOperatingTime");
            this.id3_StatusData = Reader.NameTable.Add(@"StatusData");
            this.id40_FlowCellID = Reader.NameTable.Add(@"FlowCellID");
            this.id47_RunHasBeenStarted = Reader.NameTable.Add(@"RunHasBeenStarted");
            this.id10_IsReady = Reader.NameTable.Add(@"IsReady");
            this.id16_SystemCheckLastResult = Reader.NameTable.Add(@"SystemCheckLastResult");
            this.id31_ToWavelength3D = Reader.NameTable.Add(@"ToWavelength3D");
            this.id59_Bandwidth = Reader.NameTable.Add(@"Bandwidth");
            this.id30_FromWavelength3D = Reader.NameTable.Add(@"FromWavelength3D");
            this.id33_MethodWavelengthSetting2D = Reader.NameTable.Add(@"MethodWavelengthSetting2D");
            this.id25_StopTime = Reader.NameTable.Add(@"StopTime");
            this.id1_PDAStatus = Reader.NameTable.Add(@"PDAStatus");
            this.id68_EstimatedTime = Reader.NameTable.Add(@"EstimatedTime");
            this.id49_ModuleType = Reader.NameTable.Add(@"ModuleType");
            this.id11_IsError = Reader.NameTable.Add(@"IsError");
            this.id58_ToWavelength = Reader.NameTable.Add(@"ToWavelength");
            this.id37_D2LampOperatingTime = Reader.NameTable.Add(@"D2LampOperatingTime");
            this.id39_FlowCellType = Reader.NameTable.Add(@"FlowCellType");
            this.id6_RunState = Reader.NameTable.Add(@"RunState");
            this.id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            this.id63_CurrentElapsed = Reader.NameTable.Add(@"CurrentElapsed");
            this.id55_ChannelNumber = Reader.NameTable.Add(@"ChannelNumber");
            this.id23_RunTime = Reader.NameTable.Add(@"RunTime");
            this.id43_FlowCellVolume = Reader.NameTable.Add(@"FlowCellVolume");
            this.id60_Acquire = Reader.NameTable.Add(@"Acquire");
            this.id48_ErrorDetailData = Reader.NameTable.Add(@"ErrorDetailData");
            this.id17_SystemCheckLastDateChecked = Reader.NameTable.Add(@"SystemCheckLastDateChecked");
            this.id24_CellTemperature_Actual = Reader.NameTable.Add(@"CellTemperature_Actual");
            this.id65_Component = Reader.NameTable.Add(@"Component");
            this.id35_double = Reader.NameTable.Add(@"double");
            this.id29_Acquire3D = Reader.NameTable.Add(@"Acquire3D");
            this.id42_FlowCellOpticalPathLength = Reader.NameTable.Add(@"FlowCellOpticalPathLength");
            this.id21_LightStatus = Reader.NameTable.Add(@"LightStatus");
            this.id50_Port = Reader.NameTable.Add(@"Port");
            this.id41_FlowCellFunction = Reader.NameTable.Add(@"FlowCellFunction");
            this.id27_UseTemperatureControl = Reader.NameTable.Add(@"UseTemperatureControl");
            this.id18_ActionStatus = Reader.NameTable.Add(@"ActionStatus");
            this.id26_CellTemperature = Reader.NameTable.Add(@"CellTemperature");
            this.id56_Wavelength = Reader.NameTable.Add(@"Wavelength");
            this.id44_FlowCellInletVolume = Reader.NameTable.Add(@"FlowCellInletVolume");
            this.id28_Lamp = Reader.NameTable.Add(@"Lamp");
            this.id46_ErrorDetail = Reader.NameTable.Add(@"ErrorDetail");
            this.id66_SystemCheckComponent = Reader.NameTable.Add(@"SystemCheckComponent");
            this.id20_AnalysisStatus = Reader.NameTable.Add(@"AnalysisStatus");
            this.id67_Name = Reader.NameTable.Add(@"Name");
            this.id51_ErrorCode = Reader.NameTable.Add(@"ErrorCode");
            this.id32_WavelengthSetting2DList = Reader.NameTable.Add(@"WavelengthSetting2DList");
            this.id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
            this.id54_ChromatogramType = Reader.NameTable.Add(@"ChromatogramType");
            this.id62_CurrentStep = Reader.NameTable.Add(@"CurrentStep");
            this.id12_KeyLock = Reader.NameTable.Add(@"KeyLock");
            this.id13_SystemCheckRunState = Reader.NameTable.Add(@"SystemCheckRunState");
            // This single instance is the namespace that every element match and type check in the
            // class compares against.
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id45_FlowCellOutletVolume = Reader.NameTable.Add(@"FlowCellOutletVolume");
            this.id64_Components = Reader.NameTable.Add(@"Components");
            this.id9_IsBusy = Reader.NameTable.Add(@"IsBusy");
            this.id57_FromWavelength = Reader.NameTable.Add(@"FromWavelength");
            this.id34_Signal2DList = Reader.NameTable.Add(@"Signal2DList");
            this.id36_ReferenceSignal = Reader.NameTable.Add(@"ReferenceSignal");
            this.id61_UseReference = Reader.NameTable.Add(@"UseReference");
            this.id15_SystemCheckProgress = Reader.NameTable.Add(@"SystemCheckProgress");
            this.id22_Event = Reader.NameTable.Add(@"Event");
            this.id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            this.id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
            this.id53_ErrorModuleID = Reader.NameTable.Add(@"ErrorModuleID");
        }
    }
}
