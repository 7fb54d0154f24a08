/*
 * Reads a ControlResponse XML element into a ControlResponse object. InitIDs stores the expected
 * names in the reader's name table, so the Read methods can compare names by reference.
 * Read3_ControlResponse checks the root and calls Read2_ControlResponse. Read2_ControlResponse
 * honours xsi:nil and xsi:type, takes Command and Data from child elements in any order, and
 * reports every other node to UnknownNode.
 */
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData.Serializers.ControlResponse {
    public class XmlSerializationReaderControlResponse : System.Xml.Serialization.XmlSerializationReader {
        private string id3_Command;
        private string id2_Item;
        private string id1_ControlResponse;
        private string id4_Data;

        /// <summary>
        /// When the first content node is not an element, this returns null without throwing. A
        /// root element with another name or namespace throws.
        /// </summary>
        public object Read3_ControlResponse() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object) Reader.LocalName == (object)id1_ControlResponse) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read2_ControlResponse(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":ControlResponse");
            }
            return ((object) o);
        }

        Calvetix.LCDriver.CommonData.ControlResponse Read2_ControlResponse(bool isNullable, bool checkType) {
            // The xsi:type is read first, because ReadNull moves past the start tag when xsi:nil
            // is true.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            // An xsi:type other than ControlResponse throws. A missing xsi:type is accepted as a
            // ControlResponse.
            if (checkType && !(xsiType == null)) {
                if (((object) xsiType.Name != (object)id1_ControlResponse) || ((object) xsiType.Namespace != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            Calvetix.LCDriver.CommonData.ControlResponse o;
            o = new Calvetix.LCDriver.CommonData.ControlResponse();
            // Flag 0 is for Command and flag 1 is for Data. Once a flag is set, a repeat of that
            // element falls through to UnknownNode. For example,
            // <Command>A</Command><Command>B</Command> keeps "A".
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <ControlResponse/> returns an object whose properties are as the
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
                // Lets the base class catch a loop pass that left the reader where it was.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }

        protected override void InitCallbacks() {
        }

        /// <summary>
        /// This must run before reading. Each atom is the instance the reader itself reports for
        /// that name, which is why the object-reference comparisons above match.
        /// </summary>
        protected override void InitIDs() {
            id3_Command = Reader.NameTable.Add(@"Command");
            id2_Item = Reader.NameTable.Add(@"");
            id1_ControlResponse = Reader.NameTable.Add(@"ControlResponse");
            id4_Data = Reader.NameTable.Add(@"Data");
        }
    }
}
