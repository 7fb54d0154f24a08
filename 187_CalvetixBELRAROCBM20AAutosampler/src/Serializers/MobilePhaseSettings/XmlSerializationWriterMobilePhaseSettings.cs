/*
 * Turns a MobilePhaseSettings object into XML and back. The root element
 * SamplerMobilePhaseSettings holds a MobilePhaseDataList wrapper, and its MobilePhaseData children
 * carry SetVolume, AlarmLevel and SolventName. The writer walks the object from the root down, and
 * the reader rebuilds the same shape. The reader matches element names by reference against
 * strings that InitIDs adds to the XmlReader's name table. MobilePhaseSettingsSerializer connects
 * the two through the CreateReader and CreateWriter factories of its abstract base, and its
 * Serialize and Deserialize go straight to the Write4 and Read4 entry methods.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml;
using System.Xml.Schema;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MobilePhaseSettings {
    public class XmlSerializationWriterMobilePhaseSettings : XmlSerializationWriter {
        /// <summary>
        /// Entry point for a whole document. A null object becomes a single nil-marked
        /// SamplerMobilePhaseSettings element; otherwise the root is written as nullable and
        /// without an xsi:type.
        /// </summary>
        public void Write4_SamplerMobilePhaseSettings(object o) {
            WriteStartDocument();
            if ((o == null)) {
                WriteNullTagLiteral(@"SamplerMobilePhaseSettings", @"");
                return;
            }

            TopLevelElement();
            Write3_MobilePhaseSettings(@"SamplerMobilePhaseSettings", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings)o), true, false);
        }

        /// <summary>
        /// Writes one MobilePhaseSettings as element n in namespace ns. isNullable decides whether
        /// a null object leaves a nil-marked element or nothing, and needType adds an xsi:type
        /// attribute.
        /// </summary>
        private void Write3_MobilePhaseSettings(string n, string ns, global::Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }

            // Without an xsi:type nothing in the output could name a subclass, so any runtime type
            // other than exactly MobilePhaseSettings throws.
            if ((!needType)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings))) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MobilePhaseSettings", @"");

            global::System.Collections.Generic.List<MobilePhaseData> a = ((global::System.Collections.Generic.List<MobilePhaseData>)o.MobilePhaseDataList);
            {
                // A null list writes no MobilePhaseDataList element, while an empty list writes an
                // empty wrapper. Read3_MobilePhaseSettings treats both cases alike and leaves the
                // new object's list as it found it, so a null list does not survive a round trip.
                if (((global::System.Collections.Generic.List<MobilePhaseData>)a) != null) {
                    WriteStartElement(@"MobilePhaseDataList", @"", null, false);
                    for (int ia = 0; ia < ((global::System.Collections.ICollection)a).Count; ia++) {
                        // Items are written as nullable, so a null entry becomes a nil-marked
                        // MobilePhaseData element and reads back as a null entry in the same
                        // position.
                        Write2_MobilePhaseData(@"MobilePhaseData", @"", ((global::System.Collections.Generic.List<MobilePhaseData>)a)[ia], true, false);
                    }
                    WriteEndElement();
                }
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Uses the same null and exact-type rules as Write3_MobilePhaseSettings. Children are
        /// written in the order SetVolume, AlarmLevel, SolventName, although the reader accepts
        /// them in any order.
        /// </summary>
        private void Write2_MobilePhaseData(string n, string ns, MobilePhaseData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if ((!needType)) {
                System.Type t = o.GetType();
                if ((t != typeof(MobilePhaseData)))
                    throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);

            if (needType) WriteXsiType(@"MobilePhaseData", @"");

            // XmlConvert formats the numbers without regard to culture. The reader parses both
            // values back with XmlConvert.ToInt32, so a written value must parse as an Int32 to be
            // read again.
            WriteElementStringRaw(@"SetVolume", @"", System.Xml.XmlConvert.ToString(o.SetVolume));
            WriteElementStringRaw(@"AlarmLevel", @"", System.Xml.XmlConvert.ToString(o.AlarmLevel));
            // WriteElementString writes nothing for a null string, so a null SolventName is left
            // out and the reader keeps the new object's default for it.
            WriteElementString(@"SolventName", @"", o.SolventName);


            WriteEndElement(o);
        }

        /// <summary>
        /// Left empty because this writer registers no type callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

    /// <summary>
    /// Reads the shape written above. Every element name is compared with == on object references,
    /// which works only because InitIDs atomizes the names through the same name table the
    /// XmlReader returns names from.
    /// </summary>
    public class XmlSerializationReaderMobilePhaseSettings : XmlSerializationReader {
        /// <summary>
        /// Atomized names filled in by InitIDs; until then they are null, and no name comparison
        /// can match.
        /// </summary>
        string id7_AlarmLevel;
        string id3_MobilePhaseSettings;
        string id6_SetVolume;
        string id4_MobilePhaseDataList;
        string id8_SolventName;
        string id5_MobilePhaseData;
        string id2_Item;
        string id1_SamplerMobilePhaseSettings;


        /// <summary>
        /// MoveToContent skips the declaration, comments and whitespace. An element other than
        /// SamplerMobilePhaseSettings throws, while input with no element goes to UnknownNode and
        /// yields null.
        /// </summary>
        public object Read4_SamplerMobilePhaseSettings() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)Reader.LocalName == (object)id1_SamplerMobilePhaseSettings) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    // The root may carry xsi:nil, which yields null, and an xsi:type naming
                    // MobilePhaseSettings.
                    o = Read3_MobilePhaseSettings(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":SamplerMobilePhaseSettings");
            }
            return (object)o;
        }

        Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings Read3_MobilePhaseSettings(bool isNullable, bool checkType) {
            // xsi:type is read before ReadNull so the type check also runs on a nil element; a nil
            // root with a foreign xsi:type still throws.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType) {
                if (((object)xsiType == null) || ((object)xsiType.Name == (object)id3_MobilePhaseSettings) && ((object)xsiType.Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings o;
            o = new Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseSettings();
            // The list is made non-null up front, so items read later are appended to the object's
            // own list and an absent or empty wrapper still leaves a usable list.
            global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseData> a_0 = ((global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseData>)o.MobilePhaseDataList);
            if ((((global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseData>)a_0) == null)) {
                o.MobilePhaseDataList = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseData>();
            }
            global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseData> a = ((global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.Autosampler.MobilePhaseData>)o.MobilePhaseDataList);

            // Any attribute except xmlns declarations is passed to UnknownNode; MoveToElement
            // afterwards puts the reader back on the element itself.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty root has no end tag to consume, so it is skipped and the object returns
            // with its list untouched.
            if ((Reader.IsEmptyElement)) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            // CheckReaderCount lets the base class stop the loop if a pass leaves the reader where
            // it was.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Every MobilePhaseDataList appends to the same list: two wrappers holding 2
                    // and 1 items read back as one list of 3.
                    if (((object)Reader.LocalName == (object)id4_MobilePhaseDataList) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // A nil-marked wrapper is consumed by ReadNull and adds nothing.
                        if (!ReadNull()) {
                            if ((((global::System.Collections.Generic.List<MobilePhaseData>)a) == null)) {
                                a = new System.Collections.Generic.List<MobilePhaseData>();
                            }
                            if ((Reader.IsEmptyElement)) {
                                Reader.Skip();
                            }
                            else {
                                global::System.Collections.Generic.List<MobilePhaseData> a_1 = ((global::System.Collections.Generic.List<MobilePhaseData>)a);
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        // Items are read as nullable and type-checked, so a
                                        // nil-marked MobilePhaseData adds a null entry.
                                        if (((object)Reader.LocalName == (object)id5_MobilePhaseData) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                            if ((a_1 == null)) {
                                                Reader.Skip();
                                            }
                                            else
                                                a_1.Add(Read2_MobilePhaseData(true, true));
                                        }
                                        else {
                                            // Other nodes inside the wrapper go to UnknownNode
                                            // with the expected name listed, and the loop moves on
                                            // instead of failing.
                                            UnknownNode(null, @":MobilePhaseData");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":MobilePhaseData");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consumes the wrapper's end tag; the outer loop then looks at the
                                // next child of the root.
                                ReadEndElement();
                            }
                        }
                    }
                    else {
                        // Any other child of the root is passed to UnknownNode with the expected
                        // name listed.
                        UnknownNode((object)o, @":MobilePhaseDataList");
                    }
                }
                else {
                    UnknownNode((object)o, @":MobilePhaseDataList");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Builds one MobilePhaseData with the same nil and xsi:type rules as the settings reader;
        /// fields missing from the XML keep the values the constructor gave them.
        /// </summary>
        MobilePhaseData Read2_MobilePhaseData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType) {
                if (((object)xsiType == null) || ((object)xsiType.Name == (object)id5_MobilePhaseData) && ((object)xsiType.Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;

            MobilePhaseData o;
            o = new MobilePhaseData();
            // One flag per field, in the order SetVolume, AlarmLevel, SolventName. Each field is
            // taken only once, so two SetVolume elements holding 5 and 7 leave 5, and the second
            // element goes to UnknownNode.
            bool[] paramsRead = new bool[3];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if ((Reader.IsEmptyElement)) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Children may come in any order; each branch matches on the element name and
                    // on whether that field is still unread.
                    if (((!(paramsRead[0])) && ((object)Reader.LocalName == (object)id6_SetVolume) && ((object)Reader.NamespaceURI == (object)id2_Item))) {
                        // XmlConvert.ToInt32 accepts only integer text, so 12 parses, but 12.5 or
                        // an empty element throws a FormatException.
                        o.SetVolume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!(paramsRead[1])) && ((object)Reader.LocalName == (object)id7_AlarmLevel) && ((object)Reader.NamespaceURI == (object)id2_Item))) {
                        o.AlarmLevel = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!(paramsRead[2])) && ((object)Reader.LocalName == (object)id8_SolventName) && ((object)Reader.NamespaceURI == (object)id2_Item))) {
                        // An empty SolventName element gives an empty string, not null.
                        o.SolventName = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else {
                        UnknownNode((object)o, @":SetVolume, :AlarmLevel, :SolventName");
                    }
                }
                else {
                    UnknownNode((object)o, @":SetVolume, :AlarmLevel, :SolventName");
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
        /// The reference comparisons in this reader depend on these being the very strings the
        /// XmlReader returns for the same names.
        /// </summary>
        protected override void InitIDs() {
            id7_AlarmLevel = Reader.NameTable.Add(@"AlarmLevel");
            id3_MobilePhaseSettings = Reader.NameTable.Add(@"MobilePhaseSettings");
            id6_SetVolume = Reader.NameTable.Add(@"SetVolume");
            id4_MobilePhaseDataList = Reader.NameTable.Add(@"MobilePhaseDataList");
            id8_SolventName = Reader.NameTable.Add(@"SolventName");
            id5_MobilePhaseData = Reader.NameTable.Add(@"MobilePhaseData");
            id2_Item = Reader.NameTable.Add(@"");
            id1_SamplerMobilePhaseSettings = Reader.NameTable.Add(@"SamplerMobilePhaseSettings");
        }
    }

    /// <summary>
    /// Abstract base that only supplies the reader and writer factories the XmlSerializer base
    /// calls for each operation.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMobilePhaseSettings();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMobilePhaseSettings();
        }
    }

    public sealed class MobilePhaseSettingsSerializer : XmlSerializer1 {
        /// <summary>
        /// Checks only that the current element is SamplerMobilePhaseSettings in the writer's
        /// namespace; the content is not examined.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"SamplerMobilePhaseSettings", @"");
        }

        /// <summary>
        /// The object is handed to Write4_SamplerMobilePhaseSettings unchecked, and that method's
        /// cast fails for anything other than MobilePhaseSettings.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((XmlSerializationWriterMobilePhaseSettings)writer).Write4_SamplerMobilePhaseSettings(objectToSerialize);
        }

        /// <summary>
        /// Returns whatever Read4_SamplerMobilePhaseSettings yields, including null for a nil root.
        /// </summary>
        protected override object Deserialize(XmlSerializationReader reader) {
            return ((XmlSerializationReaderMobilePhaseSettings)reader).Read4_SamplerMobilePhaseSettings();
        }
    }
}
