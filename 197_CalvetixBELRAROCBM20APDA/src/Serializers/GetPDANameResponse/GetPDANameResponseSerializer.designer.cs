namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.GetPDANameResponse
{
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    public class XmlSerializationWriterGetPDANameResponse : System.Xml.Serialization.XmlSerializationWriter
    {

        public void Write4_GetPDANameResponse(object o)
        {
            WriteStartDocument();
            if ((o == null))
            {
                WriteNullTagLiteral(@"GetPDANameResponse", @"");
                return;
            }
            TopLevelElement();
            Write3_GetPDANameResponse(@"GetPDANameResponse", @"", ((global::Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse)(o)), true, false);
        }

        private void Write3_GetPDANameResponse(string n, string ns, global::Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse o, bool isNullable, bool needType)
        {
            if ((o == null))
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if ((!needType))
            {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse)))
                {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"GetPDANameResponse", @"");
            Write2_ResultData(@"Result", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.ResultData)o.Result), false, false);
            WriteElementString(@"PDAName", @"", ((string)o.PDAName));
            WriteEndElement(o);
        }

        private void Write2_ResultData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.ResultData o, bool isNullable, bool needType)
        {
            if ((o == null))
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if ((!needType))
            {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.ResultData)))
                {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ResultData", @"");
            WriteElementString(@"ResourceResult", @"", ((string)o.ResourceResult));
            WriteElementString(@"ResultString", @"", ((string)o.ResultString));
            WriteEndElement(o);
        }

        protected override void InitCallbacks()
        {
        }
    }

    [System.SerializableAttribute()]
    public class XmlSerializationReaderGetPDANameResponse : System.Xml.Serialization.XmlSerializationReader
    {

        private string id3_Result;

        private string id1_GetPDANameResponse;

        private string id2_Item;

        private string id7_ResultString;

        private string id4_PDAName;

        private string id5_ResultData;

        private string id6_ResourceResult;

        public object Read4_GetPDANameResponse()
        {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                if (((object)(Reader.LocalName) == (object)id1_GetPDANameResponse) && ((object)(Reader.NamespaceURI) == (object)id2_Item))
                {
                    o = Read3_GetPDANameResponse(true, true);
                }
                else
                {
                    throw CreateUnknownNodeException();
                }
            }
            else
            {
                UnknownNode(null, @":GetPDANameResponse");
            }
            return ((object)(o));
        }

        private global::Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse Read3_GetPDANameResponse(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (((checkType) && (!(xsiType == null))) && ((((object)(xsiType.Name) != (object)id1_GetPDANameResponse) || ((object)(xsiType.Namespace) != (object)id2_Item))))
                throw CreateUnknownTypeException(xsiType);
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse o = new global::Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations27 = 0;
            int readerCount27 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)))
            {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    if (((!paramsRead[0]) && (object)(Reader.LocalName) == (object)id3_Result) && ((object)(Reader.NamespaceURI) == (object)id2_Item))
                    {
                        o.Result = Read2_ResultData(false, true);
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1]) && (object)(Reader.LocalName) == (object)id4_PDAName) && ((object)(Reader.NamespaceURI) == (object)id2_Item))
                    {
                        o.PDAName = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, @":Result, :PDAName");
                    }
                }
                else
                {
                    UnknownNode((object)o, @":Result, :PDAName");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations27, ref readerCount27);
            }
            ReadEndElement();
            return o;
        }

        private global::Calvetix.BELRARO.CBM20A.CommonData.ResultData Read2_ResultData(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (((checkType) && (!(xsiType == null))) && ((((object)(xsiType.Name) != (object)id5_ResultData) || ((object)(xsiType.Namespace) != (object)id2_Item))))
                throw CreateUnknownTypeException(xsiType);
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.CommonData.ResultData o = new global::Calvetix.BELRARO.CBM20A.CommonData.ResultData();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations28 = 0;
            int readerCount28 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)))
            {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    if (((!paramsRead[0]) && (object)(Reader.LocalName) == (object)id6_ResourceResult) && ((object)(Reader.NamespaceURI) == (object)id2_Item))
                    {
                        o.ResourceResult = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1]) && (object)(Reader.LocalName) == (object)id7_ResultString) && ((object)(Reader.NamespaceURI) == (object)id2_Item))
                    {
                        o.ResultString = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, @":ResourceResult, :ResultString");
                    }
                }
                else
                {
                    UnknownNode((object)o, @":ResourceResult, :ResultString");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations28, ref readerCount28);
            }
            ReadEndElement();
            return o;
        }

        protected override void InitIDs()
        {
            id3_Result = Reader.NameTable.Add(@"Result");
            id1_GetPDANameResponse = Reader.NameTable.Add(@"GetPDANameResponse");
            id2_Item = Reader.NameTable.Add(@"");
            id7_ResultString = Reader.NameTable.Add(@"ResultString");
            id4_PDAName = Reader.NameTable.Add(@"PDAName");
            id5_ResultData = Reader.NameTable.Add(@"ResultData");
            id6_ResourceResult = Reader.NameTable.Add(@"ResourceResult");
        }

        protected override void InitCallbacks()
        {
        }
    }

    [System.SerializableAttribute()]
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {

        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderGetPDANameResponse();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterGetPDANameResponse();
        }
    }

    [System.SerializableAttribute()]
    public sealed class GetPDANameResponseSerializer : XmlSerializer1
    {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            return xmlReader.IsStartElement(@"GetPDANameResponse", @"");
        }

        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterGetPDANameResponse)(writer)).Write4_GetPDANameResponse(objectToSerialize);
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderGetPDANameResponse)(reader)).Read4_GetPDANameResponse();
        }
    }

    [System.SerializableAttribute()]
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
    {

        private System.Collections.Hashtable readMethods = null;

        private System.Collections.Hashtable writeMethods = null;

        private System.Collections.Hashtable typedSerializers = null;

        public override System.Xml.Serialization.XmlSerializationReader Reader
        {
            get
            {
                return new XmlSerializationReaderGetPDANameResponse();
            }
        }

        public override System.Xml.Serialization.XmlSerializationWriter Writer
        {
            get
            {
                return new XmlSerializationWriterGetPDANameResponse();
            }
        }

        public override System.Collections.Hashtable ReadMethods
        {
            get
            {
                if ((this.readMethods == null))
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse::"] = @"Read4_GetPDANameResponse";
                    if ((this.readMethods == null))
                    {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }

        public override System.Collections.Hashtable WriteMethods
        {
            get
            {
                if ((this.writeMethods == null))
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse::"] = @"Write4_GetPDANameResponse";
                    if ((this.writeMethods == null))
                    {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }

        public override System.Collections.Hashtable TypedSerializers
        {
            get
            {
                if ((this.typedSerializers == null))
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse::", new GetPDANameResponseSerializer());
                    if ((this.typedSerializers == null))
                    {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }

        public override System.Boolean CanSerialize(System.Type type)
        {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse)))
            {
                return true;
            }
            return false;
        }

        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type)
        {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.PDA.GetPDANameResponse)))
            {
                return new GetPDANameResponseSerializer();
            }
            return null;
        }
    }
}
