/*
 * Reads a MobilePhaseData object from XML whose root element is MobilePhaseData in no namespace.
 * The root has nine optional children: four SetVolume integers, AlarmLevel, and four SolventName
 * strings. MobilePhaseDataSerializer is the entry point: XmlSerializer1 supplies the matching
 * reader and writer, and Deserialize calls Read3_MobilePhaseData. Read3_MobilePhaseData checks the
 * root name and passes control to Read2_MobilePhaseData, which fills the object. Name matching
 * depends on InitIDs having put every element name into the reader's name table first.
 * XmlSerializerContract exposes the same reader, writer and serializer through lookup tables keyed
 * by the type.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MobilePhaseData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using System.Xml.Schema;
    
    
    /// <remarks/>
    public class XmlSerializationReaderMobilePhaseData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each id field holds the name-table instance of one element name, set in InitIDs. Because
        /// the XmlReader returns names from that same table, the read methods can test a match by
        /// reference instead of by comparing string content.
        /// </summary>
        private string id7_AlarmLevel;
        
        private string id3_SetVolumeA;
        
        private string id10_SolventNameC;
        
        private string id4_SetVolumeB;
        
        private string id11_SolventNameD;
        
        private string id9_SolventNameB;
        
        private string id5_SetVolumeC;
        
        private string id6_SetVolumeD;
        
        private string id8_SolventNameA;
        
        private string id1_MobilePhaseData;
        
        /// <summary>
        /// id2_Item is the empty string, so every element this reader accepts must be in no
        /// namespace.
        /// </summary>
        private string id2_Item;
        
        /// <summary>
        /// Moves past whitespace and comments to the first content node. A root element with
        /// another name or namespace throws. Input with no element at all is reported through
        /// UnknownNode and yields null.
        /// </summary>
        public object Read3_MobilePhaseData() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(Reader.LocalName) == (object)(id1_MobilePhaseData) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    o = Read2_MobilePhaseData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":MobilePhaseData");
            }
            return (object)o;
        }
        
        private global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData Read2_MobilePhaseData(bool isNullable, bool checkType) {
            // xsi:type is read only when checkType is set. An explicit type other than
            // MobilePhaseData in the empty namespace throws, while a missing xsi:type is accepted.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (((checkType) 
                        && (!(xsiType == null)))) {
                if (((object)(xsiType.Name) != (object)(id1_MobilePhaseData) 
                            || (object)(xsiType.Namespace) != (object)(id2_Item))) {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // An xsi:nil element returns null, but only after the type check, so a nil element
            // with a wrong xsi:type still throws.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData o;
            o = new global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData();
            // One flag per child, in the order SetVolumeA, SetVolumeB, SetVolumeC, SetVolumeD,
            // AlarmLevel, SolventNameA to SolventNameD. Children may come in any order. Once a
            // child is read, its flag stops a second copy from matching, so the first occurrence
            // wins.
            bool[] paramsRead = new bool[9];
            // Any attribute other than a namespace declaration is passed to UnknownNode instead of
            // being mapped to a property.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element such as <MobilePhaseData/> yields an object with every property
            // left at its constructor default.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            // The ReaderCount snapshot lets CheckReaderCount notice when the loop stops advancing
            // the reader.
            int readerCount0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] 
                                && ((object)(Reader.LocalName) == (object)(id3_SetVolumeA) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // XmlConvert.ToInt32 parses culture-independent XML number text. Text such
                        // as "12.5", empty text, or a value beyond the int range throws instead of
                        // being rounded or truncated.
                        o.SetVolumeA = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if ((!paramsRead[1] 
                                && ((object)(Reader.LocalName) == (object)(id4_SetVolumeB) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SetVolumeB = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if ((!paramsRead[2] 
                                && ((object)(Reader.LocalName) == (object)(id5_SetVolumeC) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SetVolumeC = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if ((!paramsRead[3] 
                                && ((object)(Reader.LocalName) == (object)(id6_SetVolumeD) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SetVolumeD = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if ((!paramsRead[4] 
                                && ((object)(Reader.LocalName) == (object)(id7_AlarmLevel) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.AlarmLevel = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if ((!paramsRead[5] 
                                && ((object)(Reader.LocalName) == (object)(id8_SolventNameA) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // String children are stored as read; an empty element gives an empty
                        // string, not null.
                        o.SolventNameA = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if ((!paramsRead[6] 
                                && ((object)(Reader.LocalName) == (object)(id9_SolventNameB) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SolventNameB = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if ((!paramsRead[7] 
                                && ((object)(Reader.LocalName) == (object)(id10_SolventNameC) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SolventNameC = Reader.ReadElementString();
                        paramsRead[7] = true;
                    }
                    else if ((!paramsRead[8] 
                                && ((object)(Reader.LocalName) == (object)(id11_SolventNameD) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        o.SolventNameD = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else {
                        // Unexpected elements, including a second copy of a child already read, go
                        // to UnknownNode with the list of expected names, and the loop continues.
                        UnknownNode((object)o, ":SetVolumeA, :SetVolumeB, :SetVolumeC, :SetVolumeD, :AlarmLevel, :SolventNameA, :SolventNameB, :SolventNameC, :SolventNameD");
                    }
                }
                else {
                    // MoveToContent has already skipped whitespace and comments, so this branch
                    // sees text or CDATA placed directly inside the element.
                    UnknownNode((object)o, ":SetVolumeA, :SetVolumeB, :SetVolumeC, :SetVolumeD, :AlarmLevel, :SolventNameA, :SolventNameB, :SolventNameC, :SolventNameD");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag so the reader is positioned after this element when control
            // returns.
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Must run before any Read method, because the reference comparisons are made against
        /// these values. Adding a string already in the table returns the existing instance.
        /// </summary>
        protected override void InitIDs() {
            id7_AlarmLevel = Reader.NameTable.Add(@"AlarmLevel");
            id3_SetVolumeA = Reader.NameTable.Add(@"SetVolumeA");
            id10_SolventNameC = Reader.NameTable.Add(@"SolventNameC");
            id4_SetVolumeB = Reader.NameTable.Add(@"SetVolumeB");
            id11_SolventNameD = Reader.NameTable.Add(@"SolventNameD");
            id9_SolventNameB = Reader.NameTable.Add(@"SolventNameB");
            id5_SetVolumeC = Reader.NameTable.Add(@"SetVolumeC");
            id6_SetVolumeD = Reader.NameTable.Add(@"SetVolumeD");
            id8_SolventNameA = Reader.NameTable.Add(@"SolventNameA");
            id1_MobilePhaseData = Reader.NameTable.Add(@"MobilePhaseData");
            id2_Item = Reader.NameTable.Add(@"");
        }
    }
    
    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// Pairs this namespace's reader with its writer, so the casts in MobilePhaseDataSerializer
        /// receive the instances they expect.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMobilePhaseData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMobilePhaseData();
        }
    }
    
    /// <remarks/>
    public sealed class MobilePhaseDataSerializer : XmlSerializer1 {
        /// <summary>
        /// Checks only the name and namespace of the current start element, not its contents.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"MobilePhaseData", @"");
        }
        
        /// <summary>
        /// The writer here is the one CreateWriter produced, which is why the cast holds.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMobilePhaseData)writer).Write3_MobilePhaseData(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderMobilePhaseData)reader).Read3_MobilePhaseData();
        }
    }
    
    /// <summary>
    /// Maps the MobilePhaseData type to its read method name, write method name and serializer. All
    /// three tables use the same key.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private System.Collections.Hashtable readMethods;

        private System.Collections.Hashtable writeMethods;

        private System.Collections.Hashtable typedSerializers;

        public override XmlSerializationReader Reader {
            get { return new XmlSerializationReaderMobilePhaseData(); }
        }

        public override XmlSerializationWriter Writer {
            get { return new XmlSerializationWriterMobilePhaseData(); }
        }

        public override System.Collections.Hashtable ReadMethods {
            get {
                // Built in a local and stored only if still unset. Threads racing here may each
                // build a table, but every such table holds the same single entry.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData::"] = @"Read3_MobilePhaseData";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData::"] = @"Write3_MobilePhaseData";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData::", new MobilePhaseDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Matches the exact type only; a class derived from MobilePhaseData gets false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData)) return true;
            return false;
        }

        /// <summary>
        /// Returns a new serializer on each call, and null for any other type.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData)) return new MobilePhaseDataSerializer();
            return null;
        }
    }
}

#pragma warning restore 1591
