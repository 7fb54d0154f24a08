#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.RackInfoData {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml;
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4952")]
    public class XmlSerializationWriterRackInfoData : XmlSerializationWriter {
        
        public void Write4_RackInfo(object o) {
            WriteStartDocument();
            if ((object)(o) == null) {
                WriteNullTagLiteral(@"RackInfo", @"");
                return;
            }
            TopLevelElement();
            Write3_RackInfoData(@"RackInfo", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.RackInfoData)o), true, false);
        }
        
        void Write3_RackInfoData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.RackInfoData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            System.Type t = needType ? typeof(global::Calvetix.BELRARO.CBM20A.CommonData.RackInfoData) : o.GetType();
            if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.CBM20A.CommonData.RackInfoData))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RackInfoData", @"");
            global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke[] a = ((global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke[])o.NeedleStrokeData);
            if (a != null) {
                WriteStartElement(@"NeedleStrokeData", @"", null, false);
                for (int ia = 0; ia < a.Length; ia++) {
                    Write2_MPRackNeedleStroke(@"MPRackNeedleStroke", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke)a[ia]), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        void Write2_MPRackNeedleStroke(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MPRackNeedleStroke", @"");
            WriteElementStringRaw(@"RackCode", @"", System.Xml.XmlConvert.ToString((int)((int)o.RackCode)));
            WriteElementStringRaw(@"NeedleStroke", @"", System.Xml.XmlConvert.ToString((int)((int)o.NeedleStroke)));
            WriteElementString(@"Comment", @"", ((string)o.Comment));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4952")]
    public class XmlSerializationReaderRackInfoData : XmlSerializationReader {
        
        private string id8_Comment;
        
        private string id6_RackCode;
        
        private string id7_NeedleStroke;
        
        private string id4_NeedleStrokeData;
        
        private string id5_MPRackNeedleStroke;
        
        private string id3_RackInfoData;
        
        private string id2_Item;
        
        private string id1_RackInfo;
        
        public object Read4_RackInfo() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object) Reader.LocalName == (object)id1_RackInfo) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read3_RackInfoData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":RackInfo");
            }
            return (object)o;
        }
        
        global::Calvetix.BELRARO.CBM20A.CommonData.RackInfoData Read3_RackInfoData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_RackInfoData) && ((object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
            }
            else
                throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.CommonData.RackInfoData o = new global::Calvetix.BELRARO.CBM20A.CommonData.RackInfoData();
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
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (((object) Reader.LocalName == (object)id4_NeedleStrokeData) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        if (!ReadNull()) {
                            global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke[] a_0 = null;
                            int ca_0 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object) Reader.LocalName == (object)id5_MPRackNeedleStroke) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                                            a_0 = (global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke[])EnsureArrayIndex(a_0, ca_0, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke));a_0[ca_0++] = Read2_MPRackNeedleStroke(true, true);
                                        }
                                        else {
                                            UnknownNode(null, @":MPRackNeedleStroke");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":MPRackNeedleStroke");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            o.@NeedleStrokeData = (global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke[])ShrinkArray(a_0, ca_0, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke), false);
                        }
                    }
                    else {
                        UnknownNode((object)o, @":NeedleStrokeData");
                    }
                }
                else {
                    UnknownNode((object)o, @":NeedleStrokeData");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke Read2_MPRackNeedleStroke(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id5_MPRackNeedleStroke) && ((object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
            }
            else
                throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke o = new global::Calvetix.BELRARO.CBM20A.CommonData.MPRackNeedleStroke();
            bool[] paramsRead = new bool[3];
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
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if ((!paramsRead[0]) && ((object) Reader.LocalName == (object)id6_RackCode) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@RackCode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if ((!paramsRead[1]) && ((object) Reader.LocalName == (object)id7_NeedleStroke) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@NeedleStroke = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if ((!paramsRead[2]) && ((object) Reader.LocalName == (object)id8_Comment) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Comment = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else {
                        UnknownNode((object)o, @":RackCode, :NeedleStroke, :Comment");
                    }
                }
                else {
                    UnknownNode((object)o, @":RackCode, :NeedleStroke, :Comment");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        protected override void InitIDs() {
            id8_Comment = Reader.NameTable.Add(@"Comment");
            id6_RackCode = Reader.NameTable.Add(@"RackCode");
            id7_NeedleStroke = Reader.NameTable.Add(@"NeedleStroke");
            id4_NeedleStrokeData = Reader.NameTable.Add(@"NeedleStrokeData");
            id5_MPRackNeedleStroke = Reader.NameTable.Add(@"MPRackNeedleStroke");
            id3_RackInfoData = Reader.NameTable.Add(@"RackInfoData");
            id2_Item = Reader.NameTable.Add(@"");
            id1_RackInfo = Reader.NameTable.Add(@"RackInfo");
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4952")]
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderRackInfoData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterRackInfoData();
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4952")]
    public sealed class RackInfoDataSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"RackInfo", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterRackInfoData)writer).Write4_RackInfo(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderRackInfoData)reader).Read4_RackInfo();
        }
    }
}

#pragma warning restore 1591
