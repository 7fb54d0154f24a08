/*
 * Converts StatusData to and from XML rooted at an AnalogStatus element with no namespace, writing
 * eight child elements in fixed order and reading them back in any order. The writer maps each of
 * the four device-state enums to its member name and formats the flags and the Signal number with
 * XmlConvert. The reader reverses these mappings and rejects unknown text. XmlSerializer1 supplies
 * this reader and writer pair to StatusDataSerializer, and XmlSerializerContract publishes the
 * same pairing through key-based tables. The reader's name tests rely on the fields that InitIDs
 * fills.
 */
namespace Calvetix.BELRARO.CBM20A.Analog.Serializers.StatusData {
    public class XmlSerializationWriterStatusData : global::System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Entry point for a whole document: starts the document, then writes either a nil
        /// AnalogStatus element for null or the full element with exact type checking.
        /// </summary>
        public void Write8_AnalogStatus(System.Object o) {
            WriteStartDocument();
            // A null object still produces a root element, marked nil, so the reader's ReadNull
            // path returns null for it.
            if (o == null) {
                WriteNullTagLiteral(@"AnalogStatus", @"");
                return;
            }
            TopLevelElement();
            Write7_StatusData(@"AnalogStatus", @"", ((Calvetix.BELRARO.CBM20A.Analog.StatusData)o), true, false);
        }

