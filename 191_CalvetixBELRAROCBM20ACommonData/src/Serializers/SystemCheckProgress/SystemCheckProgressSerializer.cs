/*
 * Converts a SystemCheckProgress object to a Progress XML element and back. The element holds
 * CurrentStep and CurrentElapsed as integer text. SystemCheckProgressSerializer is the
 * XmlSerializer entry point. Its base class gets the writer and reader from XmlSerializer1's
 * CreateWriter and CreateReader, then calls Serialize or Deserialize, which pass control to
 * Write3_Progress or Read3_Progress. The reader compares element names by reference against
 * strings that InitIDs puts into the reader's name table, so InitIDs must run before any Read
 * method.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckProgress {
    using System.Xml.Serialization;
    using System.Xml;
    
    
    public class XmlSerializationWriterSystemCheckProgress : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes the document root. A null object becomes a nil Progress element and nothing more.
        /// Any other object is written as Progress with needType false, which requires its exact
        /// type, so a subclass of SystemCheckProgress makes Write2_SystemCheckProgress throw.
        /// </summary>
        public void Write3_Progress(object o) {
            WriteStartDocument();
            if ((o == null)) {
                WriteNullTagLiteral(@"Progress", @"");
                return;
            }
            TopLevelElement();
            this.Write2_SystemCheckProgress(@"Progress", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress)o), true, false);
        }
        
        void Write2_SystemCheckProgress(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false no xsi:type is written, so a derived type could not be told
            // apart on reading; any runtime type other than SystemCheckProgress itself is rejected
            // here.
            if (!needType && o.GetType() != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SystemCheckProgress", @"");
            // Both members are written in this fixed order as invariant integer text through
            // XmlConvert; a CurrentStep of 3 becomes <CurrentStep>3</CurrentStep>.
            WriteElementStringRaw(@"CurrentStep", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.CurrentStep)));
            WriteElementStringRaw(@"CurrentElapsed", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.CurrentElapsed)));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }

    public class XmlSerializationReaderSystemCheckProgress : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// These name-table atoms are set by InitIDs. The reads below compare against them by
        /// reference, so they only match names that the reader returned from the same name table.
        /// </summary>
        System.String id5_CurrentElapsed;
        System.String id3_SystemCheckProgress;
        System.String id1_Progress;
        System.String id2_Item;
        System.String id4_CurrentStep;
        
        public object Read3_Progress() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Only a Progress root in the id2_Item namespace is accepted and any other root
                // element throws. A non-element position, such as the end of input, is reported
                // through UnknownNode and null is returned.
                if (((object) Reader.LocalName == (object)id1_Progress) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read2_SystemCheckProgress(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":Progress");
            }
            return (object)o;
        }
        
        global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress Read2_SystemCheckProgress(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (xsiType == null || ((object)((XmlQualifiedName)xsiType).Name == (object)id3_SystemCheckProgress) && ((object)((XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {}
                else
                    throw CreateUnknownTypeException((XmlQualifiedName)xsiType);
            }
            // The nil result comes after the xsi:type check, so a nil element that carries a
            // foreign type still throws.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress o;
            o = new global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress();
            // paramsRead makes each member count only once: a second CurrentStep element falls to
            // UnknownNode and does not overwrite the first.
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
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_CurrentStep) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToInt32 throws on text that is not an integer or that lies
                        // outside Int32, such as 3000000000.
                        o.CurrentStep = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id5_CurrentElapsed) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.CurrentElapsed = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, @":CurrentStep, :CurrentElapsed");
                    }
                }
                else {
                    UnknownNode((object)o, @":CurrentStep, :CurrentElapsed");
                }
                Reader.MoveToContent();
                // Guards the loop against an unknown node that leaves the reader where it was.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        protected override void InitIDs() {
            id5_CurrentElapsed = Reader.NameTable.Add(@"CurrentElapsed");
            id3_SystemCheckProgress = Reader.NameTable.Add(@"SystemCheckProgress");
            id1_Progress = Reader.NameTable.Add(@"Progress");
            id2_Item = Reader.NameTable.Add(@"");
            id4_CurrentStep = Reader.NameTable.Add(@"CurrentStep");
        }
    }

    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSystemCheckProgress();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSystemCheckProgress();
        }
    }

    public sealed class SystemCheckProgressSerializer : XmlSerializer1 {

        /// <summary>
        /// Checks only the name and namespace of the current start element, not its content.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"Progress", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSystemCheckProgress)writer).Write3_Progress(objectToSerialize);
        }

        /// <summary>
        /// The cast holds because the base class builds the reader through CreateReader in
        /// XmlSerializer1.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSystemCheckProgress)reader).Read3_Progress();
        }
    }
}
