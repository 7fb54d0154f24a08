/*
 * Rebuilds an ApplicationSystemCheckReport object tree from XML.
 * ApplicationSystemCheckReportSerializer passes deserialization through the XmlSerializer1 base to
 * XmlSerializationReaderApplicationSystemCheckReport. Read6 checks the root, and Read5 fills the
 * report by calling Read2 for SystemInfo, Read3 for the check summary and Read4 for CBMResult,
 * which read only plain text fields. Every Read method follows one pattern: optional xsi:type and
 * xsi:nil checks, attribute skipping, an empty-element shortcut, then a loop that accepts each
 * known child once in any order. Names are matched by reference against strings that InitIDs
 * atomizes in the reader's name table.
 */
using System.Xml.Serialization;
using System;
using System.Xml;
using System.Collections;
using System.Xml.Schema;
using System.CodeDom.Compiler;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.ApplicationSystemCheckReport {
    public class XmlSerializationReaderApplicationSystemCheckReport : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each holds the name table's instance of its name once InitIDs has run; while null, no
        /// reference comparison can match.
        /// </summary>
        private string id9_Result;
        private string id15_DriverName;
        private string id3_SystemInfo;
        private string id11_InstrumentName;
        private string id7_ApplicationSystemCheckSummary;
        private string id4_CheckSummary;
        private string id13_ApplicationName;
        private string id8_DateChecked;
        private string id5_CBMResult;
        private string id16_DriverVersion;
        private string id10_ComputerName;
        /// <summary>
        /// id2_Item is the empty string used as the namespace URI, so every element and xsi:type
        /// must be unqualified to match.
        /// </summary>
        private string id2_Item;
        private string id14_ApplicatiobVersion;
        private string id6_XML;
        private string id12_Performer;
        private string id1_ApplicationSystemCheckReport;

        public object Read6_ApplicationSystemCheckReport() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // The root must be ApplicationSystemCheckReport with no namespace; any other
                // element throws, so a document whose root is SystemInfo is rejected rather than
                // read in part.
                if (((object)((object)Reader.LocalName) == (object)id1_ApplicationSystemCheckReport) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                    o = Read5_ApplicationSystemCheckReport(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // If no element is reached, as at end of input, the node goes to UnknownNode and
                // null is returned.
                UnknownNode(null, @":ApplicationSystemCheckReport");
            }
            return (object)o;
        }

        Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckReport Read5_ApplicationSystemCheckReport(bool isNullable, bool checkType) {
            // The root call passes both flags as true: checkType makes GetXsiType read any
            // xsi:type, and isNullable lets xsi:nil produce null.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // A missing xsi:type is accepted, as is one naming this type in the empty
                // namespace; anything else throws CreateUnknownTypeException.
                if (((object)xsiType == (object)null) || ((object)xsiType.Name == (object)id1_ApplicationSystemCheckReport && (object)xsiType.Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            // The type check runs before this return, so a nil element with a wrong xsi:type still
            // throws.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckReport o = new Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckReport();
            // One flag per child, indexed SystemInfo, CheckSummary, CBMResult; a repeated child is
            // not read again but goes to UnknownNode.
            bool[] paramsRead = new bool[3];
            // Attributes carry no data for this type; all but xmlns declarations go to
            // UnknownNode, then MoveToElement returns to the element so IsEmptyElement can be
            // checked.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element returns a report with all three children as the constructor set
            // them; Skip moves past it because there is no end tag to read.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            // MoveToContent skips whitespace, comments and processing instructions, so the loop
            // sees elements, text or the end tag.
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop ends at the report's end tag; None also stops it, so truncated input cannot
            // loop forever.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)((object)Reader.LocalName) == (object)id3_SystemInfo) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        // Children are read with isNullable false, so xsi:nil on SystemInfo still
                        // yields an object, not null.
                        o.SystemInfo = Read2_SystemInfo(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)((object)Reader.LocalName) == (object)id4_CheckSummary) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        // The element is named CheckSummary, but Read3 accepts only an xsi:type of
                        // ApplicationSystemCheckSummary, the type's own name.
                        o.CheckSummary = Read3_ApplicationSystemCheckSummary(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)((object)Reader.LocalName) == (object)id5_CBMResult) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        o.CBMResult = Read4_CBMResult(false, true);
                        paramsRead[2] = true;
                    }
                    else {
                        // An unknown or already read element goes to UnknownNode with the expected
                        // names; a second CBMResult, for example, is passed over and the first
                        // one's value is kept.
                        UnknownNode((object)o, @":SystemInfo, :CheckSummary, :CBMResult");
                    }
                }
                else {
                    // Text or other non-element content between children is also handed to
                    // UnknownNode.
                    UnknownNode((object)o, @":SystemInfo, :CheckSummary, :CBMResult");
                }
                Reader.MoveToContent();
                // Compares the reader's progress with the last pass to stop a loop that consumes
                // nothing.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </ApplicationSystemCheckReport>, leaving the reader after the report.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one CBMResult whose only field is the XML string; it mirrors Read5, with its own
        /// loop counters so the nested loop keeps separate state.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.CBMResult Read4_CBMResult(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == (object)null) || ((object)xsiType.Name == (object)id5_CBMResult && (object)xsiType.Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.CommonData.CBMResult o = new Calvetix.BELRARO.CBM20A.CommonData.CBMResult();
            // A single flag: XML is taken once, and later XML elements go to UnknownNode.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)((object)Reader.LocalName) == (object)id6_XML) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            // ReadElementString returns text only, so markup inside XML must be
                            // escaped or in CDATA; a child element inside it makes the read throw.
                            o.XML = Reader.ReadElementString();
                        }
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode((object)o, @":XML");
                    }
                }
                else {
                    UnknownNode((object)o, @":XML");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads the check summary; DateChecked and Result are kept as raw strings, with no date or
        /// value parsing.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckSummary Read3_ApplicationSystemCheckSummary(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == (object)null) || ((object)xsiType.Name == (object)id7_ApplicationSystemCheckSummary && (object)xsiType.Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckSummary o = new Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckSummary();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <CheckSummary/> gives a summary with both strings as constructed.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)((object)Reader.LocalName) == (object)id8_DateChecked) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            // An empty <DateChecked/> yields an empty string, not null.
                            o.DateChecked = Reader.ReadElementString();
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)((object)Reader.LocalName) == (object)id9_Result) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.Result = Reader.ReadElementString();
                        }
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, @":DateChecked, :Result");
                    }
                }
                else {
                    UnknownNode((object)o, @":DateChecked, :Result");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads seven string fields of SystemInfo, each from its own child element, in any order
        /// and each at most once.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.SystemInfo Read2_SystemInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (((object)xsiType == (object)null) || ((object)xsiType.Name == (object)id3_SystemInfo && (object)xsiType.Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.CommonData.SystemInfo o = new Calvetix.BELRARO.CBM20A.CommonData.SystemInfo();
            // The flag index follows the branch order below, from 0 for ComputerName to 6 for
            // DriverVersion.
            bool[] paramsRead = new bool[7];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)((object)Reader.LocalName) == (object)id10_ComputerName) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.ComputerName = Reader.ReadElementString();
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)((object)Reader.LocalName) == (object)id11_InstrumentName) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.InstrumentName = Reader.ReadElementString();
                        }
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)((object)Reader.LocalName) == (object)id12_Performer) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.Performer = Reader.ReadElementString();
                        }
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)((object)Reader.LocalName) == (object)id13_ApplicationName) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.ApplicationName = Reader.ReadElementString();
                        }
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)((object)Reader.LocalName) == (object)id14_ApplicatiobVersion) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            // The matched element name is exactly ApplicatiobVersion, as added in
                            // InitIDs; any other spelling falls to UnknownNode.
                            o.ApplicatiobVersion = Reader.ReadElementString();
                        }
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)((object)Reader.LocalName) == (object)id15_DriverName) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.DriverName = Reader.ReadElementString();
                        }
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)((object)Reader.LocalName) == (object)id16_DriverVersion) && ((object)((object)Reader.NamespaceURI) == (object)id2_Item)) {
                        {
                            o.DriverVersion = Reader.ReadElementString();
                        }
                        paramsRead[6] = true;
                    }
                    else {
                        // Unknown SystemInfo children do not stop reading, and the remaining known
                        // fields are still filled.
                        UnknownNode((object)o, @":ComputerName, :InstrumentName, :Performer, :ApplicationName, :ApplicatiobVersion, :DriverName, :DriverVersion");
                    }
                }
                else {
                    UnknownNode((object)o, @":ComputerName, :InstrumentName, :Performer, :ApplicationName, :ApplicatiobVersion, :DriverName, :DriverVersion");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// No callbacks are registered; all reading goes through the Read methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Must run before any Read method, because the reference comparisons depend on it: each
        /// Add returns the table's single instance for that name, so equal names become the same
        /// object.
        /// </summary>
        protected override void InitIDs() {
            id9_Result = Reader.NameTable.Add(@"Result");
            id15_DriverName = Reader.NameTable.Add(@"DriverName");
            id3_SystemInfo = Reader.NameTable.Add(@"SystemInfo");
            id11_InstrumentName = Reader.NameTable.Add(@"InstrumentName");
            id7_ApplicationSystemCheckSummary = Reader.NameTable.Add(@"ApplicationSystemCheckSummary");
            id4_CheckSummary = Reader.NameTable.Add(@"CheckSummary");
            id13_ApplicationName = Reader.NameTable.Add(@"ApplicationName");
            id8_DateChecked = Reader.NameTable.Add(@"DateChecked");
            id5_CBMResult = Reader.NameTable.Add(@"CBMResult");
            id16_DriverVersion = Reader.NameTable.Add(@"DriverVersion");
            id10_ComputerName = Reader.NameTable.Add(@"ComputerName");
            id2_Item = Reader.NameTable.Add(@"");
            id14_ApplicatiobVersion = Reader.NameTable.Add(@"ApplicatiobVersion");
            id6_XML = Reader.NameTable.Add(@"XML");
            id12_Performer = Reader.NameTable.Add(@"Performer");
            id1_ApplicationSystemCheckReport = Reader.NameTable.Add(@"ApplicationSystemCheckReport");
        }
    }

    /// <summary>
    /// Pairs this reader with its writer; the subclass casts to exactly these types in Serialize
    /// and Deserialize, so any other reader or writer would fail the cast.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderApplicationSystemCheckReport();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterApplicationSystemCheckReport();
        }
    }

    public sealed class ApplicationSystemCheckReportSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Accepts only an ApplicationSystemCheckReport start element in the empty namespace,
            // the same check Read6 makes.
            return xmlReader.IsStartElement(@"ApplicationSystemCheckReport", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterApplicationSystemCheckReport)writer).Write6_ApplicationSystemCheckReport(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // Returns the report as an object, or null when no root element was found.
            return ((XmlSerializationReaderApplicationSystemCheckReport)reader).Read6_ApplicationSystemCheckReport();
        }
    }
}
