/*
 * Converts a StatusData object to and from an XML document whose root element is SubconStatus,
 * with one child element per field. StatusDataSerializer plugs into the XmlSerializer machinery.
 * For each call, the base class gets a fresh writer or reader through XmlSerializer1, and the
 * overrides hand off to Write8_SubconStatus or Read8_SubconStatus. Those in turn hand the element
 * body to Write7_StatusData and Read7_StatusData. Enum fields pass through paired Write/Read
 * helpers that map each member to its name as text, while booleans and integers go through
 * XmlConvert. XmlSerializerContract exposes the same reader, writer and serializer under one
 * shared mapping key, so the framework can look them up by type.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml;
using System.Data;
using Calvetix.LCDriver.CBM20A.Subcontroller;

namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.StatusData {

    #region Serializer Classes Implementation
    // ---------------------------
    // Support classes
    // ---------------------------

    public abstract class XmlSerializer1: System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// Returns a new reader on every call, so no parse state carries over between Deserialize
        /// calls; StatusDataSerializer.Deserialize relies on getting exactly this type back when it
        /// casts.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderStatusData();
        }
        /// <summary>
        /// Returns a new writer on every call; StatusDataSerializer.Serialize casts the writer it
        /// receives back to XmlSerializationWriterStatusData, so the two must stay paired.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterStatusData();
        }
    }

    /// <summary>
    /// Writes every field of StatusData on each call, even fields still at their default, so a
    /// non-null object always produces fifteen child elements, one for each flag in the reader's
    /// paramsRead array.
    /// </summary>
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// Entry point called from StatusDataSerializer.Serialize. A null object still produces a
        /// document: a SubconStatus root marked nil, with no children and no call to
        /// Write7_StatusData.
        /// </summary>
        public void Write8_SubconStatus(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"SubconStatus", @"");
                return;
            }
            TopLevelElement();
            // needType is false, so a subclass of StatusData is rejected in Write7_StatusData
            // instead of being tagged with xsi:type; isNullable true matches the nil handling just
            // above.
            Write7_StatusData(@"SubconStatus", @"", ((global::Calvetix.LCDriver.CBM20A.Subcontroller.StatusData)o), true, false);
        }

        /// <summary>
        /// n and ns name the element to write; isNullable decides whether a null object leaves a
        /// nil element or nothing at all; needType decides whether an xsi:type attribute is written
        /// and whether derived types are allowed.
        /// </summary>
        void Write7_StatusData(string n, string ns, global::Calvetix.LCDriver.CBM20A.Subcontroller.StatusData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, only the exact StatusData type is accepted; an instance of a
            // derived class throws here, before its start tag is written.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.StatusData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"StatusData", @"");
            // This fixed order is the order of the output, but Read7_StatusData accepts the
            // children in any order, so reordering these lines does not break reading.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((global::Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.@ConnectionState)));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((global::Calvetix.UniversalControl.Types.EDeviceReadyStates)o.@ReadyState)));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((global::Calvetix.UniversalControl.Types.EDeviceRunStates)o.@RunState)));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((global::Calvetix.UniversalControl.Types.EDeviceErrorStates)o.@ErrorState)));
            // XmlConvert writes booleans as lowercase true or false, and integers in invariant
            // culture, so -5 becomes "-5" whatever the machine's locale is; these values need no
            // escaping, which is why the raw write is used.
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@SystemIsReadyForRun)));
            WriteElementStringRaw(@"IsBusy", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@IsBusy)));
            WriteElementStringRaw(@"IsReady", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@IsReady)));
            WriteElementStringRaw(@"IsError", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@IsError)));
            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@KeyLock)));
            WriteElementStringRaw(@"SV_Position", @"", System.Xml.XmlConvert.ToString((int)((int)o.@SV_Position)));
            WriteElementStringRaw(@"ValveA_Position", @"", System.Xml.XmlConvert.ToString((int)((int)o.@ValveA_Position)));
            WriteElementStringRaw(@"ValveB_Position", @"", System.Xml.XmlConvert.ToString((int)((int)o.@ValveB_Position)));
            WriteElementStringRaw(@"ValveC_Position", @"", System.Xml.XmlConvert.ToString((int)((int)o.@ValveC_Position)));
            WriteElementStringRaw(@"ValveD_Position", @"", System.Xml.XmlConvert.ToString((int)((int)o.@ValveD_Position)));
            WriteElementStringRaw(@"DegassingUnitMode", @"", System.Xml.XmlConvert.ToString((int)((int)o.@DegassingUnitMode)));
            // Closes the StatusData element; every write between its start and end is a complete
            // child, so the nesting always balances.
            WriteEndElement(o);
        }

        /// <summary>
        /// Returns the member name as element text. Any value other than the three cased members,
        /// such as one cast from an arbitrary integer, throws with that number formatted in
        /// invariant culture.
        /// </summary>
        string Write4_EDeviceErrorStates(global::Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eError: s = @"eError"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eNoError: s = @"eNoError"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        /// <summary>
        /// Must list the same nine names as Read3_EDeviceRunStates; a value the switch does not
        /// cover throws while writing, and the document is left incomplete.
        /// </summary>
        string Write3_EDeviceRunStates(global::Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRStandby: s = @"eRStandby"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRIdle: s = @"eRIdle"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPrerun: s = @"eRPrerun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRInjecting: s = @"eRInjecting"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRRun: s = @"eRRun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPostrun: s = @"eRPostrun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eTune: s = @"eTune"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eTuneWithData: s = @"eTuneWithData"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        /// <summary>
        /// Same name mapping as the other enum writers; its three names must match
        /// Read2_EDeviceReadyStates exactly, since the reader compares them case-sensitively.
        /// </summary>
        string Write2_EDeviceReadyStates(global::Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eReady: s = @"eReady"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eNotReady: s = @"eNotReady"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Maps the four connection states to text; an uncovered value throws before
        /// ConnectionState, the first child, is written.
        /// </summary>
        string Write1_EDeviceConnectionStates(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eNotInitialized: s = @"eNotInitialized"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOnline: s = @"eOnline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOffline: s = @"eOffline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eMonitor: s = @"eMonitor"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// Nothing to register: the format has no shared references or ids, and every field is
        /// written inline.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

    /// <summary>
    /// Element and namespace names are compared by reference against atoms that InitIDs adds to the
    /// reader's name table; this works because the XmlReader returns names from that same table.
    /// </summary>
    public class XmlSerializationReaderStatusData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Returns null when the root is nil, and also when no element is found after skipping to
        /// content; a root element with any other name or namespace throws instead.
        /// </summary>
        public object Read8_SubconStatus() {
            object o = null;
            // Skips the XML declaration, whitespace and comments, so the check below sees the
            // first real node.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object) Reader.LocalName == (object)id1_SubconStatus) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read7_StatusData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // A document with no root element is handed to the base class's unknown-node
                // handling, and null is returned.
                UnknownNode(null, @":SubconStatus");
            }
            return (object)o;
        }

        /// <summary>
        /// isNullable lets xsi:nil="true" yield null; checkType makes any xsi:type other than
        /// StatusData throw. Read8_SubconStatus passes true for both.
        /// </summary>
        global::Calvetix.LCDriver.CBM20A.Subcontroller.StatusData Read7_StatusData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // An absent xsi:type is accepted, so documents from Write8_SubconStatus, which
                // writes none, pass this check.
                if (xsiType == null || (((object) xsiType.Name == (object)id3_StatusData) && ((object) xsiType.Namespace == (object)id2_Item)))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            // The type check runs before this return, so a nil element carrying a wrong xsi:type
            // still throws rather than yielding null.
            if (isNull) return null;
            global::Calvetix.LCDriver.CBM20A.Subcontroller.StatusData o;
            // Any field whose element is missing from the XML keeps whatever value the StatusData
            // constructor gives it.
            o = new global::Calvetix.LCDriver.CBM20A.Subcontroller.StatusData();
            // One flag per child, in the writer's field order. Once a flag is set, a repeat of
            // that element falls through to UnknownNode instead of overwriting, so with two IsBusy
            // elements the first value wins.
            bool[] paramsRead = new bool[15];
            // Attributes are not part of this format: any attribute other than a namespace
            // declaration goes to UnknownNode with the object as context.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // Returns the reader from the attribute it stopped on to the element itself, which
            // IsEmptyElement and ReadStartElement need.
            Reader.MoveToElement();
            // <SubconStatus/> yields a StatusData with all default values; Skip moves past the
            // element, so the reader ends where a normal end tag would leave it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These counters feed CheckReaderCount, which fails if a loop pass leaves the reader
            // where it was, instead of looping forever.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Stops at the StatusData end tag; None covers input that ends before that tag.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_ConnectionState) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString consumes the whole child element, leaving the reader
                        // past its end tag; unknown enum text throws inside
                        // Read1_EDeviceConnectionStates.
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
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0; any other text, such
                        // as True with a capital, throws.
                        o.@SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id9_IsBusy) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@IsBusy = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id10_IsReady) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@IsReady = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id11_IsError) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@IsError = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object) Reader.LocalName == (object)id12_KeyLock) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id13_SV_Position) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToInt32 throws on non-numeric text, and on values outside the
                        // int range such as 3000000000.
                        o.@SV_Position = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id14_ValveA_Position) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ValveA_Position = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id15_ValveB_Position) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ValveB_Position = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id16_ValveC_Position) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ValveC_Position = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object) Reader.LocalName == (object)id17_ValveD_Position) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ValveD_Position = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object) Reader.LocalName == (object)id18_DegassingUnitMode) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@DegassingUnitMode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else {
                        // Unmatched elements, including repeats and children in another namespace,
                        // go to UnknownNode together with the list of expected names.
                        UnknownNode((object)o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :SV_Position, :ValveA_Position, :ValveB_Position, :ValveC_Position, :ValveD_Position, :DegassingUnitMode");
                    }
                }
                else {
                    // Text or CDATA directly inside StatusData reaches here, since MoveToContent
                    // only skips whitespace, comments and processing instructions.
                    UnknownNode((object)o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :IsBusy, :IsReady, :IsError, :KeyLock, :SV_Position, :ValveA_Position, :ValveB_Position, :ValveC_Position, :ValveD_Position, :DegassingUnitMode");
                }
                // Moves on to the next child or to the closing tag, so the loop condition and the
                // progress check see a content node.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the StatusData end tag, so the caller's reader sits on whatever follows the
            // element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "eNoError" maps to its member, but "eNoerror" or
        /// an integer such as "2" throws.
        /// </summary>
        global::Calvetix.UniversalControl.Types.EDeviceErrorStates Read4_EDeviceErrorStates(string s) {
            switch (s) {
                case @"eUnknown": return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eUnknown;
                case @"eError": return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eError;
                case @"eNoError": return global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eNoError;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceErrorStates));
            }
        }

        /// <summary>
        /// The XML names are the enum member names ("eRRun", "eTune", ...), so both sides must
        /// change together.
        /// </summary>
        global::Calvetix.UniversalControl.Types.EDeviceRunStates Read3_EDeviceRunStates(string s) {
            switch (s) {
                case @"eUnknown": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eUnknown;
                case @"eRStandby": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRStandby;
                case @"eRIdle": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRIdle;
                case @"eRPrerun": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPrerun;
                case @"eRInjecting": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRInjecting;
                case @"eRRun": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRRun;
                case @"eRPostrun": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPostrun;
                case @"eTune": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eTune;
                case @"eTuneWithData": return global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eTuneWithData;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceRunStates));
            }
        }

        /// <summary>
        /// eUnknown also appears in the other enums; each Read helper resolves the name only within
        /// its own enum type.
        /// </summary>
        global::Calvetix.UniversalControl.Types.EDeviceReadyStates Read2_EDeviceReadyStates(string s) {
            switch (s) {
                case @"eUnknown": return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eUnknown;
                case @"eReady": return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eReady;
                case @"eNotReady": return global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eNotReady;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceReadyStates));
            }
        }

        /// <summary>
        /// Mirror of Write1_EDeviceConnectionStates; both switches must list the same four names,
        /// or a written document will not read back.
        /// </summary>
        global::Calvetix.UniversalControl.Types.EDeviceConnectionStates Read1_EDeviceConnectionStates(string s) {
            switch (s) {
                case @"eNotInitialized": return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eNotInitialized;
                case @"eOnline": return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOnline;
                case @"eOffline": return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOffline;
                case @"eMonitor": return global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eMonitor;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates));
            }
        }

        /// <summary>
        /// No reference fix-ups are needed after reading, because every value is read inline.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Atomized names set by InitIDs. The comparisons above use reference equality, so these
        /// must be the instances from Reader.NameTable, not equal strings created elsewhere.
        /// </summary>
        string id9_IsBusy;
        string id14_ValveA_Position;
        string id12_KeyLock;
        string id3_StatusData;
        string id1_SubconStatus;
        string id15_ValveB_Position;
        string id10_IsReady;
        string id8_SystemIsReadyForRun;
        string id6_RunState;
        string id5_ReadyState;
        string id7_ErrorState;
        string id11_IsError;
        string id18_DegassingUnitMode;
        string id2_Item;
        string id16_ValveC_Position;
        string id4_ConnectionState;
        string id13_SV_Position;
        string id17_ValveD_Position;

        /// <summary>
        /// The base reader calls this before reading starts; each Add returns the name table's
        /// single shared instance for that string.
        /// </summary>
        protected override void InitIDs() {
            id9_IsBusy = Reader.NameTable.Add(@"IsBusy");
            id14_ValveA_Position = Reader.NameTable.Add(@"ValveA_Position");
            id12_KeyLock = Reader.NameTable.Add(@"KeyLock");
            id3_StatusData = Reader.NameTable.Add(@"StatusData");
            id1_SubconStatus = Reader.NameTable.Add(@"SubconStatus");
            id15_ValveB_Position = Reader.NameTable.Add(@"ValveB_Position");
            id10_IsReady = Reader.NameTable.Add(@"IsReady");
            id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
            id6_RunState = Reader.NameTable.Add(@"RunState");
            id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
            id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            id11_IsError = Reader.NameTable.Add(@"IsError");
            id18_DegassingUnitMode = Reader.NameTable.Add(@"DegassingUnitMode");
            // The namespace atom used by every element check; the writer writes all of its
            // elements in this same namespace, which is what makes a round trip match.
            id2_Item = Reader.NameTable.Add(@"");
            id16_ValveC_Position = Reader.NameTable.Add(@"ValveC_Position");
            id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            id13_SV_Position = Reader.NameTable.Add(@"SV_Position");
            id17_ValveD_Position = Reader.NameTable.Add(@"ValveD_Position");
        }
    }

    /// <summary>
    /// The base XmlSerializer gets its reader and writer from XmlSerializer1's factory methods,
    /// which is why the casts in Serialize and Deserialize hold.
    /// </summary>
    public sealed class StatusDataSerializer : XmlSerializer1 {

        /// <summary>
        /// Checks only the root element's name and namespace, not its content, so a document can
        /// pass here and still fail in Deserialize.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"SubconStatus", @"");
        }

        /// <summary>
        /// Goes through Write8_SubconStatus, so a null object is written as a nil root rather than
        /// rejected.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)writer).Write8_SubconStatus(objectToSerialize);
        }

        /// <summary>
        /// Can return null, for a nil root or a document without a root element.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderStatusData)reader).Read8_SubconStatus();
        }
    }

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Each access creates a new instance, so callers never share reader or writer state.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderStatusData(); } }
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterStatusData(); } }
        
        /// <summary>
        /// Built on first access and then cached. One key string ties ReadMethods, WriteMethods and
        /// TypedSerializers together, so it must stay identical in all three.
        /// </summary>
        System.Collections.Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CBM20A.Subcontroller.StatusData::SubconStatus:True:"] = @"Read8_SubconStatus";
                    // Checks again before storing, so a table that another caller stored in the
                    // meantime is kept; no lock is taken.
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }
        
        System.Collections.Hashtable writeMethods = null;
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The value names the writer's entry method, paired with Read8_SubconStatus in
                    // ReadMethods under the same key.
                    _tmp[@"Calvetix.LCDriver.CBM20A.Subcontroller.StatusData::SubconStatus:True:"] = @"Write8_SubconStatus";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }
        
        System.Collections.Hashtable typedSerializers = null;
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add is used here and the indexer elsewhere; the table is new at this point,
                    // so the key cannot already be present and Add will not throw.
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.Subcontroller.StatusData::SubconStatus:True:", new StatusDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type match only: a subclass returns false, in line with the exact-type check in
        /// Write7_StatusData.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.StatusData)) return true;
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // A new serializer on every call; any other type gets null, so callers must check
            // before use.
            if (type == typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.StatusData)) return new StatusDataSerializer();
            return null;
        }
    }
    #endregion
}
