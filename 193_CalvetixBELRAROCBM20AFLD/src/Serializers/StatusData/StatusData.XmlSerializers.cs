/*
 * Converts a StatusData object to and from XML whose root element is FldStatus, with one child
 * element per field. On the writing side, the public entry point writes a document, and each enum
 * field passes through a switch that turns it into its member name. On the reading side, the entry
 * point checks the root element. It then fills a new StatusData from child elements in any order
 * and turns enum names back into values. Element names are compared by reference against strings
 * that InitIDs adds to the reader's name table, so InitIDs must run before any read.
 * StatusDataSerializer links the two sides through the reader and writer factories in
 * XmlSerializer1.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.FLD.Serializers.StatusData {
/// <summary>
/// Writer half: it turns one StatusData into a FldStatus element. A writer of this type keeps no
/// state of its own between calls.
/// </summary>
public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {

    /// <summary>
    /// Entry point for writing. A null object still gives a well-formed document: a single
    /// FldStatus element marked nil instead of an empty output. Otherwise the root is written as a
    /// nullable element with no xsi:type, because the exact type is checked instead.
    /// </summary>
    public void Write8_FldStatus(object o) {
        WriteStartDocument();
        if (o == null) {
            WriteNullTagLiteral(@"FldStatus", @"");
            return;
        }
        // Marks the next element as the document root, so the base writer can put namespace
        // declarations on it.
        TopLevelElement();
        Write7_StatusData(@"FldStatus", @"", ((global::Calvetix.BELRARO.CBM20A.FLD.StatusData)o), true, false);
    }

    /// <summary>
    /// Writes one StatusData as element n. With isNullable false, a null object writes nothing at
    /// all. With needType false, only the exact StatusData type is accepted. A derived instance
    /// throws instead of being written as if it were the base type.
    /// </summary>
    void Write7_StatusData(string n, string ns, global::Calvetix.BELRARO.CBM20A.FLD.StatusData o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t != typeof(global::Calvetix.BELRARO.CBM20A.FLD.StatusData)) {
                throw CreateUnknownTypeException(o);
            }
        }
    
        // Opens element n. The closing tag is written only after all 32 child elements, so the
        // fields always come out in this fixed order.
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"StatusData", @"");
        // The four state enums are written through their name switches, so the text is the member
        // name (for example "eOnline"), not the number. WriteElementString escapes the text as
        // normal element content.
        WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((global::Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.@ConnectionState)));
        WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((global::Calvetix.UniversalControl.Types.EDeviceReadyStates)o.@ReadyState)));
        WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((global::Calvetix.UniversalControl.Types.EDeviceRunStates)o.@RunState)));
        WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((global::Calvetix.UniversalControl.Types.EDeviceErrorStates)o.@ErrorState)));
        // Booleans, integers and doubles go through XmlConvert, which formats them the same way
        // whatever the current culture. A double 0.5 becomes "0.5", never "0,5", and true becomes
        // "true". The Raw variant writes the text without escaping. XmlConvert's output for these
        // types holds no markup characters.
        WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@SystemIsReadyForRun)));
        WriteElementStringRaw(@"DataAcquisition", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@DataAcquisition)));
        // Lamp and WavelengthMode are written as plain integers, with no check of their range. Any
        // Int32 value round-trips.
        WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Lamp)));
        WriteElementStringRaw(@"WavelengthMode", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@WavelengthMode)));
        WriteElementStringRaw(@"EmissionWavelength1_ZeroOrder", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@EmissionWavelength1_ZeroOrder)));
        WriteElementStringRaw(@"ExcitationWavelength1", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ExcitationWavelength1)));
        WriteElementStringRaw(@"EmissionWavelength1", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@EmissionWavelength1)));
        WriteElementStringRaw(@"ExcitationWavelength2", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ExcitationWavelength2)));
        WriteElementStringRaw(@"EmissionWavelength2", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@EmissionWavelength2)));
        WriteElementStringRaw(@"ExcitationWavelength3", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ExcitationWavelength3)));
        WriteElementStringRaw(@"EmissionWavelength3", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@EmissionWavelength3)));
        WriteElementStringRaw(@"ExcitationWavelength4", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ExcitationWavelength4)));
        WriteElementStringRaw(@"EmissionWavelength4", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@EmissionWavelength4)));
        WriteElementStringRaw(@"SampleEnergy", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@SampleEnergy)));
        WriteElementStringRaw(@"ReferenceEnergy", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ReferenceEnergy)));
        WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Response)));
        WriteElementStringRaw(@"Gain", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Gain)));
        WriteElementStringRaw(@"Sensitivity", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Sensitivity)));
        WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@UseTemperatureControl)));
        WriteElementStringRaw(@"CellTemperature_Actual", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@CellTemperature_Actual)));
        WriteElementStringRaw(@"CellTemperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@CellTemperature)));
        WriteElementStringRaw(@"XeLampIgnitionCount", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@XeLampIgnitionCount)));
        WriteElementStringRaw(@"XeLampOperatingTime", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@XeLampOperatingTime)));
        WriteElementStringRaw(@"Signal1", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Signal1)));
        WriteElementStringRaw(@"Signal2", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Signal2)));
        WriteElementStringRaw(@"Signal3", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Signal3)));
        WriteElementStringRaw(@"Signal4", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Signal4)));
        WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@KeyLock)));
        // Closes the StatusData element that was opened above. The object is passed so the base
        // writer can match it with the open call.
        WriteEndElement(o);
    }

    /// <summary>
    /// Maps each defined error state to its member name. Any other value, such as a number cast to
    /// the enum type, throws with the numeric value written in invariant culture (for example "7").
    /// Nothing is written in that case.
    /// </summary>
    string Write4_EDeviceErrorStates(global::Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
        string s = null;
        switch (v) {
            case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown: s = @"eUnknown"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eError: s = @"eError"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError: s = @"eNoError"; break;
            default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
        }
        return s;
    }

    /// <summary>
    /// Maps the seven run states to their names. The strings must match the cases in
    /// Read3_EDeviceRunStates exactly, or written documents stop reading back.
    /// </summary>
    string Write3_EDeviceRunStates(global::Calvetix.UniversalControl.Types.EDeviceRunStates v) {
        string s = null;
        switch (v) {
            case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown: s = @"eUnknown"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby: s = @"eRStandby"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle: s = @"eRIdle"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun: s = @"eRPrerun"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting: s = @"eRInjecting"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun: s = @"eRRun"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun: s = @"eRPostrun"; break;
            default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
        }
        return s;
    }

    /// <summary>
    /// Maps the three ready states to their names. An undefined value throws rather than writing a
    /// number that the reader's switch would reject.
    /// </summary>
    string Write2_EDeviceReadyStates(global::Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
        string s = null;
        switch (v) {
            case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown: s = @"eUnknown"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady: s = @"eReady"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady: s = @"eNotReady"; break;
            default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
        }
        return s;
    }

    /// <summary>
    /// Maps the four connection states to their names. It is the first field written, so an
    /// undefined connection value stops the output after the open StatusData tag.
    /// </summary>
    string Write1_EDeviceConnectionStates(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
        string s = null;
        switch (v) {
            case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized: s = @"eNotInitialized"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline: s = @"eOnline"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline: s = @"eOffline"; break;
            case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor: s = @"eMonitor"; break;
            default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
        }
        return s;
    }

    /// <summary>
    /// Empty: this writer registers no callbacks with the base class.
    /// </summary>
    protected override void InitCallbacks() {
    }
}

/// <summary>
/// Reader half: it rebuilds a StatusData from a FldStatus element. The id fields hold name-table
/// strings so that element checks are pointer comparisons and not character comparisons.
/// </summary>
public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {

    /// <summary>
    /// Entry point for reading. MoveToContent skips the XML declaration, comments and whitespace
    /// before the root. A root element with another name or namespace throws. A position that is
    /// not an element goes to UnknownNode, and the method returns null.
    /// </summary>
    public object Read8_FldStatus() {
        object o = null;
        Reader.MoveToContent();
        if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
            // Casting to object makes these reference comparisons. They work only because the
            // reader returns names atomized in the same NameTable that InitIDs filled. An equal
            // string from another source would not match.
            if (((object) Reader.LocalName == (object)id1_FldStatus) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                // The root may carry xsi:nil, and a nil root yields null. The xsi:type check is
                // enabled.
                o = Read7_StatusData(true, true);
            }
            else {
                throw CreateUnknownNodeException();
            }
        }
        else {
            UnknownNode(null, @":FldStatus");
        }
        return (object)o;
    }

    /// <summary>
    /// Reads the element the reader is on and returns a new StatusData. It returns null only when
    /// isNullable is set and the element has xsi:nil true. With checkType set, an xsi:type other
    /// than StatusData in the expected namespace throws. A missing xsi:type is accepted.
    /// </summary>
    global::Calvetix.BELRARO.CBM20A.FLD.StatusData Read7_StatusData(bool isNullable, bool checkType) {
        System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
        bool isNull = false;
        if (isNullable) isNull = ReadNull();
        if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_StatusData) && ((object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
            }
            else
                throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
        }
        // The nil check comes before the object is created, so a nil element never gives a
        // half-filled StatusData.
        if (isNull) return null;
        global::Calvetix.BELRARO.CBM20A.FLD.StatusData o;
        o = new global::Calvetix.BELRARO.CBM20A.FLD.StatusData();
        // One flag per field, indices 0 to 31, in the same order as the branches below. Once a
        // field is read, its flag blocks a second element of that name. The repeat falls through
        // to UnknownNode, so the first value wins.
        bool[] paramsRead = new bool[32];
        // Attributes play no part in this format. Namespace declarations are skipped, and any
        // other attribute goes to UnknownNode for the caller's unknown-node handling.
        while (Reader.MoveToNextAttribute()) {
            if (!IsXmlnsAttribute(Reader.Name)) {
                UnknownNode((object) o);
            }
        }
        // Returns from the attribute list to the element itself, so IsEmptyElement and
        // ReadStartElement act on the element and not on the last attribute visited.
        Reader.MoveToElement();
        // A self-closing element such as <FldStatus/> gives a StatusData that keeps every value
        // its constructor set. Skip moves past it, and there is no end tag to read.
        if (Reader.IsEmptyElement) {
            Reader.Skip();
            return o;
        }
        Reader.ReadStartElement();
        Reader.MoveToContent();
        // These counters feed CheckReaderCount. If a pass through the loop does not move the
        // reader forward, the check throws instead of looping forever.
        int whileIterations0 = 0;
        int readerCount0 = ReaderCount;
        // Children may come in any order. The loop stops at the parent's end tag, or at the end of
        // input if the document is cut short.
        while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Each branch checks its flag, the local name and the namespace. ReadElementString
                // then takes the element's text and moves past its end tag, which is how the loop
                // moves forward.
                if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_ConnectionState) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    // Enum text must match a member name exactly. An unknown name throws from the
                    // Read1 to Read4 helpers and stops the whole read, with no fallback value.
                    o.@ConnectionState = Read1_EDeviceConnectionStates(Reader.ReadElementString());
                    paramsRead[0] = true;
                }
                else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id5_ReadyState) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ReadyState = Read2_EDeviceReadyStates(Reader.ReadElementString());
                    paramsRead[1] = true;
                }
                else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id6_RunState) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@RunState = Read3_EDeviceRunStates(Reader.ReadElementString());
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id7_ErrorState) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ErrorState = Read4_EDeviceErrorStates(Reader.ReadElementString());
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id8_SystemIsReadyForRun) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToBoolean accepts "true", "false", "1" and "0" only. Any other
                    // text, including "True", throws a FormatException.
                    o.@SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id9_DataAcquisition) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@DataAcquisition = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id10_Lamp) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToInt32 throws FormatException on non-numeric text. It throws
                    // OverflowException on values outside Int32, for example "3000000000".
                    o.@Lamp = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[6] = true;
                }
                else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id11_WavelengthMode) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@WavelengthMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[7] = true;
                }
                else if (!paramsRead[8] && ((object) Reader.LocalName == (object)id12_EmissionWavelength1_ZeroOrder) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@EmissionWavelength1_ZeroOrder = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[8] = true;
                }
                else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id13_ExcitationWavelength1) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ExcitationWavelength1 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[9] = true;
                }
                else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id14_EmissionWavelength1) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@EmissionWavelength1 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[10] = true;
                }
                else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id15_ExcitationWavelength2) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ExcitationWavelength2 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[11] = true;
                }
                else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id16_EmissionWavelength2) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@EmissionWavelength2 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[12] = true;
                }
                else if (!paramsRead[13] && ((object) Reader.LocalName == (object)id17_ExcitationWavelength3) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ExcitationWavelength3 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[13] = true;
                }
                else if (!paramsRead[14] && ((object) Reader.LocalName == (object)id18_EmissionWavelength3) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@EmissionWavelength3 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[14] = true;
                }
                else if (!paramsRead[15] && ((object) Reader.LocalName == (object)id19_ExcitationWavelength4) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ExcitationWavelength4 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[15] = true;
                }
                else if (!paramsRead[16] && ((object) Reader.LocalName == (object)id20_EmissionWavelength4) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@EmissionWavelength4 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[16] = true;
                }
                else if (!paramsRead[17] && ((object) Reader.LocalName == (object)id21_SampleEnergy) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@SampleEnergy = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[17] = true;
                }
                else if (!paramsRead[18] && ((object) Reader.LocalName == (object)id22_ReferenceEnergy) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@ReferenceEnergy = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[18] = true;
                }
                else if (!paramsRead[19] && ((object) Reader.LocalName == (object)id23_Response) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Response = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[19] = true;
                }
                else if (!paramsRead[20] && ((object) Reader.LocalName == (object)id24_Gain) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Gain = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[20] = true;
                }
                else if (!paramsRead[21] && ((object) Reader.LocalName == (object)id25_Sensitivity) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Sensitivity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[21] = true;
                }
                else if (!paramsRead[22] && ((object) Reader.LocalName == (object)id26_UseTemperatureControl) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@UseTemperatureControl = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[22] = true;
                }
                else if (!paramsRead[23] && ((object) Reader.LocalName == (object)id27_CellTemperature_Actual) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@CellTemperature_Actual = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[23] = true;
                }
                else if (!paramsRead[24] && ((object) Reader.LocalName == (object)id28_CellTemperature) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@CellTemperature = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[24] = true;
                }
                else if (!paramsRead[25] && ((object) Reader.LocalName == (object)id29_XeLampIgnitionCount) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@XeLampIgnitionCount = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[25] = true;
                }
                else if (!paramsRead[26] && ((object) Reader.LocalName == (object)id30_XeLampOperatingTime) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@XeLampOperatingTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                    paramsRead[26] = true;
                }
                else if (!paramsRead[27] && ((object) Reader.LocalName == (object)id31_Signal1) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Signal1 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[27] = true;
                }
                else if (!paramsRead[28] && ((object) Reader.LocalName == (object)id32_Signal2) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Signal2 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[28] = true;
                }
                else if (!paramsRead[29] && ((object) Reader.LocalName == (object)id33_Signal3) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Signal3 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[29] = true;
                }
                else if (!paramsRead[30] && ((object) Reader.LocalName == (object)id34_Signal4) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@Signal4 = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                    paramsRead[30] = true;
                }
                else if (!paramsRead[31] && ((object) Reader.LocalName == (object)id35_KeyLock) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.@KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                    paramsRead[31] = true;
                }
                else {
                    // A child element with an unknown name, or a repeated known one, goes to
                    // UnknownNode and is skipped. The list of expected names is passed along for
                    // the unknown-node report. Any field whose element never appears keeps its
                    // constructor value.
                    UnknownNode((object) o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :DataAcquisition, :Lamp, :WavelengthMode, :EmissionWavelength1_ZeroOrder, :ExcitationWavelength1, :EmissionWavelength1, :ExcitationWavelength2, :EmissionWavelength2, :ExcitationWavelength3, :EmissionWavelength3, :ExcitationWavelength4, :EmissionWavelength4, :SampleEnergy, :ReferenceEnergy, :Response, :Gain, :Sensitivity, :UseTemperatureControl, :CellTemperature_Actual, :CellTemperature, :XeLampIgnitionCount, :XeLampOperatingTime, :Signal1, :Signal2, :Signal3, :Signal4, :KeyLock");
                }
            }
            else {
                // Nodes that are not elements between the children, such as text, also go to
                // UnknownNode and are consumed.
                UnknownNode((object) o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :DataAcquisition, :Lamp, :WavelengthMode, :EmissionWavelength1_ZeroOrder, :ExcitationWavelength1, :EmissionWavelength1, :ExcitationWavelength2, :EmissionWavelength2, :ExcitationWavelength3, :EmissionWavelength3, :ExcitationWavelength4, :EmissionWavelength4, :SampleEnergy, :ReferenceEnergy, :Response, :Gain, :Sensitivity, :UseTemperatureControl, :CellTemperature_Actual, :CellTemperature, :XeLampIgnitionCount, :XeLampOperatingTime, :Signal1, :Signal2, :Signal3, :Signal4, :KeyLock");
            }
            // Skips whitespace and comments after each child, so the loop condition sees the next
            // element or the end tag.
            Reader.MoveToContent();
            CheckReaderCount(ref whileIterations0, ref readerCount0);
        }
        // Consumes the StatusData end tag, so the caller's reader ends up just after this element.
        ReadEndElement();
        return o;
    }

    /// <summary>
    /// Turns error-state text back into the enum. The match is exact and case-sensitive: "eerror"
    /// throws an unknown-constant exception naming the enum type.
    /// </summary>
    global::Calvetix.UniversalControl.Types.EDeviceErrorStates Read4_EDeviceErrorStates(string s) {
        switch (s) {
            case @"eUnknown": return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown;
            case @"eError": return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eError;
            case @"eNoError": return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError;
            default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceErrorStates));
        }
    }

    /// <summary>
    /// The inverse of Write3_EDeviceRunStates. Both switches must list the same seven names for a
    /// write and read to round-trip.
    /// </summary>
    global::Calvetix.UniversalControl.Types.EDeviceRunStates Read3_EDeviceRunStates(string s) {
        switch (s) {
            case @"eUnknown": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown;
            case @"eRStandby": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby;
            case @"eRIdle": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle;
            case @"eRPrerun": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun;
            case @"eRInjecting": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting;
            case @"eRRun": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun;
            case @"eRPostrun": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun;
            default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceRunStates));
        }
    }

    /// <summary>
    /// Parses the three ready-state names. Surrounding whitespace is not trimmed, so " eReady"
    /// throws.
    /// </summary>
    global::Calvetix.UniversalControl.Types.EDeviceReadyStates Read2_EDeviceReadyStates(string s) {
        switch (s) {
            case @"eUnknown": return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown;
            case @"eReady": return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady;
            case @"eNotReady": return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady;
            default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceReadyStates));
        }
    }

    /// <summary>
    /// Parses the four connection-state names. Numeric text such as "1" is not accepted here even
    /// though it is a valid enum value.
    /// </summary>
    global::Calvetix.UniversalControl.Types.EDeviceConnectionStates Read1_EDeviceConnectionStates(string s) {
        switch (s) {
            case @"eNotInitialized": return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized;
            case @"eOnline": return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
            case @"eOffline": return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline;
            case @"eMonitor": return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor;
            default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates));
        }
    }

    /// <summary>
    /// Empty: this reader registers no callbacks for other types.
    /// </summary>
    protected override void InitCallbacks() {
    }

    /// <summary>
    /// Name-table strings, one per element name, plus the type name and the namespace. Each stays
    /// null until InitIDs runs, so every comparison above depends on that call.
    /// </summary>
    string id29_XeLampIgnitionCount;
    string id23_Response;
    string id1_FldStatus;
    string id3_StatusData;
    string id21_SampleEnergy;
    string id22_ReferenceEnergy;
    string id27_CellTemperature_Actual;
    string id30_XeLampOperatingTime;
    string id6_RunState;
    string id4_ConnectionState;
    string id25_Sensitivity;
    string id20_EmissionWavelength4;
    string id14_EmissionWavelength1;
    string id18_EmissionWavelength3;
    string id16_EmissionWavelength2;
    string id2_Item;
    string id26_UseTemperatureControl;
    string id28_CellTemperature;
    string id10_Lamp;
    string id34_Signal4;
    string id33_Signal3;
    string id32_Signal2;
    string id31_Signal1;
    string id9_DataAcquisition;
    string id8_SystemIsReadyForRun;
    string id12_EmissionWavelength1_ZeroOrder;
    string id35_KeyLock;
    string id19_ExcitationWavelength4;
    string id11_WavelengthMode;
    string id24_Gain;
    string id13_ExcitationWavelength1;
    string id15_ExcitationWavelength2;
    string id17_ExcitationWavelength3;
    string id7_ErrorState;
    string id5_ReadyState;

    /// <summary>
    /// Adds each expected name to the reader's NameTable and keeps the atomized instance. Add
    /// returns the existing string if the name is already present, so the stored reference is the
    /// one the reader hands back for that name. The base class calls this before reading starts.
    /// </summary>
    protected override void InitIDs() {
        id29_XeLampIgnitionCount = Reader.NameTable.Add(@"XeLampIgnitionCount");
        id23_Response = Reader.NameTable.Add(@"Response");
        id1_FldStatus = Reader.NameTable.Add(@"FldStatus");
        id3_StatusData = Reader.NameTable.Add(@"StatusData");
        id21_SampleEnergy = Reader.NameTable.Add(@"SampleEnergy");
        id22_ReferenceEnergy = Reader.NameTable.Add(@"ReferenceEnergy");
        id27_CellTemperature_Actual = Reader.NameTable.Add(@"CellTemperature_Actual");
        id30_XeLampOperatingTime = Reader.NameTable.Add(@"XeLampOperatingTime");
        id6_RunState = Reader.NameTable.Add(@"RunState");
        id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
        id25_Sensitivity = Reader.NameTable.Add(@"Sensitivity");
        id20_EmissionWavelength4 = Reader.NameTable.Add(@"EmissionWavelength4");
        id14_EmissionWavelength1 = Reader.NameTable.Add(@"EmissionWavelength1");
        id18_EmissionWavelength3 = Reader.NameTable.Add(@"EmissionWavelength3");
        id16_EmissionWavelength2 = Reader.NameTable.Add(@"EmissionWavelength2");
        id2_Item = Reader.NameTable.Add(@"");
        id26_UseTemperatureControl = Reader.NameTable.Add(@"UseTemperatureControl");
        id28_CellTemperature = Reader.NameTable.Add(@"CellTemperature");
        id10_Lamp = Reader.NameTable.Add(@"Lamp");
        id34_Signal4 = Reader.NameTable.Add(@"Signal4");
        id33_Signal3 = Reader.NameTable.Add(@"Signal3");
        id32_Signal2 = Reader.NameTable.Add(@"Signal2");
        id31_Signal1 = Reader.NameTable.Add(@"Signal1");
        id9_DataAcquisition = Reader.NameTable.Add(@"DataAcquisition");
        id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
        id12_EmissionWavelength1_ZeroOrder = Reader.NameTable.Add(@"EmissionWavelength1_ZeroOrder");
        id35_KeyLock = Reader.NameTable.Add(@"KeyLock");
        id19_ExcitationWavelength4 = Reader.NameTable.Add(@"ExcitationWavelength4");
        id11_WavelengthMode = Reader.NameTable.Add(@"WavelengthMode");
        id24_Gain = Reader.NameTable.Add(@"Gain");
        id13_ExcitationWavelength1 = Reader.NameTable.Add(@"ExcitationWavelength1");
        id15_ExcitationWavelength2 = Reader.NameTable.Add(@"ExcitationWavelength2");
        id17_ExcitationWavelength3 = Reader.NameTable.Add(@"ExcitationWavelength3");
        id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
        id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
    }
}

    /// <summary>
    /// Supplies the matched pair: this reader and this writer. A serializer derived from it always
    /// gets handlers it can cast to these two types.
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
    /// The serializer used from outside. Its three members delegate to the entry points above.
    /// </summary>
    public sealed class StatusDataSerializer : XmlSerializer1 {

        /// <summary>
        /// Reports true only when the reader is on, or can move to, a start element named FldStatus
        /// in the expected namespace. It checks only the root name, not the content.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"FldStatus", @"");
        }

        /// <summary>
        /// The cast holds because CreateWriter in XmlSerializer1 always makes an
        /// XmlSerializationWriterStatusData.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)writer).Write8_FldStatus(objectToSerialize);
        }

        /// <summary>
        /// Returns the object from Read8_FldStatus unchanged. This may be null for a nil root or a
        /// root that is not an element, so callers must handle null.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderStatusData)reader).Read8_FldStatus();
        }
    }
}
