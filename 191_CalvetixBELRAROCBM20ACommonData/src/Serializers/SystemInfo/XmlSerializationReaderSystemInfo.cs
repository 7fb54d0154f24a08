/*
 * Parses a SystemInfo document into a SystemInfo object holding seven strings. Read3_SystemInfo
 * validates the root and passes it to Read2_SystemInfo, which reads each known child as plain text
 * into the matching property. Names come from the id fields that InitIDs fills from the reader's
 * NameTable, and all of them must be in the empty namespace.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemInfo {
    using Calvetix.BELRARO.CBM20A.CommonData;
    using System.Xml.Serialization;
    using System.Xml;

    public class XmlSerializationReaderSystemInfo : System.Xml.Serialization.XmlSerializationReader {

        private string @id8_DriverName;

        private string @id1_SystemInfo;

        private string @id4_InstrumentName;

        private string @id3_ComputerName;

        private string @id6_ApplicationName;

        private string @id9_DriverVersion;

        private string @id5_Performer;

        /// <summary>
        /// The empty namespace; every match in this reader is against it.
        /// </summary>
        private string @id2_Item;

        private string @id7_ApplicatiobVersion;

        public object Read3_SystemInfo() {
            object o = null;
            // A root element with another name throws; input with no element reaches UnknownNode,
            // and the method returns null.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == id1_SystemInfo) 
                            && (Reader.NamespaceURI == id2_Item))) {
                    o = Read2_SystemInfo(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":SystemInfo");
            }
            return (object)o;
        }

        private Calvetix.BELRARO.CBM20A.CommonData.SystemInfo Read2_SystemInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // The expected xsi:type name reuses the SystemInfo element name string. The check runs
            // before the nil result, so a wrong type throws even on a nil root.
            if ((checkType 
                        && ((xsiType != null) 
                        && (((xsiType.Name == id1_SystemInfo) == false) 
                        || ((xsiType.Namespace == id2_Item) == false))))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.SystemInfo o = new Calvetix.BELRARO.CBM20A.CommonData.SystemInfo();
            // Seven read-once flags, in the order ComputerName, InstrumentName, Performer,
            // ApplicationName, ApplicatiobVersion, DriverName, DriverVersion; index i guards the
            // i-th branch below.
            bool[] paramsRead = new bool[7];
            // Non-namespace attributes on SystemInfo are reported to UnknownNode and dropped.
            while (Reader.MoveToNextAttribute()) {
                if ((IsXmlnsAttribute(Reader.Name) == false)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty SystemInfo element gives an object with every property left at its
            // constructor value.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Children are accepted in any order; CheckReaderCount takes the iteration counter and
            // starting reader position, so the base class can catch a loop that no longer
            // advances.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == id3_ComputerName) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // ReadElementString returns the element's text and moves past its end tag;
                        // an empty ComputerName element gives an empty string, not null.
                        o.@ComputerName = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && ((Reader.LocalName == id4_InstrumentName) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.@InstrumentName = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && ((Reader.LocalName == id5_Performer) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.@Performer = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else if (((paramsRead[3] == false) 
                                && ((Reader.LocalName == id6_ApplicationName) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.@ApplicationName = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (((paramsRead[4] == false) 
                                && ((Reader.LocalName == id7_ApplicatiobVersion) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // The element and property name ApplicatiobVersion must match the writer's
                        // spelling exactly, or the value is routed to UnknownNode.
                        o.@ApplicatiobVersion = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else if (((paramsRead[5] == false) 
                                && ((Reader.LocalName == id8_DriverName) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.@DriverName = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (((paramsRead[6] == false) 
                                && ((Reader.LocalName == id9_DriverVersion) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.@DriverVersion = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else {
                        // Reached by unknown elements and by a second copy of a known one; for
                        // example, two DriverName children keep the first value and report the
                        // second.
                        UnknownNode(((object)(o)), @":ComputerName, :InstrumentName, :Performer, :ApplicationName, :ApplicatiobVersion, :DriverName, :DriverVersion");
                    }
                }
                else {
                    // Text or other non-element content between children also goes to UnknownNode.
                    UnknownNode(((object)(o)), @":ComputerName, :InstrumentName, :Performer, :ApplicationName, :ApplicatiobVersion, :DriverName, :DriverVersion");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Stores the NameTable's copy of each name the read methods compare against.
        /// </summary>
        protected override void InitIDs() {
            id8_DriverName = Reader.NameTable.Add(@"DriverName");
            id1_SystemInfo = Reader.NameTable.Add(@"SystemInfo");
            id4_InstrumentName = Reader.NameTable.Add(@"InstrumentName");
            id3_ComputerName = Reader.NameTable.Add(@"ComputerName");
            id6_ApplicationName = Reader.NameTable.Add(@"ApplicationName");
            id9_DriverVersion = Reader.NameTable.Add(@"DriverVersion");
            id5_Performer = Reader.NameTable.Add(@"Performer");
            id2_Item = Reader.NameTable.Add(@"");
            id7_ApplicatiobVersion = Reader.NameTable.Add(@"ApplicatiobVersion");
        }

        protected override void InitCallbacks() {
        }
    }
}
