/*
 * Converts SetFlowRequest objects to and from XML shaped as
 * <SetFlowRequest><FlowValue>…</FlowValue></SetFlowRequest>, with no namespace on either element.
 * SetFlowRequestSerializer is the entry point. The base XmlSerializer obtains a writer or a reader
 * through XmlSerializer1, then calls Write3 or Read3, which hand the element body to Write2 or
 * Read2. The reader compares names by reference against strings that InitIDs adds to the reader's
 * name table, so InitIDs must run before any Read call.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.SetFlowRequest {
  using System.Xml.Serialization;
  using System;
  using System.Xml;
  
  public class XmlSerializationWriterSetFlowRequest : System.Xml.Serialization.XmlSerializationWriter {
    
    /// <summary>
    /// A null argument becomes a self-closing SetFlowRequest element marked xsi:nil rather than an
    /// empty document.
    /// </summary>
    public void Write3_SetFlowRequest(object o) {
      this.WriteStartDocument();
      if ((o == null)) {
        this.WriteNullTagLiteral(@"SetFlowRequest", @"");
        return;
      }
      this.TopLevelElement();
      // With isNullable true and needType false, no xsi:type attribute is written and the object
      // must be exactly a SetFlowRequest.
      this.Write2_SetFlowRequest(@"SetFlowRequest", @"", ((Calvetix.LCDriver.LC2030.Pump.SetFlowRequest)(o)), true, false);
    }
    
    private void Write2_SetFlowRequest(string n, string ns, Calvetix.LCDriver.LC2030.Pump.SetFlowRequest o, bool isNullable, bool needType) {
      if ((o == null)) {
        if (isNullable) {
          this.WriteNullTagLiteral(n, ns);
        }
        return;
      }
      // When needType is false, a derived instance is rejected here instead of being written as
      // the base type.
      if ((needType == false)) {
        System.Type t = o.GetType();
        if ((t != typeof(Calvetix.LCDriver.LC2030.Pump.SetFlowRequest))) {
          throw this.CreateUnknownTypeException(o);
        }
      }
      this.WriteStartElement(n, ns, ((object)(o)), false, null);
      if ((needType == true)) {
        this.WriteXsiType(@"SetFlowRequest", @"");
      }
      // XmlConvert formats invariantly, so a FlowValue of 2.5 is written as 2.5 on every culture.
      // Numeric text needs no escaping, which is why the raw write is used.
      this.WriteElementStringRaw(@"FlowValue", @"", System.Xml.XmlConvert.ToString(((double)(o.FlowValue))));
      this.WriteEndElement(((object)(o)));
    }
    
    protected override void InitCallbacks() {
    }
  }
  
  public class XmlSerializationReaderSetFlowRequest : System.Xml.Serialization.XmlSerializationReader {
    
    private string id1_SetFlowRequest;
    
    private string id2_Item;
    
    private string id3_FlowValue;
    
    /// <summary>
    /// Returns null when the content at the root is not an element. A root element with any other
    /// name or namespace throws.
    /// </summary>
    public object Read3_SetFlowRequest() {
      object o = null;
      this.Reader.MoveToContent();
      if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
        // Reference equality works because the reader's LocalName and NamespaceURI come from the
        // same name table that InitIDs filled.
        if (((object)(this.Reader.LocalName) == (object)(this.id1_SetFlowRequest) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
          o = this.Read2_SetFlowRequest(true, true);
        }
        else {
          throw this.CreateUnknownNodeException();
        }
      }
      else {
        this.UnknownNode(null, @":SetFlowRequest");
      }
      return ((object)(o));
    }
    
    private Calvetix.LCDriver.LC2030.Pump.SetFlowRequest Read2_SetFlowRequest(bool isNullable, bool checkType) {
      System.Xml.XmlQualifiedName xsiType = ((System.Xml.XmlQualifiedName)(checkType ? this.GetXsiType() : null));
      bool isNull = false;
      if (isNullable) {
        // ReadNull consumes an element marked xsi:nil="true", and the method then returns null.
        isNull = this.ReadNull();
      }
      // An xsi:type attribute is accepted only when it names SetFlowRequest in the empty
      // namespace. A missing xsi:type passes.
      if (((checkType 
                  && ((xsiType == null) == false))
                  && ((((object)(xsiType.Name) == (object)(this.id1_SetFlowRequest)) 
                  && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) == false))) {
        throw this.CreateUnknownTypeException(xsiType);
      }
      if ((isNull == true)) {
        return null;
      }
      Calvetix.LCDriver.LC2030.Pump.SetFlowRequest o = new Calvetix.LCDriver.LC2030.Pump.SetFlowRequest();
      bool[] paramsRead = new bool[1];
      // Attributes other than namespace declarations are sent to UnknownNode, because no attribute
      // maps to a member.
      while (this.Reader.MoveToNextAttribute()) {
        if (!this.IsXmlnsAttribute(this.Reader.Name)) {
          this.UnknownNode(((object)(o)));
        }
      }
      this.Reader.MoveToElement();
      // An empty element yields a request whose FlowValue stays at 0.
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
          // Only the first FlowValue child is taken. For
          // <FlowValue>1</FlowValue><FlowValue>3</FlowValue> the value is 1, and the second goes
          // to UnknownNode, as do other children and stray text.
          if (((paramsRead[0] == false) 
                      && (((object)(this.Reader.LocalName) == (object)(this.id3_FlowValue) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)) == true))) {
            o.FlowValue = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
            paramsRead[0] = true;
          }
          else {
            this.UnknownNode(((object)(o)), @":FlowValue");
          }
        }
        else {
          this.UnknownNode(((object)(o)), @":FlowValue");
        }
        this.Reader.MoveToContent();
        // Guards the loop against an iteration that does not advance the reader.
        this.CheckReaderCount(ref whileIterations0, ref readerCount0);
      }
      this.ReadEndElement();
      return o;
    }
    
    protected override void InitCallbacks() {
    }
    
    /// <summary>
    /// Atomizes the three names. The empty string is the atom that matches "no namespace".
    /// </summary>
    protected override void InitIDs() {
      this.id1_SetFlowRequest = this.Reader.NameTable.Add(@"SetFlowRequest");
      this.id2_Item = this.Reader.NameTable.Add(@"");
      this.id3_FlowValue = this.Reader.NameTable.Add(@"FlowValue");
    }
  }
  
  public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
    
    protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
      return new XmlSerializationReaderSetFlowRequest();
    }
    
    protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
      return new XmlSerializationWriterSetFlowRequest();
    }
  }
  
  public sealed class SetFlowRequestSerializer : XmlSerializer1 {
    
    public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
      // Checks only the start element's name and its empty namespace, not the content.
      return xmlReader.IsStartElement(@"SetFlowRequest", @"");
    }
    
    protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
      ((XmlSerializationWriterSetFlowRequest)(writer)).Write3_SetFlowRequest(objectToSerialize);
    }
    
    protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
      return ((XmlSerializationReaderSetFlowRequest)(reader)).Read3_SetFlowRequest();
    }
  }
}
