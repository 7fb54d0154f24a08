/*
 * Hooks the ConfigDataB reader, writer and serializer classes into XmlSerializer's lookup of
 * pregenerated serializers. All three tables use the same type key, mapping it to a read method
 * name, a write method name and a ConfigDataBSerializer instance. CanSerialize and GetSerializer
 * accept only the ConfigDataB type. Each table is built on first access and kept in its field.
 */
namespace Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.ConfigDataB {
  using System.Xml.Serialization;
  using System.Collections;
  using Calvetix.BELRARO.CBM20A.Subcontroller;
  using Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.ConfigDataB;
  
  
  public class XmlSerializerContract : XmlSerializerImplementation {
    
    
    private Hashtable readMethods;
    
    private Hashtable writeMethods;

    private Hashtable typedSerializers;
    
    /// <summary>
    /// Each access creates a new reader, and nothing is cached.
    /// </summary>
    public override XmlSerializationReader Reader {
      get {
        return new XmlSerializationReaderConfigDataB();
      }
    }
    
    public override XmlSerializationWriter Writer {
      get {
        return new XmlSerializationWriterConfigDataB();
      }
    }
    
    public override Hashtable ReadMethods {
      get {
        if ((this.readMethods == null)) {
          Hashtable _tmp = new Hashtable();
          _tmp["Calvetix.BELRARO.CBM20A.Subcontroller.ConfigDataB::SubconBConfig:True:"] = "Read8_SubconBConfig";
          // Rechecks the field so that a table stored after the first check is kept and not
          // replaced.
          if ((this.readMethods == null)) {
            this.readMethods = _tmp;
          }
        }
        return this.readMethods;
      }
    }
    
    public override Hashtable WriteMethods {
      get {
        if ((this.writeMethods == null)) {
          Hashtable _tmp = new Hashtable();
          _tmp["Calvetix.BELRARO.CBM20A.Subcontroller.ConfigDataB::SubconBConfig:True:"] = "Write8_SubconBConfig";
          if ((this.writeMethods == null)) {
            this.writeMethods = _tmp;
          }
        }
        return this.writeMethods;
      }
    }

    public override Hashtable TypedSerializers {
			get {
				if ((this.typedSerializers == null)) {
					Hashtable _tmp = new Hashtable();
					// Add throws on a duplicate key, unlike the indexer used in the other tables;
					// a single entry cannot collide.
					_tmp.Add(@"Calvetix.BELRARO.CBM20A.Subcontroller.ConfigDataB::SubconBConfig:True:", new ConfigDataBSerializer());
					if ((this.typedSerializers == null)) {
						this.typedSerializers = _tmp;
					}
				}
				return this.typedSerializers;
			}
		}
    
    public override bool CanSerialize(System.Type type) {
      if ((type == typeof(ConfigDataB))) {
        return true;
      }
      return false;
    }
    
    public override XmlSerializer GetSerializer(System.Type type) {
      if ((type == typeof(ConfigDataB))) {
        return new ConfigDataBSerializer();
      }
      // Any other type gets null, in line with CanSerialize returning false.
      return null;
    }
  }
}
