/*
 * Reads a ResultData object from XML. ResultDataSerializer hands deserialization to
 * XmlSerializationReaderResultData through the XmlSerializer1 base. Read3_ResultData checks the
 * root element, and Read2_ResultData fills ResourceResult and ResultString from child elements.
 * Element names are compared by reference against strings that InitIDs interns in the reader's
 * name table, so those IDs must be set before any Read call.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.ResultData {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using System.Collections;
    using Calvetix.BELRARO.CBM20A.CommonData;
    public class XmlSerializationReaderResultData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Atomized names set by InitIDs; id2_Item is the empty namespace URI, so only unqualified
        /// elements match.
        /// </summary>
        System.String id2_Item;
        System.String id4_ResultString;
        System.String id1_ResultData;
        System.String id3_ResourceResult;
        
        public object Read3_ResultData() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Reference comparison works because the name table returns one instance per name;
                // a root with another name or a non-empty namespace throws.
                if (((object) Reader.LocalName == (object)id1_ResultData) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read2_ResultData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // A non-element at the root, as at end of input, goes to UnknownNode and o stays
                // null.
                UnknownNode(null, @":ResultData");
            }
            return (object)o;
        }
        
        global::Calvetix.BELRARO.CBM20A.CommonData.ResultData Read2_ResultData(bool isNullable, bool checkType) {
            // An xsi:type other than ResultData in the empty namespace throws below; a missing one
            // is accepted.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // With isNullable, an xsi:nil element returns null, but only after the type check.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (xsiType == null || ((object)((XmlQualifiedName)xsiType).Name == (object)id1_ResultData) && ((object)((XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException((XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.CommonData.ResultData o;
            o = new global::Calvetix.BELRARO.CBM20A.CommonData.ResultData();
            bool[] paramsRead = new bool[2];
            // No attribute maps to a property; all but xmlns declarations go to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // <ResultData/> returns an object with both properties as the constructor left them.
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
                    // paramsRead makes each child count once, so a second ResourceResult falls to
                    // UnknownNode and the first value is kept.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_ResourceResult) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ResourceResult = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id4_ResultString) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ResultString = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, @":ResourceResult, :ResultString");
                    }
                }
                else {
                    UnknownNode((object)o, @":ResourceResult, :ResultString");
                }
                Reader.MoveToContent();
                // Stops the loop from spinning on a node that nothing consumes.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes </ResultData> so the reader sits after this element.
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Each Add returns the table's single instance for that name, which the reference checks
        /// rely on.
        /// </summary>
        protected override void InitIDs() {
            id2_Item = Reader.NameTable.Add(@"");
            id4_ResultString = Reader.NameTable.Add(@"ResultString");
            id1_ResultData = Reader.NameTable.Add(@"ResultData");
            id3_ResourceResult = Reader.NameTable.Add(@"ResourceResult");
        }
    }

    /// <summary>
    /// Pairs the ResultData reader and writer; the subclass casts to exactly these types.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderResultData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterResultData();
        }
    }

    public sealed class ResultDataSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Accepts only a ResultData start element with no namespace, the same check
            // Read3_ResultData makes.
            return xmlReader.IsStartElement(@"ResultData", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterResultData)writer).Write3_ResultData(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderResultData)reader).Read3_ResultData();
        }
    }
}
