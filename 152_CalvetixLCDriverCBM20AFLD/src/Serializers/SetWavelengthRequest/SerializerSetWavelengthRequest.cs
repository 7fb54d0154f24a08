/*
 * Turns a SetWavelengthRequest into XML and back, using the XmlSerializer base reader and writer
 * classes. The writer emits a SetWavelengthRequest root element holding four child elements in a
 * fixed order. The reader accepts those children in any order, takes each at most once, and hands
 * anything else to UnknownNode. Element names are matched by reference against atoms that InitIDs
 * adds to the reader's NameTable, so InitIDs must run before any read. XmlSerializer1 pairs the
 * two so a derived serializer can create them.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.FLD.Serializers.SetWavelengthRequest {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using Calvetix.LCDriver.CBM20A.FLD;

    public class XmlSerializationWriterSetWavelengthRequest : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Entry point for a whole document: starts the document, then writes either a nil root
        /// element or the full request.
        /// </summary>
        public void Write3_SetWavelengthRequest(object o) {
            WriteStartDocument();
            if (o == null) {
                // A null request still produces a root element, marked nil, so the document is
                // never left without a root.
                WriteNullTagLiteral(@"SetWavelengthRequest", @"");
                return;
            }
            TopLevelElement();
            // Uses isNullable true and needType false, so no xsi:type is written and any subclass
            // instance is rejected in Write2.
            Write2_SetWavelengthRequest(@"SetWavelengthRequest", @"", ((Calvetix.LCDriver.CBM20A.FLD.SetWavelengthRequest)o), true, false);
        }
        
        /// <summary>
        /// Writes one request element named n in namespace ns; null writes a nil tag only when
        /// isNullable is set, otherwise nothing at all.
        /// </summary>
        void Write2_SetWavelengthRequest(string n, string ns, Calvetix.LCDriver.CBM20A.FLD.SetWavelengthRequest o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The check is for the exact type, so a derived class fails here with an unknown-type
            // exception unless needType is set.
            if (!needType && ((object) o.GetType() != (object)typeof(Calvetix.LCDriver.CBM20A.FLD.SetWavelengthRequest))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SetWavelengthRequest", @"");
            // XmlConvert formats culture-independently, so ExcitationWavelength 254.5 is always
            // written as "254.5", never as "254,5", and the boolean as "true" or "false".
            WriteElementStringRaw(@"ChannelNumber", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.ChannelNumber)));
            WriteElementStringRaw(@"ExcitationWavelength", @"", System.Xml.XmlConvert.ToString(((System.Double)o.ExcitationWavelength)));
            WriteElementStringRaw(@"EmissionWavelength", @"", System.Xml.XmlConvert.ToString(((System.Double)o.EmissionWavelength)));
            WriteElementStringRaw(@"EmissionWavelength_ZeroOrder", @"", System.Xml.XmlConvert.ToString(((System.Boolean)o.EmissionWavelength_ZeroOrder)));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
    
    public class XmlSerializationReaderSetWavelengthRequest : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads the root element and returns the request as object, or null if the input holds no
        /// element at the current position.
        /// </summary>
        public object Read3_SetWavelengthRequest() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Reference comparison is enough because names coming from the reader are atomized
                // in the same NameTable that InitIDs filled.
                if (((object) Reader.LocalName == (object)this.id1_SetWavelengthRequest) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                    o = Read2_SetWavelengthRequest(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Non-element content at the root, such as end of input, is passed to UnknownNode
                // and the method returns null instead of throwing.
                UnknownNode(null, @":SetWavelengthRequest");
            }
            return (object)o;
        }
        
        /// <summary>
        /// Reads one request element: checks any xsi:type against SetWavelengthRequest and handles
        /// xsi:nil before building the object field by field.
        /// </summary>
        Calvetix.LCDriver.CBM20A.FLD.SetWavelengthRequest Read2_SetWavelengthRequest(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }

            if (checkType && !(xsiType == null)) {
                if ((object) xsiType.Name != (object)this.id1_SetWavelengthRequest || (object) xsiType.Namespace != (object) this.id2_Item) 
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.LCDriver.CBM20A.FLD.SetWavelengthRequest o = new Calvetix.LCDriver.CBM20A.FLD.SetWavelengthRequest();
            // One flag per field (ChannelNumber, ExcitationWavelength, EmissionWavelength,
            // EmissionWavelength_ZeroOrder) so a repeated child is not read twice.
            bool[] paramsRead = new bool[4];

            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element such as <SetWavelengthRequest/> yields a request whose fields keep
            // whatever the constructor set.
            if (Reader.IsEmptyElement) {
                Reader.Skip(); 
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = base.ReaderCount;
            // Children may come in any order; the loop stops at the parent's end tag or at end of
            // input.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Once paramsRead[0] is set, a second ChannelNumber element falls through to
                    // UnknownNode instead of overwriting the first value.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)this.id3_ChannelNumber) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        // XmlConvert parsing throws on text it cannot convert, such as "abc", or
                        // on a value outside the Int32 range.
                        o.ChannelNumber = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)this.id4_ExcitationWavelength) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.ExcitationWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) Reader.LocalName == (object)this.id5_EmissionWavelength) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.EmissionWavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)this.id6_EmissionWavelength_ZeroOrder) && ((object) Reader.NamespaceURI == (object)this.id2_Item)) {
                        o.EmissionWavelength_ZeroOrder = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else {
                        UnknownNode((object)o, @":ChannelNumber, :ExcitationWavelength, :EmissionWavelength, :EmissionWavelength_ZeroOrder");
                    }
                }
                else {
                    UnknownNode((object)o, @":ChannelNumber, :ExcitationWavelength, :EmissionWavelength, :EmissionWavelength_ZeroOrder");
                }
                Reader.MoveToContent();
                // Guards the loop against running without the reader moving forward.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            // Consumes the request's end tag so the caller resumes after this element.
            ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Atomizes every expected name once in the reader's NameTable; the id fields below hold
        /// the returned instances for the reference checks.
        /// </summary>
        protected override void InitIDs() {
            this.id4_ExcitationWavelength = Reader.NameTable.Add(@"ExcitationWavelength");
            this.id5_EmissionWavelength = Reader.NameTable.Add(@"EmissionWavelength");
            this.id1_SetWavelengthRequest = Reader.NameTable.Add(@"SetWavelengthRequest");
            this.id3_ChannelNumber = Reader.NameTable.Add(@"ChannelNumber");
            this.id6_EmissionWavelength_ZeroOrder = Reader.NameTable.Add(@"EmissionWavelength_ZeroOrder");
            this.id2_Item = Reader.NameTable.Add(@"");
        }

        private string id4_ExcitationWavelength;
        
        private string id5_EmissionWavelength;
        
        private string id1_SetWavelengthRequest;
        
        private string id3_ChannelNumber;
        
        private string id6_EmissionWavelength_ZeroOrder;

        /// <summary>
        /// Namespace atom that every element comparison checks against.
        /// </summary>
        private string id2_Item;
    }

    /// <summary>
    /// Supplies this file's reader and writer to the XmlSerializer machinery; concrete serializers
    /// derive from it.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSetWavelengthRequest();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSetWavelengthRequest();
        }
    }
}

#pragma warning restore 1591
