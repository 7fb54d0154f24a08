/*
 * Writes and reads a MobilePhaseSettings object as XML rooted at a PumpMobilePhaseSettings
 * element. Inside the root, an optional MobilePhaseDataList wrapper holds one MobilePhaseData
 * element per list entry. Writing starts at Write4_PumpMobilePhaseSettings, which calls Write3 for
 * the root and Write2 for each entry; reading mirrors this through Read4, Read3 and Read2. All
 * names are in no namespace, and the reader matches them by reference against values InitIDs adds
 * to the name table, so InitIDs must run before reading. MobilePhaseSettingsSerializer gets its
 * reader and writer from XmlSerializer1, and XmlSerializerContract exposes them through tables
 * keyed by type and root name.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MobilePhaseSettings {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using System.Xml.Schema;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    public class XmlSerializationWriterMobilePhaseSettings : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// A null object still produces a document: a single PumpMobilePhaseSettings element marked
        /// xsi:nil.
        /// </summary>
        public void Write4_PumpMobilePhaseSettings(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"PumpMobilePhaseSettings", @"");
                return;
            }
            TopLevelElement();
            // isNullable true allows a nil tag. needType false means no xsi:type is written and
            // the object's exact type is enforced.
            Write3_MobilePhaseSettings(@"PumpMobilePhaseSettings", @"", ((global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings)o), true, false);
        }
        
        private void Write3_MobilePhaseSettings(string n, string ns, global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, an instance of a derived class throws instead of being written
            // with the base shape.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            // Only when needType is set is the type name MobilePhaseSettings written as xsi:type;
            // it differs from the root element name PumpMobilePhaseSettings.
            if (needType) WriteXsiType(@"MobilePhaseSettings", @"");
            List<global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData> a = (List<global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData>)o.MobilePhaseDataList;
            // A null list omits the wrapper entirely, while an empty list writes an empty
            // MobilePhaseDataList element. Read3 turns both cases into an empty list.
            if (a != null) {
                WriteStartElement(@"MobilePhaseDataList", @"", null, false);
                for (int ia = 0; ia < ((ICollection)a).Count; ia++) {
                    // Entries are written in list order under the fixed name MobilePhaseData.
                    // Because isNullable is true, a null entry becomes a nil-tagged element, which
                    // Read2 turns back into a null entry.
                    Write2_MobilePhaseData(@"MobilePhaseData", @"", ((global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData)a[ia]), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        private void Write2_MobilePhaseData(string n, string ns, global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData)) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MobilePhaseData", @"");
            // Children are written in the fixed order that the read-once flags in Read2 index.
            // Numbers pass through XmlConvert.ToString in culture-independent form, so -5 becomes
            // "-5"; such text needs no escaping, which is why the raw writer is used.
            WriteElementStringRaw(@"SetVolumeA", @"", System.Xml.XmlConvert.ToString(((int)o.SetVolumeA)));
            WriteElementStringRaw(@"SetVolumeB", @"", System.Xml.XmlConvert.ToString(((int)o.SetVolumeB)));
            WriteElementStringRaw(@"SetVolumeC", @"", System.Xml.XmlConvert.ToString(((int)o.SetVolumeC)));
            WriteElementStringRaw(@"SetVolumeD", @"", System.Xml.XmlConvert.ToString(((int)o.SetVolumeD)));
            WriteElementStringRaw(@"AlarmLevel", @"", System.Xml.XmlConvert.ToString(((int)o.AlarmLevel)));
            // Solvent names go through WriteElementString, which escapes characters such as < and
            // & in the text.
            WriteElementString(@"SolventNameA", @"", ((string)o.SolventNameA));
            WriteElementString(@"SolventNameB", @"", ((string)o.SolventNameB));
            WriteElementString(@"SolventNameC", @"", ((string)o.SolventNameC));
            WriteElementString(@"SolventNameD", @"", ((string)o.SolventNameD));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
    
    /// <remarks/>
    public class XmlSerializationReaderMobilePhaseSettings : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// These fields are the name-table instances of every element and type name this reader
        /// recognises. InitIDs sets them, and the read methods compare against them by reference.
        /// </summary>
        private string id7_SetVolumeB;
        
        private string id13_SolventNameC;
        
        private string id6_SetVolumeA;
        
        private string id3_MobilePhaseSettings;
        
        private string id11_SolventNameA;
        
        private string id14_SolventNameD;
        
        private string id12_SolventNameB;
        
        private string id4_MobilePhaseDataList;
        
        private string id9_SetVolumeD;
        
        private string id10_AlarmLevel;
        
        private string id8_SetVolumeC;
        
        private string id5_MobilePhaseData;
        
        /// <summary>
        /// id2_Item is the empty namespace, shared by every name this reader accepts.
        /// </summary>
        private string id2_Item;
        
        private string id1_PumpMobilePhaseSettings;
        
        /// <summary>
        /// Accepts only PumpMobilePhaseSettings in no namespace as the root; another element name
        /// throws. Input with no element is reported through UnknownNode and yields null.
        /// </summary>
        public object Read4_PumpMobilePhaseSettings() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(Reader.LocalName) == (object)(id1_PumpMobilePhaseSettings) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    o = Read3_MobilePhaseSettings(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":PumpMobilePhaseSettings");
            }
            return (object)o;
        }
        
        private global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings Read3_MobilePhaseSettings(bool isNullable, bool checkType) {
            // An xsi:type, when present, must name MobilePhaseSettings, not the root element name
            // PumpMobilePhaseSettings; any other name throws.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (((checkType) 
                        && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(id3_MobilePhaseSettings) 
                            || (object)(xsiType.Namespace) != (object)(id2_Item))) {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // A nil root returns null, but only after the type check has passed.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings o;
            o = new global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings();
            // The list exists before any child is read. No branch below sets it back to null, so
            // the result never carries a null list, even for an empty root or a root without a
            // wrapper.
            if ((o.MobilePhaseDataList == null)) {
                o.MobilePhaseDataList = new System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData>();
            }
            System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData> a_1_0 = (System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData>)o.MobilePhaseDataList;
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty root such as <PumpMobilePhaseSettings/> returns an object with an empty
            // list.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The wrapper has no read-once flag, so a second MobilePhaseDataList appends
                    // its entries to the same list. For example, wrappers holding two entries and
                    // one entry give three entries in total.
                    if (((object)(Reader.LocalName) == (object)(id4_MobilePhaseDataList) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // A wrapper marked xsi:nil is consumed by ReadNull and leaves the list as
                        // it was.
                        if (!ReadNull()) {
                            if ((o.MobilePhaseDataList == null)) {
                                o.MobilePhaseDataList = new System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData>();
                            }
                            System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData> a_3_0 = (System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData>)o.MobilePhaseDataList;
                            // An empty wrapper is skipped and adds no entries.
                            if (((Reader.IsEmptyElement) 
                                        || Reader.IsEmptyElement)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                // These inner loop counters are separate from the outer ones, so
                                // each loop's progress is checked on its own.
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(id5_MobilePhaseData) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                                            if ((a_3_0 == null)) {
                                                Reader.Skip();
                                            }
                                            else {
                                                // Each entry is read with nil allowed, so an xsi:nil
                                                // entry adds null to the list instead of being
                                                // dropped.
                                                a_3_0.Add(Read2_MobilePhaseData(true, true));
                                            }
                                        }
                                        else {
                                            // Elements other than MobilePhaseData inside the
                                            // wrapper are reported with no owning object; the
                                            // entries around them are still read.
                                            UnknownNode(null, ":MobilePhaseData");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":MobilePhaseData");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Closes the wrapper so the outer loop resumes at the root's next
                                // child.
                                ReadEndElement();
                            }
                        }
                    }
                    else {
                        // Root children other than the wrapper, such as a MobilePhaseData placed
                        // directly under the root, are reported and not added to the list.
                        UnknownNode((object)o, ":MobilePhaseDataList");
                    }
                }
                else {
                    UnknownNode((object)o, ":MobilePhaseDataList");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the root's closing tag, leaving the reader after the whole settings
            // element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one list entry. Children may come in any order, the first copy of each child wins,
        /// and missing children keep their constructor default.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData Read2_MobilePhaseData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (((checkType) 
                        && (!(xsiType == null)))) {
                // An xsi:type on an entry must be MobilePhaseData in no namespace, or the whole
                // read throws.
                if (((object)(xsiType.Name) != (object)(id5_MobilePhaseData) 
                            || (object)(xsiType.Namespace) != (object)(id2_Item))) {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData o;
            o = new global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData();
            // One flag per child, indexed in the order the writer emits them: SetVolumeA to
            // SetVolumeD, AlarmLevel, then SolventNameA to SolventNameD.
            bool[] paramsRead = new bool[9];
            // Attributes other than namespace declarations on an entry go to UnknownNode and set
            // no property.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty entry element adds an object with default values, not null; only xsi:nil
            // yields a null entry.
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
                    if ((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)(id6_SetVolumeA) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // Parse failures are not caught anywhere in the read chain. An entry with
                        // SetVolumeA "abc" throws out through Read3 and Read4, so no partial
                        // settings object is returned.
                        o.SetVolumeA = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if ((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)(id7_SetVolumeB) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SetVolumeB = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if ((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)(id8_SetVolumeC) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SetVolumeC = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if ((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)(id9_SetVolumeD) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SetVolumeD = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if ((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)(id10_AlarmLevel) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.AlarmLevel = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if ((!paramsRead[5] 
                                && ((object)(Reader.LocalName) == (object)(id11_SolventNameA) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // An empty SolventName element gives an empty string, not null.
                        o.SolventNameA = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if ((!paramsRead[6] 
                                && ((object)(Reader.LocalName) == (object)(id12_SolventNameB) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SolventNameB = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if ((!paramsRead[7] 
                                && ((object)(Reader.LocalName) == (object)(id13_SolventNameC) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SolventNameC = Reader.ReadElementString();
                        paramsRead[7] = true;
                    }
                    else if ((!paramsRead[8] 
                                && ((object)(Reader.LocalName) == (object)(id14_SolventNameD) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SolventNameD = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else {
                        // A repeated or unknown child of an entry goes to UnknownNode with the
                        // expected names, and the remaining children are still read.
                        UnknownNode((object)o, ":SetVolumeA, :SetVolumeB, :SetVolumeC, :SetVolumeD, :AlarmLevel, :SolventNameA, :SolventNameB, :SolventNameC, :SolventNameD");
                    }
                }
                else {
                    UnknownNode((object)o, ":SetVolumeA, :SetVolumeB, :SetVolumeC, :SetVolumeD, :AlarmLevel, :SolventNameA, :SolventNameB, :SolventNameC, :SolventNameD");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Must run before reading. It registers both PumpMobilePhaseSettings and
        /// MobilePhaseSettings because the root element name and the xsi:type name differ.
        /// </summary>
        protected override void InitIDs() {
            id7_SetVolumeB = Reader.NameTable.Add(@"SetVolumeB");
            id13_SolventNameC = Reader.NameTable.Add(@"SolventNameC");
            id6_SetVolumeA = Reader.NameTable.Add(@"SetVolumeA");
            id3_MobilePhaseSettings = Reader.NameTable.Add(@"MobilePhaseSettings");
            id11_SolventNameA = Reader.NameTable.Add(@"SolventNameA");
            id14_SolventNameD = Reader.NameTable.Add(@"SolventNameD");
            id12_SolventNameB = Reader.NameTable.Add(@"SolventNameB");
            id4_MobilePhaseDataList = Reader.NameTable.Add(@"MobilePhaseDataList");
            id9_SetVolumeD = Reader.NameTable.Add(@"SetVolumeD");
            id10_AlarmLevel = Reader.NameTable.Add(@"AlarmLevel");
            id8_SetVolumeC = Reader.NameTable.Add(@"SetVolumeC");
            id5_MobilePhaseData = Reader.NameTable.Add(@"MobilePhaseData");
            id2_Item = Reader.NameTable.Add(@"");
            id1_PumpMobilePhaseSettings = Reader.NameTable.Add(@"PumpMobilePhaseSettings");
        }
    }
    
    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// This XmlSerializer1 lives in its own namespace apart from the MobilePhaseData one, so
        /// here it always pairs the settings reader with the settings writer.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMobilePhaseSettings();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMobilePhaseSettings();
        }
    }
    
    /// <remarks/>
    public sealed class MobilePhaseSettingsSerializer : XmlSerializer1 {
        /// <summary>
        /// Tests for the root element name PumpMobilePhaseSettings, not the type name
        /// MobilePhaseSettings, and checks nothing beneath it.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"PumpMobilePhaseSettings", @"");
        }

        /// <summary>
        /// The cast holds because the writer comes from CreateWriter in XmlSerializer1.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMobilePhaseSettings)writer).Write4_PumpMobilePhaseSettings(objectToSerialize);
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderMobilePhaseSettings)reader).Read4_PumpMobilePhaseSettings();
        }
    }
    
    /// <summary>
    /// Maps the MobilePhaseSettings type, written under the root name PumpMobilePhaseSettings, to
    /// its read method name, write method name and serializer.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private System.Collections.Hashtable readMethods;

        private System.Collections.Hashtable writeMethods;

        private System.Collections.Hashtable typedSerializers;

        public override XmlSerializationReader Reader {
            get { return new global::Calvetix.BELRARO.CBM20A.Pump.Serializers.MobilePhaseSettings.XmlSerializationReaderMobilePhaseSettings(); }
        }

        public override XmlSerializationWriter Writer {
            get { return new global::Calvetix.BELRARO.CBM20A.Pump.Serializers.MobilePhaseSettings.XmlSerializationWriterMobilePhaseSettings(); }
        }

        public override System.Collections.Hashtable ReadMethods {
            get {
                // Built in a local and stored only if still unset. Threads racing here may each
                // build a table, but every such table holds the same entry.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key joins the type name with the root element name. The same key appears
                    // in ReadMethods, WriteMethods and TypedSerializers, so one lookup finds the
                    // matching read method, write method and serializer.
                    _tmp[@"Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings::PumpMobilePhaseSettings:True:"] = @"Read4_PumpMobilePhaseSettings";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings::PumpMobilePhaseSettings:True:"] = @"Write4_PumpMobilePhaseSettings";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings::PumpMobilePhaseSettings:True:", new MobilePhaseSettingsSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Matches the exact type only; a class derived from MobilePhaseSettings gets false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings)) return true;
            return false;
        }

        /// <summary>
        /// Returns a new serializer on each call, and null for any other type.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseSettings)) return new MobilePhaseSettingsSerializer();
            return null;
        }
    }
}

#pragma warning restore 1591
