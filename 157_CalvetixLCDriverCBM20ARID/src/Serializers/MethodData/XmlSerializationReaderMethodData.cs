/*
 * Reads an RID method document from XML into a MethodData object, including its ordered list of
 * timed program steps. Read212_RIDMethod is the entry point: it checks the root element and hands
 * off to Read211_MethodData, which reads the Version attribute and then each child element into a
 * property. For each TimeProgramData child it calls Read210_TimeProgramData, which reads Time,
 * Command and Comment and passes Command on to Read209_CommandBase. Every method matches names
 * through the shared id fields and steps through one XmlReader (Reader), so each read must leave
 * the reader just past the element it consumed.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml.Serialization;
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each id field holds a name string that the read methods compare by reference, not by
        /// value, against Reader.LocalName and Reader.NamespaceURI. That only works if these are
        /// the same string instances the reader's name table returns; an equal string held as a
        /// separate instance would never match.
        /// </summary>
        private string id159_Item;
        private string id177_Item;
        private string id44_Item;
        private string id165_Item;
        private string id171_Item;
        private string id32_Command;
        private string id121_UVD_DetA_Command_Wavelength2;
        private string id251_RecorderRange;
        private string id58_RID_DetA_Command_Zero;
        private string id116_UVD_Command_Lamp;
        private string id49_Subcon_Command_ValveA_Position;
        private string id84_Integrated_UVD_Command_Zero;
        private string id191_Item;
        private string id175_Item;
        private string id103_Item;
        private string id41_Item;
        private string id39_Item;
        private string id13_SamplingRate;
        private string id128_FLD_DetA_Command_Mark;
        private string id113_UVD_Command_Response;
        private string id209_OvenD_Command_LinearTemp;
        private string id220_Integrated_Pump_Command_Port;
        private string id144_FLD_Command_Gain;
        private string id64_RID_DetA_Command_PurgeStart;
        private string id240_SolenoidValve;
        private string id143_FLD_DetA_Command_Sensitivity;
        private string id82_RID_DetA_Command_Response;
        private string id135_FLD_Command_AnalogOutput2Range;
        private string id233_Syscon_Command_Purge;
        private string id21_AuxRange;
        private string id111_UVD_DetB_Command_PolarityType;
        private string id184_Autosampler_Command;
        private string id106_UVD_DetA_Command_Waste;
        private string id34_CommandBase;
        private string id108_Item;
        private string id246_Rvr;
        private string id25_Item;
        private string id68_Item;
        private string id149_Item;
        private string id152_FLD_DetA_Command_Response;
        private string id172_Item;
        private string id146_FLD_DetA_Command_Gain;
        private string id230_Item;
        private string id150_FLD_Command_Response;
        private string id15_Sensitivity;
        private string id223_Pump_Command_SolenoidValve;
        private string id74_RID_Command_ThresholdLevel;
        private string id139_Item;
        private string id114_UVD_DetB_Command_Response;
        private string id42_Item;
        private string id215_OvenC_Command_Temperature;
        private string id247_Rv;
        private string id254_ThresholdLevel;
        private string id50_Item;
        private string id46_Subcon_Command_ValveB_Position;
        private string id95_UVD_Command_Zero;
        private string id161_Item;
        private string id31_Time;
        private string id181_Item;
        private string id201_OvenB_Command_ValveL_Position;
        private string id154_FLD_DetB_Command_Lamp;
        private string id56_RID_Command_Zero;
        private string id231_Item;
        private string id120_UVD_DetB_Command_Wavelength2;
        private string id24_RecycleValveDelayTime;
        private string id243_Temperature;
        private string id20_IntensityUnit;
        private string id157_Item;
        private string id85_Integrated_UVD_Command_Waste;
        private string id83_Integrated_UVD_Command;
        private string id26_RecorderOutputRange;
        private string id5_Type;
        private string id212_OvenA_Command_LinearTemp;
        private string id173_Item;
        private string id130_FLD_DetB_Command_Zero;
        private string id164_Item;
        private string id61_RID_DetA_Command_PurgeEnd;
        private string id66_RID_DetB_Command_Balance;
        private string id127_FLD_DetB_Command_Mark;
        private string id8_DataAcquisition;
        private string id194_OvenD_Command_ValveR_Position;
        private string id193_Oven_Command_ValveR_Position;
        private string id167_Item;
        private string id19_AutoZero;
        private string id213_Oven_Command_Temperature;
        private string id186_Autosampler_Command_Inject;
        private string id11_Mode;
        private string id190_Integrated_Oven_Command_Off;
        private string id137_Item;
        private string id76_Item;
        private string id126_FLD_Command_Mark;
        private string id163_Item;
        private string id62_RID_Command_PurgeStart;
        private string id3_MethodData;
        private string id14_Response;
        private string id188_Integrated_Oven_Command;
        private string id158_Item;
        private string id80_RID_Command_Response;
        private string id79_RID_DetA_Command_PolarityType;
        private string id28_ExecuteDetectorPurge;
        private string id9_UseAcquisitionStopTime;
        private string id221_Item;
        private string id129_FLD_Command_Zero;
        private string id6_Model;
        private string id145_FLD_DetB_Command_Gain;
        private string id110_UVD_Command_PolarityType;
        private string id100_UVD_DetA_Command_SPD_Plot;
        private string id234_Syscon_Command_Start;
        private string id252_Lamp;
        private string id16_Polarity;
        private string id192_Oven_Command;
        private string id228_Integrated_Syscon_Command;
        private string id63_RID_DetB_Command_PurgeStart;
        private string id1_RIDMethod;
        private string id4_Version;
        private string id239_Purge;
        private string id197_OvenA_Command_ValveR_Position;
        private string id218_Integrated_Pump_Command;
        private string id205_OvenC_Command_Off;
        private string id23_RecycleThresholdLevel;
        private string id55_RID_DetA_Command_Mark;
        private string id222_Pump_Command;
        private string id178_Item;
        private string id81_RID_DetB_Command_Response;
        private string id57_RID_DetB_Command_Zero;
        private string id90_Item;
        private string id199_OvenD_Command_ValveL_Position;
        private string id87_Item;
        private string id136_Item;
        private string id36_Item;
        private string id244_LinearTemperature;
        private string id65_RID_Command_Balance;
        private string id78_RID_DetB_Command_PolarityType;
        private string id189_Item;
        private string id151_FLD_DetB_Command_Response;
        private string id54_RID_DetB_Command_Mark;
        private string id22_RecycleMode;
        private string id104_UVD_Command_Waste;
        private string id131_FLD_DetA_Command_Zero;
        private string id67_RID_DetA_Command_Balance;
        private string id93_UVD_DetB_Command_Mark;
        private string id219_Item;
        private string id138_FLD_Command_AnalogOutput1Range;
        private string id133_FLD_DetB_Command_RF_Plot;
        private string id180_Integrated_Autosampler_Command;
        private string id148_Item;
        private string id124_UVD_DetA_Command_Wavelength1;
        private string id35_Subcon_Command;
        private string id29_TimeProgram;
        private string id118_UVD_DetA_Command_Lamp;
        private string id105_UVD_DetB_Command_Waste;
        private string id72_Item;
        private string id237_Power;
        private string id217_OvenA_Command_Temperature;
        private string id10_AcquisitionStopTime;
        private string id123_UVD_DetB_Command_Wavelength1;
        private string id147_Item;
        private string id140_Item;
        private string id75_Item;
        private string id153_FLD_Command_Lamp;
        private string id202_OvenA_Command_ValveL_Position;
        private string id245_Rvl;
        private string id92_UVD_Command_Mark;
        private string id235_Syscon_Command_Event;
        private string id179_Item;
        private string id47_Item;
        private string id214_OvenD_Command_Temperature;
        private string id2_Item;
        private string id203_Oven_Command_Off;
        private string id112_UVD_DetA_Command_PolarityType;
        private string id156_Item;
        private string id109_Item;
        private string id77_RID_Command_PolarityType;
        private string id174_Item;
        private string id168_Item;
        private string id162_Item;
        private string id142_FLD_DetB_Command_Sensitivity;
        private string id125_FLD_Command;
        private string id182_Item;
        private string id141_FLD_Command_Sensitivity;
        private string id7_ConfigurationXml;
        private string id169_Item;
        private string id206_OvenB_Command_Off;
        private string id211_OvenB_Command_LinearTemp;
        private string id256_DegassingUnitState;
        private string id134_FLD_DetA_Command_RF_Plot;
        private string id38_Item;
        private string id33_Comment;
        private string id160_Item;
        private string id185_Autosampler_Command_Spurge;
        private string id183_Item;
        private string id51_Item;
        private string id198_Oven_Command_ValveL_Position;
        private string id59_RID_Command_PurgeEnd;
        private string id102_Item;
        private string id224_Pump_Command_SolenoidValveD;
        private string id97_UVD_DetA_Command_Zero;
        private string id242_DegassingUnit;
        private string id227_Pump_Command_SolenoidValveA;
        private string id225_Pump_Command_SolenoidValveC;
        private string id226_Pump_Command_SolenoidValveB;
        private string id86_Item;
        private string id155_FLD_DetA_Command_Lamp;
        private string id48_Item;
        private string id176_Item;
        private string id229_Item;
        private string id255_Valve;
        private string id248_Wavelength;
        private string id98_UVD_Command_SPD_Plot;
        private string id107_UVD_Command_CellTemperature;
        private string id238_Event;
        private string id60_RID_DetB_Command_PurgeEnd;
        private string id88_Integrated_UVD_Command_Lamp;
        private string id37_Item;
        private string id204_OvenD_Command_Off;
        private string id27_DetectorPurgeTime;
        private string id40_Subcon_Command_ValveD_Position;
        private string id170_Item;
        private string id91_UVD_Command;
        private string id241_Port;
        private string id200_OvenC_Command_ValveL_Position;
        private string id117_UVD_DetB_Command_Lamp;
        private string id43_Subcon_Command_ValveC_Position;
        private string id250_Gain;
        private string id71_RID_Command_CellTemperature;
        private string id208_Oven_Command_LinearTemp;
        private string id195_OvenC_Command_ValveR_Position;
        private string id52_RID_Command;
        private string id12_SamplingRateSelectMode;
        private string id73_Item;
        private string id30_TimeProgramData;
        private string id210_OvenC_Command_LinearTemp;
        private string id166_Item;
        private string id207_OvenA_Command_Off;
        private string id89_Item;
        private string id119_UVD_Command_Wavelength2;
        private string id122_UVD_Command_Wavelength1;
        private string id17_UseTemperatureControl;
        private string id236_Syscon_Command_Power;
        private string id196_OvenB_Command_ValveR_Position;
        private string id45_Item;
        private string id53_RID_Command_Mark;
        private string id99_UVD_DetB_Command_SPD_Plot;
        private string id101_Item;
        private string id94_UVD_DetA_Command_Mark;
        private string id249_XeLamp;
        private string id115_UVD_DetA_Command_Response;
        private string id69_Item;
        private string id216_OvenB_Command_Temperature;
        private string id253_Waste;
        private string id232_Syscon_Command;
        private string id96_UVD_DetB_Command_Zero;
        private string id70_Item;
        private string id132_FLD_Command_RF_Plot;
        private string id187_Autosampler_Command_Rinse;
        private string id18_CellTemperature;

        /// <summary>
        /// Returns the MethodData read from the root element, or null when the reader is not
        /// positioned on an element; a root element with a different name or namespace throws
        /// instead.
        /// </summary>
        public object Read212_RIDMethod() {
            object o = null;
            // MoveToContent skips the XML declaration, comments and whitespace, so the check below
            // sees the first real node.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // The root must be named by id1_RIDMethod and be in the id2_Item namespace; both
                // parts must match. The two true arguments let the root carry xsi:nil and
                // xsi:type.
                if (((object)Reader.LocalName == (object)id1_RIDMethod) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read211_MethodData(true, true);
                }
                else {
                    // A root element with the wrong name or namespace aborts the whole read
                    // instead of being skipped.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Reached for non-element content such as text at the top level; the node goes to
                // the unknown-node handling, with the expected name as a hint, and the method
                // returns null.
                UnknownNode(null, ":RIDMethod");
            }
            return (object)o;
        }

        /// <summary>
        /// Builds one MethodData from the current element. isNullable lets an xsi:nil element yield
        /// null; checkType makes an xsi:type other than MethodData in the id2_Item namespace throw.
        /// Leaves the reader positioned after the element's end tag.
        /// </summary>
        Calvetix.LCDriver.CBM20A.RID.MethodData Read211_MethodData(bool isNullable, bool checkType) {
            // The xsi:type attribute is read before the attribute loop below, so that loop never
            // sees it.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // No xsi:type at all is accepted, as is one naming MethodData in the id2_Item
                // namespace; any other type name throws even when the element is nil, because this
                // check runs before the null return.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_MethodData && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            // A nil element yields null before any object is built, so the caller gets no partly
            // filled instance.
            if (isNull) return null;
            Calvetix.LCDriver.CBM20A.RID.MethodData o;
            o = new Calvetix.LCDriver.CBM20A.RID.MethodData();
            // TimeProgram must be non-null before the children are read, so that MethodData
            // returned for an empty element, or with no TimeProgram child, still carries an empty
            // list instead of null.
            if (o.TimeProgram == null) o.TimeProgram = new System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>();
            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> timeProgram=o.TimeProgram;
            // One flag per value already read: slot 0 is the Version attribute and slots 1 to 24
            // are the child elements in the order tested below. A repeated element finds its flag
            // set, fails every branch and falls to UnknownNode, so the first occurrence wins. For
            // example, a second Mode element leaves Mode as read from the first.
            bool[] paramsRead = new bool[26];
            // Only Version is a recognised attribute. Namespace declarations (xmlns) are ignored
            // silently; any other attribute goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToInt32 takes no culture formatting; text such as "1.5" or a
                    // value beyond Int32 range throws instead of being rounded or clamped.
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, ":Version");
                }
            }
            // Returns from the attribute list to the element itself; IsEmptyElement and
            // ReadStartElement are only meaningful on the element node.
            Reader.MoveToElement();
            // A self-closing element such as <RIDMethod Version="3"/> has no end tag, so Skip
            // consumes it and every other property keeps its constructor default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag; the loop then sees the children and stops at the matching
            // end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations69 and readerCount69 feed CheckReaderCount at the bottom of the loop,
            // which guards against a pass that does not move the reader forward.
            int whileIterations69 = 0;
            int readerCount69 = ReaderCount;
            // Children may come in any order; the loop stops at this element's end tag, or at None
            // if the input ends early.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Every branch checks its flag first, then its name, then the id2_Item
                    // namespace; an element with a known name in another namespace is treated as
                    // unknown.
                    if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the element's text and moves past its end tag;
                        // it throws if the element contains child elements, so every scalar
                        // property must be plain text.
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_Model) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Model = Read2_EnumRidType(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_ConfigurationXml) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ConfigurationXml = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_DataAcquisition) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts only "true", "false", "1" or "0"
                        // (surrounding whitespace allowed); "True" or "yes" throws.
                        o.@DataAcquisition = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_UseAcquisitionStopTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UseAcquisitionStopTime = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id10_AcquisitionStopTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@AcquisitionStopTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_Mode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Mode = Read3_EnumMode(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id12_SamplingRateSelectMode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SamplingRateSelectMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id13_SamplingRate) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SamplingRate = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id14_Response) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id15_Sensitivity) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Sensitivity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id16_Polarity) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Polarity = Read4_EnumPolarity(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id17_UseTemperatureControl) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id18_CellTemperature) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@CellTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id19_AutoZero) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@AutoZero = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id20_IntensityUnit) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@IntensityUnit = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id21_AuxRange) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@AuxRange = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id22_RecycleMode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@RecycleMode = Read5_EnumRecycleMode(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id23_RecycleThresholdLevel) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@RecycleThresholdLevel = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id24_RecycleValveDelayTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@RecycleValveDelayTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id25_Item) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The element matched by id25_Item fills RecorderSyncWithIntegratorRange;
                        // its name string is held only in that field.
                        o.@RecorderSyncWithIntegratorRange = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id26_RecorderOutputRange) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@RecorderOutputRange = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)Reader.LocalName == (object)id27_DetectorPurgeTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@DetectorPurgeTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id28_ExecuteDetectorPurge) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ExecuteDetectorPurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id29_TimeProgram) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // An xsi:nil TimeProgram adds nothing and keeps the list created earlier,
                        // so TimeProgram stays an empty list rather than becoming null.
                        if (!ReadNull()) {
                            if (o.TimeProgram == null) o.TimeProgram = new System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>();
                            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> timeProgramItems=o.TimeProgram;
                            // <TimeProgram/> contributes no steps; Skip moves past it.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations110 = 0;
                                int readerCount110 = ReaderCount;
                                // Same loop shape as the outer one, bounded by the TimeProgram end
                                // tag.
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        // Each TimeProgramData child becomes one list entry in
                                        // document order, so step order in the XML is the order
                                        // kept in the list. A nil child is added as a null entry,
                                        // since Read210_TimeProgramData returns null for it.
                                        if (((object)Reader.LocalName == (object)id30_TimeProgramData) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                            if (timeProgramItems == null) Reader.Skip();
                                            else timeProgramItems.Add(Read210_TimeProgramData(true, true));
                                        }
                                        else {
                                            // Any other element inside TimeProgram is passed on as
                                            // unknown, with TimeProgramData as the expected-name
                                            // hint.
                                            UnknownNode(null, ":TimeProgramData");
                                        }
                                    }
                                    else {
                                        // Non-element content inside TimeProgram, such as stray
                                        // text, goes the same way.
                                        UnknownNode(null, ":TimeProgramData");
                                    }
                                    // Skips whitespace before the next test; CheckReaderCount then
                                    // confirms the pass consumed input.
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations110, ref readerCount110);
                                }
                                // Consumes </TimeProgram> so the outer loop resumes with the next
                                // sibling.
                                ReadEndElement();
                            }
                        }
                    }
                    else {
                        // Unknown or repeated element: the list of expected names is only a hint
                        // for reporting; the object keeps whatever values were read so far.
                        UnknownNode((object)o, ":Type, :Model, :ConfigurationXml, :DataAcquisition, :UseAcquisitionStopTime, :AcquisitionStopTime, :Mode, :SamplingRateSelectMode, :SamplingRate, :Response, :Sensitivity, :Polarity, :UseTemperatureControl, :CellTemperature, :AutoZero, :IntensityUnit, :AuxRange, :RecycleMode, :RecycleThresholdLevel, :RecycleValveDelayTime, :RecorderSyncWithIntegratorRange, :RecorderOutputRange, :DetectorPurgeTime, :ExecuteDetectorPurge, :TimeProgram");
                    }
                }
                else {
                    // Text or other non-element content directly inside the method element is
                    // treated as unknown, with the same list of names.
                    UnknownNode((object)o, ":Type, :Model, :ConfigurationXml, :DataAcquisition, :UseAcquisitionStopTime, :AcquisitionStopTime, :Mode, :SamplingRateSelectMode, :SamplingRate, :Response, :Sensitivity, :Polarity, :UseTemperatureControl, :CellTemperature, :AutoZero, :IntensityUnit, :AuxRange, :RecycleMode, :RecycleThresholdLevel, :RecycleValveDelayTime, :RecorderSyncWithIntegratorRange, :RecorderOutputRange, :DetectorPurgeTime, :ExecuteDetectorPurge, :TimeProgram");
                }
                // Skips whitespace so the while condition sees the next element or the end tag;
                // CheckReaderCount then runs the progress check.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations69, ref readerCount69);
            }
            // Consumes this element's end tag, leaving the reader on the node after it for the
            // caller.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one program step. It follows the same steps as Read211_MethodData (optional
        /// xsi:type check, optional nil, attributes, empty-element shortcut, child loop, end tag),
        /// but takes no attributes and fills three properties.
        /// </summary>
        Calvetix.LCDriver.CommonData.TimeProgramData Read210_TimeProgramData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Only a missing xsi:type or TimeProgramData in the id2_Item namespace is
                // accepted; any other type throws before the nil check can return.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)id30_TimeProgramData && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData();
            // Slots 0, 1 and 2 track Time, Command and Comment; a repeated child of any of them is
            // passed to UnknownNode and the first value stays.
            bool[] paramsRead = new bool[3];
            // The step element has no recognised attributes: every attribute except namespace
            // declarations goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing <TimeProgramData/> yields a step with default Time and no Command or
            // Comment set; the caller still adds it to the list.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations117 = 0;
            int readerCount117 = ReaderCount;
            // Children may come in any order; the loop ends at the step's end tag or at the end of
            // input.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id31_Time) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Time must be an invariant-format double; for example "2.5" parses, while
                        // "2,5" throws and aborts the whole document read.
                        o.@Time = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id32_Command) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Command is read by Read209_CommandBase with isNullable false and
                        // checkType true, unlike the true/true used when the TimeProgram loop
                        // reads a step; the reader must end past the Command element for the loop
                        // to continue.
                        o.@Command = Read209_CommandBase(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id33_Comment) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Comment is taken as raw text; an empty <Comment/> gives an empty string,
                        // not null.
                        o.@Comment = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else {
                        // Unknown child elements of a step are reported with the three expected
                        // names; reading continues with the next child.
                        UnknownNode((object)o, ":Time, :Command, :Comment");
                    }
                }
                else {
                    // Non-element content inside a step, such as text, is treated the same way.
                    UnknownNode((object)o, ":Time, :Command, :Comment");
                }
                // Skips whitespace, then CheckReaderCount runs the progress check for this loop.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations117, ref readerCount117);
            }
            // Consumes </TimeProgramData> so the TimeProgram loop sees the next step or its own
            // end tag.
            ReadEndElement();
            return o;
        }
    }
}
