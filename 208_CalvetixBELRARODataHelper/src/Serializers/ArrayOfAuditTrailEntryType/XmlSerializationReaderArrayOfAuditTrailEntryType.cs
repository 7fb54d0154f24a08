/*
 * Reads an ArrayOfAuditTrailEntryType XML document into objects, and plugs that reader and a
 * matching writer into XmlSerializer. Read5 checks the root element. Read4 then collects each
 * AuditTrailEntryType child into a growing array. Read3 fills one entry from its Operation and
 * AuditTrailText children, and Read1 maps the operation text to the enum. InitIDs must run before
 * any Read method, because every name test compares references against strings placed in the
 * reader's name table. ArrayOfAuditTrailEntryTypeSerializer routes Deserialize to Read5, and
 * XmlSerializerContract publishes the type, the method names and a serializer, all keyed by the
 * type's name.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.DataHelper.Serializers.ArrayOfAuditTrailEntryType {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationReaderArrayOfAuditTrailEntryType : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// InitIDs fills these with the name table's own string instances. The reader returns those
        /// same instances for matching names, so the Read methods can test names with reference
        /// equality instead of comparing characters.
        /// </summary>
        private string id3_AuditTrailEntryType;
        private string id4_Operation;
        private string id1_ArrayOfAuditTrailEntryType;
        private string id5_AuditTrailText;
        /// <summary>
        /// id2_Item is the namespace that every element matched in this reader must have.
        /// </summary>
        private string id2_Item;
        
        /// <summary>
        /// Entry point. It skips leading non-content nodes, then accepts only a root named
        /// ArrayOfAuditTrailEntryType in the expected namespace. A different element name throws.
        /// When no element is found, for example at the end of input, UnknownNode gets the node and
        /// the method returns null.
        /// </summary>
        public object Read5_ArrayOfAuditTrailEntryType() {
            object o = null;
            this.Reader.MoveToContent();
            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(this.Reader.LocalName) == (object)(this.id1_ArrayOfAuditTrailEntryType) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    // Both flags are true, so the root may carry xsi:nil, which yields null, or a
                    // matching xsi:type.
                    o = this.Read4_ArrayOfAuditTrailEntryType(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, @":ArrayOfAuditTrailEntryType");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// With checkType set, any xsi:type other than ArrayOfAuditTrailEntryType in the expected
        /// namespace throws. This check runs before the nil test, so a nil root with a wrong
        /// xsi:type still fails.
        /// </summary>
        private Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType Read4_ArrayOfAuditTrailEntryType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id1_ArrayOfAuditTrailEntryType)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType o;
            o = new global::Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType();
            // a_0 is a buffer that can be longer than the count ca_0. Only its first ca_0 slots
            // hold real entries.
            global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType[] a_0 = null;
            int ca_0 = 0;
            // No attributes map to members, so every attribute other than a namespace declaration
            // is reported as unknown.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);
                }
            }
            // Moves back from the last attribute to the element node, so that IsEmptyElement and
            // ReadStartElement look at the element itself.
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                // Here a_0 is still null and isNullable is true, so ShrinkArray returns null. An
                // empty <ArrayOfAuditTrailEntryType/> therefore gives a null AuditTrailEntryType
                // array, not an empty one.
                o.AuditTrailEntryType = ((global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType[])(this.ShrinkArray(a_0, ca_0, typeof(global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType), true)));
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            // These counters work with CheckReaderCount at the bottom of the loop. They detect a
            // pass that fails to advance the reader and stop the loop instead of letting it spin.
            int readerCount0 = base.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(this.Reader.LocalName) == (object)(this.id3_AuditTrailEntryType) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // EnsureArrayIndex grows the buffer when ca_0 reaches its length and keeps
                        // the earlier entries. The post-increment on the next line then stores at
                        // index ca_0 and counts the entry.
                        a_0 = ((global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType))));
                        // isNullable is false, so ReadNull is not consulted for entries. An
                        // entry's xsi:type is still checked against AuditTrailEntryType.
                        a_0[ca_0++] = this.Read3_AuditTrailEntryType(false, true);
                    }
                    else {
                        // Any other element, or any text between entries, goes to UnknownNode,
                        // which consumes it so the loop moves on.
                        this.UnknownNode((object)o, @":AuditTrailEntryType");
                    }
                }
                else {
                    this.UnknownNode((object)o, @":AuditTrailEntryType");
                }
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Trims the buffer to exactly ca_0 entries. For example, three children leave ca_0 = 3
            // and store a three-element array. Zero children again store null.
            o.AuditTrailEntryType = ((global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType[])(this.ShrinkArray(a_0, ca_0, typeof(global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType), true)));
            // Consumes the closing tag so the caller's reader sits after this element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one entry. Operation and AuditTrailText may appear in either order. A child
        /// missing from the XML leaves that member as the constructor set it.
        /// </summary>
        private global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType Read3_AuditTrailEntryType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((object)(xsiType.Name) == (object)(this.id3_AuditTrailEntryType)) && ((object)(xsiType.Namespace) == (object)(this.id2_Item)))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType o;
            o = new global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType();
            // paramsRead[0] marks Operation and paramsRead[1] marks AuditTrailText. Once a flag is
            // set, a repeated element of that name no longer matches and falls through to
            // UnknownNode, so the first occurrence wins.
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                // An empty entry element returns a new object with neither member assigned.
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = base.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)(this.id4_Operation) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        // The element text goes through Read1_OperationEnum, so an unrecognized
                        // value aborts the whole read with an exception.
                        o.Operation = this.Read1_OperationEnum(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] && ((object)(this.Reader.LocalName) == (object)(this.id5_AuditTrailText) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.AuditTrailText = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else {
                        this.UnknownNode((object)o, @":Operation, :AuditTrailText");
                    }
                }
                else {
                    this.UnknownNode((object)o, @":Operation, :AuditTrailText");
                }
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Matches the text exactly and case-sensitively. "Added" gives OperationEnum.Added, while
        /// "added" or " Added" with a space throws through CreateUnknownConstantException.
        /// </summary>
        private global::Calvetix.BELRARO.DataHelper.OperationEnum Read1_OperationEnum(string s) {
            switch (s) {
                case @"Added": return global::Calvetix.BELRARO.DataHelper.OperationEnum.Added;
                case @"Changed": return global::Calvetix.BELRARO.DataHelper.OperationEnum.Changed;
                case @"Deleted": return global::Calvetix.BELRARO.DataHelper.OperationEnum.Deleted;
                case @"Moved": return global::Calvetix.BELRARO.DataHelper.OperationEnum.Moved;
                default: throw this.CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.DataHelper.OperationEnum));
            }
        }
        
        /// <summary>
        /// Nothing is registered here; all reading goes through the methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// The base class calls this before reading. Each name is added to the reader's name table,
        /// and the returned instance is stored for the reference comparisons.
        /// </summary>
        protected override void InitIDs() {
            this.id3_AuditTrailEntryType = base.Reader.NameTable.Add(@"AuditTrailEntryType");
            this.id4_Operation = base.Reader.NameTable.Add(@"Operation");
            this.id1_ArrayOfAuditTrailEntryType = base.Reader.NameTable.Add(@"ArrayOfAuditTrailEntryType");
            this.id5_AuditTrailText = base.Reader.NameTable.Add(@"AuditTrailText");
            this.id2_Item = base.Reader.NameTable.Add(@"");
        }
    }

    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <remarks/>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            // The base XmlSerializer calls these factories to get a reader or writer for a
            // Deserialize or Serialize call.
            return new XmlSerializationReaderArrayOfAuditTrailEntryType();
        }
        /// <remarks/>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterArrayOfAuditTrailEntryType();
        }
    }

    /// <remarks/>
    public sealed class ArrayOfAuditTrailEntryTypeSerializer : XmlSerializer1 {
        
        /// <remarks/>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Returns true only when the reader, after skipping to content, is on an
            // ArrayOfAuditTrailEntryType start tag with no namespace.
            return xmlReader.IsStartElement(@"ArrayOfAuditTrailEntryType", @"");
        }

        /// <remarks/>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterArrayOfAuditTrailEntryType)writer).Write5_ArrayOfAuditTrailEntryType(objectToSerialize);
        }

        /// <remarks/>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            // The reader comes from CreateReader above, so this cast to the file's reader type
            // holds.
            return ((XmlSerializationReaderArrayOfAuditTrailEntryType)reader).Read5_ArrayOfAuditTrailEntryType();
        }
    }
    
    /// <remarks/>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// The getters below build these tables on first use and keep them for the life of this
        /// contract instance.
        /// </summary>
        private global::System.Collections.Hashtable readMethods = null;
        private global::System.Collections.Hashtable writeMethods = null;
        private global::System.Collections.Hashtable typedSerializers = null;

        /// <remarks/>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderArrayOfAuditTrailEntryType(); } }
        
        /// <remarks/>
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterArrayOfAuditTrailEntryType(); } }
        
        /// <remarks/>
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                if (readMethods == null) {
                    // The table is filled in a local first and stored only if the field is still
                    // null. A caller therefore never sees a half-filled table, and a table that is
                    // already stored is kept.
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The key is the type's full name followed by "::". The value is the name of
                    // the public read method for that type.
                    _tmp[@"Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType::"] = @"Read5_ArrayOfAuditTrailEntryType";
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
                    // Same key form, mapped to the name of the writer's public method.
                    _tmp[@"Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType::"] = @"Write5_ArrayOfAuditTrailEntryType";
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
                    // Maps the same key to a ready serializer instance for this type.
                    _tmp.Add(@"Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType::", new ArrayOfAuditTrailEntryTypeSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        
        /// <remarks/>
        public override System.Boolean CanSerialize(global::System.Type type) {
            // Only this exact type is supported, so even a derived type returns false.
            if (type == typeof(global::Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType)) return true;
            return false;
        }
        
        /// <remarks/>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            // Returns a new serializer on each call, or null for any other type.
            if (type == typeof(global::Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType)) return new ArrayOfAuditTrailEntryTypeSerializer();
            return null;
        }
    }
}

#pragma warning restore 1591
