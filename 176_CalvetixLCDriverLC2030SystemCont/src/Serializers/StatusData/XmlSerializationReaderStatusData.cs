/*
 * Reads an XML status document into a StatusData object graph, moving forward-only through an
 * XmlReader. Read22_CombinedSysconStatus checks the root element and hands it to
 * Read21_StatusData. Read21 fills the flat members itself and calls Read9, Read10, Read13, Read15
 * and Read20 for nested objects. Those in turn call the string-to-enum switch methods or loop over
 * repeated item elements to build arrays. Every name test is a reference comparison against
 * strings that InitIDs interns into the reader's NameTable, so InitIDs must run before any Read
 * method. All methods share the one Reader cursor, and each must leave it just past the element it
 * consumed so the caller's loop resumes on the next sibling.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.StatusData {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Forward-only reader for the status document, built on XmlSerializationReader. From the base
    /// class it uses Reader, ReadNull, GetXsiType, UnknownNode, EnsureArrayIndex, ShrinkArray,
    /// CheckReaderCount and the exception factories. It keeps one interned name string per element
    /// or type name it recognises.
    /// </summary>
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Interned PurgeLine name; Read13 matches it as the wrapper element of an int list.
        /// </summary>
        private string id61_PurgeLine;
        
        /// <summary>
        /// Interned CurrentStep name, matched only inside Read10_SystemCheckProgress.
        /// </summary>
        private string id87_CurrentStep;
        
        /// <summary>
        /// Interned RemainTime name, a double member read by Read15_AutoPurgeStatusData.
        /// </summary>
        private string id49_RemainTime;
        
        /// <summary>
        /// Interned StopTime name, a double member of StatusData read in Read21.
        /// </summary>
        private string id14_StopTime;
        
        /// <summary>
        /// Interned PumpOnAfterPurge name, a boolean member matched in Read13.
        /// </summary>
        private string id75_PumpOnAfterPurge;
        
        /// <summary>
        /// Interned AutoPurgeMethodData name, used only as the expected xsi:type name in Read13.
        /// </summary>
        private string id59_AutoPurgeMethodData;
        
        /// <summary>
        /// Interned Flow_RIDPurge name, a double member matched in Read13.
        /// </summary>
        private string id81_Flow_RIDPurge;
        
        /// <summary>
        /// Interned SamplerRinsingPortSolution name, an Int32 member matched in Read13.
        /// </summary>
        private string id65_SamplerRinsingPortSolution;
        
        /// <summary>
        /// Interned TotalTime name, a double member read by Read15.
        /// </summary>
        private string id50_TotalTime;
        
        /// <summary>
        /// Interned EstimatedTime name, the Int32 member of each component read by Read8.
        /// </summary>
        private string id93_EstimatedTime;
        
        /// <summary>
        /// Interned SamplerProgress name, the wrapper of an int list in Read15.
        /// </summary>
        private string id56_SamplerProgress;
        
        /// <summary>
        /// Interned SystemCheckComponent name, used only as the expected xsi:type name in Read8.
        /// </summary>
        private string id91_SystemCheckComponent;
        
        /// <summary>
        /// Interned SamplerPurgeTime name, the wrapper of the double list in Read13.
        /// </summary>
        private string id66_SamplerPurgeTime;
        
        /// <summary>
        /// Interned RIDetectorA_PurgeTime name, an Int32 member matched in Read13.
        /// </summary>
        private string id78_RIDetectorA_PurgeTime;
        
        /// <summary>
        /// Interned CurrentElapsed name, the second Int32 member matched in Read10.
        /// </summary>
        private string id88_CurrentElapsed;
        
        /// <summary>
        /// Interned Name name, the raw-text member of a component read by Read8.
        /// </summary>
        private string id92_Name;
        
        /// <summary>
        /// Interned item name for every int list: LineProgress, SamplerProgress,
        /// RIDetectorPurgeProgress, PurgeLine and PurgeTime.
        /// </summary>
        private string id54_int;
        
        /// <summary>
        /// Interned ErrorType name, converted by Read19 inside Read20.
        /// </summary>
        private string id24_ErrorStatus;
        
        /// <summary>
        /// Interned SamplerRinseType name, an Int32 member matched in Read13.
        /// </summary>
        private string id64_SamplerRinseType;
        
        /// <summary>
        /// Interned ErrorStatus name, an Int32 member of StatusData.
        /// </summary>
        private string id46_ErrorType;
        
        /// <summary>
        /// Interned SystemCheckTimeTable name. Read21 uses it as a member element name and Read9
        /// uses it as the expected xsi:type name.
        /// </summary>
        private string id30_SystemCheckTimeTable;
        
        /// <summary>
        /// Interned SamplerStatus name, the wrapper of an enum list in Read15.
        /// </summary>
        private string id55_SamplerStatus;
        
        /// <summary>
        /// Interned SystemCheckRunState name, converted by Read7 in Read21.
        /// </summary>
        private string id29_SystemCheckRunState;
        
        /// <summary>
        /// Interned SystemCheckLastDateChecked name; that member is stored as unparsed text.
        /// </summary>
        private string id33_SystemCheckLastDateChecked;
        
        /// <summary>
        /// Interned ModuleType name, converted by Read16 inside Read20.
        /// </summary>
        private string id41_ModuleType;
        
        /// <summary>
        /// Interned AutoPurgeMethod name; Read21 passes this element to Read13.
        /// </summary>
        private string id35_AutoPurgeMethod;
        
        /// <summary>
        /// Interned LineStatus name, the wrapper of an enum list in Read15.
        /// </summary>
        private string id51_LineStatus;
        
        /// <summary>
        /// Interned ErrorCode name, an Int32 member read by Read20.
        /// </summary>
        private string id43_ErrorCode;
        
        /// <summary>
        /// Interned Flow name, a double member matched in Read13.
        /// </summary>
        private string id71_Flow;
        
        /// <summary>
        /// Interned FlowB_RIDPurge name, a double member matched in Read13.
        /// </summary>
        private string id82_FlowB_RIDPurge;
        
        /// <summary>
        /// Interned ConnectionState name, the first member tested in Read21 and converted by Read1.
        /// </summary>
        private string id4_ConnectionState;
        
        /// <summary>
        /// Interned AutoPurgeRunState name, converted by Read11 in Read21.
        /// </summary>
        private string id34_AutoPurgeRunState;
        
        /// <summary>
        /// Interned ErrorDetail name; Read21 passes this element to Read20.
        /// </summary>
        private string id37_ErrorDetail;
        
        /// <summary>
        /// Interned Components name, the list wrapper handled by Read9.
        /// </summary>
        private string id89_Components;
        
        /// <summary>
        /// Interned FlowD_RIDPurge name, a double member matched in Read13.
        /// </summary>
        private string id84_FlowD_RIDPurge;
        
        /// <summary>
        /// Interned namespace atom compared in every name and xsi:type test. An element whose
        /// NamespaceURI is a different string never matches any member.
        /// </summary>
        private string id2_Item;
        
        /// <summary>
        /// Interned RIDBModeLargeScale name, the last boolean member in Read13.
        /// </summary>
        private string id86_RIDBModeLargeScale;
        
        /// <summary>
        /// Interned WaitTime name, an Int32 member matched in Read13.
        /// </summary>
        private string id70_WaitTime;
        
        /// <summary>
        /// Interned OvenOnAfterPurge name, a boolean member matched in Read13.
        /// </summary>
        private string id76_OvenOnAfterPurge;
        
        /// <summary>
        /// Interned item name for the SamplerPurgeTime list, whose items parse as doubles.
        /// </summary>
        private string id67_double;
        
        /// <summary>
        /// Interned PurgeTime name, the wrapper of an int list in Read13.
        /// </summary>
        private string id62_PurgeTime;
        
        /// <summary>
        /// Interned Event name, an Int32 member of StatusData.
        /// </summary>
        private string id13_Event;
        
        /// <summary>
        /// Interned IsReady name, a boolean member of StatusData.
        /// </summary>
        private string id10_IsReady;
        
        /// <summary>
        /// Interned root element name that Read22 requires before it reads anything.
        /// </summary>
        private string id1_CombinedSysconStatus;
        
        /// <summary>
        /// Interned FlowC_RIDPurge name, a double member matched in Read13.
        /// </summary>
        private string id83_FlowC_RIDPurge;
        
        /// <summary>
        /// Interned SystemIsReadyForRun name, a boolean member of StatusData.
        /// </summary>
        private string id8_SystemIsReadyForRun;
        
        /// <summary>
        /// Interned AutoPurgeStatusData name, used only as the expected xsi:type name in Read15.
        /// </summary>
        private string id47_AutoPurgeStatusData;
        
        /// <summary>
        /// Interned ReadyState name, converted by Read2 in Read21.
        /// </summary>
        private string id5_ReadyState;
        
        /// <summary>
        /// Interned SystemCheckProgress name. Read21 uses it as a member element name and Read10
        /// uses it as the expected xsi:type name.
        /// </summary>
        private string id31_SystemCheckProgress;
        
        /// <summary>
        /// Interned Status5 name, an Int32 member of StatusData.
        /// </summary>
        private string id21_Status5;
        
        /// <summary>
        /// Interned Status4 name, an Int32 member of StatusData.
        /// </summary>
        private string id20_Status4;
        
        /// <summary>
        /// Interned PumpOperationMode name, converted by Read12 in Read13.
        /// </summary>
        private string id60_PumpOperationMode;
        
        /// <summary>
        /// Interned Status6 name, an Int32 member of StatusData.
        /// </summary>
        private string id22_Status6;
        
        /// <summary>
        /// Interned Status1 name, an Int32 member of StatusData.
        /// </summary>
        private string id17_Status1;
        
        /// <summary>
        /// Interned Status3 name, an Int32 member of StatusData.
        /// </summary>
        private string id19_Status3;
        
        /// <summary>
        /// Interned Status2 name, an Int32 member of StatusData.
        /// </summary>
        private string id18_Status2;
        
        /// <summary>
        /// Interned FlowC name, a double member matched in Read13.
        /// </summary>
        private string id73_FlowC;
        
        /// <summary>
        /// Interned FlowB name, a double member matched in Read13.
        /// </summary>
        private string id72_FlowB;
        
        /// <summary>
        /// Interned SilStatus name, an Int32 member of StatusData.
        /// </summary>
        private string id16_SilStatus;
        
        /// <summary>
        /// Interned Analog_Signal name, the last member tested in Read21.
        /// </summary>
        private string id39_Analog_Signal;
        
        /// <summary>
        /// Interned AutoPurgeStatus name; Read21 passes this element to Read15.
        /// </summary>
        private string id36_AutoPurgeStatus;
        
        /// <summary>
        /// Interned NotReadyStatus name, an Int32 member of StatusData.
        /// </summary>
        private string id25_NotReadyStatus;
        
        /// <summary>
        /// Interned RIDetectorPurgeProgress name, the wrapper of an int list in Read15.
        /// </summary>
        private string id57_RIDetectorPurgeProgress;
        
        /// <summary>
        /// Interned item name shared by the three enum lists in Read15.
        /// </summary>
        private string id52_EnumAutoPurgeStatus;
        
        /// <summary>
        /// Interned IsError name, a boolean member of StatusData.
        /// </summary>
        private string id11_IsError;
        
        /// <summary>
        /// Interned RIDetectorB_PurgeTime name, an Int32 member matched in Read13.
        /// </summary>
        private string id80_RIDetectorB_PurgeTime;
        
        /// <summary>
        /// Interned LineProgress name, the wrapper of an int list in Read15.
        /// </summary>
        private string id53_LineProgress;
        
        /// <summary>
        /// Interned Progress name, the first scalar member in Read15.
        /// </summary>
        private string id48_Progress;
        
        /// <summary>
        /// Interned StatusData name, used only as the expected xsi:type name in Read21.
        /// </summary>
        private string id3_StatusData;
        
        /// <summary>
        /// Interned RIDetectorB_ExecutePurge name, a boolean member matched in Read13.
        /// </summary>
        private string id79_RIDetectorB_ExecutePurge;
        
        /// <summary>
        /// Interned ErrorDetailData name, used only as the expected xsi:type name in Read20.
        /// </summary>
        private string id40_ErrorDetailData;
        
        /// <summary>
        /// Interned RunTime name, a double member of StatusData.
        /// </summary>
        private string id15_RunTime;
        
        /// <summary>
        /// Interned RIDetectorA_ExecutePurge name, a boolean member matched in Read13.
        /// </summary>
        private string id77_RIDetectorA_ExecutePurge;
        
        /// <summary>
        /// Interned Port name, converted by Read17 inside Read20.
        /// </summary>
        private string id42_Port;
        
        /// <summary>
        /// Interned RunState name, converted by Read3 in Read21.
        /// </summary>
        private string id6_RunState;
        
        /// <summary>
        /// Interned ErrorState name, converted by Read4 in Read21.
        /// </summary>
        private string id7_ErrorState;
        
        /// <summary>
        /// Interned KeyLock name, a boolean member of StatusData.
        /// </summary>
        private string id12_KeyLock;
        
        /// <summary>
        /// Interned InitConcTime name, an Int32 member matched in Read13.
        /// </summary>
        private string id69_InitConcTime;
        
        /// <summary>
        /// Interned item name inside the Components list; each match is read by Read8.
        /// </summary>
        private string id90_Component;
        
        /// <summary>
        /// Interned ErrorModuleID name, parsed as a byte in Read20.
        /// </summary>
        private string id45_ErrorModuleID;
        
        /// <summary>
        /// Interned Activate name, a boolean member of StatusData.
        /// </summary>
        private string id26_Activate;
        
        /// <summary>
        /// Interned PumpOn name, a boolean member of StatusData.
        /// </summary>
        private string id27_PumpOn;
        
        /// <summary>
        /// Interned RidStatus name, an Int32 member of StatusData.
        /// </summary>
        private string id23_RidStatus;
        
        /// <summary>
        /// Interned PurgeSampler name, a boolean member matched in Read13.
        /// </summary>
        private string id63_PurgeSampler;
        
        /// <summary>
        /// Interned IsBusy name, a boolean member of StatusData.
        /// </summary>
        private string id9_IsBusy;
        
        /// <summary>
        /// Interned RIDAModeLargeScale name, a boolean member matched in Read13.
        /// </summary>
        private string id85_RIDAModeLargeScale;
        
        /// <summary>
        /// Interned InitConc name, a boolean member matched in Read13.
        /// </summary>
        private string id68_InitConc;
        
        /// <summary>
        /// Interned FlowD name, a double member matched in Read13.
        /// </summary>
        private string id74_FlowD;
        
        /// <summary>
        /// Interned RIDetectorPurgeStatus name, the wrapper of an enum list in Read15.
        /// </summary>
        private string id58_RIDetectorPurgeStatus;
        
        /// <summary>
        /// Interned SenderComponentID name, converted by Read18 inside Read20.
        /// </summary>
        private string id44_SenderComponentID;
        
        /// <summary>
        /// Interned OvenOn name, a boolean member of StatusData.
        /// </summary>
        private string id28_OvenOn;
        
        /// <summary>
        /// Interned SystemCheckLastResult name; that member is stored as unparsed text.
        /// </summary>
        private string id32_SystemCheckLastResult;
        
        /// <summary>
        /// Interned Analog_DataAcquisition name, a boolean member of StatusData.
        /// </summary>
        private string id38_Analog_DataAcquisition;
        
        /// <summary>
        /// Entry point. It accepts only a root element whose local name and namespace are the
        /// interned root and namespace atoms, and returns the parsed StatusData boxed as object, or
        /// null.
        /// </summary>
        public object Read22_CombinedSysconStatus() {
            object o = null;
            // MoveToContent skips the XML declaration, whitespace, comments and processing
            // instructions, so the root test sees the first real node.
            Reader.MoveToContent();
            // Input with no element left, where the reader reports None, takes the else branch
            // instead of throwing.
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Reference equality is enough because the reader hands back the same interned
                // string instances that InitIDs stored.
                if (((object)(Reader.LocalName) == (object)this.id1_CombinedSysconStatus) 
                            && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))
                        {
                    // With isNullable true, a root carrying xsi:nil="true" yields null. With
                    // checkType true, an xsi:type naming anything but StatusData throws.
                    o = Read21_StatusData(true, true);
                }
                else {
                    // A root element with any other name or namespace aborts the whole read with
                    // the base class's unknown-node exception.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Non-element content goes to the base class's unknown-node handling with the
                // expected root name listed. o stays null, so the caller gets null rather than an
                // exception.
                UnknownNode(null, @":CombinedSysconStatus");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one StatusData from the current element in four steps: the xsi:type and xsi:nil
        /// checks, an attribute sweep, then a loop over child elements in any order. Each known
        /// child name is sent to a converter or a nested Read method, and a paramsRead flag records
        /// that the member was set.
        /// </summary>
        private Calvetix.LCDriver.LC2030.SystemController.StatusData Read21_StatusData(bool isNullable, bool checkType) {
            // The type is fetched before ReadNull because ReadNull consumes the whole element when
            // it is nil, which would leave GetXsiType reading the wrong node.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull returns true only for xsi:nil="true". With isNullable false the nil
                // attribute is never consulted here.
                isNull = ReadNull();
            }
            // A missing xsi:type is accepted. A present one must name StatusData in the shared
            // namespace atom.
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)this.id3_StatusData) 
                            || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    // Any other xsi:type, including a derived type name, throws, since only the
                    // one type is matched here.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // The nil test comes after the type test, so a nil element with a wrong xsi:type still
            // throws rather than returning null.
            if (isNull) {
                return null;
            }
            // Members absent from the XML keep whatever the StatusData constructor assigns.
            Calvetix.LCDriver.LC2030.SystemController.StatusData o = new Calvetix.LCDriver.LC2030.SystemController.StatusData();
            // One flag per single-valued member, indexed in the order the else-if chain tests
            // them, from 0 for ConnectionState to 35 for Analog_Signal. A set flag makes a repeat
            // of that element fall through to UnknownNode, so the first occurrence wins.
            bool[] paramsRead = new bool[36];
            // No attribute maps to a StatusData member. Namespace declarations are passed over and
            // every other attribute is reported as unknown against o.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            // Moves back from the attribute list to the element node so IsEmptyElement and
            // ReadStartElement act on the element itself.
            Reader.MoveToElement();
            // A self-closing StatusData element has no end tag, so Skip consumes it and o is
            // returned with constructor defaults. Falling through would make ReadEndElement
            // consume the parent's end tag.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then skips whitespace and comments so the loop
            // begins on a child element or on the closing tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations0 and readerCount0 are the per-loop state that CheckReaderCount uses
            // to notice a loop in which the reader position stops moving.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop ends on this element's end tag, or on None if the input runs out before it.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Text or CDATA placed directly inside StatusData is not an element and is
                // reported through the outer else branch.
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Each branch needs three conditions: the member not yet read, the local name
                    // atom and the namespace atom. All names are distinct, so the order of
                    // branches changes only how many comparisons run, not which branch is taken.
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id4_ConnectionState)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // ReadElementString returns the element's text and moves past its end tag.
                        // Read1 then throws for text that is not one of its exact constants:
                        // "eOnline" works, but "online" or "1" does not.
                        o.ConnectionState = Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)this.id5_ReadyState)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read2 accepts only eUnknown, eReady or eNotReady.
                        o.ReadyState = Read2_EDeviceReadyStates(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)this.id6_RunState)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read3 maps the run state text, and any unlisted spelling aborts the
                        // whole read.
                        o.RunState = Read3_EDeviceRunStates(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)this.id7_ErrorState)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read4 accepts only the three spellings it lists, each with its e prefix.
                        o.ErrorState = Read4_EDeviceErrorStates(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)this.id8_SystemIsReadyForRun)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0" after trimming
                        // whitespace. "True" or "yes" throws a FormatException, which ends the
                        // whole read.
                        o.SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && ((object)(Reader.LocalName) == (object)this.id9_IsBusy)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Same boolean rules as SystemIsReadyForRun.
                        o.IsBusy = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && ((object)(Reader.LocalName) == (object)this.id10_IsReady)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.IsReady = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && ((object)(Reader.LocalName) == (object)this.id11_IsError)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Parsed independently of ErrorState; the two are not cross-checked here.
                        o.IsError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && ((object)(Reader.LocalName) == (object)this.id12_KeyLock)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (((!paramsRead[9] 
                                && ((object)(Reader.LocalName) == (object)this.id13_Event)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // XmlConvert.ToInt32 rejects values outside Int32: "2147483648" throws an
                        // OverflowException and "1.0" throws a FormatException.
                        o.Event = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (((!paramsRead[10] 
                                && ((object)(Reader.LocalName) == (object)this.id14_StopTime)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.StopTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((!paramsRead[11] 
                                && ((object)(Reader.LocalName) == (object)this.id15_RunTime)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Same double rules as StopTime.
                        o.RunTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((!paramsRead[12] 
                                && ((object)(Reader.LocalName) == (object)this.id16_SilStatus)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read as a plain Int32; no range or bit check is applied here.
                        o.SilStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((!paramsRead[13] 
                                && ((object)(Reader.LocalName) == (object)this.id17_Status1)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Status1 through Status6 each take their own flag, 13 to 18, so each may
                        // appear once in any order.
                        o.Status1 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (((!paramsRead[14] 
                                && ((object)(Reader.LocalName) == (object)this.id18_Status2)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.Status2 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (((!paramsRead[15] 
                                && ((object)(Reader.LocalName) == (object)this.id19_Status3)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.Status3 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (((!paramsRead[16] 
                                && ((object)(Reader.LocalName) == (object)this.id20_Status4)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.Status4 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (((!paramsRead[17] 
                                && ((object)(Reader.LocalName) == (object)this.id21_Status5)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.Status5 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (((!paramsRead[18] 
                                && ((object)(Reader.LocalName) == (object)this.id22_Status6)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.Status6 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (((!paramsRead[19] 
                                && ((object)(Reader.LocalName) == (object)this.id23_RidStatus)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Int32 like the status words; a value with a decimal point throws.
                        o.RidStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (((!paramsRead[20] 
                                && ((object)(Reader.LocalName) == (object)this.id24_ErrorStatus)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.ErrorStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (((!paramsRead[21] 
                                && ((object)(Reader.LocalName) == (object)this.id25_NotReadyStatus)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read as a plain Int32, independently of the boolean readiness members
                        // above.
                        o.NotReadyStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (((!paramsRead[22] 
                                && ((object)(Reader.LocalName) == (object)this.id26_Activate)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Boolean, with the same accepted spellings as SystemIsReadyForRun.
                        o.Activate = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (((!paramsRead[23] 
                                && ((object)(Reader.LocalName) == (object)this.id27_PumpOn)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.PumpOn = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (((!paramsRead[24] 
                                && ((object)(Reader.LocalName) == (object)this.id28_OvenOn)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.OvenOn = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (((!paramsRead[25] 
                                && ((object)(Reader.LocalName) == (object)this.id29_SystemCheckRunState)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read7 accepts Idle, Running, Stopping or Error, and nothing else.
                        o.SystemCheckRunState = Read7_EnumSystemCheckState(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (((!paramsRead[26] 
                                && ((object)(Reader.LocalName) == (object)this.id30_SystemCheckTimeTable)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Nested object: Read9 consumes the whole element itself, so
                        // ReadElementString is not used. isNullable false means xsi:nil is not
                        // honoured, while checkType true still validates any xsi:type.
                        o.SystemCheckTimeTable = Read9_SystemCheckTimeTable(false, true);
                        paramsRead[26] = true;
                    }
                    else if (((!paramsRead[27] 
                                && ((object)(Reader.LocalName) == (object)this.id31_SystemCheckProgress)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read10 consumes the element and returns a SystemCheckProgress; the same
                        // nil and type rules as the time table apply.
                        o.SystemCheckProgress = Read10_SystemCheckProgress(false, true);
                        paramsRead[27] = true;
                    }
                    else if (((!paramsRead[28] 
                                && ((object)(Reader.LocalName) == (object)this.id32_SystemCheckLastResult)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Kept as raw text with no parsing, so whatever the sender wrote is stored
                        // as-is.
                        o.SystemCheckLastResult = Reader.ReadElementString();
                        paramsRead[28] = true;
                    }
                    else if (((!paramsRead[29] 
                                && ((object)(Reader.LocalName) == (object)this.id33_SystemCheckLastDateChecked)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Also stored as unparsed text: no date format is enforced, so any text
                        // passes through unchecked.
                        o.SystemCheckLastDateChecked = Reader.ReadElementString();
                        paramsRead[29] = true;
                    }
                    else if (((!paramsRead[30] 
                                && ((object)(Reader.LocalName) == (object)this.id34_AutoPurgeRunState)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read11 converts the text; spellings valid only for EnumAutoPurgeStatus,
                        // such as "Purging", throw here.
                        o.AutoPurgeRunState = Read11_EnumAutoPurgeRunState(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (((!paramsRead[31] 
                                && ((object)(Reader.LocalName) == (object)this.id35_AutoPurgeMethod)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read13 reads the method settings, including its three list members.
                        o.AutoPurgeMethod = Read13_AutoPurgeMethodData(false, true);
                        paramsRead[31] = true;
                    }
                    else if (((!paramsRead[32] 
                                && ((object)(Reader.LocalName) == (object)this.id36_AutoPurgeStatus)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read15 reads the status object, which holds six arrays.
                        o.AutoPurgeStatus = Read15_AutoPurgeStatusData(false, true);
                        paramsRead[32] = true;
                    }
                    else if (((!paramsRead[33] 
                                && ((object)(Reader.LocalName) == (object)this.id37_ErrorDetail)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read20 reads the error details, including the byte-range ErrorModuleID.
                        o.ErrorDetail = Read20_ErrorDetailData(false, true);
                        paramsRead[33] = true;
                    }
                    else if (((!paramsRead[34] 
                                && ((object)(Reader.LocalName) == (object)this.id38_Analog_DataAcquisition)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Boolean, with the same spellings as the other flags.
                        o.Analog_DataAcquisition = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else if (((!paramsRead[35] 
                                && ((object)(Reader.LocalName) == (object)this.id39_Analog_Signal)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Double, parsed with the same invariant rules as StopTime.
                        o.Analog_Signal = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[35] = true;
                    }
                    else {
                        // Reached by an unknown name, a wrong namespace, or a repeat of a member
                        // already read. The list names every expected element for the unknown-node
                        // report, and the node is consumed so parsing continues.
                        UnknownNode(((object)(o)), @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :Event, :StopTime, :RunTime, :SilStatus, :Status1, :Status2, :Status3, :Status4, :Status5, :Status6, :RidStatus, :ErrorStatus, :NotReadyStatus, :Activate, :PumpOn, :OvenOn, :SystemCheckRunState, :SystemCheckTimeTable, :SystemCheckProgress, :SystemCheckLastResult, :SystemCheckLastDateChecked, :AutoPurgeRunState, :AutoPurgeMethod, :AutoPurgeStatus, :ErrorDetail, :Analog_DataAcquisition, :Analog_Signal");
                    }
                }
                else {
                    // Non-element nodes such as stray text are reported with the same list of
                    // expected names.
                    UnknownNode(((object)(o)), @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :Event, :StopTime, :RunTime, :SilStatus, :Status1, :Status2, :Status3, :Status4, :Status5, :Status6, :RidStatus, :ErrorStatus, :NotReadyStatus, :Activate, :PumpOn, :OvenOn, :SystemCheckRunState, :SystemCheckTimeTable, :SystemCheckProgress, :SystemCheckLastResult, :SystemCheckLastDateChecked, :AutoPurgeRunState, :AutoPurgeMethod, :AutoPurgeStatus, :ErrorDetail, :Analog_DataAcquisition, :Analog_Signal");
                }
                // Skips whitespace and comments after each child so the loop condition sees the
                // next meaningful node.
                Reader.MoveToContent();
                // Every pass must advance the reader. CheckReaderCount compares ReaderCount with
                // the saved value to catch a loop that has stopped moving.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes StatusData's end tag, leaving the reader on whatever follows it for the
            // caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds ErrorDetailData the same way Read21 builds StatusData, with six single-valued
        /// members each accepted once. It is reached from the ErrorDetail branch of Read21, which
        /// passes isNullable false, so the nil branch stays unused there.
        /// </summary>
        private Calvetix.LCDriver.CommonData.ErrorDetailData Read20_ErrorDetailData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // Any xsi:type present must name ErrorDetailData in the shared namespace atom, or the
            // read throws.
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)this.id40_ErrorDetailData) 
                            || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.ErrorDetailData o = new Calvetix.LCDriver.CommonData.ErrorDetailData();
            // Flag index map: 0 ModuleType, 1 Port, 2 ErrorCode, 3 SenderComponentID, 4
            // ErrorModuleID, 5 ErrorType.
            bool[] paramsRead = new bool[6];
            // Attributes carry no data here either; only namespace declarations pass without an
            // unknown-node report.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing ErrorDetail element yields an object holding only constructor
            // defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id41_ModuleType)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read16 maps the text to ErrorModuleType, and unknown spellings throw.
                        o.ModuleType = Read16_ErrorModuleType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)this.id42_Port)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read17 accepts only its four single-letter spellings.
                        o.Port = Read17_EnumModulePort(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)this.id43_ErrorCode)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Int32 with the usual XmlConvert limits; no set of valid codes is
                        // checked.
                        o.ErrorCode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)this.id44_SenderComponentID)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read18 converts the text to EnumComponentID using the case-sensitive
                        // spellings it lists.
                        o.SenderComponentID = Read18_EnumComponentID(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)this.id45_ErrorModuleID)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // XmlConvert.ToByte limits ErrorModuleID to 0 through 255. "255" parses,
                        // while "256" and "-1" both throw an OverflowException.
                        o.ErrorModuleID = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && ((object)(Reader.LocalName) == (object)this.id46_ErrorType)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read19 maps the severity text to EnumErrorType.
                        o.ErrorType = Read19_EnumErrorType(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else {
                        // Unknown, misplaced or repeated children are reported with the six
                        // expected names and skipped.
                        UnknownNode(((object)(o)), @":ModuleType, :Port, :ErrorCode, :SenderComponentID, :ErrorModuleID, :ErrorType");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":ModuleType, :Port, :ErrorCode, :SenderComponentID, :ErrorModuleID, :ErrorType");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Closes ErrorDetail so Read21's loop resumes on the next StatusData child.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps the exact, case-sensitive text of an ErrorType element to EnumErrorType. Any other
        /// text, such as "error" or "2", throws the base class's unknown-constant exception, which
        /// names the enum type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType Read19_EnumErrorType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Unknown;
                case @"NoError":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.NoError;
                case @"Warning":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Warning;
                case @"Error":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Error;
                case @"Fatal":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Fatal;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType));
            }
        }
        
        /// <summary>
        /// Maps SenderComponentID text to EnumComponentID. It accepts 19 spellings, matched
        /// exactly, so "SAMPLER" succeeds while "Sampler" throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumComponentID Read18_EnumComponentID(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.Unknown;
                case @"SYSCON":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON;
                case @"ISO":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.ISO;
                case @"BGE":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.BGE;
                case @"TGE":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.TGE;
                case @"LPGE":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.OVEN;
                case @"UV":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.UV;
                case @"RF":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.RF;
                case @"RID":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.RID;
                case @"AD":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.AD;
                case @"SUBCON":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB;
                case @"PDA":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.PDA;
                case @"IntegratedLC":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC;
                case @"PUMP":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.PUMP;
                case @"FRC":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.FRC;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumComponentID));
            }
        }
        
        /// <summary>
        /// Accepts exactly the four single-letter spellings listed. Anything else, including a
        /// lowercase letter or "E", throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumModulePort Read17_EnumModulePort(string s) {
            switch (s) {
                case @"A":
                    return Calvetix.LCDriver.CommonData.EnumModulePort.A;
                case @"B":
                    return Calvetix.LCDriver.CommonData.EnumModulePort.B;
                case @"C":
                    return Calvetix.LCDriver.CommonData.EnumModulePort.C;
                case @"D":
                    return Calvetix.LCDriver.CommonData.EnumModulePort.D;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumModulePort));
            }
        }
        
        /// <summary>
        /// Maps ModuleType text to ErrorModuleType and accepts 18 spellings. There is no "OvenA"
        /// case, so that text throws even though "OvenB" through "OvenD" are accepted.
        /// </summary>
        private Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType Read16_ErrorModuleType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.Unknown;
                case @"NoError":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.NoError;
                case @"SystemController":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.SystemController;
                case @"PumpA":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpA;
                case @"PumpB":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpB;
                case @"PumpC":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpC;
                case @"PumpD":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpD;
                case @"Autosampler":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.Autosampler;
                case @"Oven":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.Oven;
                case @"DetectorA":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.DetectorA;
                case @"DetectorB":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.DetectorB;
                case @"FractionCollector":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.FractionCollector;
                case @"SubControllerA":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.SubControllerA;
                case @"SubControllerB":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.SubControllerB;
                case @"PDA":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PDA;
                case @"OvenB":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.OvenB;
                case @"OvenC":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.OvenC;
                case @"OvenD":
                    return Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.OvenD;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType));
            }
        }
        
        /// <summary>
        /// Builds AutoPurgeStatusData from three scalar members and six list members. Each list
        /// sits in its own wrapper element whose children are item elements. The list members have
        /// no paramsRead guard, so a second wrapper with the same name replaces the array built
        /// from the first.
        /// </summary>
        private Calvetix.LCDriver.CommonData.AutoPurgeStatusData Read15_AutoPurgeStatusData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // Any xsi:type present must name AutoPurgeStatusData, or the read throws.
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)this.id47_AutoPurgeStatusData) 
                            || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.AutoPurgeStatusData o = new Calvetix.LCDriver.CommonData.AutoPurgeStatusData();
            // Only the scalar members set flags: index 0 for Progress, 1 for RemainTime and 2 for
            // TotalTime.
            bool[] paramsRead = new bool[9];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing element returns the object with all six arrays left as the
            // constructor set them.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id48_Progress)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Int32 parsing, so "50" is accepted and "50%" throws.
                        o.Progress = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)this.id49_RemainTime)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Double parsing with invariant XML number syntax.
                        o.RemainTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)this.id50_TotalTime)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.TotalTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id51_LineStatus) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // xsi:nil="true" on the wrapper consumes it and leaves o.LineStatus
                        // untouched; it does not assign null.
                        if (!ReadNull()) {
                            // a_0 is a growable buffer and ca_0 counts its filled slots. Both
                            // start empty, so a wrapper without items still ends as an array.
                            Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a_0 = null;
                            int ca_0 = 0;
                            // An empty LineStatus wrapper is skipped. ShrinkArray still runs
                            // below, so LineStatus becomes a zero-length array rather than null.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations3 = 0;
                                int readerCount3 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id52_EnumAutoPurgeStatus) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            // EnsureArrayIndex allocates 32 slots on first use and
                                            // doubles the buffer once ca_0 reaches its length, so
                                            // a 33rd item grows it from 32 to 64 slots.
                                            a_0 = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(EnsureArrayIndex(a_0, ca_0, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus))));
                                            // The post-increment stores at the current count and
                                            // then bumps it. Each item must be one of None, Wait,
                                            // Purging, Done or Cancel, or the whole read throws.
                                            a_0[ca_0++] = Read14_EnumAutoPurgeStatus(Reader.ReadElementString());
                                        }
                                        else {
                                            // Items under another name or namespace are reported
                                            // with a null owner and skipped; they do not end the
                                            // list.
                                            UnknownNode(null, @":EnumAutoPurgeStatus");
                                        }
                                    }
                                    else {
                                        // Text or other non-element nodes between items are
                                        // reported and skipped the same way.
                                        UnknownNode(null, @":EnumAutoPurgeStatus");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations3, ref readerCount3);
                                }
                                // Closes the wrapper so the outer loop resumes on the next
                                // AutoPurgeStatusData child.
                                ReadEndElement();
                            }
                            // ShrinkArray trims the buffer to ca_0 items, so 3 items in a 32-slot
                            // buffer become a 3-element array. With isNullable false, a buffer
                            // that was never allocated becomes an empty array.
                            o.LineStatus = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(ShrinkArray(a_0, ca_0, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus), false)));
                        }
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id53_LineProgress) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Same list pattern as LineStatus, but the items are int elements parsed
                        // with XmlConvert.ToInt32.
                        if (!ReadNull()) {
                            int[] a_1 = null;
                            int ca_1 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations4 = 0;
                                int readerCount4 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id54_int) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            a_1 = ((int[])(EnsureArrayIndex(a_1, ca_1, typeof(int))));
                                            // Item text must be a whole Int32: "7" gives 7, and
                                            // "7.0" throws and ends the whole read.
                                            a_1[ca_1++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations4, ref readerCount4);
                                }
                                ReadEndElement();
                            }
                            // Trims the int buffer to the number of items actually read.
                            o.LineProgress = ((int[])(ShrinkArray(a_1, ca_1, typeof(int), false)));
                        }
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id55_SamplerStatus) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Repeats the LineStatus pattern for SamplerStatus, with the same item
                        // name and converter.
                        if (!ReadNull()) {
                            Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a_2 = null;
                            int ca_2 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations5 = 0;
                                int readerCount5 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id52_EnumAutoPurgeStatus) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            a_2 = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(EnsureArrayIndex(a_2, ca_2, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus))));
                                            // Converted by Read14, so the sampler list accepts the
                                            // same five spellings as the line list.
                                            a_2[ca_2++] = Read14_EnumAutoPurgeStatus(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":EnumAutoPurgeStatus");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":EnumAutoPurgeStatus");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations5, ref readerCount5);
                                }
                                ReadEndElement();
                            }
                            // Trimmed to the filled count; an empty wrapper yields a zero-length
                            // array.
                            o.SamplerStatus = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(ShrinkArray(a_2, ca_2, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus), false)));
                        }
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id56_SamplerProgress) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Int list like LineProgress, using its own buffer a_3 and count ca_3.
                        if (!ReadNull()) {
                            int[] a_3 = null;
                            int ca_3 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations6 = 0;
                                int readerCount6 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id54_int) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            a_3 = ((int[])(EnsureArrayIndex(a_3, ca_3, typeof(int))));
                                            // Whole Int32 values only.
                                            a_3[ca_3++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations6, ref readerCount6);
                                }
                                ReadEndElement();
                            }
                            // Trims to ca_3 items.
                            o.SamplerProgress = ((int[])(ShrinkArray(a_3, ca_3, typeof(int), false)));
                        }
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id57_RIDetectorPurgeProgress) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Int list for RIDetectorPurgeProgress, following the LineProgress
                        // pattern.
                        if (!ReadNull()) {
                            int[] a_4 = null;
                            int ca_4 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations7 = 0;
                                int readerCount7 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id54_int) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            a_4 = ((int[])(EnsureArrayIndex(a_4, ca_4, typeof(int))));
                                            // Whole Int32 values only; an overflowing item aborts
                                            // the read.
                                            a_4[ca_4++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations7, ref readerCount7);
                                }
                                ReadEndElement();
                            }
                            // Trims to ca_4 items.
                            o.RIDetectorPurgeProgress = ((int[])(ShrinkArray(a_4, ca_4, typeof(int), false)));
                        }
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id58_RIDetectorPurgeStatus) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Enum list for RIDetectorPurgeStatus, following the LineStatus pattern.
                        if (!ReadNull()) {
                            Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a_5 = null;
                            int ca_5 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations8 = 0;
                                int readerCount8 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id52_EnumAutoPurgeStatus) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            a_5 = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(EnsureArrayIndex(a_5, ca_5, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus))));
                                            // Uses Read14, like the other two status lists.
                                            a_5[ca_5++] = Read14_EnumAutoPurgeStatus(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":EnumAutoPurgeStatus");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":EnumAutoPurgeStatus");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations8, ref readerCount8);
                                }
                                ReadEndElement();
                            }
                            // Trims to ca_5 items; a nil wrapper never reaches this line.
                            o.RIDetectorPurgeStatus = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(ShrinkArray(a_5, ca_5, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus), false)));
                        }
                    }
                    else {
                        // Unknown children, or a repeat of a scalar member, are reported with the
                        // nine expected names and skipped.
                        UnknownNode(((object)(o)), @":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                    }
                }
                else {
                    // Non-element content directly inside AutoPurgeStatusData is reported with the
                    // same list.
                    UnknownNode(((object)(o)), @":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                }
                // Skips whitespace and comments before the loop condition is checked again.
                Reader.MoveToContent();
                // Loop-progress check for the outer AutoPurgeStatusData loop.
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Consumes the AutoPurgeStatus end tag for Read21.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Converts one EnumAutoPurgeStatus item's text and is shared by all three status lists in
        /// Read15. A constant added to the enum without a case here makes that spelling throw.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus Read14_EnumAutoPurgeStatus(string s) {
            switch (s) {
                case @"None":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.None;
                case @"Wait":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Wait;
                case @"Purging":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
                case @"Done":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Done;
                case @"Cancel":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Cancel;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus));
            }
        }
        
        /// <summary>
        /// Builds AutoPurgeMethodData with 26 flags indexed by each member's position in the
        /// dispatch chain, from 0 for PumpOperationMode to 25 for RIDBModeLargeScale. The three
        /// list members PurgeLine, PurgeTime and SamplerPurgeTime are not guarded, so flags 1, 2
        /// and 6 are never set, and a repeated wrapper of one of those names replaces the earlier
        /// array.
        /// </summary>
        private Calvetix.LCDriver.CommonData.AutoPurgeMethodData Read13_AutoPurgeMethodData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // Any xsi:type present must name AutoPurgeMethodData in the shared namespace atom.
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)this.id59_AutoPurgeMethodData) 
                            || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.AutoPurgeMethodData o = new Calvetix.LCDriver.CommonData.AutoPurgeMethodData();
            bool[] paramsRead = new bool[26];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing AutoPurgeMethod element yields a default object; none of the 26
            // members is assigned.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations9 = 0;
            int readerCount9 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id60_PumpOperationMode)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Read12 accepts ISO, BGE, TGE or LPGE. These spellings overlap
                        // EnumComponentID's, but they are converted separately into EnumPumpMode.
                        o.PumpOperationMode = Read12_EnumPumpMode(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id61_PurgeLine) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // A nil PurgeLine wrapper is consumed and leaves o.PurgeLine as the
                        // constructor set it.
                        if (!ReadNull()) {
                            int[] a_1 = null;
                            int ca_1 = 0;
                            // An empty wrapper is skipped, and ShrinkArray below still turns it
                            // into a zero-length array.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations10 = 0;
                                int readerCount10 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id54_int) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            // Buffer starts at 32 slots and doubles as items
                                            // arrive, so 40 items need one growth, to 64.
                                            a_1 = ((int[])(EnsureArrayIndex(a_1, ca_1, typeof(int))));
                                            // Whole Int32 items only.
                                            a_1[ca_1++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations10, ref readerCount10);
                                }
                                ReadEndElement();
                            }
                            // Trimmed to ca_1 items, e.g. 4 items become a 4-element array.
                            o.PurgeLine = ((int[])(ShrinkArray(a_1, ca_1, typeof(int), false)));
                        }
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id62_PurgeTime) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // PurgeTime follows the same int-list rules as PurgeLine, with no check
                        // that the two lists have equal length.
                        if (!ReadNull()) {
                            int[] a_2 = null;
                            int ca_2 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations11 = 0;
                                int readerCount11 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id54_int) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            a_2 = ((int[])(EnsureArrayIndex(a_2, ca_2, typeof(int))));
                                            // Whole numbers only, so "30.5" throws here even
                                            // though SamplerPurgeTime items accept fractions.
                                            a_2[ca_2++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations11, ref readerCount11);
                                }
                                ReadEndElement();
                            }
                            // Trimmed to ca_2 items.
                            o.PurgeTime = ((int[])(ShrinkArray(a_2, ca_2, typeof(int), false)));
                        }
                    }
                    else if (((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)this.id63_PurgeSampler)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Boolean, accepting "true", "false", "1" or "0".
                        o.PurgeSampler = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)this.id64_SamplerRinseType)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Int32 with no restriction to particular codes.
                        o.SamplerRinseType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && ((object)(Reader.LocalName) == (object)this.id65_SamplerRinsingPortSolution)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Int32, parsed like SamplerRinseType.
                        o.SamplerRinsingPortSolution = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if ((((object)(Reader.LocalName) == (object)this.id66_SamplerPurgeTime) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // A list of double items whose item element is named "double"; nil and
                        // empty wrappers behave as in PurgeLine.
                        if (!ReadNull()) {
                            double[] a_6 = null;
                            int ca_6 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations12 = 0;
                                int readerCount12 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id67_double) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            a_6 = ((double[])(EnsureArrayIndex(a_6, ca_6, typeof(double))));
                                            // Items parse as doubles with invariant XML syntax, so
                                            // "1.5" is kept as 1.5 and "1,5" throws.
                                            a_6[ca_6++] = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":double");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":double");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations12, ref readerCount12);
                                }
                                ReadEndElement();
                            }
                            // Trimmed to ca_6 items.
                            o.SamplerPurgeTime = ((double[])(ShrinkArray(a_6, ca_6, typeof(double), false)));
                        }
                    }
                    else if (((!paramsRead[7] 
                                && ((object)(Reader.LocalName) == (object)this.id68_InitConc)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Boolean flag, accepted once.
                        o.InitConc = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && ((object)(Reader.LocalName) == (object)this.id69_InitConcTime)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Int32; the unit is not converted or checked here.
                        o.InitConcTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (((!paramsRead[9] 
                                && ((object)(Reader.LocalName) == (object)this.id70_WaitTime)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Int32, parsed the same way.
                        o.WaitTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (((!paramsRead[10] 
                                && ((object)(Reader.LocalName) == (object)this.id71_Flow)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Double, as are FlowB, FlowC and FlowD, each guarded by its own flag, 11
                        // to 13.
                        o.Flow = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((!paramsRead[11] 
                                && ((object)(Reader.LocalName) == (object)this.id72_FlowB)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.FlowB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((!paramsRead[12] 
                                && ((object)(Reader.LocalName) == (object)this.id73_FlowC)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.FlowC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((!paramsRead[13] 
                                && ((object)(Reader.LocalName) == (object)this.id74_FlowD)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.FlowD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (((!paramsRead[14] 
                                && ((object)(Reader.LocalName) == (object)this.id75_PumpOnAfterPurge)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Boolean; a repeated element keeps the first value and the repeat is
                        // reported as unknown.
                        o.PumpOnAfterPurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (((!paramsRead[15] 
                                && ((object)(Reader.LocalName) == (object)this.id76_OvenOnAfterPurge)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.OvenOnAfterPurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (((!paramsRead[16] 
                                && ((object)(Reader.LocalName) == (object)this.id77_RIDetectorA_ExecutePurge)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // The detector A and B settings each pair a boolean with an Int32, guarded
                        // by flags 16 to 19.
                        o.RIDetectorA_ExecutePurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (((!paramsRead[17] 
                                && ((object)(Reader.LocalName) == (object)this.id78_RIDetectorA_PurgeTime)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.RIDetectorA_PurgeTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (((!paramsRead[18] 
                                && ((object)(Reader.LocalName) == (object)this.id79_RIDetectorB_ExecutePurge)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.RIDetectorB_ExecutePurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (((!paramsRead[19] 
                                && ((object)(Reader.LocalName) == (object)this.id80_RIDetectorB_PurgeTime)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.RIDetectorB_PurgeTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (((!paramsRead[20] 
                                && ((object)(Reader.LocalName) == (object)this.id81_Flow_RIDPurge)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // The four RIDPurge flows are doubles guarded by flags 20 to 23,
                        // independent of the Flow to FlowD members above.
                        o.Flow_RIDPurge = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (((!paramsRead[21] 
                                && ((object)(Reader.LocalName) == (object)this.id82_FlowB_RIDPurge)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.FlowB_RIDPurge = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (((!paramsRead[22] 
                                && ((object)(Reader.LocalName) == (object)this.id83_FlowC_RIDPurge)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.FlowC_RIDPurge = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (((!paramsRead[23] 
                                && ((object)(Reader.LocalName) == (object)this.id84_FlowD_RIDPurge)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.FlowD_RIDPurge = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (((!paramsRead[24] 
                                && ((object)(Reader.LocalName) == (object)this.id85_RIDAModeLargeScale)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Boolean, with its B counterpart on the next branch using flag 25.
                        o.RIDAModeLargeScale = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (((!paramsRead[25] 
                                && ((object)(Reader.LocalName) == (object)this.id86_RIDBModeLargeScale)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.RIDBModeLargeScale = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else {
                        // Unknown, misplaced or repeated scalar children are reported with all 26
                        // expected names and skipped.
                        UnknownNode(((object)(o)), @":PumpOperationMode, :PurgeLine, :PurgeTime, :PurgeSampler, :SamplerRinseType, :SamplerRinsingPortSolution, :SamplerPurgeTime, :InitConc, :InitConcTime, :WaitTime, :Flow, :FlowB, :FlowC, :FlowD, :PumpOnAfterPurge, :OvenOnAfterPurge, :RIDetectorA_ExecutePurge, :RIDetectorA_PurgeTime, :RIDetectorB_ExecutePurge, :RIDetectorB_PurgeTime, :Flow_RIDPurge, :FlowB_RIDPurge, :FlowC_RIDPurge, :FlowD_RIDPurge, :RIDAModeLargeScale, :RIDBModeLargeScale");
                    }
                }
                else {
                    // Non-element nodes inside AutoPurgeMethod are reported the same way.
                    UnknownNode(((object)(o)), @":PumpOperationMode, :PurgeLine, :PurgeTime, :PurgeSampler, :SamplerRinseType, :SamplerRinsingPortSolution, :SamplerPurgeTime, :InitConc, :InitConcTime, :WaitTime, :Flow, :FlowB, :FlowC, :FlowD, :PumpOnAfterPurge, :OvenOnAfterPurge, :RIDetectorA_ExecutePurge, :RIDetectorA_PurgeTime, :RIDetectorB_ExecutePurge, :RIDetectorB_PurgeTime, :Flow_RIDPurge, :FlowB_RIDPurge, :FlowC_RIDPurge, :FlowD_RIDPurge, :RIDAModeLargeScale, :RIDBModeLargeScale");
                }
                // Skips whitespace and comments ahead of the next check.
                Reader.MoveToContent();
                // Loop-progress check for the AutoPurgeMethodData loop.
                CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            // Consumes the AutoPurgeMethod end tag so Read21 continues with the next child.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Converts PumpOperationMode text and accepts only the four spellings listed. Other
        /// EnumComponentID spellings such as "BINPUMP" throw here.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumPumpMode Read12_EnumPumpMode(string s) {
            switch (s) {
                case @"ISO":
                    return Calvetix.LCDriver.CommonData.EnumPumpMode.ISO;
                case @"BGE":
                    return Calvetix.LCDriver.CommonData.EnumPumpMode.BGE;
                case @"TGE":
                    return Calvetix.LCDriver.CommonData.EnumPumpMode.TGE;
                case @"LPGE":
                    return Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumPumpMode));
            }
        }
        
        /// <summary>
        /// Converts AutoPurgeRunState text and accepts six spellings. The set differs from
        /// EnumAutoPurgeStatus, which has Wait and Purging where this one has Run, Stop and Error,
        /// so "Wait" is rejected here and "Run" is rejected there.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState Read11_EnumAutoPurgeRunState(string s) {
            switch (s) {
                case @"Done":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Done;
                case @"Run":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Run;
                case @"Stop":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Stop;
                case @"None":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.None;
                case @"Error":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Error;
                case @"Cancel":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Cancel;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState));
            }
        }
        
        /// <summary>
        /// Builds SystemCheckProgress from two Int32 children, CurrentStep and CurrentElapsed, each
        /// accepted once via flags 0 and 1. It is called from Read21 with isNullable false.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckProgress Read10_SystemCheckProgress(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                // The same atom serves as StatusData's member element name and as the expected
                // xsi:type name here.
                if (((object)(xsiType.Name) != (object)this.id31_SystemCheckProgress) 
                            || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckProgress o = new Calvetix.LCDriver.CommonData.SystemCheckProgress();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing SystemCheckProgress element yields a default object.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations13 = 0;
            int readerCount13 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id87_CurrentStep)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Both members go through ToInt32 with no range check beyond Int32 itself.
                        o.CurrentStep = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)this.id88_CurrentElapsed)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        o.CurrentElapsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        // Unknown or repeated children are reported with the two expected names
                        // and skipped.
                        UnknownNode(((object)(o)), @":CurrentStep, :CurrentElapsed");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":CurrentStep, :CurrentElapsed");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations13, ref readerCount13);
            }
            // Consumes the end tag so Read21's loop resumes.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds SystemCheckTimeTable, whose only member is the Components list: a wrapper element
        /// holding Component items, each read as a full object by Read8. Components has no guard,
        /// so a second wrapper replaces the first array.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckTimeTable Read9_SystemCheckTimeTable(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if ((checkType && (!(xsiType == null)))) {
                // Any xsi:type present must name SystemCheckTimeTable, or the read throws.
                if (((object)(xsiType.Name) != (object)this.id30_SystemCheckTimeTable) 
                            || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckTimeTable o = new Calvetix.LCDriver.CommonData.SystemCheckTimeTable();
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                // A self-closing time table leaves Components as the constructor set it.
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations14 = 0;
            int readerCount14 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((((object)(Reader.LocalName) == (object)this.id89_Components) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // A nil Components wrapper is consumed and leaves o.Components untouched.
                        if (!ReadNull()) {
                            Calvetix.LCDriver.CommonData.SystemCheckComponent[] a_0 = null;
                            int ca_0 = 0;
                            // An empty wrapper ends as a zero-length array once ShrinkArray runs.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations15 = 0;
                                int readerCount15 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)this.id90_Component) 
                                                    && ((object)(Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            // Same 32-slot start and doubling as the other lists,
                                            // here for object references.
                                            a_0 = ((Calvetix.LCDriver.CommonData.SystemCheckComponent[])(EnsureArrayIndex(a_0, ca_0, typeof(Calvetix.LCDriver.CommonData.SystemCheckComponent))));
                                            // Read8 is called with isNullable true, so an item
                                            // with xsi:nil="true" stores a null entry in the
                                            // array, unlike a nil wrapper, which stores nothing.
                                            a_0[ca_0++] = Read8_SystemCheckComponent(true, true);
                                        }
                                        else {
                                            // Items under any other name are reported with a null
                                            // owner and skipped without ending the list.
                                            UnknownNode(null, @":Component");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":Component");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations15, ref readerCount15);
                                }
                                ReadEndElement();
                            }
                            // Trimmed to ca_0 entries, including any null entries from nil items.
                            o.Components = ((Calvetix.LCDriver.CommonData.SystemCheckComponent[])(ShrinkArray(a_0, ca_0, typeof(Calvetix.LCDriver.CommonData.SystemCheckComponent), false)));
                        }
                    }
                    else {
                        // Any child other than Components is reported with that one expected name.
                        UnknownNode(((object)(o)), @":Components");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Components");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations14, ref readerCount14);
            }
            // Consumes the SystemCheckTimeTable end tag for Read21.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds one SystemCheckComponent from Name, kept as raw text, and EstimatedTime, an
        /// Int32. Each member is accepted once. Because Read9 passes isNullable true, a nil item
        /// returns null before any object is created.
        /// </summary>
        private Calvetix.LCDriver.CommonData.SystemCheckComponent Read8_SystemCheckComponent(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // Any xsi:type present must name SystemCheckComponent, or the read throws.
            if ((checkType && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)this.id91_SystemCheckComponent) 
                            || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CommonData.SystemCheckComponent o = new Calvetix.LCDriver.CommonData.SystemCheckComponent();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                // A self-closing Component element yields a component with constructor defaults,
                // not null.
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations16 = 0;
            int readerCount16 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)this.id92_Name)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Stored exactly as read, with no trimming or validation.
                        o.Name = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)this.id93_EstimatedTime)) 
                                && ((object)(Reader.NamespaceURI) == (object)this.id2_Item))) {
                        // Whole Int32 only; "12.0" throws and ends the whole read.
                        o.EstimatedTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        // Unknown or repeated children are reported with the two expected names
                        // and skipped.
                        UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations16, ref readerCount16);
            }
            // Consumes this Component's end tag so Read9's item loop resumes.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Converts SystemCheckRunState text; only Idle, Running, Stopping and Error are accepted,
        /// matched case-sensitively.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSystemCheckState Read7_EnumSystemCheckState(string s) {
            switch (s) {
                case @"Idle":
                    return Calvetix.LCDriver.CommonData.EnumSystemCheckState.Idle;
                case @"Running":
                    return Calvetix.LCDriver.CommonData.EnumSystemCheckState.Running;
                case @"Stopping":
                    return Calvetix.LCDriver.CommonData.EnumSystemCheckState.Stopping;
                case @"Error":
                    return Calvetix.LCDriver.CommonData.EnumSystemCheckState.Error;
                default:
                    throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumSystemCheckState));
            }
        }
        
        /// <summary>
        /// Accepts eUnknown, eError and eNoError. The e prefix is part of the required text, so
        /// "Error" alone throws.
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
                    throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceErrorStates));
            }
        }
        
        /// <summary>
        /// Accepts nine run state spellings, each with its e prefix; "eRun" throws because the
        /// listed spelling is "eRRun".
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
                    throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceRunStates));
            }
        }
        
        /// <summary>
        /// Accepts only the three listed spellings, so "Ready" without the prefix throws.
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
                    throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceReadyStates));
            }
        }
        
        /// <summary>
        /// Accepts four connection state spellings; anything else aborts the read via the
        /// unknown-constant exception.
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
                    throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceConnectionStates));
            }
        }
        
        /// <summary>
        /// No callbacks are registered; every type in this graph is read directly by the Read
        /// methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Interns every element and type name into the reader's NameTable and keeps the returned
        /// instances. Those instances are what make the reference comparisons in the Read methods
        /// valid. A name compared there but not added here leaves its field null, so that element
        /// would never match and would always be reported as unknown.
        /// </summary>
        protected override void InitIDs() {
            this.id61_PurgeLine = Reader.NameTable.Add(@"PurgeLine");
            this.id87_CurrentStep = Reader.NameTable.Add(@"CurrentStep");
            this.id49_RemainTime = Reader.NameTable.Add(@"RemainTime");
            this.id14_StopTime = Reader.NameTable.Add(@"StopTime");
            this.id75_PumpOnAfterPurge = Reader.NameTable.Add(@"PumpOnAfterPurge");
            this.id59_AutoPurgeMethodData = Reader.NameTable.Add(@"AutoPurgeMethodData");
            this.id81_Flow_RIDPurge = Reader.NameTable.Add(@"Flow_RIDPurge");
            this.id65_SamplerRinsingPortSolution = Reader.NameTable.Add(@"SamplerRinsingPortSolution");
            this.id50_TotalTime = Reader.NameTable.Add(@"TotalTime");
            this.id93_EstimatedTime = Reader.NameTable.Add(@"EstimatedTime");
            this.id56_SamplerProgress = Reader.NameTable.Add(@"SamplerProgress");
            this.id91_SystemCheckComponent = Reader.NameTable.Add(@"SystemCheckComponent");
            this.id66_SamplerPurgeTime = Reader.NameTable.Add(@"SamplerPurgeTime");
            this.id78_RIDetectorA_PurgeTime = Reader.NameTable.Add(@"RIDetectorA_PurgeTime");
            this.id88_CurrentElapsed = Reader.NameTable.Add(@"CurrentElapsed");
            this.id92_Name = Reader.NameTable.Add(@"Name");
            this.id54_int = Reader.NameTable.Add(@"int");
            this.id24_ErrorStatus = Reader.NameTable.Add(@"ErrorStatus");
            this.id64_SamplerRinseType = Reader.NameTable.Add(@"SamplerRinseType");
            this.id46_ErrorType = Reader.NameTable.Add(@"ErrorType");
            this.id30_SystemCheckTimeTable = Reader.NameTable.Add(@"SystemCheckTimeTable");
            this.id55_SamplerStatus = Reader.NameTable.Add(@"SamplerStatus");
            this.id29_SystemCheckRunState = Reader.NameTable.Add(@"SystemCheckRunState");
            this.id33_SystemCheckLastDateChecked = Reader.NameTable.Add(@"SystemCheckLastDateChecked");
            this.id41_ModuleType = Reader.NameTable.Add(@"ModuleType");
            this.id35_AutoPurgeMethod = Reader.NameTable.Add(@"AutoPurgeMethod");
            this.id51_LineStatus = Reader.NameTable.Add(@"LineStatus");
            this.id43_ErrorCode = Reader.NameTable.Add(@"ErrorCode");
            this.id71_Flow = Reader.NameTable.Add(@"Flow");
            this.id82_FlowB_RIDPurge = Reader.NameTable.Add(@"FlowB_RIDPurge");
            this.id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            this.id34_AutoPurgeRunState = Reader.NameTable.Add(@"AutoPurgeRunState");
            this.id37_ErrorDetail = Reader.NameTable.Add(@"ErrorDetail");
            this.id89_Components = Reader.NameTable.Add(@"Components");
            this.id84_FlowD_RIDPurge = Reader.NameTable.Add(@"FlowD_RIDPurge");
            // The namespace atom every name test compares against; it is interned into the same
            // NameTable as the element names.
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id86_RIDBModeLargeScale = Reader.NameTable.Add(@"RIDBModeLargeScale");
            this.id70_WaitTime = Reader.NameTable.Add(@"WaitTime");
            this.id76_OvenOnAfterPurge = Reader.NameTable.Add(@"OvenOnAfterPurge");
            this.id67_double = Reader.NameTable.Add(@"double");
            this.id62_PurgeTime = Reader.NameTable.Add(@"PurgeTime");
            this.id13_Event = Reader.NameTable.Add(@"Event");
            this.id10_IsReady = Reader.NameTable.Add(@"IsReady");
            this.id1_CombinedSysconStatus = Reader.NameTable.Add(@"CombinedSysconStatus");
            this.id83_FlowC_RIDPurge = Reader.NameTable.Add(@"FlowC_RIDPurge");
            this.id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
            this.id47_AutoPurgeStatusData = Reader.NameTable.Add(@"AutoPurgeStatusData");
            this.id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
            this.id31_SystemCheckProgress = Reader.NameTable.Add(@"SystemCheckProgress");
            this.id21_Status5 = Reader.NameTable.Add(@"Status5");
            this.id20_Status4 = Reader.NameTable.Add(@"Status4");
            this.id60_PumpOperationMode = Reader.NameTable.Add(@"PumpOperationMode");
            this.id22_Status6 = Reader.NameTable.Add(@"Status6");
            this.id17_Status1 = Reader.NameTable.Add(@"Status1");
            this.id19_Status3 = Reader.NameTable.Add(@"Status3");
            this.id18_Status2 = Reader.NameTable.Add(@"Status2");
            this.id73_FlowC = Reader.NameTable.Add(@"FlowC");
            this.id72_FlowB = Reader.NameTable.Add(@"FlowB");
            this.id16_SilStatus = Reader.NameTable.Add(@"SilStatus");
            this.id39_Analog_Signal = Reader.NameTable.Add(@"Analog_Signal");
            this.id36_AutoPurgeStatus = Reader.NameTable.Add(@"AutoPurgeStatus");
            this.id25_NotReadyStatus = Reader.NameTable.Add(@"NotReadyStatus");
            this.id57_RIDetectorPurgeProgress = Reader.NameTable.Add(@"RIDetectorPurgeProgress");
            this.id52_EnumAutoPurgeStatus = Reader.NameTable.Add(@"EnumAutoPurgeStatus");
            this.id11_IsError = Reader.NameTable.Add(@"IsError");
            this.id80_RIDetectorB_PurgeTime = Reader.NameTable.Add(@"RIDetectorB_PurgeTime");
            this.id53_LineProgress = Reader.NameTable.Add(@"LineProgress");
            this.id48_Progress = Reader.NameTable.Add(@"Progress");
            this.id3_StatusData = Reader.NameTable.Add(@"StatusData");
            this.id79_RIDetectorB_ExecutePurge = Reader.NameTable.Add(@"RIDetectorB_ExecutePurge");
            this.id40_ErrorDetailData = Reader.NameTable.Add(@"ErrorDetailData");
            this.id15_RunTime = Reader.NameTable.Add(@"RunTime");
            this.id77_RIDetectorA_ExecutePurge = Reader.NameTable.Add(@"RIDetectorA_ExecutePurge");
            this.id42_Port = Reader.NameTable.Add(@"Port");
            this.id6_RunState = Reader.NameTable.Add(@"RunState");
            this.id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            this.id12_KeyLock = Reader.NameTable.Add(@"KeyLock");
            this.id69_InitConcTime = Reader.NameTable.Add(@"InitConcTime");
            this.id90_Component = Reader.NameTable.Add(@"Component");
            this.id45_ErrorModuleID = Reader.NameTable.Add(@"ErrorModuleID");
            this.id26_Activate = Reader.NameTable.Add(@"Activate");
            this.id27_PumpOn = Reader.NameTable.Add(@"PumpOn");
            this.id23_RidStatus = Reader.NameTable.Add(@"RidStatus");
            this.id63_PurgeSampler = Reader.NameTable.Add(@"PurgeSampler");
            this.id9_IsBusy = Reader.NameTable.Add(@"IsBusy");
            this.id85_RIDAModeLargeScale = Reader.NameTable.Add(@"RIDAModeLargeScale");
            this.id68_InitConc = Reader.NameTable.Add(@"InitConc");
            this.id74_FlowD = Reader.NameTable.Add(@"FlowD");
            this.id58_RIDetectorPurgeStatus = Reader.NameTable.Add(@"RIDetectorPurgeStatus");
            this.id44_SenderComponentID = Reader.NameTable.Add(@"SenderComponentID");
            this.id28_OvenOn = Reader.NameTable.Add(@"OvenOn");
            this.id32_SystemCheckLastResult = Reader.NameTable.Add(@"SystemCheckLastResult");
            this.id38_Analog_DataAcquisition = Reader.NameTable.Add(@"Analog_DataAcquisition");
        }
    }
}
