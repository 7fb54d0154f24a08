/*
 * Converts SetMaximumPressureRequest objects to and from XML shaped as
 * <SetMaximumPressureRequest><MaximumPressureLimit>…</MaximumPressureLimit></SetMaximumPressureRequest>,
 * with both names unqualified. Writing runs from Serialize to Write3 to Write2. Reading runs from
 * Deserialize to Read3 to Read2, which matches element names by reference against atoms that
 * InitIDs adds to the reader's name table before reading. XmlSerializerContract exposes the same
 * reader, writer and serializer to the XmlSerializer infrastructure. It does so through lazily
 * built lookup tables keyed by the type's full name followed by "::".
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.SetMaximumPressureRequest {
  using System.Xml.Serialization;
  using System;
  using System.Xml;
  using System.Collections;
  
  public class XmlSerializationWriterSetMaximumPressureRequest : System.Xml.Serialization.XmlSerializationWriter {
    
    /// <summary>
    /// Writes the document start, then either an xsi:nil root for a null argument or the full
    /// element.
    /// </summary>
    public void Write3_SetMaximumPressureRequest(object o) {
      this.WriteStartDocument();
      if ((o == null)) {
        this.WriteNullTagLiteral(@"SetMaximumPressureRequest", @"");
        return;
      }
      this.TopLevelElement();
      // Called with isNullable true and needType false, so no xsi:type appears and the runtime
      // type must match exactly.
      this.Write2_SetMaximumPressureRequest(@"SetMaximumPressureRequest", @"", ((Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest)(o)), true, false);
    }
    
    private void Write2_SetMaximumPressureRequest(string n, string ns, Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest o, bool isNullable, bool needType) {
      if ((o == null)) {
        if (isNullable) {
          this.WriteNullTagLiteral(n, ns);
        }
        return;
      }
      if ((needType == false)) {
        System.Type t = o.GetType();
        // Rejects derived types, since only the single member of the base type would be written.
        if ((t != typeof(Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest))) {
          throw this.CreateUnknownTypeException(o);
        }
      }
      this.WriteStartElement(n, ns, ((object)(o)), false, null);
      if ((needType == true)) {
        this.WriteXsiType(@"SetMaximumPressureRequest", @"");
      }
      // A limit of 400 becomes the text 400 and 12.5 becomes 12.5 regardless of culture, because
      // XmlConvert formats invariantly.
      this.WriteElementStringRaw(@"MaximumPressureLimit", @"", System.Xml.XmlConvert.ToString(((double)(o.MaximumPressureLimit))));
      this.WriteEndElement(((object)(o)));
    }
    
    protected override void InitCallbacks() {
    }
  }
  
  public class XmlSerializationReaderSetMaximumPressureRequest : System.Xml.Serialization.XmlSerializationReader {
    
    private string id3_MaximumPressureLimit;
    
    private string id1_SetMaximumPressureRequest;
    
    private string id2_Item;
    
    /// <summary>
    /// A non-element at the root goes to UnknownNode and yields null. An element with a different
    /// name or namespace throws.
    /// </summary>
    public object Read3_SetMaximumPressureRequest() {
      object o = null;
      this.Reader.MoveToContent();
      if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
        if (((object)(this.Reader.LocalName) == (object)(this.id1_SetMaximumPressureRequest) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
          o = this.Read2_SetMaximumPressureRequest(true, true);
        }
        else {
          throw this.CreateUnknownNodeException();
        }
      }
      else {
        this.UnknownNode(null, @":SetMaximumPressureRequest");
      }
      return ((object)(o));
    }
    
    private Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest Read2_SetMaximumPressureRequest(bool isNullable, bool checkType) {
      // xsi:type is read only when checkType is true, and Read3 always passes true.
      System.Xml.XmlQualifiedName xsiType = ((System.Xml.XmlQualifiedName)(checkType ? this.GetXsiType() : null));
      bool isNull = false;
      if (isNullable) {
        isNull = this.ReadNull();
      }
      // Throws when an xsi:type is present but names anything other than SetMaximumPressureRequest
      // with no namespace.
      if (((checkType 
                  && ((xsiType == null) == false))
                  && ((((object)(xsiType.Name) == (object)(this.id1_SetMaximumPressureRequest)) 
                  && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) == false))) {
        throw this.CreateUnknownTypeException(xsiType);
      }
      // ReadNull has already consumed an xsi:nil="true" element, so no object is created.
      if ((isNull == true)) {
        return null;
      }
      Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest o = new Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest();
      bool[] paramsRead = new bool[1];
      // Non-namespace attributes carry no data here and are reported to UnknownNode.
      while (this.Reader.MoveToNextAttribute()) {
        if (!this.IsXmlnsAttribute(this.Reader.Name)) {
          this.UnknownNode(((object)(o)));
        }
      }
      this.Reader.MoveToElement();
      // An empty element returns a request whose limit keeps its default of 0.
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
          // paramsRead[0] makes the first MaximumPressureLimit win. A repeat, any other child or
          // stray text goes to UnknownNode.
          if (((paramsRead[0] == false) 
                      && (((object)(this.Reader.LocalName) == (object)(this.id3_MaximumPressureLimit) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)) == true))) {
            o.MaximumPressureLimit = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
            paramsRead[0] = true;
          }
          else {
            this.UnknownNode(((object)(o)), @":MaximumPressureLimit");
          }
        }
        else {
          this.UnknownNode(((object)(o)), @":MaximumPressureLimit");
        }
        this.Reader.MoveToContent();
        // Stops the loop with an error if an iteration leaves the reader where it was.
        this.CheckReaderCount(ref whileIterations0, ref readerCount0);
      }
      this.ReadEndElement();
      return o;
    }
    
    protected override void InitCallbacks() {
    }
    
    /// <summary>
    /// Must run before Read3 so that the id fields hold the atoms the reference comparisons rely
    /// on.
    /// </summary>
    protected override void InitIDs() {
      this.id3_MaximumPressureLimit = this.Reader.NameTable.Add(@"MaximumPressureLimit");
      this.id1_SetMaximumPressureRequest = this.Reader.NameTable.Add(@"SetMaximumPressureRequest");
      this.id2_Item = this.Reader.NameTable.Add(@"");
    }
  }
  
  public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
    
    protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
      return new XmlSerializationReaderSetMaximumPressureRequest();
    }
    
    protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
      return new XmlSerializationWriterSetMaximumPressureRequest();
    }
  }
  
  public sealed class SetMaximumPressureRequestSerializer : XmlSerializer1 {
    
    public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
      // Tests only the root element's name and its empty namespace.
      return xmlReader.IsStartElement(@"SetMaximumPressureRequest", @"");
    }
    
    protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
      ((XmlSerializationWriterSetMaximumPressureRequest)(writer)).Write3_SetMaximumPressureRequest(objectToSerialize);
    }
    
    protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
      return ((XmlSerializationReaderSetMaximumPressureRequest)(reader)).Read3_SetMaximumPressureRequest();
    }
  }
  
  /// <summary>
  /// Maps SetMaximumPressureRequest to the serializer classes above, so the XmlSerializer
  /// infrastructure can use them for this one type.
  /// </summary>
  public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
    
    private System.Collections.Hashtable readMethods;
    
    private System.Collections.Hashtable writeMethods;
    
    private System.Collections.Hashtable typedSerializers;
    
    /// <summary>
    /// Each access returns a new reader, and the Writer property does the same for writers.
    /// </summary>
    public override System.Xml.Serialization.XmlSerializationReader Reader {
      get {
        return new XmlSerializationReaderSetMaximumPressureRequest();
      }
    }
    
    public override System.Xml.Serialization.XmlSerializationWriter Writer {
      get {
        return new XmlSerializationWriterSetMaximumPressureRequest();
      }
    }
    
    /// <summary>
    /// Built on first use: a temporary table is filled, then stored only if the field is still
    /// null. The key is the type's full name plus "::" for the empty namespace, and the value is
    /// the name of the reading method.
    /// </summary>
    public override System.Collections.Hashtable ReadMethods {
      get {
        if ((this.readMethods == null)) {
          System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
          _tmp[@"Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest::"] = @"Read3_SetMaximumPressureRequest";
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
          // Uses the same key as ReadMethods, mapped to the name of the writing method.
          _tmp[@"Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest::"] = @"Write3_SetMaximumPressureRequest";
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
          // Holds one serializer instance, created together with the table.
          _tmp.Add(@"Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest::", new SetMaximumPressureRequestSerializer());
          if ((this.typedSerializers == null)) {
            this.typedSerializers = _tmp;
          }
        }
        return this.typedSerializers;
      }
    }
    
    /// <summary>
    /// True only for exactly SetMaximumPressureRequest. Derived types return false.
    /// </summary>
    public override System.Boolean CanSerialize(System.Type type) {
      if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest))) {
        return true;
      }
      return false;
    }
    
    /// <summary>
    /// Returns a new serializer on each call, and null for every other type.
    /// </summary>
    public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
      if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetMaximumPressureRequest))) {
        return new SetMaximumPressureRequestSerializer();
      }
      return null;
    }
  }
}
