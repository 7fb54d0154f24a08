/*
 * Reads an ErrorList document into an ErrorList object that holds an array of ErrorListError
 * entries. Read4_ErrorList checks the root element, Read3_ErrorList walks its Error children and
 * collects them in a growing array, and Read2_ErrorListError fills each entry from its ErrorType,
 * ErrorCode, ErrorUnit and ErrorMsg child elements. Every name check compares references against
 * strings interned in InitIDs, so InitIDs must have run on the same reader's NameTable before any
 * Read method is called. Elements and attributes that match nothing are handed to UnknownNode
 * instead of failing the read.
 */
namespace Calvetix.LCDriver.CbmNet.Serializers.ErrorList {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationReaderErrorList : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each idN field holds the NameTable-interned copy of one element or type name; id2_Item
        /// is the interned empty string used as the expected namespace.
        /// </summary>
        private string id1_ErrorList;
        
        private string id2_Item;
        
        private string id3_Error;
        
        private string id4_ErrorListError;
        
        private string id5_ErrorType;
        
        private string id6_ErrorCode;
        
        private string id7_ErrorUnit;
        
        private string id8_ErrorMsg;
        
        /// <summary>
        /// The root must be an element named ErrorList in no namespace. Any other element throws,
        /// while a non-element node, such as end of input, leaves o null so the method returns
        /// null.
        /// </summary>
        public object Read4_ErrorList() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Reference equality is enough here because the reader returns NameTable-atomized
                // strings for LocalName and NamespaceURI, the same instances stored in InitIDs.
                if (((object)(Reader.LocalName) == (object)(id1_ErrorList) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    o = Read3_ErrorList(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":ErrorList");
            }
            return ((object)(o));
        }
        
        private Calvetix.LCDriver.CbmNet.ErrorList Read3_ErrorList(bool isNullable, bool checkType) {
            // When checkType is set, an xsi:type attribute passes only if it names ErrorList in no
            // namespace; an absent xsi:type also passes.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull detects xsi:nil="true" and consumes the element, so such a root yields
                // null.
                isNull = ReadNull();
            }
            if (((!checkType 
                        || (xsiType == null)) 
                        || ((object)(xsiType.Name) == (object)(id1_ErrorList) 
                        && (object)(xsiType.Namespace) == (object)(id2_Item)))) {
            }
            else {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CbmNet.ErrorList o = new Calvetix.LCDriver.CbmNet.ErrorList();
            // a_0 grows on demand while ca_0 counts the entries filled so far.
            global::Calvetix.LCDriver.CbmNet.ErrorListError[] a_0 = null;
            int ca_0 = 0;
            bool[] paramsRead = new bool[1];
            // Attributes other than namespace declarations are reported as unknown, since none map
            // to fields.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // For <ErrorList/>, ShrinkArray gets a null array with isNullable true, so Error is
            // left null rather than set to an empty array.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                o.@Error = ((global::Calvetix.LCDriver.CbmNet.ErrorListError[])(ShrinkArray(((global::Calvetix.LCDriver.CbmNet.ErrorListError[])(a_0)), ((int)(ca_0)), typeof(global::Calvetix.LCDriver.CbmNet.ErrorListError)
                                    , true)));
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount_0 = 0;
            // CheckReaderCount tracks the reader's progress and throws if the loop stops
            // advancing, which prevents an endless loop on malformed input.
            int whileIterations_0 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(Reader.LocalName) == (object)(id3_Error) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                        // EnsureArrayIndex returns the same array when index ca_0 fits and a
                        // larger copy otherwise. For example, three Error children leave ca_0 at
                        // 3, and ShrinkArray then trims the spare capacity down to a length-3
                        // array.
                        a_0 = ((global::Calvetix.LCDriver.CbmNet.ErrorListError[])(EnsureArrayIndex(((global::Calvetix.LCDriver.CbmNet.ErrorListError[])(a_0)), ca_0, typeof(global::Calvetix.LCDriver.CbmNet.ErrorListError))));
                        // Entries are read with isNullable false, so xsi:nil on an Error element
                        // is not treated as null.
                        a_0[ca_0++] = Read2_ErrorListError(false, true);
                    }
                    else {
                        UnknownNode(((object)(o)), @":Error");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Error");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount_0, ref whileIterations_0);
            }
            // If there were children but none named Error, a_0 is still null and Error ends up
            // null.
            o.@Error = ((global::Calvetix.LCDriver.CbmNet.ErrorListError[])(ShrinkArray(((global::Calvetix.LCDriver.CbmNet.ErrorListError[])(a_0)), ((int)(ca_0)), typeof(global::Calvetix.LCDriver.CbmNet.ErrorListError)
                                , true)));
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Returns a new ErrorListError. Child elements may arrive in any order, and a field whose
        /// element is missing keeps the value ErrorListError gives it on construction.
        /// </summary>
        private Calvetix.LCDriver.CbmNet.ErrorListError Read2_ErrorListError(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (((!checkType 
                        || (xsiType == null)) 
                        || ((object)(xsiType.Name) == (object)(id4_ErrorListError) 
                        && (object)(xsiType.Namespace) == (object)(id2_Item)))) {
            }
            else {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.LCDriver.CbmNet.ErrorListError o = new Calvetix.LCDriver.CbmNet.ErrorListError();
            // paramsRead marks which of the four fields have been filled. A repeated element, such
            // as a second ErrorType, falls through to UnknownNode and the first value is kept.
            bool[] paramsRead = new bool[4];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount_1 = 0;
            int whileIterations_1 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if ((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(id5_ErrorType) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                        // XmlConvert.ToInt32 throws on text that is not a valid 32-bit integer.
                        // For example, "12" gives 12, but "12a" or "3000000000" fails the whole
                        // read; ErrorUnit below follows the same rule.
                        o.@ErrorType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] && ((object)(Reader.LocalName) == (object)(id6_ErrorCode) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                            o.@ErrorCode = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            if ((!paramsRead[2] && ((object)(Reader.LocalName) == (object)(id7_ErrorUnit) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                                o.@ErrorUnit = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                paramsRead[2] = true;
                            }
                            else {
                                if ((!paramsRead[3] && ((object)(Reader.LocalName) == (object)(id8_ErrorMsg) && (object)(Reader.NamespaceURI) == (object)(id2_Item)))) {
                                    o.@ErrorMsg = Reader.ReadElementString();
                                    paramsRead[3] = true;
                                }
                                else {
                                    UnknownNode(((object)(o)), @":ErrorType, :ErrorCode, :ErrorUnit, :ErrorMsg");
                                }
                            }
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":ErrorType, :ErrorCode, :ErrorUnit, :ErrorMsg");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount_1, ref whileIterations_1);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds each expected name to the reader's NameTable and keeps the returned instance for
        /// the reference comparisons; the order of these calls does not matter.
        /// </summary>
        protected override void InitIDs() {
            id3_Error = Reader.NameTable.Add(@"Error");
            id5_ErrorType = Reader.NameTable.Add(@"ErrorType");
            id1_ErrorList = Reader.NameTable.Add(@"ErrorList");
            id4_ErrorListError = Reader.NameTable.Add(@"ErrorListError");
            id6_ErrorCode = Reader.NameTable.Add(@"ErrorCode");
            id2_Item = Reader.NameTable.Add(@"");
            id8_ErrorMsg = Reader.NameTable.Add(@"ErrorMsg");
            id7_ErrorUnit = Reader.NameTable.Add(@"ErrorUnit");
        }
    }
}
