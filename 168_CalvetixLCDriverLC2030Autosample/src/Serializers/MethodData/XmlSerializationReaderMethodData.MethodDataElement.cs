/*
 * Turns an XML element describing an autosampler method into a MethodData object by reading one
 * Version attribute and a flat run of child elements. Each child is converted to a number, flag,
 * string or enum value and copied onto the matching property. Read212_MethodData drives the
 * reading loop. It hands nested TimeProgramData entries and enum text to other Read methods of the
 * same partial class, including Read211_EnumCoInjectionTiming at the end. Every name test compares
 * strings by reference against the id fields shared across the class, so those fields must hold
 * the same atomized instances that the reader's name table returns.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;
    using Calvetix.LCDriver.LC2030.Autosampler;
    
    
    /// <summary>
    ///   <para>Provides methods that deserialize an XML document into a set of Common Language Runtime (CLR) objects, according to the schemas defined by the designers.</para>
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Builds one MethodData from the element under the reader, which must be positioned on
        /// that element's start tag. With isNullable set, an xsi:nil element makes the method
        /// return null. With checkType set, an xsi:type other than MethodData in the expected
        /// namespace throws instead of reading. The Version attribute is read first, then the child
        /// elements in any order. Names that match nothing, and second copies of an already-read
        /// element, go to UnknownNode. A conversion failure in XmlConvert propagates and aborts the
        /// whole read, leaving the half-filled object unreturned.
        /// </summary>
        private Calvetix.LCDriver.LC2030.Autosampler.MethodData Read212_MethodData(bool isNullable, bool checkType) {
            // A missing xsi:type gives null here, and the check below accepts null as meaning
            // MethodData.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull looks for xsi:nil on the current element. The null return waits until
                // after the type check, so a nil element carrying a wrong xsi:type still throws.
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null)
                            || (((object)(xsiType.Name) == (object)(this.id3_MethodData)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) == false) {
                    // For example, an xsi:type with the right local name but a different namespace
                    // reaches this throw, because both name and namespace must match the expected
                    // pair.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            
#pragma warning disable 0219, 0168
            if (isNull) return null;
            global::Calvetix.LCDriver.LC2030.Autosampler.MethodData o;
            o = new global::Calvetix.LCDriver.LC2030.Autosampler.MethodData();
            // Gives the property an empty list when the new object left it null. Callers therefore
            // get a non-null TimeProgram even when the element is absent, nil or self-closing.
            if ((object)(o.@TimeProgram) == null) o.@TimeProgram = new global::System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>();
            // Holds one flag per member slot: index 0 is the Version attribute, and the higher
            // indexes follow the child elements in the order they are tested below. A set flag
            // makes later copies of that element skip its branch, so the first value read wins.
            // For example, with two Type elements the first sets flag 1, and the second fails
            // every test and falls through to UnknownNode.
            bool[] paramsRead = new bool[74];
            // Walks every attribute of the element. Only Version in the expected namespace is
            // stored.
            while (this.Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)(this.id4_Version) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    // XmlConvert.ToInt32 accepts only plain integer text. A value such as 3.0, or
                    // one beyond Int32 range such as 2147483648, throws instead of being rounded
                    // or clamped.
                    o.@Version = System.Xml.XmlConvert.ToInt32(this.Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    // Namespace declaration attributes are passed over silently. Any other
                    // attribute, including Version in a different namespace, is reported through
                    // UnknownNode rather than stored.
                    this.UnknownNode((object)o, @":Version");
                }
            }
            // IsEmptyElement reports false while the reader sits on an attribute. Without
            // returning to the element node first, a self-closing MethodData would not be caught
            // by the test below.
            this.Reader.MoveToElement();
            // A self-closing element has no children. The object comes back with only Version, if
            // present, and the empty TimeProgram list; every other property keeps its constructor
            // value.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag, then moves to the first child, passing over whitespace,
            // comments and processing instructions.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These counters feed CheckReaderCount at the bottom of the loop. It compares the
            // reader's progress between iterations, so an iteration that consumes nothing cannot
            // keep the loop running without end.
            int whileIterations20 = 0;
            int readerCount20 = ReaderCount;
            // Runs until the closing tag of MethodData. NodeType None also stops it, which is what
            // the reader reports once the input is exhausted.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                // Only element nodes are matched by name. Text or CDATA sitting directly inside
                // MethodData falls to the outer else and UnknownNode.
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Each branch needs an unset flag plus an exact match on both local name and
                    // namespace. ReadElementString then returns the element's text and moves past
                    // its end tag, so the loop advances without a separate read.
                    if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)(this.id5_Type) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)(Reader.LocalName) == (object)(this.id6_Model) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The raw element text is handed to Read2_EnumIntegratedLCModel, and its
                        // result is stored as the model.
                        o.@Model = Read2_EnumIntegratedLCModel(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)(Reader.LocalName) == (object)(this.id7_ConfigurationXml) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // ConfigurationXml is kept as plain text. ReadElementString throws if the
                        // element holds child elements, so any embedded XML must arrive escaped or
                        // inside CDATA.
                        o.@ConfigurationXml = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)(Reader.LocalName) == (object)(this.id8_UseAutosampler) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // XmlConvert.ToBoolean takes true, false, 1 or 0 after trimming
                        // whitespace, and is case-sensitive: True or yes throws. For example,
                        // <UseAutosampler>1</UseAutosampler> sets the property to true.
                        o.@UseAutosampler = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)(Reader.LocalName) == (object)(this.id9_InjectionVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@InjectionVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)(Reader.LocalName) == (object)(this.id10_RackL_UseTemperatureControl) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The left and right rack temperature flags are separate elements with
                        // separate slots. One can be set without the other, and an absent one
                        // keeps the MethodData default.
                        o.@RackL_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)(Reader.LocalName) == (object)(this.id11_RackR_UseTemperatureControl) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RackR_UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)(Reader.LocalName) == (object)(this.id12_CoolerTemperature) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // No range check happens here. A negative or very large cooler temperature
                        // is stored exactly as parsed.
                        o.@CoolerTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)(Reader.LocalName) == (object)(this.id13_PurgeTime) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@PurgeTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)(Reader.LocalName) == (object)(this.id14_RinseMode) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // RinseMode is read as a plain Int32. Any integer is accepted, and nothing
                        // here limits it to a set of known modes.
                        o.@RinseMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)(Reader.LocalName) == (object)(this.id15_RinseDipTime) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RinseDipTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)(Reader.LocalName) == (object)(this.id16_RinseVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RinseVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)(Reader.LocalName) == (object)(this.id17_RinsingSpeed) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Like every double field in this method, the speeds are stored as parsed,
                        // with no unit conversion, rounding or bounds.
                        o.@RinsingSpeed = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)(Reader.LocalName) == (object)(this.id18_SamplingSpeed) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@SamplingSpeed = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)(Reader.LocalName) == (object)(this.id19_UseOnTimeInjection) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // An element with empty text throws here, because ToBoolean rejects an
                        // empty string. Leaving the element out keeps the default instead.
                        o.@UseOnTimeInjection = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)(Reader.LocalName) == (object)(this.id20_PretreatmentOverlap) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // PretreatmentOverlap is converted by Read3_EnumPretreatmentOverlapMode.
                        // The companion PretreatmentOverlapTime in the next branch is read
                        // independently, and either may appear without the other.
                        o.@PretreatmentOverlap = this.Read3_EnumPretreatmentOverlapMode(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)(Reader.LocalName) == (object)(this.id21_PretreatmentOverlapTime) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@PretreatmentOverlapTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)(Reader.LocalName) == (object)(this.id22_RinseSolutionName) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // An empty element gives an empty string, not null. A missing element
                        // leaves the property at its default.
                        o.@RinseSolutionName = Reader.ReadElementString();
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)(Reader.LocalName) == (object)(this.id23_UseAirGapVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The air-gap flag and the air-gap volume in the next branch are read
                        // independently. A volume is stored even when UseAirGapVolume is false or
                        // absent.
                        o.@UseAirGapVolume = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)(Reader.LocalName) == (object)(this.id24_AirGapVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@AirGapVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)(Reader.LocalName) == (object)(this.id25_CheckRackInAnalysis) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@CheckRackInAnalysis = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)(Reader.LocalName) == (object)(this.id26_RackPlateL) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Both rack plates share the Read4_EnumPlateType converter but have their
                        // own flags, 22 and 23. The same plate name may therefore appear once for
                        // each side.
                        o.@RackPlateL = this.Read4_EnumPlateType(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)(Reader.LocalName) == (object)(this.id27_RackPlateR) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@RackPlateR = this.Read4_EnumPlateType(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if ((object)(Reader.LocalName) == (object)(this.id28_TimeProgram) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        // An xsi:nil TimeProgram adds nothing and leaves the list as already
                        // filled: empty if no earlier TimeProgram element supplied entries.
                        if (!ReadNull()) {
                            if ((object)(o.@TimeProgram) == null) o.@TimeProgram = new global::System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>();
                            // Entries are added in place to the list owned by the MethodData
                            // object, not to a copy that is assigned back afterwards.
                            global::System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData> timeProgramList = ((global::System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)(o.@TimeProgram));
                            // <TimeProgram/> contributes no entries and is just stepped over.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations21 = 0;
                                int readerCount21 = ReaderCount;
                                // The inner loop keeps its own counters and ends at the
                                // TimeProgram end tag.
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        // Only TimeProgramData children in the expected namespace
                                        // are collected. Each is read by Read209_TimeProgramData
                                        // with nullability and type checking on, and whatever it
                                        // returns is appended, so list order matches document
                                        // order.
                                        if ((object)(Reader.LocalName) == (object)(this.id29_TimeProgramData) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                                            if ((object)(timeProgramList) == null) Reader.Skip();
                                            else timeProgramList.Add(Read209_TimeProgramData(true, true));
                                        }
                                        else {
                                            // Other child elements are passed to UnknownNode with
                                            // no owning object, so they never become part of the
                                            // MethodData.
                                            UnknownNode(null, @":TimeProgramData");
                                        }
                                    }
                                    else {
                                        // Stray text between TimeProgramData entries gets the same
                                        // treatment as unknown elements.
                                        UnknownNode(null, @":TimeProgramData");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations21, ref readerCount21);
                                }
                                // Consumes </TimeProgram>, so the outer loop resumes at the next
                                // sibling.
                                ReadEndElement();
                            }
                        }
                    }
                    else if (!paramsRead[25] && ((object)(Reader.LocalName) == (object)(this.id30_ExecuteSamplerPurge) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@ExecuteSamplerPurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[25] = true;
                    }
                    else if (!paramsRead[26] && ((object)(Reader.LocalName) == (object)(this.id31_PretreatMode) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // PretreatMode goes through Read210_EnumPretreatMode. The dilution,
                        // reagent and co-injection groups that follow are all read whatever mode
                        // is stored.
                        o.@PretreatMode = this.Read210_EnumPretreatMode(Reader.ReadElementString());
                        paramsRead[26] = true;
                    }
                    else if (!paramsRead[27] && ((object)(Reader.LocalName) == (object)(this.id32_Pretreat_Dilution_SourceMode) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The dilution source, tray, vial and offset values are plain Int32
                        // fields. Nothing here checks that a tray or vial number is in range for
                        // the hardware.
                        o.@Pretreat_Dilution_SourceMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[27] = true;
                    }
                    else if (!paramsRead[28] && ((object)(Reader.LocalName) == (object)(this.id33_Pretreat_Dilution_SourceTray) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Dilution_SourceTray = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[28] = true;
                    }
                    else if (!paramsRead[29] && ((object)(Reader.LocalName) == (object)(this.id34_Pretreat_Dilution_SourceVial) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Dilution_SourceVial = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[29] = true;
                    }
                    else if (!paramsRead[30] && ((object)(Reader.LocalName) == (object)(this.id35_Pretreat_Dilution_SourceOffset) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Dilution_SourceOffset = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[30] = true;
                    }
                    else if (!paramsRead[31] && ((object)(Reader.LocalName) == (object)(this.id36_Pretreat_Dilution_DiluentTray) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Dilution_DiluentTray = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[31] = true;
                    }
                    else if (!paramsRead[32] && ((object)(Reader.LocalName) == (object)(this.id37_Pretreat_Dilution_DiluentVial) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Dilution_DiluentVial = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[32] = true;
                    }
                    else if (!paramsRead[33] && ((object)(Reader.LocalName) == (object)(this.id38_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // DilutionTotalVolume and DilutionFactor are parsed as integers.
                        // Fractional text such as 2.5 throws rather than being truncated.
                        o.@Pretreat_Dilution_DilutionTotalVolume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[33] = true;
                    }
                    else if (!paramsRead[34] && ((object)(Reader.LocalName) == (object)(this.id39_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Dilution_DilutionFactor = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[34] = true;
                    }
                    else if (!paramsRead[35] && ((object)(Reader.LocalName) == (object)(this.id40_Pretreat_Dilution_MixingCount) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Dilution_MixingCount = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[35] = true;
                    }
                    else if (!paramsRead[36] && ((object)(Reader.LocalName) == (object)(this.id41_Pretreat_Dilution_MixingVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The dilution and reagent mixing volumes are read as Int32, but the
                        // co-injection mixing volume further down is read as a double. The same
                        // text, 1.5, loads in the co-injection field and throws in this one.
                        o.@Pretreat_Dilution_MixingVolume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[36] = true;
                    }
                    else if (!paramsRead[37] && ((object)(Reader.LocalName) == (object)(this.id42_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // A Boolean, so only true, false, 1 or 0 are accepted here.
                        o.@Pretreat_Dilution_UseMixingUpperAir = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[37] = true;
                    }
                    else if (!paramsRead[38] && ((object)(Reader.LocalName) == (object)(this.id43_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Unlike the dilution counts and volumes above, the wait time is a double
                        // and keeps fractional values such as 0.5.
                        o.@Pretreat_Dilution_MixingWaitTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[38] = true;
                    }
                    else if (!paramsRead[39] && ((object)(Reader.LocalName) == (object)(this.id44_Pretreat_Dilution_Comment) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Comment text is stored verbatim. Characters such as < must arrive
                        // escaped or in CDATA, or ReadElementString treats them as markup.
                        o.@Pretreat_Dilution_Comment = Reader.ReadElementString();
                        paramsRead[39] = true;
                    }
                    else if (!paramsRead[40] && ((object)(Reader.LocalName) == (object)(this.id45_Pretreat_Reagent_SourceMode) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_SourceMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[40] = true;
                    }
                    else if (!paramsRead[41] && ((object)(Reader.LocalName) == (object)(this.id46_Pretreat_Reagent_SourceTray) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_SourceTray = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[41] = true;
                    }
                    else if (!paramsRead[42] && ((object)(Reader.LocalName) == (object)(this.id47_Pretreat_Reagent_SourceVial) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_SourceVial = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[42] = true;
                    }
                    else if (!paramsRead[43] && ((object)(Reader.LocalName) == (object)(this.id48_Pretreat_Reagent_SourceOffset) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_SourceOffset = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[43] = true;
                    }
                    else if (!paramsRead[44] && ((object)(Reader.LocalName) == (object)(this.id49_Pretreat_Reagent_SourceVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // SourceVolume for reagents is integral, so the same fractional-text rule
                        // as the dilution volumes applies.
                        o.@Pretreat_Reagent_SourceVolume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[44] = true;
                    }
                    else if (!paramsRead[45] && ((object)(Reader.LocalName) == (object)(this.id50_Pretreat_Reagent_Reagent1Use) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Each of the three reagents has its own Use, Tray, Vial and Volume
                        // elements and flags, 45 to 56. A reagent's tray, vial and volume are
                        // stored even when its Use flag is false or missing.
                        o.@Pretreat_Reagent_Reagent1Use = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[45] = true;
                    }
                    else if (!paramsRead[46] && ((object)(Reader.LocalName) == (object)(this.id51_Pretreat_Reagent_Reagent1Tray) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent1Tray = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[46] = true;
                    }
                    else if (!paramsRead[47] && ((object)(Reader.LocalName) == (object)(this.id52_Pretreat_Reagent_Reagent1Vial) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent1Vial = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[47] = true;
                    }
                    else if (!paramsRead[48] && ((object)(Reader.LocalName) == (object)(this.id53_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent1Volume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[48] = true;
                    }
                    else if (!paramsRead[49] && ((object)(Reader.LocalName) == (object)(this.id54_Pretreat_Reagent_Reagent2Use) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent2Use = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[49] = true;
                    }
                    else if (!paramsRead[50] && ((object)(Reader.LocalName) == (object)(this.id55_Pretreat_Reagent_Reagent2Tray) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent2Tray = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[50] = true;
                    }
                    else if (!paramsRead[51] && ((object)(Reader.LocalName) == (object)(this.id56_Pretreat_Reagent_Reagent2Vial) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent2Vial = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[51] = true;
                    }
                    else if (!paramsRead[52] && ((object)(Reader.LocalName) == (object)(this.id57_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent2Volume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[52] = true;
                    }
                    else if (!paramsRead[53] && ((object)(Reader.LocalName) == (object)(this.id58_Pretreat_Reagent_Reagent3Use) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent3Use = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[53] = true;
                    }
                    else if (!paramsRead[54] && ((object)(Reader.LocalName) == (object)(this.id59_Pretreat_Reagent_Reagent3Tray) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent3Tray = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[54] = true;
                    }
                    else if (!paramsRead[55] && ((object)(Reader.LocalName) == (object)(this.id60_Pretreat_Reagent_Reagent3Vial) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent3Vial = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[55] = true;
                    }
                    else if (!paramsRead[56] && ((object)(Reader.LocalName) == (object)(this.id61_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Reagent3Volume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[56] = true;
                    }
                    else if (!paramsRead[57] && ((object)(Reader.LocalName) == (object)(this.id62_Pretreat_Reagent_MixingCount) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The reagent mixing count and volume are separate slots from the dilution
                        // ones, so both groups can carry different values in one method.
                        o.@Pretreat_Reagent_MixingCount = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[57] = true;
                    }
                    else if (!paramsRead[58] && ((object)(Reader.LocalName) == (object)(this.id63_Pretreat_Reagent_MixingVolume) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_MixingVolume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[58] = true;
                    }
                    else if (!paramsRead[59] && ((object)(Reader.LocalName) == (object)(this.id64_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_UseMixingUpperAir = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[59] = true;
                    }
                    else if (!paramsRead[60] && ((object)(Reader.LocalName) == (object)(this.id65_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_MixingWaitTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[60] = true;
                    }
                    else if (!paramsRead[61] && ((object)(Reader.LocalName) == (object)(this.id66_Pretreat_Reagent_Comment) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_Reagent_Comment = Reader.ReadElementString();
                        paramsRead[61] = true;
                    }
                    else if (!paramsRead[62] && ((object)(Reader.LocalName) == (object)(this.id67_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Pretreat_CoInjection_UseAdvancedSetting is parsed with ToInt32, so its
                        // text must be an integer such as 0 or 1. Text such as true or false
                        // throws.
                        o.@Pretreat_CoInjection_UseAdvancedSetting = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[62] = true;
                    }
                    else if (!paramsRead[63] && ((object)(Reader.LocalName) == (object)(this.id68_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_CoInjection_ReagentTray = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[63] = true;
                    }
                    else if (!paramsRead[64] && ((object)(Reader.LocalName) == (object)(this.id69_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_CoInjection_ReagentVial = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[64] = true;
                    }
                    else if (!paramsRead[65] && ((object)(Reader.LocalName) == (object)(this.id70_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_CoInjection_UseSourceVolume = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[65] = true;
                    }
                    else if (!paramsRead[66] && ((object)(Reader.LocalName) == (object)(this.id71_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The co-injection reagent volume is a double, unlike the integral reagent
                        // volumes earlier. Text such as 2.5 is kept as 2.5.
                        o.@Pretreat_CoInjection_ReagentVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[66] = true;
                    }
                    else if (!paramsRead[67] && ((object)(Reader.LocalName) == (object)(this.id72_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // Read211_EnumCoInjectionTiming below maps the timing text. It throws on
                        // any name outside its three cases, which stops the whole MethodData read.
                        o.@Pretreat_CoInjection_InjectionTiming = this.Read211_EnumCoInjectionTiming(Reader.ReadElementString());
                        paramsRead[67] = true;
                    }
                    else if (!paramsRead[68] && ((object)(Reader.LocalName) == (object)(this.id73_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // VialSettings is kept as the raw element text, with no parsing or
                        // validation here.
                        o.@Pretreat_CoInjection_VialSettings = Reader.ReadElementString();
                        paramsRead[68] = true;
                    }
                    else if (!paramsRead[69] && ((object)(Reader.LocalName) == (object)(this.id74_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_CoInjection_MixingCount = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[69] = true;
                    }
                    else if (!paramsRead[70] && ((object)(Reader.LocalName) == (object)(this.id75_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_CoInjection_MixingVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[70] = true;
                    }
                    else if (!paramsRead[71] && ((object)(Reader.LocalName) == (object)(this.id76_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_CoInjection_MixingWaitTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[71] = true;
                    }
                    else if (!paramsRead[72] && ((object)(Reader.LocalName) == (object)(this.id77_Item) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // The co-injection air gap is its own slot and does not depend on
                        // UseAirGapVolume earlier in the element.
                        o.@Pretreat_CoInjection_AirGapVolume = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[72] = true;
                    }
                    else if (!paramsRead[73] && ((object)(Reader.LocalName) == (object)(this.id78_Pretreat_CoInjection_Comment) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        o.@Pretreat_CoInjection_Comment = Reader.ReadElementString();
                        paramsRead[73] = true;
                    }
                    else {
                        // Reached for an unrecognised name, a wrong namespace, or a second copy of
                        // an already-read element. The string lists the expected names for
                        // UnknownNode to report.
                        UnknownNode((object)o, @":Type, :Model, :ConfigurationXml, :UseAutosampler, :InjectionVolume, :RackL_UseTemperatureControl, :RackR_UseTemperatureControl, :CoolerTemperature, :PurgeTime, :RinseMode, :RinseDipTime, :RinseVolume, :RinsingSpeed, :SamplingSpeed, :UseOnTimeInjection, :PretreatmentOverlap, :PretreatmentOverlapTime, :RinseSolutionName, :UseAirGapVolume, :AirGapVolume, :CheckRackInAnalysis, :RackPlateL, :RackPlateR, :TimeProgram, :ExecuteSamplerPurge, :PretreatMode, :Pretreat_Dilution_SourceMode, :Pretreat_Dilution_SourceTray, :Pretreat_Dilution_SourceVial, :Pretreat_Dilution_SourceOffset, :Pretreat_Dilution_DiluentTray, :Pretreat_Dilution_DiluentVial, :Pretreat_Dilution_DilutionTotalVolume, :Pretreat_Dilution_DilutionFactor, :Pretreat_Dilution_MixingCount, :Pretreat_Dilution_MixingVolume, :Pretreat_Dilution_UseMixingUpperAir, :Pretreat_Dilution_MixingWaitTime, :Pretreat_Dilution_Comment, :Pretreat_Reagent_SourceMode, :Pretreat_Reagent_SourceTray, :Pretreat_Reagent_SourceVial, :Pretreat_Reagent_SourceOffset, :Pretreat_Reagent_SourceVolume, :Pretreat_Reagent_Reagent1Use, :Pretreat_Reagent_Reagent1Tray, :Pretreat_Reagent_Reagent1Vial, :Pretreat_Reagent_Reagent1Volume, :Pretreat_Reagent_Reagent2Use, :Pretreat_Reagent_Reagent2Tray, :Pretreat_Reagent_Reagent2Vial, :Pretreat_Reagent_Reagent2Volume, :Pretreat_Reagent_Reagent3Use, :Pretreat_Reagent_Reagent3Tray, :Pretreat_Reagent_Reagent3Vial, :Pretreat_Reagent_Reagent3Volume, :Pretreat_Reagent_MixingCount, :Pretreat_Reagent_MixingVolume, :Pretreat_Reagent_UseMixingUpperAir, :Pretreat_Reagent_MixingWaitTime, :Pretreat_Reagent_Comment, :Pretreat_CoInjection_UseAdvancedSetting, :Pretreat_CoInjection_ReagentTray, :Pretreat_CoInjection_ReagentVial, :Pretreat_CoInjection_UseSourceVolume, :Pretreat_CoInjection_ReagentVolume, :Pretreat_CoInjection_InjectionTiming, :Pretreat_CoInjection_VialSettings, :Pretreat_CoInjection_MixingCount, :Pretreat_CoInjection_MixingVolume, :Pretreat_CoInjection_MixingWaitTime, :Pretreat_CoInjection_AirGapVolume, :Pretreat_CoInjection_Comment");
                    }
                }
                else {
                    // Non-element content between children, such as stray text, is reported with
                    // the same list of expected names.
                    UnknownNode((object)o, @":Type, :Model, :ConfigurationXml, :UseAutosampler, :InjectionVolume, :RackL_UseTemperatureControl, :RackR_UseTemperatureControl, :CoolerTemperature, :PurgeTime, :RinseMode, :RinseDipTime, :RinseVolume, :RinsingSpeed, :SamplingSpeed, :UseOnTimeInjection, :PretreatmentOverlap, :PretreatmentOverlapTime, :RinseSolutionName, :UseAirGapVolume, :AirGapVolume, :CheckRackInAnalysis, :RackPlateL, :RackPlateR, :TimeProgram, :ExecuteSamplerPurge, :PretreatMode, :Pretreat_Dilution_SourceMode, :Pretreat_Dilution_SourceTray, :Pretreat_Dilution_SourceVial, :Pretreat_Dilution_SourceOffset, :Pretreat_Dilution_DiluentTray, :Pretreat_Dilution_DiluentVial, :Pretreat_Dilution_DilutionTotalVolume, :Pretreat_Dilution_DilutionFactor, :Pretreat_Dilution_MixingCount, :Pretreat_Dilution_MixingVolume, :Pretreat_Dilution_UseMixingUpperAir, :Pretreat_Dilution_MixingWaitTime, :Pretreat_Dilution_Comment, :Pretreat_Reagent_SourceMode, :Pretreat_Reagent_SourceTray, :Pretreat_Reagent_SourceVial, :Pretreat_Reagent_SourceOffset, :Pretreat_Reagent_SourceVolume, :Pretreat_Reagent_Reagent1Use, :Pretreat_Reagent_Reagent1Tray, :Pretreat_Reagent_Reagent1Vial, :Pretreat_Reagent_Reagent1Volume, :Pretreat_Reagent_Reagent2Use, :Pretreat_Reagent_Reagent2Tray, :Pretreat_Reagent_Reagent2Vial, :Pretreat_Reagent_Reagent2Volume, :Pretreat_Reagent_Reagent3Use, :Pretreat_Reagent_Reagent3Tray, :Pretreat_Reagent_Reagent3Vial, :Pretreat_Reagent_Reagent3Volume, :Pretreat_Reagent_MixingCount, :Pretreat_Reagent_MixingVolume, :Pretreat_Reagent_UseMixingUpperAir, :Pretreat_Reagent_MixingWaitTime, :Pretreat_Reagent_Comment, :Pretreat_CoInjection_UseAdvancedSetting, :Pretreat_CoInjection_ReagentTray, :Pretreat_CoInjection_ReagentVial, :Pretreat_CoInjection_UseSourceVolume, :Pretreat_CoInjection_ReagentVolume, :Pretreat_CoInjection_InjectionTiming, :Pretreat_CoInjection_VialSettings, :Pretreat_CoInjection_MixingCount, :Pretreat_CoInjection_MixingVolume, :Pretreat_CoInjection_MixingWaitTime, :Pretreat_CoInjection_AirGapVolume, :Pretreat_CoInjection_Comment");
                }
                // Skips whitespace and comments before the next test, so formatting between
                // elements never reaches UnknownNode.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations20, ref readerCount20);
            }
            // Consumes </MethodData>, so the caller continues at the following sibling.
            ReadEndElement();
            // Properties whose elements were absent keep whatever the MethodData constructor gave
            // them. Only TimeProgram is guaranteed non-null.
            return o;
#pragma warning restore 0219, 0168
        }
        
        /// <summary>
        /// Maps exact, case-sensitive names to EnumCoInjectionTiming values. For example,
        /// AfterSample returns AfterSample, while afterSample, an empty string or a numeric value
        /// such as 1 ends in the exception.
        /// </summary>
        private Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming Read211_EnumCoInjectionTiming(string s) {
            switch (s) {
                case @"BeforeSample": return Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming.BeforeSample;
                case @"AfterSample": return Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming.AfterSample;
                case @"BeforeAfterSample": return Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming.BeforeAfterSample;
                // A null s also lands here, since no case matches null. The exception is thrown
                // rather than returned, so callers never receive a default enum value for unknown
                // text.
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumCoInjectionTiming));
            }
        }
    }
}