        /// <summary>
        /// Writes one StatusData element named n in namespace ns. isNullable decides whether null
        /// becomes a nil tag or nothing at all. needType adds an xsi:type attribute, and when it is
        /// false the object must be exactly StatusData.
        /// </summary>
        void Write7_StatusData(System.String n, System.String ns, Calvetix.BELRARO.CBM20A.Analog.StatusData o, System.Boolean isNullable, System.Boolean needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType no xsi:type is written, so a derived object could not be read back
            // as itself; it is rejected by throwing instead.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.Analog.StatusData)) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"StatusData", @"");
            // Children are written in this fixed order; the reader accepts them in any order but
            // each only once.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.ConnectionState)));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((Calvetix.UniversalControl.Types.EDeviceReadyStates)o.ReadyState)));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((Calvetix.UniversalControl.Types.EDeviceRunStates)o.RunState)));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((Calvetix.UniversalControl.Types.EDeviceErrorStates)o.ErrorState)));
            // Booleans come out as lowercase true or false and are written raw, without escaping,
            // since XmlConvert output needs none.
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.SystemIsReadyForRun)));
            WriteElementStringRaw(@"DataAcquisition", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.DataAcquisition)));
            WriteElementStringRaw(@"Signal", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Signal)));
            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.KeyLock)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Turns the enum value into its member name. A value outside the three named members
        /// throws and reports the number, e.g. a cast 7 is reported as 7 together with the enum's
        /// full type name.
        /// </summary>
        string Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eError: s = @"eError"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError: s = @"eNoError"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        /// <summary>
        /// Same mapping for the seven run states; the element text is the member name exactly as
        /// Read3_EDeviceRunStates expects it.
        /// </summary>
        string Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby: s = @"eRStandby"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle: s = @"eRIdle"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun: s = @"eRPrerun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting: s = @"eRInjecting"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun: s = @"eRRun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun: s = @"eRPostrun"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        /// <summary>
        /// Three ready states map to their member names; other numbers throw.
        /// </summary>
        string Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady: s = @"eReady"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady: s = @"eNotReady"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Four connection states map to their member names; other numbers throw as in the other
        /// mappers.
        /// </summary>
        string Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized: s = @"eNotInitialized"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline: s = @"eOnline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline: s = @"eOffline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor: s = @"eMonitor"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// No callbacks are registered; the methods above write every type handled here.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

    public class XmlSerializationReaderStatusData : global::System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Reads the document root. An AnalogStatus element in the empty namespace yields a
        /// StatusData, or null when it is nil, and any other element throws. A non-element, such as
        /// end of input, is reported through UnknownNode and null is returned.
        /// </summary>
        public object Read8_AnalogStatus() {
            object o = null;
            // Skips whitespace, comments and the XML declaration so the root element test below
            // sees content.
            Reader.MoveToContent();
            if (Reader.NodeType == global::System.Xml.XmlNodeType.Element) {
                // Names are compared by reference: InitIDs adds each name to the reader's
                // NameTable, which hands back the same string instance the reader produces for
                // matching names.
                if (((object)Reader.LocalName == (object)id1_AnalogStatus) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read7_StatusData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":AnalogStatus");
            }
            return (object)o;
        }

        /// <summary>
        /// Builds one StatusData from the current element. With checkType, an xsi:type other than
        /// StatusData in the empty namespace throws; with isNullable, an xsi:nil element returns
        /// null. Children that are missing leave their properties at default values.
        /// </summary>
        Calvetix.BELRARO.CBM20A.Analog.StatusData Read7_StatusData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull runs before the type check, but a nil result only returns after any
            // xsi:type has been validated.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType != (object)null) && (((object)xsiType.Name != (object)id3_StatusData) || ((object)xsiType.Namespace != (object)id2_Item))) throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.Analog.StatusData o = new Calvetix.BELRARO.CBM20A.Analog.StatusData();
            // One flag per child, in the order ConnectionState, ReadyState, RunState, ErrorState,
            // SystemIsReadyForRun, DataAcquisition, Signal, KeyLock; once a flag is set, a second
            // copy of that child falls through to UnknownNode instead of overwriting.
            bool[] paramsRead = new bool[8];
            // Any attribute other than an xmlns declaration goes to UnknownNode instead of causing
            // an error.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(o);
                }
            }
            // Returns from the attributes to the element itself so IsEmptyElement and
            // ReadStartElement apply to it.
            Reader.MoveToElement();
            // A self-closing AnalogStatus element is consumed and yields a StatusData with default
            // property values.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            // The iteration count and reader position feed CheckReaderCount, which guards the loop
            // against passes that do not move the reader.
            int readerCount0 = ReaderCount;
            // Loops until the closing tag or end of input; children may appear in any order.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_ConnectionState) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString reads the element's text and moves past it, so each
                        // branch advances the reader by itself.
                        o.ConnectionState = Read1_EDeviceConnectionStates(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_ReadyState) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ReadyState = Read2_EDeviceReadyStates(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_RunState) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.RunState = Read3_EDeviceRunStates(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_ErrorState) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ErrorState = Read4_EDeviceErrorStates(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_SystemIsReadyForRun) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0 after trimming
                        // whitespace; any other text throws FormatException.
                        o.SystemIsReadyForRun = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_DataAcquisition) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.DataAcquisition = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id10_Signal) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Signal text is parsed with invariant rules, so 1.5 reads as 1.5 while a
                        // comma decimal such as 1,5 throws.
                        o.Signal = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_KeyLock) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.KeyLock = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else {
                        // An unexpected or repeated child element is handed to UnknownNode; the
                        // string lists the expected names.
                        UnknownNode((object)o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :DataAcquisition, :Signal, :KeyLock");
                    }
                }
                else {
                    // Text or other non-element content between children is handled the same way.
                    UnknownNode((object)o, @":ConnectionState, :ReadyState, :RunState, :ErrorState, :SystemIsReadyForRun, :DataAcquisition, :Signal, :KeyLock");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing AnalogStatus tag so the caller's reader sits after this
            // element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reverses Write4_EDeviceErrorStates with an exact, case-sensitive match; e.g. eerror
        /// throws rather than mapping to eError.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceErrorStates Read4_EDeviceErrorStates(System.String s) {
            switch (s) {
                case @"eUnknown": return Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown;
                case @"eError": return Calvetix.UniversalControl.Types.EDeviceErrorStates.eError;
                case @"eNoError": return Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceErrorStates));
            }
        }

        /// <summary>
        /// Exact match against the seven run-state names; unknown text throws.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceRunStates Read3_EDeviceRunStates(System.String s) {
            switch (s) {
                case @"eUnknown": return Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown;
                case @"eRStandby": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby;
                case @"eRIdle": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle;
                case @"eRPrerun": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun;
                case @"eRInjecting": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting;
                case @"eRRun": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun;
                case @"eRPostrun": return Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceRunStates));
            }
        }

        /// <summary>
        /// Exact match against the three ready-state names.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceReadyStates Read2_EDeviceReadyStates(System.String s) {
            switch (s) {
                case @"eUnknown": return Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown;
                case @"eReady": return Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady;
                case @"eNotReady": return Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceReadyStates));
            }
        }

        /// <summary>
        /// Exact match against the four connection-state names; surrounding whitespace in the
        /// element text also fails to match.
        /// </summary>
        Calvetix.UniversalControl.Types.EDeviceConnectionStates Read1_EDeviceConnectionStates(System.String s) {
            switch (s) {
                case @"eNotInitialized": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized;
                case @"eOnline": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
                case @"eOffline": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline;
                case @"eMonitor": return Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.UniversalControl.Types.EDeviceConnectionStates));
            }
        }

        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Name-table instances filled by InitIDs; the reader methods compare element names against
        /// these by reference.
        /// </summary>
        string id5_ReadyState;
        string id7_ErrorState;
        string id6_RunState;
        string id3_StatusData;
        string id11_KeyLock;
        string id10_Signal;
        string id9_DataAcquisition;
        string id1_AnalogStatus;
        string id4_ConnectionState;
        string id2_Item;
        string id8_SystemIsReadyForRun;

        protected override void InitIDs() {
            id5_ReadyState = Reader.NameTable.Add(@"ReadyState");
            id7_ErrorState = Reader.NameTable.Add(@"ErrorState");
            id6_RunState = Reader.NameTable.Add(@"RunState");
            id3_StatusData = Reader.NameTable.Add(@"StatusData");
            id11_KeyLock = Reader.NameTable.Add(@"KeyLock");
            id10_Signal = Reader.NameTable.Add(@"Signal");
            id9_DataAcquisition = Reader.NameTable.Add(@"DataAcquisition");
            id1_AnalogStatus = Reader.NameTable.Add(@"AnalogStatus");
            id4_ConnectionState = Reader.NameTable.Add(@"ConnectionState");
            // The empty namespace, shared by the root, the type name and every child test.
            id2_Item = Reader.NameTable.Add(@"");
            id8_SystemIsReadyForRun = Reader.NameTable.Add(@"SystemIsReadyForRun");
        }
    }

    /// <summary>
    /// Ties the standard XmlSerializer machinery to this reader and writer pair through the two
    /// factory overrides below.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderStatusData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterStatusData();
        }
    }

    public sealed class StatusDataSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Only an AnalogStatus start element in the empty namespace is accepted.
            return xmlReader.IsStartElement(@"AnalogStatus", @"");
        }

        /// <summary>
        /// The cast relies on the writer coming from CreateWriter above, and Deserialize relies on
        /// CreateReader; other types throw InvalidCastException.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)writer).Write8_AnalogStatus(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderStatusData)reader).Read8_AnalogStatus();
        }
    }

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Every access creates a new reader, and Writer does the same for writers.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderStatusData(); } }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterStatusData(); } }

        private System.Collections.Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods {
            get {
                // Built on first access; the second null check keeps a table that another caller
                // already stored. The key string must match in all three tables.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Analog.StatusData::AnalogStatus:True:"] = @"Read8_AnalogStatus";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        private System.Collections.Hashtable writeMethods = null;
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Analog.StatusData::AnalogStatus:True:"] = @"Write8_AnalogStatus";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        private System.Collections.Hashtable typedSerializers = null;
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Analog.StatusData::AnalogStatus:True:", new StatusDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        /// <summary>
        /// Only the exact StatusData type qualifies; derived types return false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.Analog.StatusData)) return true;
            return false;
        }
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Creates a new serializer per call, while TypedSerializers keeps one cached instance.
            if (type == typeof(Calvetix.BELRARO.CBM20A.Analog.StatusData)) return new StatusDataSerializer();
            return null;
        }
    }
}
