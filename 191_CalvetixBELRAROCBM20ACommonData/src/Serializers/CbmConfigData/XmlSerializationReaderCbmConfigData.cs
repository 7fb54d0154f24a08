/*
 * Turns a CbmConfigData XML element back into a CbmConfigData object. Read3_CbmConfigData checks
 * the root element and hands it to Read2_CbmConfigData, which honours xsi:nil and xsi:type, then
 * walks the child elements in any order and parses each known one into its property. Element names
 * are compared with strings that InitIDs adds to the reader's name table, so InitIDs must run (the
 * base reader calls it during initialization) before either Read method is used. A child that is
 * repeated, unknown or not an element goes to UnknownNode instead of to a property.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConfigData {
    public class XmlSerializationReaderCbmConfigData : global::System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Name-table strings filled by InitIDs; while they are null every name comparison fails.
        /// </summary>
        private string id6_Name;
        
        private string id4_ID;
        
        private string id3_CH;
        
        private string id5_Port;
        
        private string id11_CbmData;
        
        private string id9_SubID;
        
        private string id8_SerialNo;
        
        private string id1_CbmConfigData;
        
        /// <summary>
        /// Namespace string matched against NamespaceURI for the root and for every child element.
        /// </summary>
        private string id2_Item;
        
        private string id7_RomVersion;
        
        private string id10_Data;
        
        /// <summary>
        /// Returns null, not an exception, when the content is not an element, for example in an
        /// empty document.
        /// </summary>
        public object Read3_CbmConfigData() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == id1_CbmConfigData) 
                            && (Reader.NamespaceURI == id2_Item))) {
                    o = this.Read2_CbmConfigData(true, true);
                }
                else {
                    // A root element with any other name or namespace is rejected outright.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, @":CbmConfigData");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// isNullable lets xsi:nil produce null; checkType makes a foreign xsi:type throw.
        /// Read3_CbmConfigData passes true for both.
        /// </summary>
        private global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData Read2_CbmConfigData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // The type check runs before the null return, so a nil element that carries a wrong
            // xsi:type still throws.
            if ((checkType && (!(xsiType == null)))) {
                if (((xsiType.Name != id1_CbmConfigData) 
                            || (xsiType.Namespace != id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData o = new global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData();
            // One flag per property, in the order CH, ID, Port, Name, RomVersion, SerialNo, SubID,
            // Data, CbmData; a set flag makes a second element of that name fall through to
            // UnknownNode.
            System.Boolean[] paramsRead = new System.Boolean[9];
            // No property maps to an attribute, so every attribute other than a namespace
            // declaration is reported as unknown.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty element such as <CbmConfigData/> returns a new object whose nine properties
            // keep their constructor values.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData)(o));
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Runs until the parent's end tag, or None when input runs out. Example:
            // <CbmConfigData><ID>5</ID><CH>2</CH></CbmConfigData> sets ID to 5 and CH to 2; the
            // other seven properties keep their defaults because absent elements are simply never
            // matched.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == id3_CH)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // XmlConvert.ToByte throws on text outside 0 to 255, such as 256, or on
                        // non-numeric text, and that exception ends the whole read.
                        o.@CH = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == id4_ID)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@ID = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2] 
                                && (Reader.LocalName == id5_Port)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@Port = System.Xml.XmlConvert.ToByte(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3] 
                                && (Reader.LocalName == id6_Name)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // String properties take the element text as it stands, with no parsing.
                        o.@Name = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (((!paramsRead[4] 
                                && (Reader.LocalName == id7_RomVersion)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@RomVersion = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && (Reader.LocalName == id8_SerialNo)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@SerialNo = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && (Reader.LocalName == id9_SubID)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // SubID accepts 0 to 65535; Data and CbmData below accept 0 to 4294967295,
                        // and anything outside those ranges throws.
                        o.@SubID = System.Xml.XmlConvert.ToUInt16(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && (Reader.LocalName == id10_Data)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@Data = System.Xml.XmlConvert.ToUInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && (Reader.LocalName == id11_CbmData)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@CbmData = System.Xml.XmlConvert.ToUInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else {
                        // Unexpected or duplicate element; the string lists the elements that were
                        // expected.
                        UnknownNode(((object)(o)), @":CH, :ID, :Port, :Name, :RomVersion, :SerialNo, :SubID, :Data, :CbmData");
                    }
                }
                else {
                    // Text, comments and other non-element nodes between the children are passed
                    // to UnknownNode as well.
                    UnknownNode(((object)(o)), @":CH, :ID, :Port, :Name, :RomVersion, :SerialNo, :SubID, :Data, :CbmData");
                }
                Reader.MoveToContent();
                // Lets the base class detect a loop in which the reader has stopped advancing.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag so the caller's reader is left just after this element.
            ReadEndElement();
            return ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData)(o));
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Must register the same spellings the writer emits; a spelling changed on only one side
        /// makes that element unknown on the other.
        /// </summary>
        protected override void InitIDs() {
            this.id6_Name = Reader.NameTable.Add(@"Name");
            this.id4_ID = Reader.NameTable.Add(@"ID");
            this.id3_CH = Reader.NameTable.Add(@"CH");
            this.id5_Port = Reader.NameTable.Add(@"Port");
            this.id11_CbmData = Reader.NameTable.Add(@"CbmData");
            this.id9_SubID = Reader.NameTable.Add(@"SubID");
            this.id8_SerialNo = Reader.NameTable.Add(@"SerialNo");
            this.id1_CbmConfigData = Reader.NameTable.Add(@"CbmConfigData");
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id7_RomVersion = Reader.NameTable.Add(@"RomVersion");
            this.id10_Data = Reader.NameTable.Add(@"Data");
        }
    }
}
