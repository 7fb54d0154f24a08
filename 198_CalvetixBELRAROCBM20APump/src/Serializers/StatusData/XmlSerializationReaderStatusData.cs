/*
 * Turns PumpStatus XML into Calvetix.BELRARO.CBM20A.Pump.StatusData objects and plugs that reader
 * into the XmlSerializer framework. XmlSerializationReaderStatusData adds every expected name to
 * the reader's name table in InitIDs. Read9_PumpStatus then checks the root element and hands it
 * to Read8_StatusData. Read8_StatusData fills the scalar fields and collects each ModuleStatus
 * child through Read7_ModuleStatusData, while four switch helpers turn state text into enum
 * values. StatusDataSerializer and its base XmlSerializer1 pair this reader with a writer class,
 * and XmlSerializerContract exposes them by type and by lookup key.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.StatusData {
    using System.Xml.Serialization;
    
    
    
    /// <summary>
    ///a _reader class for the serializer classes
    /// </summary>
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each idN field holds the string returned by Reader.NameTable.Add in InitIDs. The name
        /// table hands back one shared instance per distinct string, and the reader reports
        /// LocalName and NamespaceURI from that same table. That is why the Read methods can test
        /// names with a reference comparison instead of string equality. A field read before
        /// InitIDs runs is null and matches no node.
        /// </summary>
        private string id27_CompressB_Value;
        private string id28_CompressC_Value;
        private string id40_MixingPercentB;
        private string id3_StatusData;
        private string id36_SolventA_Remaining;
        private string id39_SolventD_Remaining;
        private string id12_PercentC;
        private string id41_MixingPercentC;
        private string id38_SolventC_Remaining;
        private string id35_SolventD_Capacity;
        private string id1_PumpStatus;
        private string id11_PercentB;
        private string id17_MinimumPressureLimit;
        private string id30_TotalDeliveredVolumeL;
        private string id6_RunState;
        private string id4_ConnectionState;
        private string id20_PressureUnit;
        private string id43_PumpOn;
        private string id24_ValvePosition;
        private string id21_ModuleStatus;
        private string id15_CurveC;
        private string id33_SolventB_Capacity;
        /// <summary>
        /// id2_Item is the namespace that every element test and xsi:type test in this class
        /// expects, so all names here are checked against this single value.
        /// </summary>
        private string id2_Item;
        private string id42_MixingPercentD;
        private string id26_CompressA_Value;
        private string id31_TotalDeliveredVolumeR;
        private string id10_Flow;
        private string id25_DegasPressure;
        private string id22_ModuleStatusData;
        private string id23_Pressure;
        private string id16_CurveD;
        private string id8_SystemIsReadyForRun;
        private string id18_MaximumPressureLimit;
        private string id9_KeyLock;
        private string id29_CompressD_Value;
        private string id32_SolventA_Capacity;
        private string id13_PercentD;
        private string id37_SolventB_Remaining;
        private string id34_SolventC_Capacity;
        private string id19_UseCompressibilitySetting;
        private string id14_CurveB;
        private string id7_ErrorState;
        private string id5_ReadyState;
        
        /// <summary>
        /// Entry point for reading one document. MoveToContent skips the XML declaration, comments
        /// and whitespace so the test sees the first real node. Only a PumpStatus element in the
        /// id2_Item namespace is read; another element name throws at once. When no element is
        /// found, the node goes to UnknownNode and the method returns null. The result is typed
        /// object because the serializer's Deserialize path returns object.
        /// </summary>
        public object Read9_PumpStatus() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if ((((object)(Reader.LocalName) == (object)(this.id1_PumpStatus)) 
                            && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    // Both flags are true, so the root may carry xsi:nil, which gives a null
                    // result, and any xsi:type on it must name StatusData.
                    o = this.Read8_StatusData(true, true);
                }
                else {
                    // A wrong root element is fatal rather than skipped, so the caller gets an
                    // exception instead of an empty or null result.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // Non-element content here, such as the end of the input, is passed to UnknownNode
                // with the expected name as a hint, and o stays null.
                UnknownNode(null, ":PumpStatus");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one StatusData from the current element. With checkType set, an xsi:type naming
        /// anything other than StatusData in id2_Item throws. With isNullable set, a true xsi:nil
        /// makes the method return null without reading further. Otherwise the method reports stray
        /// attributes, then walks the child elements in any order until the end tag, filling one
        /// field per recognised element name.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Pump.StatusData Read8_StatusData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull consumes the whole element when xsi:nil is true, so the early return
                // below leaves the reader past this element.
                isNull = this.ReadNull();
            }
            if (((checkType && (!(xsiType == null))) 
                        && ((((object)(xsiType.Name) != (object)(this.id3_StatusData)) 
                        || ((object)(xsiType.Namespace) != (object)(this.id2_Item))))) 
                        && ((((object)(xsiType.Name) != (object)(this.id3_StatusData)) 
                        || ((object)(xsiType.Namespace) != (object)(this.id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.Pump.StatusData o = new Calvetix.BELRARO.CBM20A.Pump.StatusData();
            // a_21_0 and n21 form a growable buffer for ModuleStatus children. n21 counts the
            // filled slots, and the array itself may be longer than that count until ShrinkArray
            // trims it.
            Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData[] a_21_0 = null;
            int n21 = 0;
            // paramsRead remembers which scalar fields have already been filled, so each can be
            // taken only once. Index k belongs to the k-th flagged branch in the loop below, from
            // ConnectionState at 0 to PressureUnit at 16.
            bool[] paramsRead = new bool[18];
            // Attributes are scanned only to report unexpected ones. Namespace declarations are
            // passed over, and no attribute sets a field of StatusData.
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            // MoveToElement returns the reader from the last attribute to the element node, which
            // IsEmptyElement and ReadStartElement need.
            Reader.MoveToElement();
            // A self-closing PumpStatus has no children, so the object keeps default field values.
            // Skip moves past it, and the list is set from the still-null buffer; ShrinkArray with
            // isNullable true returns null for it rather than an empty array.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                o.@ModuleStatusDataList = ((Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData[])(this.ShrinkArray(a_21_0, n21, typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData), true)));
                return o;
            }
            // ReadStartElement moves past the opening tag so the loop starts on the first child.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations21 and readerCount21 feed CheckReaderCount at the end of each pass.
            // CheckReaderCount detects a pass that did not move the reader forward, instead of
            // letting the loop spin.
            int whileIterations21 = 0;
            int readerCount21 = this.ReaderCount;
            // The loop ends at the closing tag or at the end of input. Each pass consumes a child
            // node, whether it is read into a field or handed to UnknownNode.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Each branch pairs a not-yet-read flag with a reference test on name and
                    // namespace. Example: given <Flow>1.5</Flow> and later <Flow>2.0</Flow>, the
                    // first sets Flow to 1.5 and paramsRead[6]. The second fails that branch,
                    // matches no other and reaches UnknownNode, so Flow stays 1.5.
                    if ((!paramsRead[0] 
                                && (((object)(Reader.LocalName) == (object)(this.id4_ConnectionState)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // ReadElementString returns the text of an element with no child elements
                        // and moves past its end tag. The helper then maps that text to the enum
                        // by exact, case-sensitive spelling.
                        o.@ConnectionState = this.Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)(this.id5_ReadyState)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@ReadyState = this.Read2_EDeviceReadyStates(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)(this.id6_RunState)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@RunState = this.Read3_EDeviceRunStates(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)(this.id7_ErrorState)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@ErrorState = this.Read4_EDeviceErrorStates(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)(this.id8_SystemIsReadyForRun)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0, and throws
                        // FormatException on other text, which stops the whole read.
                        o.@SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && ((object)(Reader.LocalName) == (object)(this.id9_KeyLock)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && ((object)(Reader.LocalName) == (object)(this.id10_Flow)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@Flow = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && ((object)(Reader.LocalName) == (object)(this.id11_PercentB)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@PercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && ((object)(Reader.LocalName) == (object)(this.id12_PercentC)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@PercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (((!paramsRead[9] 
                                && ((object)(Reader.LocalName) == (object)(this.id13_PercentD)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@PercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (((!paramsRead[10] 
                                && ((object)(Reader.LocalName) == (object)(this.id14_CurveB)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // XmlConvert.ToInt32 throws on fractional text such as 2.0 and on values
                        // outside the Int32 range, rather than rounding or clamping them.
                        o.@CurveB = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((!paramsRead[11] 
                                && ((object)(Reader.LocalName) == (object)(this.id15_CurveC)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@CurveC = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((!paramsRead[12] 
                                && ((object)(Reader.LocalName) == (object)(this.id16_CurveD)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@CurveD = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((!paramsRead[13] 
                                && ((object)(Reader.LocalName) == (object)(this.id17_MinimumPressureLimit)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@MinimumPressureLimit = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (((!paramsRead[14] 
                                && ((object)(Reader.LocalName) == (object)(this.id18_MaximumPressureLimit)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@MaximumPressureLimit = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (((!paramsRead[15] 
                                && ((object)(Reader.LocalName) == (object)(this.id19_UseCompressibilitySetting)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@UseCompressibilitySetting = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (((!paramsRead[16] 
                                && ((object)(Reader.LocalName) == (object)(this.id20_PressureUnit)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // PressureUnit is stored as a plain integer, not passed through an enum
                        // helper, so any Int32 text is accepted.
                        o.@PressureUnit = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if ((((object)(Reader.LocalName) == (object)(this.id21_ModuleStatus)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // EnsureArrayIndex returns the same array when slot n21 already exists and
                        // otherwise a larger copy, so the store below stays inside the array.
                        a_21_0 = ((Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData[])(this.EnsureArrayIndex(a_21_0, n21, typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData))));
                        // Read7 is called with isNullable false, so xsi:nil is not honoured for a
                        // module. Each stored entry is therefore a non-null object, or the read
                        // throws.
                        a_21_0[n21++] = this.Read7_ModuleStatusData(false, true);
                    }
                    else {
                        // An element with an unexpected name, or a repeat of a scalar already
                        // read, goes to UnknownNode. The string lists the accepted names for its
                        // diagnostics.
                        UnknownNode(((object)(o)), ":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :KeyLock, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD, :MinimumPressureLimit, :MaximumPressureLimit, :UseCompressibilitySetting, :PressureUnit, :ModuleStatus");
                    }
                }
                else {
                    // Text, CDATA or other non-element content between children is also handed to
                    // UnknownNode.
                    UnknownNode(((object)(o)), ":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :KeyLock, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD, :MinimumPressureLimit, :MaximumPressureLimit, :UseCompressibilitySetting, :PressureUnit, :ModuleStatus");
                }
                // MoveToContent skips whitespace and comments so the loop test sees the next
                // element or end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations21, ref readerCount21);
            }
            // ShrinkArray trims the buffer to exactly n21 entries. With three ModuleStatus
            // children in a longer buffer the list gets length 3; with none, the buffer is still
            // null and the list is null.
            o.@ModuleStatusDataList = ((Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData[])(this.ShrinkArray(a_21_0, n21, typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData), true)));
            // ReadEndElement consumes the closing PumpStatus tag, leaving the reader on the node
            // after it.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one ModuleStatus element into a ModuleStatusData, using the same steps as
        /// Read8_StatusData. It checks xsi:type against ModuleStatusData, honours xsi:nil when
        /// asked, scans attributes, then runs an unordered child loop that accepts each of its 21
        /// scalar elements once. It holds no nested lists, so an empty element yields an object
        /// with default values.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData Read7_ModuleStatusData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Only an xsi:type naming ModuleStatusData in id2_Item passes this test; any other
            // type name throws.
            if (((checkType && (!(xsiType == null))) 
                        && ((((object)(xsiType.Name) != (object)(this.id22_ModuleStatusData)) 
                        || ((object)(xsiType.Namespace) != (object)(this.id2_Item))))) 
                        && ((((object)(xsiType.Name) != (object)(this.id22_ModuleStatusData)) 
                        || ((object)(xsiType.Namespace) != (object)(this.id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData o = new Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData();
            // paramsRead has one slot per flagged branch below, indices 0 to 20 in branch order,
            // from Pressure to PumpOn.
            bool[] paramsRead = new bool[21];
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing ModuleStatus yields a module whose fields all keep their default
            // values.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Same loop guard as in Read8_StatusData, with its own counters.
            int whileIterations22 = 0;
            int readerCount22 = this.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] 
                                && (((object)(Reader.LocalName) == (object)(this.id23_Pressure)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@Pressure = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)(this.id24_ValvePosition)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // ValvePosition is read as a plain integer, with no mapping or range
                        // check, so any Int32 text is stored as given.
                        o.@ValvePosition = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)(this.id25_DegasPressure)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@DegasPressure = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)(this.id26_CompressA_Value)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@CompressA_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)(this.id27_CompressB_Value)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@CompressB_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && ((object)(Reader.LocalName) == (object)(this.id28_CompressC_Value)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@CompressC_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && ((object)(Reader.LocalName) == (object)(this.id29_CompressD_Value)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@CompressD_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && ((object)(Reader.LocalName) == (object)(this.id30_TotalDeliveredVolumeL)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // The delivered volumes and the solvent capacity and remaining values are
                        // integers here, so text like 10.5 throws instead of being rounded.
                        o.@TotalDeliveredVolumeL = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && ((object)(Reader.LocalName) == (object)(this.id31_TotalDeliveredVolumeR)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@TotalDeliveredVolumeR = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (((!paramsRead[9] 
                                && ((object)(Reader.LocalName) == (object)(this.id32_SolventA_Capacity)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@SolventA_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (((!paramsRead[10] 
                                && ((object)(Reader.LocalName) == (object)(this.id33_SolventB_Capacity)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@SolventB_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((!paramsRead[11] 
                                && ((object)(Reader.LocalName) == (object)(this.id34_SolventC_Capacity)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@SolventC_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((!paramsRead[12] 
                                && ((object)(Reader.LocalName) == (object)(this.id35_SolventD_Capacity)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@SolventD_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((!paramsRead[13] 
                                && ((object)(Reader.LocalName) == (object)(this.id36_SolventA_Remaining)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@SolventA_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (((!paramsRead[14] 
                                && ((object)(Reader.LocalName) == (object)(this.id37_SolventB_Remaining)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@SolventB_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (((!paramsRead[15] 
                                && ((object)(Reader.LocalName) == (object)(this.id38_SolventC_Remaining)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@SolventC_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (((!paramsRead[16] 
                                && ((object)(Reader.LocalName) == (object)(this.id39_SolventD_Remaining)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@SolventD_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (((!paramsRead[17] 
                                && ((object)(Reader.LocalName) == (object)(this.id40_MixingPercentB)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // The mixing percentages are read as doubles and stored as given. This
                        // method does not check their range or their sum.
                        o.@MixingPercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (((!paramsRead[18] 
                                && ((object)(Reader.LocalName) == (object)(this.id41_MixingPercentC)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@MixingPercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (((!paramsRead[19] 
                                && ((object)(Reader.LocalName) == (object)(this.id42_MixingPercentD)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.@MixingPercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (((!paramsRead[20] 
                                && ((object)(Reader.LocalName) == (object)(this.id43_PumpOn)) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // PumpOn is the last recognised child; once read, paramsRead[20] sends a
                        // second PumpOn to UnknownNode.
                        o.@PumpOn = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else {
                        // Unexpected or repeated child elements are reported through UnknownNode,
                        // and reading continues with the next sibling.
                        UnknownNode(((object)(o)), ":Pressure, :ValvePosition, :DegasPressure, :CompressA_Value, :CompressB_Value, :CompressC_Value, :CompressD_Value, :TotalDeliveredVolumeL, :TotalDeliveredVolumeR, :SolventA_Capacity, :SolventB_Capacity, :SolventC_Capacity, :SolventD_Capacity, :SolventA_Remaining, :SolventB_Remaining, :SolventC_Remaining, :SolventD_Remaining, :MixingPercentB, :MixingPercentC, :MixingPercentD, :PumpOn");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Pressure, :ValvePosition, :DegasPressure, :CompressA_Value, :CompressB_Value, :CompressC_Value, :CompressD_Value, :TotalDeliveredVolumeL, :TotalDeliveredVolumeR, :SolventA_Capacity, :SolventB_Capacity, :SolventC_Capacity, :SolventD_Capacity, :SolventA_Remaining, :SolventB_Remaining, :SolventC_Remaining, :SolventD_Remaining, :MixingPercentB, :MixingPercentC, :MixingPercentD, :PumpOn");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations22, ref readerCount22);
            }
            // ReadEndElement consumes the closing ModuleStatus tag, so the caller's loop resumes
            // at the next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps ErrorState text to EDeviceErrorStates by exact, case-sensitive match on the member
        /// name. For example, eError gives eError, while error throws the exception built by
        /// CreateUnknownConstantException, which aborts the whole read.
        /// </summary>
        private Calvetix.UniversalControl.Types.EDeviceErrorStates Read4_EDeviceErrorStates(string s) {
            switch (s) {
                case "eUnknown":
                    return Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown;
                case "eError":
                    return Calvetix.UniversalControl.Types.EDeviceErrorStates.eError;
                case "eNoError":
                    return Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceErrorStates));
            }
        }
        
        /// <summary>
        /// Maps RunState text to one of seven EDeviceRunStates members. The accepted spellings are
        /// exactly the case labels, so a new enum member needs a matching case here before its text
        /// can be read.
        /// </summary>
        private Calvetix.UniversalControl.Types.EDeviceRunStates Read3_EDeviceRunStates(string s) {
            switch (s) {
                case "eUnknown":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown;
                case "eRStandby":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby;
                case "eRIdle":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle;
                case "eRPrerun":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun;
                case "eRInjecting":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting;
                case "eRRun":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun;
                case "eRPostrun":
                    return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceRunStates));
            }
        }
        
        /// <summary>
        /// Maps ReadyState text to EDeviceReadyStates. The three case labels are the only accepted
        /// values, and any other text throws.
        /// </summary>
        private Calvetix.UniversalControl.Types.EDeviceReadyStates Read2_EDeviceReadyStates(string s) {
            switch (s) {
                case "eUnknown":
                    return Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown;
                case "eReady":
                    return Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady;
                case "eNotReady":
                    return Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceReadyStates));
            }
        }
        
        /// <summary>
        /// Maps ConnectionState text to EDeviceConnectionStates. The four case labels are the only
        /// accepted values; eOnline gives eOnline, and any other text throws.
        /// </summary>
        private Calvetix.UniversalControl.Types.EDeviceConnectionStates Read1_EDeviceConnectionStates(string s) {
            switch (s) {
                case "eNotInitialized":
                    return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized;
                case "eOnline":
                    return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
                case "eOffline":
                    return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline;
                case "eMonitor":
                    return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceConnectionStates));
            }
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds every element and type name that the Read methods test to the reader's name table.
        /// The XmlSerializationReader base class calls this when it is given a reader, before any
        /// Read method runs. Each name compared in a Read method needs its field set here, or its
        /// reference test never matches. The order of the calls does not matter.
        /// </summary>
        protected override void InitIDs() {
            id27_CompressB_Value = Reader.NameTable.Add(@"CompressB_Value");
            id28_CompressC_Value = Reader.NameTable.Add(@"CompressC_Value");
            id40_MixingPercentB = Reader.NameTable.Add(@"MixingPercentB");
            id3_StatusData = Reader.NameTable.Add(@"StatusData");
            id36_SolventA_Remaining = Reader.NameTable.Add(@"SolventA_Remaining");
            id39_SolventD_Remaining = Reader.NameTable.Add(@"SolventD_Remaining");
            id12_PercentC = Reader.NameTable.Add(@"PercentC");
            id41_MixingPercentC = Reader.NameTable.Add(@"MixingPercentC");
            id38_SolventC_Remaining = Reader.NameTable.Add(@"SolventC_Remaining");
            id35_SolventD_Capacity = Reader.NameTable.Add(@"SolventD_Capacity");
            id1_PumpStatus = Reader.NameTable.Add(@"PumpStatus");
            id11_PercentB = Reader.NameTable.Add(@"PercentB");
            id17_MinimumPressureLimit = Reader.NameTable.Add(@"MinimumPressureLimit");
            id30_TotalDeliveredVolumeL = Reader.NameTable.Add(@"TotalDeliveredVolumeL");
            id6_RunState = Reader.NameTable.Add(@"RunState");
            id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            id20_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            id43_PumpOn = Reader.NameTable.Add(@"PumpOn");
            id24_ValvePosition = Reader.NameTable.Add(@"ValvePosition");
            id21_ModuleStatus = Reader.NameTable.Add(@"ModuleStatus");
            id15_CurveC = Reader.NameTable.Add(@"CurveC");
            id33_SolventB_Capacity = Reader.NameTable.Add(@"SolventB_Capacity");
            id2_Item = Reader.NameTable.Add(@"");
            id42_MixingPercentD = Reader.NameTable.Add(@"MixingPercentD");
            id26_CompressA_Value = Reader.NameTable.Add(@"CompressA_Value");
            id31_TotalDeliveredVolumeR = Reader.NameTable.Add(@"TotalDeliveredVolumeR");
            id10_Flow = Reader.NameTable.Add(@"Flow");
            id25_DegasPressure = Reader.NameTable.Add(@"DegasPressure");
            id22_ModuleStatusData = Reader.NameTable.Add(@"ModuleStatusData");
            id23_Pressure = Reader.NameTable.Add(@"Pressure");
            id16_CurveD = Reader.NameTable.Add(@"CurveD");
            id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
            id18_MaximumPressureLimit = Reader.NameTable.Add(@"MaximumPressureLimit");
            id9_KeyLock = Reader.NameTable.Add(@"KeyLock");
            id29_CompressD_Value = Reader.NameTable.Add(@"CompressD_Value");
            id32_SolventA_Capacity = Reader.NameTable.Add(@"SolventA_Capacity");
            id13_PercentD = Reader.NameTable.Add(@"PercentD");
            id37_SolventB_Remaining = Reader.NameTable.Add(@"SolventB_Remaining");
            id34_SolventC_Capacity = Reader.NameTable.Add(@"SolventC_Capacity");
            id19_UseCompressibilitySetting = Reader.NameTable.Add(@"UseCompressibilitySetting");
            id14_CurveB = Reader.NameTable.Add(@"CurveB");
            id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
        }
    }
    
    /// <summary>
    /// Supplies the reader and writer pair for these serializers. The XmlSerializer base class asks
    /// CreateReader and CreateWriter for instances and passes them to Deserialize and Serialize,
    /// and each call here returns a new one.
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
    ///an XmlSerializer implementation derived from the abstract XmlSerializer
    /// </summary>
    public sealed class StatusDataSerializer : XmlSerializer1 {
        /// <summary>
        /// Checks the same element name and namespace pair that Read9_PumpStatus requires, so a
        /// true result means Deserialize will accept the root name. IsStartElement may first move
        /// the reader past whitespace and comments.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"PumpStatus", @"");
        }
        
        /// <summary>
        /// The cast expects the writer made by CreateWriter; a writer of another type raises
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)(writer)).Write9_PumpStatus(objectToSerialize);
        }
        
        /// <summary>
        /// Delegates to Read9_PumpStatus on the reader made by CreateReader; the cast raises
        /// InvalidCastException for any other reader type.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderStatusData)(reader)).Read9_PumpStatus();
        }
    }
    
    /// <summary>
    /// Lets XmlSerializer find these serializers by type or by lookup key. The three tables are
    /// built on first access and then reused, while the Reader and Writer properties create a new
    /// instance on each access.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private System.Collections.Hashtable readMethods;
        private System.Collections.Hashtable writeMethods;
        private System.Collections.Hashtable typedSerializers;
        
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
        /// Maps the key for StatusData with root PumpStatus to the name of the reader method. The
        /// table is built into _tmp and assigned only if the field is still null, so a table stored
        /// by an earlier call is kept and the new one is discarded.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.Pump.StatusData::PumpStatus:True:"] = @"Read9_PumpStatus";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// Same lazy pattern as ReadMethods, naming the writer method under the same key string
        /// that ReadMethods and TypedSerializers use.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.Pump.StatusData::PumpStatus:True:"] = @"Write9_PumpStatus";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        /// <summary>
        /// Holds one StatusDataSerializer under the shared key. Hashtable.Add throws on a duplicate
        /// key, but _tmp is new each time and gets a single entry.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Pump.StatusData::PumpStatus:True:", new StatusDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }

        /// <summary>
        /// Only the exact StatusData type is accepted; the test is type equality, so a subclass of
        /// StatusData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.Pump.StatusData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new StatusDataSerializer for StatusData on every call, and null for any other
        /// type.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.Pump.StatusData))) {
                return new StatusDataSerializer();
            }
            return null;
        }
    }
}
