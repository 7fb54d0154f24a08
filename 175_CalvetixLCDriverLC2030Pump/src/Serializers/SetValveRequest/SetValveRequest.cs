/*
 * Converts SetValveRequest objects to and from XML whose unqualified root holds five string
 * children, one per member. Writing goes from Serialize to Write3 to Write2, and reading from
 * Deserialize to Read3 to Read2. Read2 looks up each child's local name in a fixed list of member
 * names and assigns the element text to the property with that name through reflection. The list
 * and the property names must therefore stay identical. XmlSerializerContract offers these classes
 * to the XmlSerializer infrastructure for this single type.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.SetValveRequest {
  using System.Xml.Serialization;
  using System;
  using System.Xml;
  using System.Collections;
  
  /// <summary>
  /// Turns a SetValveRequest into XML with unqualified MobilePhasePort and PortA-D_ValvePosition
  /// children under an unqualified SetValveRequest root.
  /// </summary>
  public class XmlSerializationWriterSetValveRequest : System.Xml.Serialization.XmlSerializationWriter {
    
    /// <summary>
    /// A null argument produces only an xsi:nil SetValveRequest root.
    /// </summary>
    public void Write3_SetValveRequest(object o) {
      this.WriteStartDocument();
      if ((o == null)) {
        this.WriteNullTagLiteral(@"SetValveRequest", @"");
        return;
      }
      this.TopLevelElement();
      // With needType false, no xsi:type attribute is written and the type must match exactly.
      this.Write2_SetValveRequest(@"SetValveRequest", @"", ((Calvetix.LCDriver.LC2030.Pump.SetValveRequest)(o)), true, false);
    }
    
    private void Write2_SetValveRequest(string n, string ns, Calvetix.LCDriver.LC2030.Pump.SetValveRequest o, bool isNullable, bool needType) {
      if ((o == null)) {
        if (isNullable) {
          this.WriteNullTagLiteral(n, ns);
        }
        return;
      }
      if ((needType == false)) {
        System.Type t = o.GetType();
        // A derived instance throws rather than being written as the base type.
        if ((t != typeof(Calvetix.LCDriver.LC2030.Pump.SetValveRequest))) {
          throw this.CreateUnknownTypeException(o);
        }
      }
      this.WriteStartElement(n, ns, ((object)(o)), false, null);
      if ((needType == true)) {
        this.WriteXsiType(@"SetValveRequest", @"");
      }
      // The mobile phase port and the four port valve positions, each as plain text.
      this.WriteElementString(@"MobilePhasePort", @"", ((string)(o.MobilePhasePort)));
      // WriteElementString escapes the text, so a value such as A<B is written as A&lt;B and reads
      // back unchanged.
      this.WriteElementString(@"PortA_ValvePosition", @"", ((string)(o.PortA_ValvePosition)));
      this.WriteElementString(@"PortB_ValvePosition", @"", ((string)(o.PortB_ValvePosition)));
      this.WriteElementString(@"PortC_ValvePosition", @"", ((string)(o.PortC_ValvePosition)));
      this.WriteElementString(@"PortD_ValvePosition", @"", ((string)(o.PortD_ValvePosition)));
      this.WriteEndElement(((object)(o)));
    }
    
    protected override void InitCallbacks() {
    }
  }
  
  public class XmlSerializationReaderSetValveRequest : System.Xml.Serialization.XmlSerializationReader {
    
    private string id1_SetValveRequest;
    
    private string id2_Item;
    
    private string id3_SelectedChannel;
    
    /// <summary>
    /// A root element with the wrong name or namespace throws. A non-element root goes to
    /// UnknownNode, and null is returned.
    /// </summary>
    public object Read3_SetValveRequest() {
      object o = null;
      this.Reader.MoveToContent();
      if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
        // Reference comparison relies on the atoms InitIDs placed in the reader's name table.
        if (((object)(this.Reader.LocalName) == (object)(this.id1_SetValveRequest) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
          o = this.Read2_SetValveRequest(true, true);
        }
        else {
          throw this.CreateUnknownNodeException();
        }
      }
      else {
        this.UnknownNode(null, @":SetValveRequest");
      }
      return ((object)(o));
    }
    
    private Calvetix.LCDriver.LC2030.Pump.SetValveRequest Read2_SetValveRequest(bool isNullable, bool checkType) {
      // Read3 passes checkType true, so any xsi:type attribute is read here.
      System.Xml.XmlQualifiedName xsiType = ((System.Xml.XmlQualifiedName)(checkType ? this.GetXsiType() : null));
      bool isNull = false;
      if (isNullable) {
        isNull = this.ReadNull();
      }
      // These checks compare strings by value. An xsi:type is accepted only when it names
      // SetValveRequest with no namespace, and a missing one passes.
      if (((checkType 
                  && ((xsiType == null) == false))
                  && (((xsiType.Name == this.id1_SetValveRequest) 
                  && (xsiType.Namespace == this.id2_Item)) == false))) {
        throw this.CreateUnknownTypeException(xsiType);
      }
      // ReadNull has already consumed an element marked xsi:nil="true".
      if ((isNull == true)) {
        return null;
      }
      Calvetix.LCDriver.LC2030.Pump.SetValveRequest o = new Calvetix.LCDriver.LC2030.Pump.SetValveRequest();
      // The position of each name is its paramsRead index. Each entry is also passed to
      // GetProperty, so it has to be a SetValveRequest property name spelled exactly the same.
      string[] names = { "MobilePhasePort", "PortA_ValvePosition", "PortB_ValvePosition", "PortC_ValvePosition", "PortD_ValvePosition" };
      bool[] paramsRead = new bool[names.Length];
      // Attributes other than namespace declarations carry no data and go to UnknownNode.
      while (this.Reader.MoveToNextAttribute()) {
        if (!this.IsXmlnsAttribute(this.Reader.Name)) {
          this.UnknownNode(((object)(o)));
        }
      }
      this.Reader.MoveToElement();
      // An empty element gives a request whose members keep their default value of null.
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
          // paramsRead keeps the first of each child. A repeated one is passed to UnknownNode
          // instead of overwriting it.
          int i = System.Array.IndexOf(names, this.Reader.LocalName);
          // Names match by value through IndexOf, while the namespace must be the empty atom. For
          // <PortB_ValvePosition>X</PortB_ValvePosition>, i is 2, and only that property is set to
          // "X". The same name in another namespace goes to UnknownNode.
          if (((i >= 0) && (paramsRead[i] == false) 
                      && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
            // ReadElementString returns the element's text and moves past its end tag. The null
            // argument marks the property as non-indexed.
            typeof(Calvetix.LCDriver.LC2030.Pump.SetValveRequest).GetProperty(names[i]).SetValue(o, this.Reader.ReadElementString(), null);
            paramsRead[i] = true;
          }
          else {
            // The string lists all five expected child names for the unknown-node report.
            this.UnknownNode(((object)(o)), @":MobilePhasePort, :PortA_ValvePosition, :PortB_ValvePosition, :PortC_ValvePosition, :PortD_ValvePosition");
          }
        }
        else {
          this.UnknownNode(((object)(o)), @":MobilePhasePort, :PortA_ValvePosition, :PortB_ValvePosition, :PortC_ValvePosition, :PortD_ValvePosition");
        }
        this.Reader.MoveToContent();
        // Throws if an iteration did not advance the reader, so the loop cannot spin in place.
        this.CheckReaderCount(ref whileIterations0, ref readerCount0);
      }
      this.ReadEndElement();
      return o;
    }
    
    protected override void InitCallbacks() {
    }
    
    /// <summary>
    /// Read3 and the namespace test inside the loop compare against the first two atoms by
    /// reference.
    /// </summary>
    protected override void InitIDs() {
      this.id1_SetValveRequest = this.Reader.NameTable.Add(@"SetValveRequest");
      this.id2_Item = this.Reader.NameTable.Add(@"");
      this.id3_SelectedChannel = this.Reader.NameTable.Add(@"SelectedChannel");
    }
  }
  
  public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
    
    protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
      return new XmlSerializationReaderSetValveRequest();
    }
    
    protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
      return new XmlSerializationWriterSetValveRequest();
    }
  }
  
  public sealed class SetValveRequestSerializer : XmlSerializer1 {
    
    public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
      // Checks only the root element's name and its empty namespace.
      return xmlReader.IsStartElement(@"SetValveRequest", @"");
    }
    
    protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
      ((XmlSerializationWriterSetValveRequest)(writer)).Write3_SetValveRequest(objectToSerialize);
    }
    
    protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
      return ((XmlSerializationReaderSetValveRequest)(reader)).Read3_SetValveRequest();
    }
  }
  
  /// <summary>
  /// Exposes the reader, writer and serializer above so the XmlSerializer infrastructure can handle
  /// SetValveRequest with them.
  /// </summary>
  public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
    
    private System.Collections.Hashtable readMethods;
    
    private System.Collections.Hashtable writeMethods;
    
    private System.Collections.Hashtable typedSerializers;
    
    /// <summary>
    /// Each access builds a new reader, and Writer does the same for writers.
    /// </summary>
    public override System.Xml.Serialization.XmlSerializationReader Reader {
      get {
        return new XmlSerializationReaderSetValveRequest();
      }
    }
    
    public override System.Xml.Serialization.XmlSerializationWriter Writer {
      get {
        return new XmlSerializationWriterSetValveRequest();
      }
    }
    
    /// <summary>
    /// Filled on first use into a temporary table, which is stored only while the field is still
    /// null. The key is the full type name plus "::" for the empty namespace.
    /// </summary>
    public override System.Collections.Hashtable ReadMethods {
      get {
        if ((this.readMethods == null)) {
          System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
          _tmp[@"Calvetix.LCDriver.LC2030.Pump.SetValveRequest::"] = @"Read3_SetValveRequest";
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
          _tmp[@"Calvetix.LCDriver.LC2030.Pump.SetValveRequest::"] = @"Write3_SetValveRequest";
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
          // One serializer instance is kept in the table and reused.
          _tmp.Add(@"Calvetix.LCDriver.LC2030.Pump.SetValveRequest::", new SetValveRequestSerializer());
          if ((this.typedSerializers == null)) {
            this.typedSerializers = _tmp;
          }
        }
        return this.typedSerializers;
      }
    }
    
    /// <summary>
    /// True only for exactly SetValveRequest, not for subclasses.
    /// </summary>
    public override System.Boolean CanSerialize(System.Type type) {
      if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetValveRequest))) {
        return true;
      }
      return false;
    }
    
    /// <summary>
    /// Returns a new serializer for the supported type, and null for any other.
    /// </summary>
    public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
      if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetValveRequest))) {
        return new SetValveRequestSerializer();
      }
      return null;
    }
  }
}
