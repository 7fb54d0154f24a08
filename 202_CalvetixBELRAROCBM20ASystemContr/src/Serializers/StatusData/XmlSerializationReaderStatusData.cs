/*
 * Turns an XML status document into a StatusData object graph by reading an XmlReader forward
 * once. Read20_SysconStatus is the entry point: it checks the root element and passes it to
 * Read19_StatusData. Read19_StatusData fills the scalar properties itself and calls nested readers
 * for the system-check, auto-purge and error-detail children, which in turn call small
 * string-to-enum converters. Every reader compares names by reference against strings that InitIDs
 * adds to the reader's name table, so InitIDs must run on the same Reader before any Read method.
 * Each object reader follows one order: xsi:type check, nil check, attribute scan, empty-element
 * shortcut, then a child loop that ends at the matching end tag.
 */
namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.StatusData
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Calvetix.UniversalControl.Types;
    using Calvetix.BELRARO.CBM20A.CommonData;

    /// <summary>
    /// Builds on the framework's XmlSerializationReader, which supplies Reader, GetXsiType,
    /// ReadNull, the array helpers EnsureArrayIndex and ShrinkArray, and the UnknownNode reporting
    /// that every method below depends on. An instance holds per-stream state in the base class and
    /// in the id fields, so one instance reads one stream at a time.
    /// </summary>
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader
    {
        #region dynamic code
        /// <summary>
        /// Each idN_ field holds a name string returned by Reader.NameTable.Add in InitIDs. Because
        /// the reader hands back names from that same table, the Read methods can compare LocalName
        /// and NamespaceURI with a reference test instead of string equality. A field that InitIDs
        /// has not set is null and never matches, so every element would fall through to
        /// UnknownNode or an exception.
        /// </summary>
        private string id27_OvenOn;
        private string id29_SystemCheckTimeTable;
        private string id41_SenderComponentID;
        private string id33_AutoPurgeRunState;
        private string id59_SamplerPurgeTime;
        private string id62_InitConcTime;
        /// <summary>
        /// Type name accepted in an xsi:type attribute on the root element; it is a different
        /// string from the root element name held in id1_SysconStatus.
        /// </summary>
        private string id3_StatusData;
        private string id34_AutoPurgeMethod;
        private string id52_SamplerProgress;
        private string id22_IsReady;
        private string id31_SystemCheckLastResult;
        private string id12_SilStatus;
        private string id69_OvenOnAfterPurge;
        private string id72_Components;
        /// <summary>
        /// Name of the list element inside SystemCheckTimeTable; its items are named by
        /// id73_Component.
        /// </summary>
        private string id56_PurgeSampler;
        private string id75_Name;
        private string id10_StopTime;
        private string id53_AutoPurgeMethodData;
        private string id63_WaitTime;
        private string id23_IsError;
        private string id71_CurrentElapsed;
        private string id45_RemainTime;
        private string id6_RunState;
        private string id4_ConnectionState;
        /// <summary>
        /// Item element name shared by both the LineStatus and SamplerStatus lists in
        /// Read14_AutoPurgeStatusData.
        /// </summary>
        private string id48_EnumAutoPurgeStatus;
        private string id11_RunTime;
        private string id26_PumpOn;
        private string id37_ErrorDetailData;
        private string id32_SystemCheckLastDateChecked;
        private string id70_CurrentStep;
        /// <summary>
        /// Item element name for each entry of the Components list; any other child name inside
        /// Components is reported and not stored.
        /// </summary>
        private string id73_Component;
        private string id14_Status2;
        /// <summary>
        /// Item element name inside the SamplerPurgeTime list; it is the only list read as doubles.
        /// </summary>
        private string id60_double;
        private string id19_ErrorStatus;
        private string id51_SamplerStatus;
        /// <summary>
        /// Namespace string that every element and every accepted xsi:type namespace is compared
        /// against; an element whose local name matches but whose namespace differs counts as
        /// unknown.
        /// </summary>
        private string id2_Item;
        private string id39_Port;
        private string id36_ErrorDetail;
        private string id55_PurgeTime;
        private string id21_IsBusy;
        /// <summary>
        /// Item element name shared by all four integer lists: LineProgress, SamplerProgress,
        /// PurgeLine and PurgeTime.
        /// </summary>
        private string id50_int;
        private string id74_SystemCheckComponent;
        private string id42_ErrorModuleID;
        private string id64_Flow;
        private string id44_Progress;
        private string id25_Activate;
        private string id20_NotReadyStatus;
        private string id46_TotalTime;
        private string id43_AutoPurgeStatusData;
        private string id57_SamplerRinseType;
        private string id58_SamplerRinsingPortSolution;
        private string id40_ErrorCode;
        private string id66_FlowC;
        private string id47_LineStatus;
        private string id8_SystemIsReadyForRun;
        private string id17_Status5;
        private string id16_Status4;
        private string id18_Status6;
        private string id13_Status1;
        private string id24_KeyLock;
        private string id15_Status3;
        private string id28_SystemCheckRunState;
        private string id54_PurgeLine;
        private string id65_FlowB;
        private string id49_LineProgress;
        /// <summary>
        /// The only root element name that Read20_SysconStatus accepts.
        /// </summary>
        private string id1_SysconStatus;
        private string id68_PumpOnAfterPurge;
        private string id67_FlowD;
        private string id61_InitConc;
        private string id38_ModuleType;
        private string id35_AutoPurgeStatus;
        private string id76_EstimatedTime;
        private string id30_SystemCheckProgress;
        private string id9_Event;
        private string id7_ErrorState;
        private string id5_ReadyState;

        /// <summary>
        /// Reads a whole document. It moves past any leading whitespace, comments and processing
        /// instructions, then requires the first element to be SysconStatus in the expected
        /// namespace. A matching root is read as a nullable, type-checked StatusData; a different
        /// root name throws. If the reader stops on something other than an element, the node goes
        /// to UnknownNode and null is returned, so callers must allow for a null result as well as
        /// for a root marked xsi:nil.
        /// </summary>
        public object Read20_SysconStatus()
        {
            // o stays null unless a matching root element is found and is not nil.
            object o = null;
            // MoveToContent puts the reader on the first content node, so a document that begins
            // with an XML declaration or a comment still reaches its root here.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // Both tests are reference comparisons against name-table strings, so they only
                // succeed when InitIDs has run on this same Reader.
                if (((object)Reader.LocalName == (object)id1_SysconStatus) && ((object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // isNullable true lets a root with xsi:nil="true" give null; checkType true
                    // makes any xsi:type other than StatusData throw.
                    o = Read19_StatusData(true, true);
                }
                else
                {
                    // A root with another name, for example <Status>, throws instead of being
                    // skipped, so the whole read fails.
                    throw CreateUnknownNodeException();
                }
            }
            else
            {
                // Reached when MoveToContent stops on a node that is not an element; the expected
                // name is passed along for the report and o remains null.
                UnknownNode(null, ":SysconStatus");
            }
            return (object)o;
        }

        /// <summary>
        /// Builds one StatusData from the current element. The 33 flags in paramsRead record which
        /// child elements have already been applied, so a child repeated later in the same parent
        /// is not applied twice but goes to UnknownNode instead; a second &lt;Event&gt; after a
        /// first leaves Event at the first value. Children may come in any order because each pass
        /// of the loop tests every known name. Scalars are parsed with XmlConvert, enums through
        /// the ReadN string switches, and complex children through the nested Read methods.
        /// </summary>
        Calvetix.BELRARO.CBM20A.SystemController.StatusData Read19_StatusData(bool isNullable, bool checkType)
        {
            // The xsi:type attribute is read before the nil check, so a typed nil element is still
            // validated; with checkType false no type attribute is looked at.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Accepts either no xsi:type or exactly StatusData in the expected namespace; any
                // other type name throws instead of being read.
                if ((xsiType == null)
                            || (((object)xsiType.Name == (object)id3_StatusData)
                            && ((object)xsiType.Namespace == (object)id2_Item))) { }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            // A nil element returns null only after the type check, so a nil element with a wrong
            // xsi:type still throws.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.SystemController.StatusData o;
            // Any property whose element is absent from the XML keeps the value the StatusData
            // constructor gives it.
            o = new Calvetix.BELRARO.CBM20A.SystemController.StatusData();
            // Indexes 0 to 32 follow the order of the if-chain below, one flag per child element
            // name.
            bool[] paramsRead = new bool[33];
            // Every attribute other than a namespace declaration is passed to UnknownNode; this
            // reader maps no attributes onto StatusData, so attributes never set data.
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            // Moves the reader from the last attribute back to the element, which IsEmptyElement
            // and ReadStartElement need.
            Reader.MoveToElement();
            // A self-closing <SysconStatus/> yields a StatusData with constructor defaults, not
            // null; Skip moves past it so the caller sees the next node.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag; MoveToContent then lands on the first child element or on
            // the end tag, passing over whitespace and comments.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // The pass counter and the ReaderCount snapshot are handed to CheckReaderCount each
            // pass so that a pass which fails to move the reader can be detected instead of
            // looping forever.
            int whileIterations56 = 0;
            int readerCount65 = ReaderCount;
            // The loop ends at this element's end tag, or at None when the stream runs out.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_ConnectionState) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ReadElementString returns the element's text and moves past its end tag;
                        // it throws if the element contains child elements. The text must match an
                        // EDeviceConnectionStates name exactly, for example "eOnline", or the
                        // converter throws.
                        o.ConnectionState = Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_ReadyState) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ReadyState text such as "eNotReady" maps through the three-name switch
                        // in Read2_EDeviceReadyStates.
                        o.ReadyState = Read2_EDeviceReadyStates(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_RunState) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // RunState accepts the seven names listed in Read3_EDeviceRunStates, for
                        // example "eRInjecting"; nothing here checks that the value fits with
                        // ReadyState or IsBusy.
                        o.RunState = Read3_EDeviceRunStates(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_ErrorState) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The assignment spans two lines but follows the same pattern: text such
                        // as "eError" becomes EDeviceErrorStates.eError.
                        o.ErrorState = 
                        Read4_EDeviceErrorStates(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_SystemIsReadyForRun) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0" after trimming
                        // whitespace; "True" or "yes" throws a FormatException rather than giving
                        // false.
                        o.SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_Event) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // XmlConvert.ToInt32 parses invariant-culture integers; a value outside
                        // the Int32 range, such as 3000000000, throws an OverflowException and
                        // ends the read of the whole document.
                        o.Event = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id10_StopTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.StopTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_RunTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // RunTime is parsed the same way as StopTime; the two values are stored
                        // independently with no ordering check between them.
                        o.RunTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id12_SilStatus) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // SilStatus, Status1 to Status6, ErrorStatus and NotReadyStatus are stored
                        // as raw integers; this reader applies no range or bit checks to them.
                        o.SilStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id13_Status1) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Status1 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id14_Status2) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Status2 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id15_Status3) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Status3 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id16_Status4) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Status4 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id17_Status5) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Status5 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id18_Status6) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Status6 = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id19_ErrorStatus) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.ErrorStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id20_NotReadyStatus) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.NotReadyStatus = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id21_IsBusy) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // IsBusy, IsReady, IsError and KeyLock are read on their own, separately
                        // from ReadyState and ErrorState above; nothing here keeps the flags and
                        // the enum states consistent.
                        o.IsBusy = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id22_IsReady) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.IsReady = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id23_IsError) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.IsError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id24_KeyLock) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id25_Activate) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Activate = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id26_PumpOn) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // PumpOn and OvenOn use the same boolean parsing as the flags above.
                        o.PumpOn = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)Reader.LocalName == (object)id27_OvenOn) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.OvenOn = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id28_SystemCheckRunState) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // SystemCheckRunState takes one of the four names in
                        // Read7_EnumSystemCheckState; other text throws.
                        o.SystemCheckRunState = Read7_EnumSystemCheckState(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)Reader.LocalName == (object)id29_SystemCheckTimeTable) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Complex children are read with isNullable false, so an xsi:nil attribute
                        // on them is not treated as null but passed to UnknownNode during the
                        // attribute scan; checkType true still rejects a wrong xsi:type.
                        o.SystemCheckTimeTable = Read9_SystemCheckTimeTable(false, true);
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)Reader.LocalName == (object)id30_SystemCheckProgress) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Delegates to Read10_SystemCheckProgress, which returns an object even
                        // for an empty element.
                        o.SystemCheckProgress = Read10_SystemCheckProgress(false, true);
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object)Reader.LocalName == (object)id31_SystemCheckLastResult) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Kept as raw text with no parsing.
                        o.SystemCheckLastResult = Reader.ReadElementString();
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object)Reader.LocalName == (object)id32_SystemCheckLastDateChecked) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Also kept as a plain string, so no date format is checked or converted
                        // here.
                        o.SystemCheckLastDateChecked = Reader.ReadElementString();
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object)Reader.LocalName == (object)id33_AutoPurgeRunState) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The auto-purge run state uses its own six-name switch, separate from the
                        // per-line status switch.
                        o.AutoPurgeRunState = Read11_EnumAutoPurgeRunState(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object)Reader.LocalName == (object)id34_AutoPurgeMethod) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Delegates to Read12_AutoPurgeMethodData, which reads list members and
                        // scalar members with different duplicate rules.
                        o.AutoPurgeMethod = Read12_AutoPurgeMethodData(false, true);
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object)Reader.LocalName == (object)id35_AutoPurgeStatus) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Delegates to Read14_AutoPurgeStatusData; its list members are replaced,
                        // not merged, when repeated.
                        o.AutoPurgeStatus = Read14_AutoPurgeStatusData(false, true);
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object)Reader.LocalName == (object)id36_ErrorDetail) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Delegates to Read18_ErrorDetailData with isNullable false, so an element
                        // is always turned into an object here.
                        o.ErrorDetail = Read18_ErrorDetailData(false, true);
                        paramsRead[32] = true;
                    }
                    else
                    {
                        // Element names that match nothing, or that repeat an already applied
                        // scalar, land here; UnknownNode receives the owning object and the list
                        // of expected names, consumes the element and leaves o unchanged.
                        UnknownNode((object)o, ":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :Event, :StopTime, :RunTime, :SilStatus, :Status1, :Status2, :Status3, :Status4, :Status5, :Status6, :ErrorStatus, :NotReadyStatus, :IsBusy, :IsReady, :IsError, :KeyLock, :Activate, :PumpOn, :OvenOn, :SystemCheckRunState, :SystemCheckTimeTable, :SystemCheckProgress, :SystemCheckLastResult, :SystemCheckLastDateChecked, :AutoPurgeRunState, :AutoPurgeMethod, :AutoPurgeStatus, :ErrorDetail");
                    }
                }
                else
                {
                    // Text or CDATA placed directly inside the status element is also reported and
                    // consumed, so loose text never reaches a property.
                    UnknownNode((object)o, ":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :Event, :StopTime, :RunTime, :SilStatus, :Status1, :Status2, :Status3, :Status4, :Status5, :Status6, :ErrorStatus, :NotReadyStatus, :IsBusy, :IsReady, :IsError, :KeyLock, :Activate, :PumpOn, :OvenOn, :SystemCheckRunState, :SystemCheckTimeTable, :SystemCheckProgress, :SystemCheckLastResult, :SystemCheckLastDateChecked, :AutoPurgeRunState, :AutoPurgeMethod, :AutoPurgeStatus, :ErrorDetail");
                }
                // Moves past whitespace and comments so the loop condition sees an element or an
                // end tag.
                Reader.MoveToContent();
                // Updates the pass counter and can throw when the reader has stopped advancing.
                CheckReaderCount(ref whileIterations56, ref readerCount65);
            }
            // Consumes the closing tag so the reader ends just past this object for the caller.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an ErrorDetailData with five possible children, following the same guard-then-loop
        /// order as Read19_StatusData. ModuleType, Port and SenderComponentID go through
        /// exact-match enum switches; ErrorCode is an Int32 and ErrorModuleID a Byte. For example
        /// &lt;ErrorModuleID&gt;3&lt;/ErrorModuleID&gt; stores 3, while 300 exceeds the byte range
        /// and throws an OverflowException.
        /// </summary>
        ErrorDetailData Read18_ErrorDetailData(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // With isNullable false, as passed from Read19_StatusData, ReadNull is not called and
            // isNull stays false.
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // The accepted xsi:type is ErrorDetailData, not the element name ErrorDetail under
                // which this object appears.
                if ((xsiType == null) || (((object)xsiType.Name == (object)id37_ErrorDetailData) && ((object)xsiType.Namespace == (object)id2_Item)))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            ErrorDetailData o;
            // Members whose elements are missing keep the ErrorDetailData constructor's values.
            o = new ErrorDetailData();

            // Five flags, one per child, in the order of the if-chain below.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <ErrorDetail/> still gives a new object with default values rather than
            // null.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations57 = 0;
            int readerCount66 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id38_ModuleType) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ModuleType text must be an ErrorModuleType name spelled exactly, such as
                        // "PumpA"; "pumpa" throws.
                        o.ModuleType = Read15_ErrorModuleType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id39_Port) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Port accepts only the letters A to D; see Read16_EnumModulePort.
                        o.Port = Read16_EnumModulePort(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id40_ErrorCode) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ErrorCode is a plain Int32 with no check against any list of known
                        // codes.
                        o.ErrorCode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id41_SenderComponentID) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // SenderComponentID uses the fourteen-name switch in
                        // Read17_EnumComponentID.
                        o.SenderComponentID = Read17_EnumComponentID(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id42_ErrorModuleID) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // XmlConvert.ToByte limits ErrorModuleID to 0 through 255; a negative
                        // value or one above 255 throws.
                        o.ErrorModuleID = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else
                    {
                        // Unknown or repeated children are reported with the five expected names
                        // and left out of the object.
                        UnknownNode((object)o, ":ModuleType, :Port, :ErrorCode, :SenderComponentID, :ErrorModuleID");
                    }
                }
                else
                {
                    UnknownNode((object)o, ":ModuleType, :Port, :ErrorCode, :SenderComponentID, :ErrorModuleID");
                }
                Reader.MoveToContent();
                // Same loop guard as in Read19_StatusData, with its own counter pair.
                CheckReaderCount(ref whileIterations57, ref readerCount66);
            }
            // Consumes </ErrorDetail> so Read19_StatusData resumes at the next sibling.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps component identifiers to EnumComponentID with an exact, case-sensitive switch over
        /// fourteen names; any other text, including "syscon" in lower case, throws and ends the
        /// read of the whole document.
        /// </summary>
        EnumComponentID Read17_EnumComponentID(string s)
        {
            switch (s)
            {
                case "SYSCON":
                    return EnumComponentID.SYSCON;
                case "ISO":
                    return EnumComponentID.ISO;
                case "BGE":
                    return EnumComponentID.BGE;
                case "TGE":
                    return EnumComponentID.TGE;
                case "LPGE":
                    return EnumComponentID.LPGE;
                case "BINPUMP":
                    return EnumComponentID.BINPUMP;
                case "SAMPLER":
                    return EnumComponentID.SAMPLER;
                case "OVEN":
                    return EnumComponentID.OVEN;
                case "UV":
                    return EnumComponentID.UV;
                case "RF":
                    return EnumComponentID.RF;
                case "AD":
                    return EnumComponentID.AD;
                case "SUBCON":
                    return EnumComponentID.SUBCON;
                case "SUBCONB":
                    return EnumComponentID.SUBCONB;
                case "PDA":
                    return EnumComponentID.PDA;
                default:
                    // The exception names both the rejected text and the target enum type. A
                    // member added to EnumComponentID without a case here makes documents that use
                    // it unreadable.
                    throw CreateUnknownConstantException(s, typeof(EnumComponentID));
            }
        }

        /// <summary>
        /// Accepts only the four single-letter ports A to D; a lower-case "a" or numeric text
        /// throws.
        /// </summary>
        EnumModulePort Read16_EnumModulePort(string s)
        {
            switch (s)
            {
                case "A":
                    return EnumModulePort.A;
                case "B":
                    return EnumModulePort.B;
                case "C":
                    return EnumModulePort.C;
                case "D":
                    return EnumModulePort.D;
                default:
                    // Any port text outside A to D ends the whole read here.
                    throw CreateUnknownConstantException(s, typeof(EnumModulePort));
            }
        }

        /// <summary>
        /// Covers eighteen ErrorModuleType names. The first oven is spelled "Oven" while the others
        /// are "OvenB" to "OvenD", so "OvenA" throws.
        /// </summary>
        ErrorDetailData.ErrorModuleType Read15_ErrorModuleType(string s)
        {
            switch (s)
            {
                case "Unknown":
                    return ErrorDetailData.ErrorModuleType.Unknown;
                case "NoError":
                    return ErrorDetailData.ErrorModuleType.NoError;
                case "SystemController":
                    return ErrorDetailData.ErrorModuleType.SystemController;
                case "PumpA":
                    return ErrorDetailData.ErrorModuleType.PumpA;
                case "PumpB":
                    return ErrorDetailData.ErrorModuleType.PumpB;
                case "PumpC":
                    return ErrorDetailData.ErrorModuleType.PumpC;
                case "PumpD":
                    return ErrorDetailData.ErrorModuleType.PumpD;
                case "Autosampler":
                    return ErrorDetailData.ErrorModuleType.Autosampler;
                case "Oven":
                    return ErrorDetailData.ErrorModuleType.Oven;
                case "DetectorA":
                    return ErrorDetailData.ErrorModuleType.DetectorA;
                case "DetectorB":
                    return ErrorDetailData.ErrorModuleType.DetectorB;
                case "FractionCollector":
                    return ErrorDetailData.ErrorModuleType.FractionCollector;
                case "SubControllerA":
                    return ErrorDetailData.ErrorModuleType.SubControllerA;
                case "SubControllerB":
                    return ErrorDetailData.ErrorModuleType.SubControllerB;
                case "PDA":
                    return ErrorDetailData.ErrorModuleType.PDA;
                case "OvenB":
                    return ErrorDetailData.ErrorModuleType.OvenB;
                case "OvenC":
                    return ErrorDetailData.ErrorModuleType.OvenC;
                case "OvenD":
                    return ErrorDetailData.ErrorModuleType.OvenD;
                default:
                    // Rejected module names throw with the enum type attached, as in the other
                    // converters.
                    throw CreateUnknownConstantException(s, typeof(ErrorDetailData.ErrorModuleType));
            }
        }

        /// <summary>
        /// Reads AutoPurgeStatusData: three scalar children guarded by paramsRead flags and four
        /// list children that are not. LineStatus and SamplerStatus hold EnumAutoPurgeStatus
        /// values; LineProgress and SamplerProgress hold ints. Each list is gathered into a growing
        /// buffer and trimmed to its exact count before assignment. Because the list branches have
        /// no flag, a second &lt;LineStatus&gt; is read again and its array replaces the first,
        /// whereas a repeated &lt;Progress&gt; goes to UnknownNode.
        /// </summary>
        AutoPurgeStatusData Read14_AutoPurgeStatusData(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Accepts no xsi:type or exactly AutoPurgeStatusData in the expected namespace.
                if ((xsiType == null)
                            || (((object)xsiType.Name == (object)id43_AutoPurgeStatusData)
                            && ((object)xsiType.Namespace == (object)id2_Item))) { }
                else
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            AutoPurgeStatusData o;
            o = new AutoPurgeStatusData();
            // Indexes 0 to 2 guard the scalar children Progress, RemainTime and TotalTime.
            bool[] paramsRead = new bool[7];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <AutoPurgeStatus/> gives an object whose four lists keep their constructor
            // values.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations58 = 0;
            int readerCount67 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id44_Progress) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Progress is an Int32; this reader does not limit it to any range.
                        o.Progress = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id45_RemainTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // RemainTime and TotalTime are doubles stored independently; nothing
                        // checks that RemainTime does not exceed TotalTime.
                        o.RemainTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id46_TotalTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.TotalTime = 
                        System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id47_LineStatus) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {

                        // ReadNull consumes an element marked xsi:nil="true" and returns true; the
                        // property is then left unassigned rather than set to null, so it keeps
                        // the constructor's value.
                        if (!ReadNull())
                        {
                            // a starts null and ca counts the items stored; EnsureArrayIndex
                            // allocates or enlarges a whenever ca reaches its length, so a can be
                            // longer than the number of items.
                            Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[] a = null;
                            int ca = 0;
                            // An empty <LineStatus/> skips the item loop and leaves a null with ca
                            // at 0.
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations59 = 0;
                                int readerCount68 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        // Each <EnumAutoPurgeStatus> child adds one value in
                                        // document order; children Wait, Purging, Done give a
                                        // three-item array in that order.
                                        if (((object)Reader.LocalName == (object)id48_EnumAutoPurgeStatus) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            a = (Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])EnsureArrayIndex(a, ca, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus));
                                            a[ca++] = Read13_EnumAutoPurgeStatus(Reader.ReadElementString());
                                        }
                                        else
                                        {
                                            // Items under another name are reported with null as
                                            // the owning object and add nothing to the array.
                                            UnknownNode(null, ":EnumAutoPurgeStatus");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, ":EnumAutoPurgeStatus");
                                    }
                                    Reader.MoveToContent();
                                    // The inner list loop has its own counter pair, separate from
                                    // the outer loop's.
                                    CheckReaderCount(ref whileIterations59, ref readerCount68);
                                }
                                // Consumes </LineStatus> so the outer loop continues with the next
                                // sibling.
                                ReadEndElement();
                            }
                            // ShrinkArray trims the buffer to ca items; with a null buffer and
                            // isNullable false it yields a zero-length array, so an empty
                            // <LineStatus/> gives an empty array rather than null.
                            o.LineStatus = (Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])ShrinkArray(a, ca, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus), false);
                        }
                    }
                    else if (((object)Reader.LocalName == (object)id49_LineProgress) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {

                        if (!ReadNull())
                        {
                            // Separate buffer and count for LineProgress, so the lists never share
                            // storage.
                            int[] a0 = null;
                            int ca0 = 0;
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations60 = 0;
                                int readerCount69 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if (((object)Reader.LocalName == (object)id50_int) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            // Integer items are parsed with XmlConvert.ToInt32, so
                                            // an item like "12.5" throws a FormatException.
                                            a0 = (int[])EnsureArrayIndex(a0, ca0, typeof(int));
                                            a0[ca0++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else
                                        {
                                            UnknownNode(null, ":int");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations60, ref readerCount69);
                                }
                                ReadEndElement();
                            }
                            // LineProgress and LineStatus are read as separate lists; their
                            // lengths are not compared.
                            o.LineProgress = (int[])ShrinkArray(a0, ca0, typeof(int), false);
                        }
                    }
                    else if (((object)Reader.LocalName == (object)id51_SamplerStatus) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {

                        if (!ReadNull())
                        {
                            // Same shape as LineStatus, filling its own buffer a1 for
                            // SamplerStatus.
                            Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[] a1 = null;
                            int ca1 = 0;
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations61 = 0;
                                int readerCount70 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if (((object)Reader.LocalName == (object)id48_EnumAutoPurgeStatus) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            a1 = (Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])EnsureArrayIndex(a1, ca1, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus));
                                            // Each sampler status item goes through the same
                                            // five-name switch as the line status items.
                                            a1[ca1++] = Read13_EnumAutoPurgeStatus(Reader.ReadElementString());
                                        }
                                        else
                                        {
                                            UnknownNode(null, ":EnumAutoPurgeStatus");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, ":EnumAutoPurgeStatus");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations61, ref readerCount70);
                                }
                                ReadEndElement();
                            }
                            // Trimmed the same way as LineStatus; an empty element gives a
                            // zero-length array.
                            o.SamplerStatus = (Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])ShrinkArray(a1, ca1, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus), false);
                        }
                    }
                    else if (((object)Reader.LocalName == (object)id52_SamplerProgress) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        if (!ReadNull())
                        {
                            // SamplerProgress follows the LineProgress pattern with its own buffer
                            // a2.
                            int[] a2 = null;
                            int ca2 = 0;
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations62 = 0;
                                int readerCount71 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if (((object)Reader.LocalName == (object)id50_int) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            a2 = (int[])EnsureArrayIndex(a2, ca2, typeof(int));
                                            a2[ca2++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else
                                        {
                                            UnknownNode(null, ":int");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations62, ref readerCount71);
                                }
                                ReadEndElement();
                            }
                            // Assigned only when the element was not nil; otherwise
                            // SamplerProgress keeps its earlier value.
                            o.SamplerProgress = (int[])ShrinkArray(a2, ca2, typeof(int), false);
                        }
                    }
                    else
                    {
                        // Unknown or repeated scalar children are reported with the seven expected
                        // names.
                        UnknownNode((object)o, ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress");
                    }
                }
                else
                {
                    UnknownNode((object)o, ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations58, ref readerCount67);
            }
            // Consumes </AutoPurgeStatus> before returning the filled object.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Converts one list item for both LineStatus and SamplerStatus through a five-name switch;
        /// a single bad item such as "Purged" throws and stops the whole document read.
        /// </summary>
        EnumAutoPurgeStatus Read13_EnumAutoPurgeStatus(string s)
        {
            switch (s)
            {
                case "None":
                    return EnumAutoPurgeStatus.None;
                case "Wait":
                    return EnumAutoPurgeStatus.Wait;
                case "Purging":
                    return EnumAutoPurgeStatus.Purging;
                case "Done":
                    return EnumAutoPurgeStatus.Done;
                case "Cancel":
                    return EnumAutoPurgeStatus.Cancel;
                default:
                    throw CreateUnknownConstantException(s, typeof(EnumAutoPurgeStatus));
            }
        }

        /// <summary>
        /// Reads AutoPurgeMethodData, whose fifteen children mix three lists (PurgeLine and
        /// PurgeTime of ints, SamplerPurgeTime of doubles) with twelve scalars. Only the scalars
        /// are guarded by paramsRead, each at the index of its position in the expected-name list.
        /// PurgeLine and PurgeTime are read as independent arrays; this reader does not require
        /// them to have the same length.
        /// </summary>
        AutoPurgeMethodData Read12_AutoPurgeMethodData(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) 
            {
                // Accepts no xsi:type or exactly AutoPurgeMethodData in the expected namespace.
                if ((xsiType == null) 
                            || (((object)xsiType.Name == (object)id53_AutoPurgeMethodData)
                            && ((object)xsiType.Namespace == (object)id2_Item))) { }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            AutoPurgeMethodData o;
            o = new AutoPurgeMethodData();
            // Fifteen slots, matching the fifteen names in the expected-name list below.
            bool[] paramsRead = new bool[15];
            while (Reader.MoveToNextAttribute()) 
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <AutoPurgeMethod/> yields an object with all fifteen members at constructor
            // values.
            if (Reader.IsEmptyElement) 
            {
                Reader.Skip(); 
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations63 = 0;
            int readerCount72 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) 
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) 
                {
                    // No paramsRead test here, so a repeated <PurgeLine> is read again and its
                    // array replaces the earlier one.
                    if (((object)Reader.LocalName == (object)id54_PurgeLine) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        
                        // A nil PurgeLine is consumed and leaves the property unassigned.
                        if (!ReadNull()) 
                        { 
                            int[] a = null;
                            int ca = 0;
                            // An empty <PurgeLine/> leaves the buffer null, which ShrinkArray
                            // turns into an empty array.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip(); 
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations64 = 0;
                                int readerCount73 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) 
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) 
                                    {
                                        if (((object)Reader.LocalName == (object)id50_int) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            a = (int[])EnsureArrayIndex(a, ca, typeof(int));
                                            // Each <int> item appends one Int32; "2" then "3" give
                                            // a two-item array.
                                            a[ca++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else 
                                        {
                                            UnknownNode(null, ":int"); 
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":int"); 
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations64, ref readerCount73);
                                }
                                ReadEndElement();
                            }
                            // Buffer is trimmed to its exact count before assignment.
                            o.PurgeLine = (int[])ShrinkArray(a, ca, typeof(int), false);
                        }
                    }
                    else if (((object)Reader.LocalName == (object)id55_PurgeTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        
                        // PurgeTime is handled exactly like PurgeLine, with its own buffer a0 and
                        // no duplicate guard.
                        if (!ReadNull()) 
                        { 
                            int[] a0 = null;
                            int ca0 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip(); 
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations65 = 0;
                                int readerCount74 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) 
                                { 
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) 
                                    {
                                        if (((object)Reader.LocalName == (object)id50_int) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            a0 = (int[])EnsureArrayIndex(a0, ca0, typeof(int));
                                            // Items are Int32 values; a fractional time such as
                                            // "1.5" throws here, unlike SamplerPurgeTime.
                                            a0[ca0++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, ":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations65, ref readerCount74);
                                }
                                ReadEndElement();
                            }
                            // Replaces any PurgeTime set by an earlier PurgeTime element in the
                            // same parent.
                            o.PurgeTime = (int[])ShrinkArray(a0, ca0, typeof(int), false);
                        }
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id56_PurgeSampler) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Slot 2 matches PurgeSampler's third position in the expected-name list.
                        o.PurgeSampler = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id57_SamplerRinseType) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // SamplerRinseType and SamplerRinsingPortSolution are stored as raw
                        // integers with no range checks.
                        o.SamplerRinseType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id58_SamplerRinsingPortSolution) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.SamplerRinsingPortSolution = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id59_SamplerPurgeTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        
                        // SamplerPurgeTime is the only list of doubles; it has no duplicate guard,
                        // like the other lists.
                        if (!ReadNull()) 
                        { 
                            double[] a1 = null;
                            int ca1 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip(); 
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations66 = 0;
                                int readerCount75 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) 
                                { 
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) 
                                    {
                                        if (((object)Reader.LocalName == (object)id60_double) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            a1 = (double[])EnsureArrayIndex(a1, ca1, typeof(double));
                                            a1[ca1++] = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, ":double");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":double");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations66, ref readerCount75);
                                }
                                ReadEndElement();
                            }
                            // Trimmed to its count; an empty element gives a zero-length double
                            // array.
                            o.SamplerPurgeTime = (double[])ShrinkArray(a1, ca1, typeof(double), false);
                        }
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id61_InitConc) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Slot 6 guards InitConc; slot 5 belongs to the SamplerPurgeTime list,
                        // which takes no flag.
                        o.InitConc = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id62_InitConcTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // InitConcTime and WaitTime are Int32 values with no unit or range
                        // enforced here.
                        o.InitConcTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id63_WaitTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.WaitTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id64_Flow) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Flow, FlowB, FlowC and FlowD are separate doubles; no relation among
                        // them is checked.
                        o.Flow = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id65_FlowB) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.FlowB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id66_FlowC) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.FlowC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id67_FlowD) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.FlowD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id68_PumpOnAfterPurge) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // PumpOnAfterPurge and OvenOnAfterPurge use the same boolean parsing as
                        // the flags in StatusData.
                        o.PumpOnAfterPurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id69_OvenOnAfterPurge) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.OvenOnAfterPurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else 
                    {
                        // Unknown or repeated scalar children are reported with all fifteen
                        // expected names.
                        UnknownNode((object)o, ":PurgeLine, :PurgeTime, :PurgeSampler, :SamplerRinseType, :SamplerRinsingPortSolution, :SamplerPurgeTime, :InitConc, :InitConcTime, :WaitTime, :Flow, :FlowB, :FlowC, :FlowD, :PumpOnAfterPurge, :OvenOnAfterPurge");
                    }
                }
                else 
                {
                    UnknownNode((object)o, ":PurgeLine, :PurgeTime, :PurgeSampler, :SamplerRinseType, :SamplerRinsingPortSolution, :SamplerPurgeTime, :InitConc, :InitConcTime, :WaitTime, :Flow, :FlowB, :FlowC, :FlowD, :PumpOnAfterPurge, :OvenOnAfterPurge");
                }
                Reader.MoveToContent();
                // Same loop guard as the other object readers.
                CheckReaderCount(ref whileIterations63, ref readerCount72);
            }
            // Consumes </AutoPurgeMethod> and returns the filled object to Read19_StatusData.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Converts auto-purge run state text through a six-name switch. "Done", "None" and
        /// "Cancel" also appear in Read13_EnumAutoPurgeStatus but belong to a different enum type,
        /// so each list of names must be kept in its own switch.
        /// </summary>
        EnumAutoPurgeRunState Read11_EnumAutoPurgeRunState(string s)
        {
            switch (s)
            {
                case "Done":
                    return EnumAutoPurgeRunState.Done;
                case "Run":
                    return EnumAutoPurgeRunState.Run;
                case "Stop":
                    return EnumAutoPurgeRunState.Stop;
                case "None":
                    return EnumAutoPurgeRunState.None;
                case "Error":
                    return EnumAutoPurgeRunState.Error;
                case "Cancel":
                    return EnumAutoPurgeRunState.Cancel;
                default:
                    throw CreateUnknownConstantException(s, typeof(EnumAutoPurgeRunState));
            }
        }

        /// <summary>
        /// Reads SystemCheckProgress: two Int32 children, CurrentStep and CurrentElapsed, each
        /// applied at most once. Its xsi:type check reuses id30_SystemCheckProgress, the same
        /// string used as the element name in StatusData.
        /// </summary>
        SystemCheckProgress Read10_SystemCheckProgress(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) 
            {
                if ((xsiType == null) 
                            || (((object)xsiType.Name == (object)id30_SystemCheckProgress)
                            && ((object)xsiType.Namespace == (object)id2_Item))) { }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            SystemCheckProgress o;
            o = new SystemCheckProgress();
            // Two flags, one for CurrentStep and one for CurrentElapsed.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) 
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <SystemCheckProgress/> yields an object with default step and elapsed
            // values.
            if (Reader.IsEmptyElement) 
            {
                Reader.Skip(); 
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations67 = 0;
            int readerCount76 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) 
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) 
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id70_CurrentStep) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The value and its flag are set on one line; a parse failure throws
                        // before the flag is set and ends the read.
                        o.CurrentStep = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString()); paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id71_CurrentElapsed) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CurrentElapsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString()); paramsRead[1] = true;
                    }
                    else 
                    {
                        // A second CurrentStep or any other child is reported with the two
                        // expected names.
                        UnknownNode((object)o, ":CurrentStep, :CurrentElapsed");
                    }
                }
                else 
                {
                    UnknownNode((object)o, ":CurrentStep, :CurrentElapsed");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations67, ref readerCount76);
            }
            // Consumes the closing tag before returning.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads SystemCheckTimeTable, whose only known child is the Components list. Unlike the
        /// other object readers it keeps no paramsRead array, so every &lt;Components&gt; element
        /// is read and the last one wins.
        /// </summary>
        SystemCheckTimeTable Read9_SystemCheckTimeTable(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Accepts no xsi:type or exactly SystemCheckTimeTable in the expected namespace.
                if ((xsiType == null) 
                            || (((object)xsiType.Name == (object)id29_SystemCheckTimeTable)
                            && ((object)xsiType.Namespace == (object)id2_Item))) { }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            SystemCheckTimeTable o;
            o = new SystemCheckTimeTable();
            while (Reader.MoveToNextAttribute()) 
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <SystemCheckTimeTable/> leaves Components at its constructor value.
            if (Reader.IsEmptyElement) 
            {
                Reader.Skip(); 
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations68 = 0;
            int readerCount77 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) 
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (((object)Reader.LocalName == (object)id72_Components) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        
                        // A nil Components element is consumed and leaves the property unassigned.
                        if (!ReadNull()) 
                        { 
                            // Buffer of SystemCheckComponent references, grown by EnsureArrayIndex
                            // as items arrive.
                            SystemCheckComponent[] a = null;
                            int ca = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip(); 
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations69 = 0;
                                int readerCount78 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) 
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        // Each <Component> is read as nullable and type-checked;
                                        // an item with xsi:nil="true" stores a null entry in the
                                        // array, so users of Components must allow null elements.
                                        if (((object)Reader.LocalName == (object)id73_Component) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                        {
                                            a = (SystemCheckComponent[])EnsureArrayIndex(a, ca, typeof(SystemCheckComponent));
                                            a[ca++] 
                                            = 
                                            Read8_SystemCheckComponent(true, true);
                                        }
                                        else 
                                        {
                                            // Items under another name are reported and not
                                            // stored.
                                            UnknownNode(null, ":Component"); 
                                        }
                                    }
                                    else 
                                    {
                                        UnknownNode(null, ":Component"); 
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations69, ref readerCount78);
                                }
                                ReadEndElement();
                            }
                            // Trimmed to the item count; an empty <Components/> gives a
                            // zero-length array.
                            o.Components = (SystemCheckComponent[])ShrinkArray(a, ca, typeof(SystemCheckComponent), false);
                        }
                    }
                    else 
                    {
                        // Any child other than Components is reported as unknown.
                        UnknownNode((object)o, ":Components");
                    }
                }
                else 
                {
                    UnknownNode((object)o, ":Components");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations68, ref readerCount77);
            }
            // Consumes the closing tag before returning.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one SystemCheckComponent: a Name string taken as written and an EstimatedTime
        /// Int32. Called with isNullable true from the Components loop, so unlike the other nested
        /// readers it can return null for a nil item.
        /// </summary>
        SystemCheckComponent Read8_SystemCheckComponent(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Accepts no xsi:type or exactly SystemCheckComponent in the expected namespace.
                if ((xsiType == null)
                            || (((object)xsiType.Name == (object)id74_SystemCheckComponent)
                            && ((object)xsiType.Namespace == (object)id2_Item))) { }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            SystemCheckComponent o;
            o = new SystemCheckComponent();
            // Two flags, one for Name and one for EstimatedTime.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) 
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <Component/> still yields a new object, which differs from a nil item that
            // yields null.
            if (Reader.IsEmptyElement) 
            {
                Reader.Skip(); 
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations70 = 0;
            int readerCount79 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) 
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id75_Name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Name keeps the element text as read, with no trimming or validation.
                        o.Name = Reader.ReadElementString(); paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id76_EstimatedTime) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // EstimatedTime is an Int32; a fractional value throws a FormatException.
                        o.EstimatedTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString()); paramsRead[1] = true;
                    }
                    else
                    {
                        // Repeated or unknown children are reported with the two expected names.
                        UnknownNode((object)o, ":Name, :EstimatedTime");
                    }
                }
                else 
                {
                    UnknownNode((object)o, ":Name, :EstimatedTime");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations70, ref readerCount79);
            }
            // Consumes </Component> so the list loop continues with the next item.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps system-check state text through a four-name switch; other text, including a
        /// lower-case "idle", throws.
        /// </summary>
        EnumSystemCheckState Read7_EnumSystemCheckState(string s)
        {
            switch (s)
            {
                case "Idle":
                    return EnumSystemCheckState.Idle;
                case "Running":
                    return EnumSystemCheckState.Running;
                case "Stopping":
                    return EnumSystemCheckState.Stopping;
                case "Error":
                    return EnumSystemCheckState.Error;
                default:
                    throw CreateUnknownConstantException(s, typeof(EnumSystemCheckState));
            }
        }

        /// <summary>
        /// The e-prefixed names must be written exactly, so "eError" is accepted but "Error"
        /// throws.
        /// </summary>
        EDeviceErrorStates Read4_EDeviceErrorStates(string s)
        {
            switch (s)
            {
                case "eUnknown":
                    return EDeviceErrorStates.eUnknown;
                case "eError":
                    return EDeviceErrorStates.eError;
                case "eNoError":
                    return EDeviceErrorStates.eNoError;
                default:
                    throw CreateUnknownConstantException(s, typeof(EDeviceErrorStates));
            }
        }

        /// <summary>
        /// Accepts seven run state names, all but eUnknown carrying the "eR" prefix; "eRun" without
        /// the R throws.
        /// </summary>
        EDeviceRunStates Read3_EDeviceRunStates(string s)
        {
            switch (s)
            {
                case "eUnknown":
                    return EDeviceRunStates.eUnknown;
                case "eRStandby":
                    return EDeviceRunStates.eRStandby;
                case "eRIdle":
                    return EDeviceRunStates.eRIdle;
                case "eRPrerun":
                    return EDeviceRunStates.eRPrerun;
                case "eRInjecting":
                    return EDeviceRunStates.eRInjecting;
                case "eRRun":
                    return EDeviceRunStates.eRRun;
                case "eRPostrun":
                    return EDeviceRunStates.eRPostrun;
                default:
                    throw CreateUnknownConstantException(s, typeof(EDeviceRunStates));
            }
        }

        /// <summary>
        /// Accepts three ready state names; any other text throws and ends the read.
        /// </summary>
        EDeviceReadyStates Read2_EDeviceReadyStates(string s)
        {
            switch (s)
            {
                case "eUnknown":
                    return EDeviceReadyStates.eUnknown;
                case "eReady":
                    return EDeviceReadyStates.eReady;
                case "eNotReady":
                    return EDeviceReadyStates.eNotReady;
                default:
                    throw CreateUnknownConstantException(s, typeof(EDeviceReadyStates));
            }
        }

        /// <summary>
        /// Accepts four connection state names; text outside them, such as "Online" without the
        /// prefix, throws.
        /// </summary>
        EDeviceConnectionStates Read1_EDeviceConnectionStates(string s)
        {
            switch (s)
            {
                case "eNotInitialized":
                    return EDeviceConnectionStates.eNotInitialized;
                case "eOnline":
                    return EDeviceConnectionStates.eOnline;
                case "eOffline":
                    return EDeviceConnectionStates.eOffline;
                case "eMonitor":
                    return EDeviceConnectionStates.eMonitor;
                default:
                    throw CreateUnknownConstantException(s, typeof(EDeviceConnectionStates));
            }
        }

        /// <summary>
        /// Does nothing; this reader sets up no callbacks for particular types.
        /// </summary>
        protected override void InitCallbacks()
        {
        }

        /// <summary>
        /// Adds every element, type and namespace name used by the Read methods to Reader.NameTable
        /// and keeps the returned instances in the id fields. The base class calls this during
        /// initialization with the reader that will be read, which must happen before
        /// Read20_SysconStatus. Each assignment is independent, so their order does not matter.
        /// </summary>
        protected override void InitIDs()
        {
            // NameTable.Add returns the table's existing instance when the same text was already
            // added, which is what makes the reference comparisons in the Read methods succeed.
            id27_OvenOn = Reader.NameTable.Add(@"OvenOn");
            id29_SystemCheckTimeTable = Reader.NameTable.Add(@"SystemCheckTimeTable");
            id41_SenderComponentID = Reader.NameTable.Add(@"SenderComponentID");
            id33_AutoPurgeRunState = Reader.NameTable.Add(@"AutoPurgeRunState");
            id59_SamplerPurgeTime = Reader.NameTable.Add(@"SamplerPurgeTime");
            id62_InitConcTime = Reader.NameTable.Add(@"InitConcTime");
            // Type name compared with the root's xsi:type in Read19_StatusData.
            id3_StatusData = Reader.NameTable.Add(@"StatusData");
            id34_AutoPurgeMethod = Reader.NameTable.Add(@"AutoPurgeMethod");
            id52_SamplerProgress = Reader.NameTable.Add(@"SamplerProgress");
            id22_IsReady = Reader.NameTable.Add(@"IsReady");
            id31_SystemCheckLastResult = Reader.NameTable.Add(@"SystemCheckLastResult");
            id12_SilStatus = Reader.NameTable.Add(@"SilStatus");
            id69_OvenOnAfterPurge = Reader.NameTable.Add(@"OvenOnAfterPurge");
            id72_Components = Reader.NameTable.Add(@"Components");
            id56_PurgeSampler = Reader.NameTable.Add(@"PurgeSampler");
            id75_Name = Reader.NameTable.Add(@"Name");
            id10_StopTime = Reader.NameTable.Add(@"StopTime");
            id53_AutoPurgeMethodData = Reader.NameTable.Add(@"AutoPurgeMethodData");
            id63_WaitTime = Reader.NameTable.Add(@"WaitTime");
            id23_IsError = Reader.NameTable.Add(@"IsError");
            id71_CurrentElapsed = Reader.NameTable.Add(@"CurrentElapsed");
            id45_RemainTime = Reader.NameTable.Add(@"RemainTime");
            id6_RunState = Reader.NameTable.Add(@"RunState");
            id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            id48_EnumAutoPurgeStatus = Reader.NameTable.Add(@"EnumAutoPurgeStatus");
            id11_RunTime = Reader.NameTable.Add(@"RunTime");
            id26_PumpOn = Reader.NameTable.Add(@"PumpOn");
            id37_ErrorDetailData = Reader.NameTable.Add(@"ErrorDetailData");
            id32_SystemCheckLastDateChecked = Reader.NameTable.Add(@"SystemCheckLastDateChecked");
            id70_CurrentStep = Reader.NameTable.Add(@"CurrentStep");
            id73_Component = Reader.NameTable.Add(@"Component");
            id14_Status2 = Reader.NameTable.Add(@"Status2");
            id60_double = Reader.NameTable.Add(@"double");
            id19_ErrorStatus = Reader.NameTable.Add(@"ErrorStatus");
            id51_SamplerStatus = Reader.NameTable.Add(@"SamplerStatus");
            // The namespace atom that every element and xsi:type namespace comparison above checks
            // against; it is added like the element names so the reference test against
            // Reader.NamespaceURI can succeed.
            id2_Item = Reader.NameTable.Add(@"");
            id39_Port = Reader.NameTable.Add(@"Port");
            id36_ErrorDetail = Reader.NameTable.Add(@"ErrorDetail");
            id55_PurgeTime = Reader.NameTable.Add(@"PurgeTime");
            id21_IsBusy = Reader.NameTable.Add(@"IsBusy");
            // Shared item name for all four integer lists, added once and reused.
            id50_int = Reader.NameTable.Add(@"int");
            id74_SystemCheckComponent = Reader.NameTable.Add(@"SystemCheckComponent");
            id42_ErrorModuleID = Reader.NameTable.Add(@"ErrorModuleID");
            id64_Flow = Reader.NameTable.Add(@"Flow");
            id44_Progress = Reader.NameTable.Add(@"Progress");
            id25_Activate = Reader.NameTable.Add(@"Activate");
            id20_NotReadyStatus = Reader.NameTable.Add(@"NotReadyStatus");
            id46_TotalTime = Reader.NameTable.Add(@"TotalTime");
            id43_AutoPurgeStatusData = Reader.NameTable.Add(@"AutoPurgeStatusData");
            id57_SamplerRinseType = Reader.NameTable.Add(@"SamplerRinseType");
            id58_SamplerRinsingPortSolution = Reader.NameTable.Add(@"SamplerRinsingPortSolution");
            id40_ErrorCode = Reader.NameTable.Add(@"ErrorCode");
            id66_FlowC = Reader.NameTable.Add(@"FlowC");
            id47_LineStatus = Reader.NameTable.Add(@"LineStatus");
            id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
            id17_Status5 = Reader.NameTable.Add(@"Status5");
            id16_Status4 = Reader.NameTable.Add(@"Status4");
            id18_Status6 = Reader.NameTable.Add(@"Status6");
            id13_Status1 = Reader.NameTable.Add(@"Status1");
            id24_KeyLock = Reader.NameTable.Add(@"KeyLock");
            id15_Status3 = Reader.NameTable.Add(@"Status3");
            id28_SystemCheckRunState = Reader.NameTable.Add(@"SystemCheckRunState");
            id54_PurgeLine = Reader.NameTable.Add(@"PurgeLine");
            id65_FlowB = Reader.NameTable.Add(@"FlowB");
            id49_LineProgress = Reader.NameTable.Add(@"LineProgress");
            // Root element name compared in Read20_SysconStatus.
            id1_SysconStatus = Reader.NameTable.Add(@"SysconStatus");
            id68_PumpOnAfterPurge = Reader.NameTable.Add(@"PumpOnAfterPurge");
            id67_FlowD = Reader.NameTable.Add(@"FlowD");
            id61_InitConc = Reader.NameTable.Add(@"InitConc");
            id38_ModuleType = Reader.NameTable.Add(@"ModuleType");
            id35_AutoPurgeStatus = Reader.NameTable.Add(@"AutoPurgeStatus");
            id76_EstimatedTime = Reader.NameTable.Add(@"EstimatedTime");
            id30_SystemCheckProgress = Reader.NameTable.Add(@"SystemCheckProgress");
            id9_Event = Reader.NameTable.Add(@"Event");
            id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
        }
        #endregion

        /// <summary>
        /// Performs no setup of its own; the reader becomes usable only after the base class has
        /// been given an XmlReader and has run InitIDs.
        /// </summary>
        public XmlSerializationReaderStatusData()
        {
        }
    }
}
