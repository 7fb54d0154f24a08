/*
 * Rebuilds a CbmParamData object, with its Command and Value strings, from XML. Read3_CbmParamData
 * accepts only a CbmParamData root and passes it to Read2_CbmParamData. That method handles
 * xsi:nil and xsi:type and then reads the two child elements in either order. Element names are
 * compared with strings that InitIDs registers in the reader's name table, so InitIDs must run
 * before reading.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmParamData {
    public class XmlSerializationReaderCbmParamData : global::System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Set by InitIDs; while null, no element name matches.
        /// </summary>
        private string id3_Command;
        
        private string id1_CbmParamData;
        
        private string id2_Item;
        
        private string id4_Value;
        
        /// <summary>
        /// Non-element content gives null through UnknownNode; an element with another name or
        /// namespace throws.
        /// </summary>
        public object Read3_CbmParamData() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == id1_CbmParamData) 
                            && (Reader.NamespaceURI == id2_Item))) {
                    o = this.Read2_CbmParamData(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, @":CbmParamData");
            }
            return ((object)(o));
        }
        
        private global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData Read2_CbmParamData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // Runs before the nil check, so a nil element with a wrong xsi:type still throws.
            if ((checkType && (!(xsiType == null)))) {
                if (((xsiType.Name != id1_CbmParamData) 
                            || (xsiType.Namespace != id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData o = new global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData();
            // Flags for Command and Value; a second element with the same name is not stored and
            // goes to UnknownNode.
            System.Boolean[] paramsRead = new System.Boolean[2];
            // Attributes other than namespace declarations are reported as unknown, since neither
            // property maps to an attribute.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // <CbmParamData/> gives an object whose Command and Value keep their constructor
            // values.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData)(o));
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Example: <CbmParamData><Value>1</Value><Command>X</Command></CbmParamData> sets
            // Value to 1 and Command to X; the text is stored as strings, with no parsing.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == id3_Command)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@Command = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == id4_Value)) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        o.@Value = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else {
                        // Unknown or repeated element; the string names the expected ones.
                        UnknownNode(((object)(o)), @":Command, :Value");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Command, :Value");
                }
                Reader.MoveToContent();
                // Lets the base class stop a loop in which the reader no longer advances.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag so the reader ends up after this element.
            ReadEndElement();
            return ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData)(o));
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Must use the writer's spellings for the two elements to be recognized.
        /// </summary>
        protected override void InitIDs() {
            this.id3_Command = Reader.NameTable.Add(@"Command");
            this.id1_CbmParamData = Reader.NameTable.Add(@"CbmParamData");
            this.id2_Item = Reader.NameTable.Add(@"");
            this.id4_Value = Reader.NameTable.Add(@"Value");
        }
    }
}
