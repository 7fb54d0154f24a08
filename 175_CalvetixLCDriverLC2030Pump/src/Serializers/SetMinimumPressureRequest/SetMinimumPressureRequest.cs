/*
 * Converts SetMinimumPressureRequest objects to and from XML whose unqualified root holds a single
 * unqualified MinimumPressureLimit element with the number as text. Serialize passes the object to
 * Write3, which writes the document start and delegates the element to Write2. Deserialize calls
 * Read3, which validates the root before Read2 builds the object. Name checks in the reader
 * compare references to atoms that InitIDs stores, so the reader must be initialized before
 * reading. XmlSerializerContract hands these classes and a method-name table to the XmlSerializer
 * infrastructure.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.SetMinimumPressureRequest {
  using System.Xml.Serialization;
  using System;
  using System.Xml;
  using System.Collections;
  
  public class XmlSerializationWriterSetMinimumPressureRequest : System.Xml.Serialization.XmlSerializationWriter {
    
    /// <summary>
    /// For null, only an xsi:nil SetMinimumPressureRequest element is produced.
    /// </summary>
    public void Write3_SetMinimumPressureRequest(object o) {
      this.WriteStartDocument();
      if ((o == null)) {
        this.WriteNullTagLiteral(@"SetMinimumPressureRequest", @"");
        return;
      }
      this.TopLevelElement();
      // Passing needType false means no xsi:type attribute is written and an exact type check
      // follows.
      this.Write2_SetMinimumPressureRequest(@"SetMinimumPressureRequest", @"", ((Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest)(o)), true, false);
    }
    
    private void Write2_SetMinimumPressureRequest(string n, string ns, Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest o, bool isNullable, bool needType) {
      if ((o == null)) {
        if (isNullable) {
          this.WriteNullTagLiteral(n, ns);
        }
        return;
      }
      // An instance of a derived class throws instead of losing its extra data.
      if ((needType == false)) {
        System.Type t = o.GetType();
        if ((t != typeof(Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest))) {
          throw this.CreateUnknownTypeException(o);
        }
      }
      this.WriteStartElement(n, ns, ((object)(o)), false, null);
      if ((needType == true)) {
        this.WriteXsiType(@"SetMinimumPressureRequest", @"");
      }
      // XmlConvert gives culture-independent text, for example 0.5 rather than 0,5. Numbers
      // contain no characters that need escaping, so the raw write is used.
      this.WriteElementStringRaw(@"MinimumPressureLimit", @"", System.Xml.XmlConvert.ToString(((double)(o.MinimumPressureLimit))));
      this.WriteEndElement(((object)(o)));
    }
    
    protected override void InitCallbacks() {
    }
  }
  
  public class XmlSerializationReaderSetMinimumPressureRequest : System.Xml.Serialization.XmlSerializationReader {
    
    private string id1_SetMinimumPressureRequest;
    
    private string id2_Item;
    
    private string id3_MinimumPressureLimit;
    
    /// <summary>
    /// Throws on a root element with the wrong name or namespace. Anything other than an element is
    /// passed to UnknownNode, and null is returned.
    /// </summary>
    public object Read3_SetMinimumPressureRequest() {
      object o = null;
      this.Reader.MoveToContent();
      if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
        // The reader's names are atoms from the name table that InitIDs filled, so reference
        // comparison is enough.
        if (((object)(this.Reader.LocalName) == (object)(this.id1_SetMinimumPressureRequest) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
          o = this.Read2_SetMinimumPressureRequest(true, true);
        }
        else {
          throw this.CreateUnknownNodeException();
        }
      }
      else {
        this.UnknownNode(null, @":SetMinimumPressureRequest");
      }
      return ((object)(o));
    }
    
    private Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest Read2_SetMinimumPressureRequest(bool isNullable, bool checkType) {
      // Read3 passes checkType true, so any xsi:type on the root is fetched here.
      System.Xml.XmlQualifiedName xsiType = ((System.Xml.XmlQualifiedName)(checkType ? this.GetXsiType() : null));
      bool isNull = false;
      if (isNullable) {
        isNull = this.ReadNull();
      }
      // Only a missing xsi:type, or one naming SetMinimumPressureRequest with no namespace, is
      // accepted.
      if (((checkType 
                  && ((xsiType == null) == false))
                  && ((((object)(xsiType.Name) == (object)(this.id1_SetMinimumPressureRequest)) 
                  && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) == false))) {
        throw this.CreateUnknownTypeException(xsiType);
      }
      // The element carried xsi:nil="true", and ReadNull has already read past it.
      if ((isNull == true)) {
        return null;
      }
      Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest o = new Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest();
      bool[] paramsRead = new bool[1];
      // Namespace declarations are skipped, and every other attribute is reported to UnknownNode.
      while (this.Reader.MoveToNextAttribute()) {
        if (!this.IsXmlnsAttribute(this.Reader.Name)) {
          this.UnknownNode(((object)(o)));
        }
      }
      this.Reader.MoveToElement();
      // <SetMinimumPressureRequest/> gives a request with MinimumPressureLimit 0.
      if (this.Reader.IsEmptyElement) {
        this.Reader.Skip();
        return o;
      }
      this.Reader.ReadStartElement();
      this.Reader.MoveToContent();
      int whileIterations0 = 0;
      int readerCount0 = this.ReaderCount;
      while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                  && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
          // Once paramsRead[0] is set, a second MinimumPressureLimit is treated like any
          // unexpected child and sent to UnknownNode.
          if (((paramsRead[0] == false) 
                      && (((object)(this.Reader.LocalName) == (object)(this.id3_MinimumPressureLimit) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)) == true))) {
            // Invariant parsing: the text 0.5 gives 0.5, and INF gives positive infinity.
            o.MinimumPressureLimit = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
            paramsRead[0] = true;
          }
          else {
            this.UnknownNode(((object)(o)), @":MinimumPressureLimit");
          }
        }
        else {
          this.UnknownNode(((object)(o)), @":MinimumPressureLimit");
        }
        this.Reader.MoveToContent();
        // Raises an error if the loop body fails to move the reader forward.
        this.CheckReaderCount(ref whileIterations0, ref readerCount0);
      }
      this.ReadEndElement();
      return o;
    }
    
    protected override void InitCallbacks() {
    }
    
    /// <summary>
    /// The empty-string atom stands for the empty namespace in every comparison above.
    /// </summary>
    protected override void InitIDs() {
      this.id1_SetMinimumPressureRequest = this.Reader.NameTable.Add(@"SetMinimumPressureRequest");
      this.id2_Item = this.Reader.NameTable.Add(@"");
      this.id3_MinimumPressureLimit = this.Reader.NameTable.Add(@"MinimumPressureLimit");
    }
  }
  
  public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
    
    protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
      return new XmlSerializationReaderSetMinimumPressureRequest();
    }
    
    protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
      return new XmlSerializationWriterSetMinimumPressureRequest();
    }
  }
  
  public sealed class SetMinimumPressureRequestSerializer : XmlSerializer1 {
    
    public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
      // Decides only from the root's name and namespace; it does not validate the body.
      return xmlReader.IsStartElement(@"SetMinimumPressureRequest", @"");
    }
    
    protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
      ((XmlSerializationWriterSetMinimumPressureRequest)(writer)).Write3_SetMinimumPressureRequest(objectToSerialize);
    }
    
    protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
      return ((XmlSerializationReaderSetMinimumPressureRequest)(reader)).Read3_SetMinimumPressureRequest();
    }
  }
  
  /// <summary>
  /// Lets the XmlSerializer infrastructure obtain readers, writers and serializers for
  /// SetMinimumPressureRequest from these classes.
  /// </summary>
  public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
    
    private System.Collections.Hashtable readMethods;
    
    private System.Collections.Hashtable writeMethods;
    
    private System.Collections.Hashtable typedSerializers;
    
    /// <summary>
    /// A fresh reader per access, and likewise a fresh writer from Writer.
    /// </summary>
    public override System.Xml.Serialization.XmlSerializationReader Reader {
      get {
        return new XmlSerializationReaderSetMinimumPressureRequest();
      }
    }
    
    public override System.Xml.Serialization.XmlSerializationWriter Writer {
      get {
        return new XmlSerializationWriterSetMinimumPressureRequest();
      }
    }
    
    /// <summary>
    /// Lazily built. The temporary table is assigned only if the field is still null, and the key
    /// is the full type name followed by "::", meaning no namespace.
    /// </summary>
    public override System.Collections.Hashtable ReadMethods {
      get {
        if ((this.readMethods == null)) {
          System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
          _tmp[@"Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest::"] = @"Read3_SetMinimumPressureRequest";
          if ((this.readMethods == null)) {
            this.readMethods = _tmp;
          }
        }
        return this.readMethods;
      }
    }
    
    public override System.Collections.Hashtable WriteMethods {
      get {
        if ((this.writeMethods == null)) {
          System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
          // Maps the same key to the writer's top-level method name.
          _tmp[@"Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest::"] = @"Write3_SetMinimumPressureRequest";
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
          // A single SetMinimumPressureRequestSerializer is stored and reused for the lifetime of
          // the table.
          _tmp.Add(@"Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest::", new SetMinimumPressureRequestSerializer());
          if ((this.typedSerializers == null)) {
            this.typedSerializers = _tmp;
          }
        }
        return this.typedSerializers;
      }
    }
    
    /// <summary>
    /// Only the exact type counts. Subclasses are not serializable through this contract.
    /// </summary>
    public override System.Boolean CanSerialize(System.Type type) {
      if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest))) {
        return true;
      }
      return false;
    }
    
    /// <summary>
    /// A new serializer for the one supported type, and null otherwise.
    /// </summary>
    public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
      if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetMinimumPressureRequest))) {
        return new SetMinimumPressureRequestSerializer();
      }
      return null;
    }
  }
}
