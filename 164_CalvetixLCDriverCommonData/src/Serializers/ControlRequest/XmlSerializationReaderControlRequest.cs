/*
 * Reads a ControlRequest XML element into a ControlRequest object. InitIDs stores the expected
 * names in the reader's name table before any read, so the Read methods can compare names by
 * reference. Read3_ControlRequest checks the root and delegates to Read2_ControlRequest.
 * Read2_ControlRequest honours xsi:nil and xsi:type, fills Command and Data from child elements in
 * any order, and passes everything else to UnknownNode.
 */
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData.Serializers.ControlRequest {
    public class XmlSerializationReaderControlRequest : System.Xml.Serialization.XmlSerializationReader {
        private string id3_Command;
        private string id1_ControlRequest;
        private string id2_Item;
        private string id4_Data;

        /// <summary>
        /// When the first content node is not an element, for example at end of input, this returns
        /// null without throwing. A root element with any other name or namespace throws.
        /// </summary>
        public object Read3_ControlRequest() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object) Reader.LocalName == (object)id1_ControlRequest) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read2_ControlRequest(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":ControlRequest");
            }
            return ((object) o);
        }

        Calvetix.LCDriver.CommonData.ControlRequest Read2_ControlRequest(bool isNullable, bool checkType) {
            // The xsi:type attribute is read before ReadNull, because ReadNull moves the reader
            // past the start tag when the element is nil.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            // An xsi:type that names anything other than ControlRequest is rejected. Without an
            // xsi:type, the element is taken as a ControlRequest.
            if (checkType && !(xsiType == null)) {
                if (((object) xsiType.Name != (object)id1_ControlRequest) || ((object) xsiType.Namespace != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.LCDriver.CommonData.ControlRequest o;
            o = new Calvetix.LCDriver.CommonData.ControlRequest();
            // Flags 0 and 1 mark Command and Data as taken, so only the first of each is used. For
            // example, <Data>1</Data><Data>2</Data> sets Data to "1" and reports the second
            // element to UnknownNode.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // A self-closing <ControlRequest/> yields an object whose Command and Data are as the
            // constructor left them.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if ((!paramsRead[0]) && ((object) Reader.LocalName == (object)id3_Command) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.Command = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if ((!paramsRead[1]) && ((object) Reader.LocalName == (object)id4_Data) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.Data = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Command, :Data");
                    }
                }
                else {
                    UnknownNode((object)o, @":Command, :Data");
                }
                Reader.MoveToContent();
                // Lets the base class detect a loop pass that did not move the reader forward.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        protected override void InitCallbacks() {
        }

        /// <summary>
        /// This must run before any Read method. NameTable.Add returns the same string instance the
        /// reader reports for these names, and the reference comparisons depend on that.
        /// </summary>
        protected override void InitIDs() {
            id3_Command = Reader.NameTable.Add(@"Command");
            id1_ControlRequest = Reader.NameTable.Add(@"ControlRequest");
            id2_Item = Reader.NameTable.Add(@"");
            id4_Data = Reader.NameTable.Add(@"Data");
        }
    }
}
