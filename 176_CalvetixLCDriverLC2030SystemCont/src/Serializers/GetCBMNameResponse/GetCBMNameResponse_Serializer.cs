/*
 * Turns a GetCBMNameResponse XML element back into an object and connects that reader to the
 * XmlSerializer machinery. Read4 checks that the root is GetCBMNameResponse in the empty
 * namespace. Read3 then builds the object and reads the Result, CBMName and PDAName children in
 * any order; Result is handed to Read2, which reads ResourceResult and ResultString. Name matching
 * compares string references, so InitIDs must have filled the id fields from the reader's
 * NameTable before any Read method runs. GetCBMNameResponseSerializer and XmlSerializerContract
 * pair this reader with a writer and publish lookup tables keyed by the response type.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.GetCBMNameResponse {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml;
    using System.Xml.Schema;
    

    using Calvetix.LCDriver.LC2030.SystemController;
    using Calvetix.LCDriver.CommonData;
    
    
    public class XmlSerializationReaderGetCBMNameResponse : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Atomized element and type names. A reference comparison against Reader.LocalName is
        /// valid only because the reader's NameTable hands back these same string instances.
        /// </summary>
        string id3_Result;
        string id5_PDAName;
        string id6_ResultData;
        string id1_GetCBMNameResponse;
        string id4_CBMName;
        string id8_ResultString;
        string id2_Item;
        string id7_ResourceResult;
        
        /// <summary>
        /// Returns null when the content is not an element, after reporting it through UnknownNode.
        /// An element with any other name or namespace throws instead of being skipped.
        /// </summary>
        public object Read4_GetCBMNameResponse() {
            object o = null;
            // Skips the XML declaration, whitespace and comments so the root element's name can be
            // tested.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // The object casts force reference equality, which is cheaper than string
                // comparison and correct because both sides come from the same NameTable.
                if (((object) Reader.LocalName == (object)id1_GetCBMNameResponse) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read3_GetCBMNameResponse(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":GetCBMNameResponse");
            }
            return (object)o;
        }
        
        Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse Read3_GetCBMNameResponse(bool isNullable, bool checkType) {
            // An xsi:type is accepted only if it is absent or names GetCBMNameResponse in the
            // empty namespace. Any other declared type throws below.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull consumes an xsi:nil="true" element, so a nil root yields null rather than
            // an empty object.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || (((object) xsiType.Name == (object)id1_GetCBMNameResponse) && ((object) xsiType.Namespace == (object)id2_Item))) {
            }
            else
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse o;
            o = new Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse();
            // One flag per child: Result, CBMName, PDAName. Once a child is read, a later
            // duplicate falls through to UnknownNode, so with two CBMName elements the first value
            // is kept.
            bool[] paramsRead = new bool[3];
            // No attributes map to members. Any attribute that is not an xmlns declaration is
            // reported as unknown and otherwise ignored.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element such as <GetCBMNameResponse/> returns an object whose members keep
            // their constructor defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Reads children until the closing tag or the end of input. Element order does not
            // matter.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_Result) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // Result is read with isNullable false, so an xsi:nil on it is not treated
                        // as null by Read2, although an xsi:type is still checked.
                        o.@Result = Read2_ResultData(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id4_CBMName) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@CBMName = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id5_PDAName) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PDAName = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else {
                        // Unexpected elements are handed to UnknownNode with the list of expected
                        // names, and the loop moves on to the next sibling.
                        UnknownNode((object)o, @":Result, :CBMName, :PDAName");
                    }
                }
                else {
                    UnknownNode((object)o, @":Result, :CBMName, :PDAName");
                }
                Reader.MoveToContent();
                // Detects an iteration that left the reader at the same position and stops the
                // loop instead of spinning on malformed input.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            
            // Consumes the closing tag so the caller's reader sits after this element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a ResultData element using the same null, xsi:type, attribute and duplicate rules
        /// as Read3, with two string children.
        /// </summary>
        Calvetix.LCDriver.CommonData.ResultData Read2_ResultData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || (((object) xsiType.Name == (object)id6_ResultData) && ((object) xsiType.Namespace == (object)id2_Item))) {
            }
            else
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.ResultData o;
            o = new Calvetix.LCDriver.CommonData.ResultData();
            bool[] paramsRead = new bool[2];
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
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id7_ResourceResult) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the element's text content. An empty
                        // ResourceResult element gives an empty string, while a missing one leaves
                        // the member at its default.
                        o.@ResourceResult = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id8_ResultString) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ResultString = Reader.ReadElementString();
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
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Registers every name in the reader's NameTable and stores the returned instance.
        /// id2_Item holds the empty string used as the namespace in every comparison.
        /// </summary>
        protected override void InitIDs() {
            id3_Result = Reader.NameTable.Add(@"Result");
            id5_PDAName = Reader.NameTable.Add(@"PDAName");
            id6_ResultData = Reader.NameTable.Add(@"ResultData");
            id1_GetCBMNameResponse = Reader.NameTable.Add(@"GetCBMNameResponse");
            id4_CBMName = Reader.NameTable.Add(@"CBMName");
            id8_ResultString = Reader.NameTable.Add(@"ResultString");
            id2_Item = Reader.NameTable.Add(@"");
            id7_ResourceResult = Reader.NameTable.Add(@"ResourceResult");
        }
    }
    
    /// <summary>
    /// Base serializer that ties this file's reader to the matching writer, so each derived
    /// serializer only decides which Read or Write method to call.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderGetCBMNameResponse();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterGetCBMNameResponse();
        }
    }
    
    public sealed class GetCBMNameResponseSerializer : XmlSerializer1 {
        
        /// <summary>
        /// IsStartElement first skips to content, so leading whitespace or a declaration does not
        /// prevent a match on the GetCBMNameResponse root.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"GetCBMNameResponse", @"");
        }
        
        /// <summary>
        /// The writer passed in must be the GetCBMNameResponse writer from CreateWriter, or the
        /// cast throws InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterGetCBMNameResponse)writer).Write4_GetCBMNameResponse(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderGetCBMNameResponse)reader).Read4_GetCBMNameResponse();
        }
    }
    
    /// <summary>
    /// Exposes the reader, writer and per-type lookup tables for GetCBMNameResponse. Each Reader or
    /// Writer access creates a new instance.
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        public override System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderGetCBMNameResponse(); } }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterGetCBMNameResponse(); } }
        
        System.Collections.Hashtable readMethods = null;
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key is the type's full name followed by "::", and the value is the name
                    // of the Read method that handles it.
                    _tmp[@"Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse::"] = @"Read4_GetCBMNameResponse";
                    // The table is built in a local and published only if the field is still null.
                    // If another call filled the field first, that table is kept and this one is
                    // discarded.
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
                    _tmp[@"Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse::"] = @"Write4_GetCBMNameResponse";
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
                    // Add is used on a fresh table, so it cannot meet a duplicate key. Each
                    // contract instance caches a single serializer object.
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse::", new GetCBMNameResponseSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// Matches only the exact GetCBMNameResponse type. A subclass is reported as not
        /// serializable.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse)) return true;
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer per call for the one supported type and null for every other
        /// type.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse)) return new GetCBMNameResponseSerializer();
            return null;
        }
    }
}
