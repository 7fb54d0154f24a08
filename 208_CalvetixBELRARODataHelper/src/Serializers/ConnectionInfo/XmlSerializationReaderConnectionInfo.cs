/*
 * Reads a ConnectionInfo XML element into a ConnectionInfo object, and wires that reader and its
 * matching writer into XmlSerializer. Read3 validates the root and hands it to Read2. Read2
 * accepts the Address, Details, SharedPort, SubAddress and Type children in any order, each at
 * most once. InitIDs must run first so the reference comparisons against the stored names succeed.
 * ConnectionInfoSerializer sends Deserialize to Read3 and Serialize to the writer's Write3, and
 * XmlSerializerContract exposes both under a type-name key.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.DataHelper.Serializers.ConnectionInfo {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationReaderConnectionInfo : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// InitIDs fills these with name-table instances, so the names can be tested by reference
        /// instead of by comparing characters.
        /// </summary>
        private string id1_ConnectionInfo;
        private string id4_Details;
        private string id6_SubAddress;
        private string id2_Item;
        private string id7_Type;
        private string id3_Address;
        private string id5_SharedPort;
    
        /// <remarks/>
        public object Read3_ConnectionInfo() {
            object o = null;
            this.Reader.MoveToContent();
            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(this.Reader.LocalName) == (object)(this.id1_ConnectionInfo) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    // Both flags are true, so the root may be xsi:nil, which gives null, or carry
                    // a matching xsi:type.
                    o = this.Read2_ConnectionInfo(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, @":ConnectionInfo");
            }
            return o;
        }
        
        /// <remarks/>
        private global::Calvetix.BELRARO.DataHelper.ConnectionInfo Read2_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            // The type check comes before the nil result is used, so a nil element with a foreign
            // xsi:type still throws.
            if ((object)(xsiType) == null || (((object)(xsiType.Name) == (object)(this.id1_ConnectionInfo)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.DataHelper.ConnectionInfo o;
            o = new global::Calvetix.BELRARO.DataHelper.ConnectionInfo();
            // There is one flag per child, in the order Address, Details, SharedPort, SubAddress,
            // Type. A repeated child no longer matches and goes to UnknownNode, so the first value
            // is kept.
            bool[] paramsRead = new bool[5];
            // No attributes map to members, so every attribute except a namespace declaration is
            // reported as unknown.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);
                }
            }
            // Moves back from the last attribute to the element, so that IsEmptyElement and
            // ReadStartElement test the element itself.
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                // An empty <ConnectionInfo/> returns the object as constructed, with none of the
                // five members assigned.
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            // These counters work with CheckReaderCount at the end of each pass to stop a loop
            // that no longer advances the reader.
            int readerCount0 = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)(this.id3_Address) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ReadElementString returns the text and moves past the element, so the
                        // loop continues at the next sibling.
                        o.@Address = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(this.Reader.LocalName) == (object)(this.id4_Details) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Details = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)(this.Reader.LocalName) == (object)(this.id5_SharedPort) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0, with surrounding
                        // whitespace allowed. Any other text, including an empty element, throws a
                        // FormatException and ends the read.
                        o.@SharedPort = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)(this.Reader.LocalName) == (object)(this.id6_SubAddress) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@SubAddress = this.Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)(this.Reader.LocalName) == (object)(this.id7_Type) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.@Type = this.Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else {
                        // Unmatched elements, and repeats of children already read, are handed to
                        // UnknownNode, which consumes them.
                        this.UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else {
                    this.UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing ConnectionInfo tag.
            this.ReadEndElement();
            return o;
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// The base class calls this before reading. It stores the name-table instance for each
        /// name so the reference comparisons above can match.
        /// </summary>
        protected override void InitIDs() {
            id1_ConnectionInfo = base.Reader.NameTable.Add(@"ConnectionInfo");
            id4_Details = base.Reader.NameTable.Add(@"Details");
            id6_SubAddress = base.Reader.NameTable.Add(@"SubAddress");
            id2_Item = base.Reader.NameTable.Add(@"");
            id7_Type = base.Reader.NameTable.Add(@"Type");
            id3_Address = base.Reader.NameTable.Add(@"Address");
            id5_SharedPort = base.Reader.NameTable.Add(@"SharedPort");
        }
    }

    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <remarks/>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            // The base XmlSerializer gets its reader and writer from these two factories.
            return new XmlSerializationReaderConnectionInfo();
        }
        /// <remarks/>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConnectionInfo();
        }
    }

    /// <remarks/>
    public sealed class ConnectionInfoSerializer : XmlSerializer1 {
        
        /// <remarks/>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // True only when the reader, after skipping to content, is on a ConnectionInfo start
            // tag with no namespace.
            return xmlReader.IsStartElement(@"ConnectionInfo", @"");
        }

        /// <remarks/>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConnectionInfo)writer).Write3_ConnectionInfo(objectToSerialize);
        }

        /// <remarks/>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // The reader here comes from CreateReader, so the cast holds.
            return ((XmlSerializationReaderConnectionInfo)reader).Read3_ConnectionInfo();
        }
    }
    
    /// <remarks/>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private global::System.Collections.Hashtable readMethods = null;
        private global::System.Collections.Hashtable writeMethods = null;
        private global::System.Collections.Hashtable typedSerializers = null;

        /// <remarks/>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderConnectionInfo(); } }
        
        /// <remarks/>
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterConnectionInfo(); } }
        
        /// <remarks/>
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // The table is built in a local and stored only if the field is still null, so a
                // caller never sees a partly filled table.
                if (readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The key is the full type name plus "::", and the value names the public read
                    // method.
                    _tmp[@"Calvetix.BELRARO.DataHelper.ConnectionInfo::"] = @"Read3_ConnectionInfo";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        /// <remarks/>
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The same key maps to the name of the writer's public method.
                    _tmp[@"Calvetix.BELRARO.DataHelper.ConnectionInfo::"] = @"Write3_ConnectionInfo";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        /// <remarks/>
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The same key maps to a serializer instance.
                    _tmp.Add(@"Calvetix.BELRARO.DataHelper.ConnectionInfo::", new ConnectionInfoSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        
        /// <remarks/>
        public override System.Boolean CanSerialize(global::System.Type type) {
            // Only the exact ConnectionInfo type is accepted, not a derived one.
            if (type == typeof(global::Calvetix.BELRARO.DataHelper.ConnectionInfo)) return true;
            return false;
        }
        
        /// <remarks/>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            // Returns a new serializer on each call, or null for any other type.
            if (type == typeof(global::Calvetix.BELRARO.DataHelper.ConnectionInfo)) return new ConnectionInfoSerializer();
            return null;
        }
    }
}

#pragma warning restore 1591
