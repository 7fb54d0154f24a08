#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.SetConcRequest {
    using System;
    
    /// <summary>
    /// <para>Represents a class that is used to serialize the object to XML document instance using the earlier generated serialization assembly.</para>
    /// </summary>
    public class XmlSerializationWriterSetConcRequest : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// <para>Provides support for a <see cref="SetConcRequest "/>.</para>
        /// </summary>
        public void Write3_SetConcRequest(object o) {
            this.WriteStartDocument();
            // A null request is written as a root element marked nil rather than being omitted, so
            // the document always has a root.
            if ((o == null)) {
                this.WriteNullTagLiteral("SetConcRequest", "");
                return;
            }
            this.TopLevelElement();
            this.Write2_SetConcRequest("SetConcRequest", "", ((Calvetix.LCDriver.LC2030.Pump.SetConcRequest)(o)), true, false);
        }
        
        /// <summary>
        /// The isNullable flag decides whether a null object leaves a nil-marked element or nothing
        /// at all.
        /// </summary>
        private void Write2_SetConcRequest(string n, string ns, Calvetix.LCDriver.LC2030.Pump.SetConcRequest o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // With needType false, only the exact SetConcRequest type may be written; a derived
            // object throws, since no xsi:type would record what it really is.
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.LC2030.Pump.SetConcRequest)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("SetConcRequest", "");
            }
            // The values are written with XmlConvert, so the text does not depend on the thread's
            // culture; 12.5 is always written as "12.5" and never as "12,5".
            this.WriteElementStringRaw("PercentB", "", System.Xml.XmlConvert.ToString(((double)(o.@PercentB))));
            this.WriteElementStringRaw("PercentC", "", System.Xml.XmlConvert.ToString(((double)(o.@PercentC))));
            this.WriteElementStringRaw("PercentD", "", System.Xml.XmlConvert.ToString(((double)(o.@PercentD))));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
    
    /// <summary>
    /// <para>Represents a class that is used to deserialize the XML document to an object instance using the earlier generated serialization assembly.</para>
    /// </summary>
    public class XmlSerializationReaderSetConcRequest : System.Xml.Serialization.XmlSerializationReader {
        
        private string id1_SetConcRequest;
        
        private string id4_PercentC;
        
        private string id3_PercentB;
        
        private string id2_Item;
        
        private string id5_PercentD;
        
        /// <summary>
        /// <para>Provides support for a <see cref="SetConcRequest "/>.</para>
        /// </summary>
        public object Read3_SetConcRequest() {
            object o = null;
            this.Reader.MoveToContent();
            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // The names are compared as references, not as string contents. This works only
                // because InitIDs added them to the reader's name table, so the reader hands back
                // those same string instances.
                if (((object)(this.Reader.LocalName) == (object)(this.id1_SetConcRequest) 
                            && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    o = this.Read2_SetConcRequest(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // Content that is not an element, such as an empty document, goes to UnknownNode,
                // and the method returns null.
                this.UnknownNode(null, ":SetConcRequest");
            }
            return ((object)(o));
        }
        
        private Calvetix.LCDriver.LC2030.Pump.SetConcRequest Read2_SetConcRequest(bool isNullable, bool checkType) {
            // Any xsi:type must be read before ReadNull moves the reader, so the attribute is
            // taken first.
            System.Xml.XmlQualifiedName xsiType = ((checkType == true) ? this.GetXsiType() : null);
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // An xsi:type naming any other type is refused, so derived request types cannot be
                // read into this class.
                if (((object)(xsiType.Name) != (object)(this.id1_SetConcRequest) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Calvetix.LCDriver.LC2030.Pump.SetConcRequest o = new Calvetix.LCDriver.LC2030.Pump.SetConcRequest();
            // There is one flag per field, in the order PercentB, PercentC, PercentD. After a
            // field has been read once, a repeat of it falls through to UnknownNode rather than
            // overwriting the first value.
            bool[] paramsRead = new bool[3];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(o);
                }
            }
            this.Reader.MoveToElement();
            // For an empty element such as <SetConcRequest/>, all three percentages keep their
            // constructor defaults.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // The child elements may come in any order. A field that is left out keeps its default
            // value.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id3_PercentB) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.@PercentB = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id4_PercentC) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.@PercentC = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id5_PercentD) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.@PercentD = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else {
                        // Unknown child elements go to UnknownNode, and the string lists the names
                        // that were expected.
                        this.UnknownNode(o, ":PercentB, :PercentC, :PercentD");
                    }
                }
                else {
                    this.UnknownNode(o, ":PercentB, :PercentC, :PercentD");
                }
                this.Reader.MoveToContent();
                // CheckReaderCount throws if an iteration leaves the reader where it was, which
                // stops a loop that never ends on bad input.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        protected override void InitIDs() {
            this.id1_SetConcRequest = this.Reader.NameTable.Add("SetConcRequest");
            this.id4_PercentC = this.Reader.NameTable.Add("PercentC");
            this.id3_PercentB = this.Reader.NameTable.Add("PercentB");
            // The empty namespace is interned as well, because the element names are compared by
            // reference against this string.
            this.id2_Item = this.Reader.NameTable.Add("");
            this.id5_PercentD = this.Reader.NameTable.Add("PercentD");
        }
    }
    
    /// <summary>
    /// <para>Represents the base serializer that creates the SetConcRequest reader and writer.</para>
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderSetConcRequest();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterSetConcRequest();
        }
    }
    
    /// <summary>
    /// <para>Represents a serializer for the <see cref="SetConcRequest"/> class.</para>
    /// </summary>
    public sealed class SetConcRequestSerializer : XmlSerializer1 {
        
        /// <summary>
        /// <para>Determines whether the reader is positioned at an element that can be deserialized.</para>
        /// </summary>
        /// <returns> 
        ///   <para>Returns <see langword="true"/> if the reader is positioned at a SetConcRequest start element; otherwise, <see langword="false"/>.</para>
        /// </returns>
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Only a root element named SetConcRequest with no namespace is accepted.
            return xmlReader.IsStartElement("SetConcRequest", "");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterSetConcRequest)(writer)).Write3_SetConcRequest(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderSetConcRequest)(reader)).Read3_SetConcRequest();
        }
    }
    
    /// <summary>
    /// <para>Provides the pregenerated serialization support for the SetConcRequest type.</para>
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// <para>Gets the serialization reader.</para>
        /// </summary>
        /// <returns> 
        ///   <para>An <see cref="XmlSerializationReader"/> that represents the serialization reader.</para>
        /// </returns>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderSetConcRequest();
            }
        }
        
        /// <summary>
        /// <para>Gets the serialization writer.</para>
        /// </summary>
        /// <returns> 
        ///   <para>An <see cref="XmlSerializationWriter"/> that represents the serialization writer.</para>
        /// </returns>
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSetConcRequest();
            }
        }
        
        /// <summary>
        /// <para>Gets a table of deserialization methods.</para>
        /// </summary>
        /// <returns> 
        ///   <para>A <see cref="Hashtable"/> that represents the table of deserialization methods.</para>
        /// </returns>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The value must stay equal to the name of the public read method; the
                    // framework finds that method by this name.
                    _tmp["Calvetix.LCDriver.LC2030.Pump.SetConcRequest::"] = "Read3_SetConcRequest";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// <para>Gets a table of serialization methods.</para>
        /// </summary>
        /// <returns> 
        ///   <para>A <see cref="Hashtable"/> that represents the table of serialization methods.</para>
        /// </returns>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.LC2030.Pump.SetConcRequest::"] = "Write3_SetConcRequest";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add throws on a duplicate key, so this type may be registered only once.
                    _tmp.Add("Calvetix.LCDriver.LC2030.Pump.SetConcRequest::", new SetConcRequestSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// <para>Determines whether the specified object can be serialized.</para>
        /// </summary>
        /// <returns> 
        ///   <para>Returns <see langword="true"/> if this instance of the <see cref="XmlSerializer" /> can serialize the specified <see cref="Type" />; otherwise, <see langword="false"/>.</para>
        /// </returns>
        public override bool CanSerialize(System.Type type) {
            // Only an exact match on SetConcRequest returns true; derived types are left to other
            // serializers.
            if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetConcRequest))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// <para>Returns a serializer for the specified <see cref="Type" />.</para>
        /// </summary>
        /// <param name="type"> 
        ///   <para>The <see cref="Type" /> of object to serialize or deserialize.</para>
        /// </param>
        /// <returns> 
        ///   <para>An <see cref="XmlSerializer" /> for the specified <see cref="Type" />.</para>
        /// </returns>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetConcRequest))) {
                return new SetConcRequestSerializer();
            }
            return null;
        }
    }
}

#pragma warning restore 1591
