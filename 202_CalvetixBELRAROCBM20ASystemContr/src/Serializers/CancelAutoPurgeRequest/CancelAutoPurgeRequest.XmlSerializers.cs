/*
 * Converts CancelAutoPurgeRequest objects to and from XML of the form
 * <CancelAutoPurgeRequest><CancelLine>n</CancelLine></CancelAutoPurgeRequest> in the empty
 * namespace. CancelAutoPurgeRequestSerializer routes Serialize to the writer's Write3 method and
 * Deserialize to the reader's Read3 method. Each Write3 and Read3 handles the root element and
 * delegates the body to its Write2 or Read2 counterpart. XmlSerializerContract exposes the same
 * reader, writer and serializer under the key
 * "Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest::" so XmlSerializer can find
 * them by type.
 */
namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.CancelAutoPurgeRequest
{
    /// <Summary>
    /// シリアライズ用クラス
    /// </Summary>
    public class XmlSerializationWriterCancelAutoPurgeRequest : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// A null object still produces a root element, written as a nil-marked tag, so the
        /// document is never empty.
        /// </summary>
        public void Write3_CancelAutoPurgeRequest(object o)
        {
            this.WriteStartDocument();
            if (o == null)
            {
                this.WriteNullTagLiteral(@"CancelAutoPurgeRequest", @"");
                return;
            }
            this.TopLevelElement();
            this.Write2_CancelAutoPurgeRequest(@"CancelAutoPurgeRequest", @"", ((global::Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest)o), true, false);
        }

        /// <summary>
        /// When needType is false the object must be exactly CancelAutoPurgeRequest and a subclass
        /// throws. When needType is true the subclass check is skipped and an xsi:type attribute is
        /// written instead.
        /// </summary>
        void Write2_CancelAutoPurgeRequest(string n, string ns, global::Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest o, bool isNullable, bool needType)
        {
            if (((object)o) == null)
            {
                if (isNullable)
                    this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest))
                    throw this.CreateUnknownTypeException(o);
            }

            this.WriteStartElement(n, ns, o, false, null);
            if (needType)
                this.WriteXsiType(@"CancelAutoPurgeRequest", @"");
            // XmlConvert writes the integer in invariant form, for example 12 becomes "12", which
            // matches the ToInt32 parse in Read2.
            this.WriteElementStringRaw(@"CancelLine", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest)o).CancelLine));
            this.WriteEndElement(o);
        }

        protected override void InitCallbacks()
        {
        }
    }

    /// <Summary>
    /// デシリアライズ用クラス
    /// </Summary>
    public class XmlSerializationReaderCancelAutoPurgeRequest : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// These hold names interned in the reader's NameTable by InitIDs. The (object) comparisons
        /// below are reference checks that only match because Reader.LocalName returns strings from
        /// that same table.
        /// </summary>
        string id1_CancelAutoPurgeRequest;
        string id2_Item;
        string id3_CancelLine;

        /// <summary>
        /// A root with another name or namespace throws. Non-element content is passed to
        /// UnknownNode, and the method then returns null.
        /// </summary>
        public object Read3_CancelAutoPurgeRequest()
        {
            object o = null;
            this.Reader.MoveToContent();
            if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                if (((object)this.Reader.LocalName == (object)this.id1_CancelAutoPurgeRequest) && ((object)this.Reader.NamespaceURI == (object)this.id2_Item))
                {
                    o = this.Read2_CancelAutoPurgeRequest(true, true);
                }
                else
                {
                    throw this.CreateUnknownNodeException();
                }
            }
            else
            {
                UnknownNode(null, @":CancelAutoPurgeRequest");
            }
            return (object)o;
        }

        global::Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest Read2_CancelAutoPurgeRequest(bool isNullable, bool checkType)
        {
            // xsi:type is only read when checkType is set, and a type other than
            // CancelAutoPurgeRequest in the empty namespace throws. A nil root returns null only
            // after this check.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType && !(xsiType == null) && ((object)xsiType.Name != (object)this.id1_CancelAutoPurgeRequest || (object)xsiType.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xsiType);
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest o = new global::Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest();
            // The single flag marks CancelLine as read, so a second CancelLine element goes to
            // UnknownNode and the first value is kept.
            bool[] paramsRead = new bool[1];
            // Any attribute other than an xmlns declaration is reported as unknown rather than
            // stored.
            while (Reader.MoveToNextAttribute())
                if (!IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o);
            Reader.MoveToElement();
            // A self-closing root yields a new object whose CancelLine keeps its default value.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These counters feed CheckReaderCount at the end of each pass, which guards against a
            // loop iteration that does not advance the reader.
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id3_CancelLine) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ToInt32 throws on text that is not an integer or lies outside the Int32
                        // range, and the partly built object is then lost.
                        o.CancelLine = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, @":CancelLine");
                    }
                }
                else
                {
                    // Text, comments and other non-element nodes inside the root are passed to
                    // UnknownNode rather than read as data.
                    UnknownNode((object)o, @":CancelLine");
                }
                Reader.MoveToContent(); CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }

        protected override void InitCallbacks()
        {
        }

        /// <summary>
        /// Interns the three names so that the reference comparisons in Read3 and Read2 can
        /// succeed; the empty string stands for the empty namespace.
        /// </summary>
        protected override void InitIDs()
        {
            id1_CancelAutoPurgeRequest = Reader.NameTable.Add(@"CancelAutoPurgeRequest");
            id2_Item = Reader.NameTable.Add(@"");
            id3_CancelLine = Reader.NameTable.Add(@"CancelLine");
        }
    }
    /// <Summary>
    /// Xmlシリアライザクラス
    /// </Summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        /// <summary>
        /// Supplies new reader and writer instances, which the derived serializer casts back to
        /// these concrete types.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderCancelAutoPurgeRequest();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterCancelAutoPurgeRequest();
        }
    }

    /// <Summary>
    /// CancelAutoPurgeRequest 用シリアライザクラス
    /// </Summary>
    public sealed class CancelAutoPurgeRequestSerializer : XmlSerializer1
    {
        /// <summary>
        /// Only the root name and empty namespace are checked; the body is not inspected.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            return xmlReader.IsStartElement(@"CancelAutoPurgeRequest", @"");
        }

        /// <summary>
        /// The cast assumes the writer came from CreateWriter above; any other writer type fails
        /// with InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterCancelAutoPurgeRequest)writer).Write3_CancelAutoPurgeRequest(objectToSerialize);
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderCancelAutoPurgeRequest)reader).Read3_CancelAutoPurgeRequest();
        }
    }

    /// <Summary>
    /// シリアライザ契約クラス
    /// </Summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation
    {
        System.Collections.Hashtable readMethods = null;
        /// <summary>
        /// The table maps the type key to the read method's name and is built on first access. The
        /// temporary table is only stored if the field is still null.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods { get { if (readMethods == null) { System.Collections.Hashtable _tmp = new System.Collections.Hashtable(); _tmp[@"Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest::"] = @"Read3_CancelAutoPurgeRequest"; if (readMethods == null) readMethods = _tmp; } return readMethods; } }

        System.Collections.Hashtable writeMethods = null;
        public override System.Collections.Hashtable WriteMethods { get { if (writeMethods == null) { System.Collections.Hashtable _tmp = new System.Collections.Hashtable(); _tmp[@"Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest::"] = @"Write3_CancelAutoPurgeRequest"; if (writeMethods == null) writeMethods = _tmp; } return writeMethods; } }

        System.Collections.Hashtable typedSerializers = null;
        /// <summary>
        /// Unlike the two method-name tables, this one stores a serializer instance under the same
        /// type key.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers { get { if (typedSerializers == null) { System.Collections.Hashtable _tmp = new System.Collections.Hashtable(); _tmp.Add(@"Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest::", new CancelAutoPurgeRequestSerializer()); if (typedSerializers == null) typedSerializers = _tmp; } return typedSerializers; } }

        public override System.Boolean CanSerialize(System.Type type)
        {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest)) return true;
            return false;
        }

        /// <summary>
        /// Every call creates a new serializer for CancelAutoPurgeRequest, and any other type gets
        /// null.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type)
        {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.SystemController.CancelAutoPurgeRequest)) return new CancelAutoPurgeRequestSerializer();
            return null;
        }

        /// <summary>
        /// Each access returns a fresh reader or writer, so no instance is shared between calls.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderCancelAutoPurgeRequest(); } }
        public override System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterCancelAutoPurgeRequest(); } }
    }
}
