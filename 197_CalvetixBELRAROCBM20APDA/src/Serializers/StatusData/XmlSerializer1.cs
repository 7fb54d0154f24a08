/*
 * Provides XmlSerializer types for the PDA StatusData class, which is read and written through
 * XmlSerializationReaderStatusData and XmlSerializationWriterStatusData. StatusDataSerializer
 * accepts only a PDAStatus root element in the empty namespace and delegates to the PDAStatus read
 * and write methods. XmlSerializerContract maps the StatusData type key to those method names and
 * to a StatusDataSerializer, so a serializer can be obtained for StatusData alone.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Security.Permissions;

namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.StatusData {
  public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
    /// <summary>
    /// Each serialize or deserialize call gets a new reader or writer instance.
    /// </summary>
    protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
      return new XmlSerializationReaderStatusData();
    }
    protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
      return new XmlSerializationWriterStatusData();
    }
  }
  
  public sealed class StatusDataSerializer : XmlSerializer1 {
    
    public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
      // Checks only the root element's name and its empty namespace.
      return xmlReader.IsStartElement(@"PDAStatus", @"");
    }
    
    protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
      ((XmlSerializationWriterStatusData)writer).Write19_PDAStatus(objectToSerialize);
    }
    
    protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
      return ((XmlSerializationReaderStatusData)reader).Read19_PDAStatus();
    }
  }
  
  public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
    public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderStatusData(); } }
    
    public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterStatusData(); } }
    
    private System.Collections.Hashtable readMethods = null;
    
    public override System.Collections.Hashtable ReadMethods {
      get {
        if (readMethods == null) {
          // The table is built in a local variable and stored only if the field is still null, so
          // the field never holds a partly filled table.
          System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
          _tmp[@"Calvetix.BELRARO.CBM20A.PDA.StatusData::PDAStatus:True:"] = @"Read19_PDAStatus";
          if (readMethods == null) readMethods = _tmp;
        }
        return readMethods;
      }
    }
    
    private System.Collections.Hashtable writeMethods = null;
    
    public override System.Collections.Hashtable WriteMethods {
      get {
        if (writeMethods == null) {
          System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
          _tmp[@"Calvetix.BELRARO.CBM20A.PDA.StatusData::PDAStatus:True:"] = @"Write19_PDAStatus";
          if (writeMethods == null) writeMethods = _tmp;
        }
        return writeMethods;
      }
    }
    
    private System.Collections.Hashtable typedSerializers = null;
    
    public override System.Collections.Hashtable TypedSerializers {
      get {
        if (typedSerializers == null) {
          System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
          // Uses the same key string as ReadMethods and WriteMethods, so all three tables describe
          // the one StatusData mapping.
          _tmp.Add(@"Calvetix.BELRARO.CBM20A.PDA.StatusData::PDAStatus:True:", new StatusDataSerializer());
          if (typedSerializers == null) typedSerializers = _tmp;
        }
        return typedSerializers;
      }
    }
    
    public override System.Boolean CanSerialize(System.Type type) {
      // Only the exact StatusData type is supported; derived types return false.
      if (type == typeof(global::Calvetix.BELRARO.CBM20A.PDA.StatusData)) return true;
      return false;
    }
    
    public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
      // A new StatusDataSerializer is returned on each call, and any other type gets null.
      if (type == typeof(global::Calvetix.BELRARO.CBM20A.PDA.StatusData)) return new StatusDataSerializer();
      return null;
    }
  }
}
