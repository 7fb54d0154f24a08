/*
 * Rebuilds a CbmConnectionInfo object, which has three string properties, from XML.
 * Read3_CbmConnectionInfo accepts only a CbmConnectionInfo root and passes it to
 * Read2_CbmConnectionInfo. That method handles xsi:nil and xsi:type, then reads the Address, Type
 * and SubAddress child elements in any order. Names are matched against strings that InitIDs adds
 * to the reader's name table, so InitIDs must have run first.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConnectionInfo {
    public class XmlSerializationReaderCbmConnectionInfo : global::System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Name strings set by InitIDs; comparisons against them fail while they are null.
        /// </summary>
        private string id3_Address;
        
        private string id5_SubAddress;
        
        private string id2_Item;
        
        private string id4_Type;
        
        private string id1_CbmConnectionInfo;
        
        /// <summary>
        /// Non-element content yields null through UnknownNode, and a wrong root name or namespace
        /// throws.
        /// </summary>
        public object Read3_CbmConnectionInfo() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == id1_CbmConnectionInfo) 
                            && (Reader.NamespaceURI == id2_Item))) {
                    o = this.Read2_CbmConnectionInfo(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, @":CbmConnectionInfo");
            }
            return ((object)(o));
        }
        
        private global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo Read2_CbmConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // A foreign xsi:type throws even when the element is also marked nil, because this
            // check comes before the null return.
            if ((checkType && (!(xsiType == null)))) {
                if (((xsiType.Name != id1_CbmConnectionInfo) 
                            || (xsiType.Namespace != id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo o = new global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo();
            // Flags for Address, Type and SubAddress in that order; each element is taken at most
            // once, and repeats fall through to UnknownNode.
            System.Boolean[] paramsRead = new System.Boolean[3];
            // No property maps to an attribute, so attributes other than namespace declarations
            // are reported as unknown.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // <CbmConnectionInfo/> yields an object whose three properties keep their constructor
            // values.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo)(o));
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Reads children until the end tag or the end of input. Example:
            // <CbmConnectionInfo><SubAddress>b</SubAddress><Address>a</Address></CbmConnectionInfo>
            // sets SubAddress to b and Address to a, and leaves Type untouched.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == id3_Address)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // The text is stored without trimming or parsing.
                        o.@Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == id4_Type)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@Type = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && (Reader.LocalName == id5_SubAddress)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@SubAddress = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else {
                        // Unknown names and duplicate elements land here.
                        UnknownNode(((object)(o)), @":Address, :Type, :SubAddress");
                    }
                }
                else {
                    // Non-element nodes such as text or comments are also passed to UnknownNode.
                    UnknownNode(((object)(o)), @":Address, :Type, :SubAddress");
                }
                Reader.MoveToContent();
                // Guards against a loop that no longer advances the reader.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Leaves the reader just past this element's end tag.
            ReadEndElement();
            return ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo)(o));
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// The spellings must match those the writer uses, or the elements are not recognized.
        /// </summary>
        protected override void InitIDs() {
            this.id3_Address = Reader.NameTable.Add(@"Address");
            this.id5_SubAddress = Reader.NameTable.Add(@"SubAddress");
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id4_Type = Reader.NameTable.Add(@"Type");
            this.id1_CbmConnectionInfo = Reader.NameTable.Add(@"CbmConnectionInfo");
        }
    }
}
