/*
 * Connects the VPStrTbl class to XmlSerializer through its own reader and writer pair, in the same
 * arrangement as the ErrorList serializers. It lives in a separate namespace, so its
 * XmlSerializer1 and XmlSerializerContract do not clash with theirs. XmlSerializer1 creates a
 * fresh XmlSerializationReaderVPStrTbl or XmlSerializationWriterVPStrTbl per operation, and
 * VPStrTblSerializer routes calls to Read4_VPStrTbl and Write4_VPStrTbl. XmlSerializerContract
 * publishes those entry points and a serializer instance under one key string, which must be
 * identical in all three tables.
 */
namespace Calvetix.LCDriver.CbmNet.Serializers.VPStrTbl {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderVPStrTbl();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterVPStrTbl();
        }
    }

    /// <remarks/>
    public sealed class VPStrTblSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Only a VPStrTbl start element in the empty namespace is accepted; IsStartElement skips
        /// leading whitespace and comments before it checks.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"VPStrTbl", @"");
        }
        
        /// <summary>
        /// Casts the writer to the VPStrTbl writer type created by CreateWriter; a writer of
        /// another type throws InvalidCastException.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterVPStrTbl)(writer)).Write4_VPStrTbl(objectToSerialize);
        }
        
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderVPStrTbl)(reader)).Read4_VPStrTbl();
        }
    }

    /// <remarks/>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Built lazily by the properties below and then reused for the life of this contract
        /// instance.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;

        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderVPStrTbl();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterVPStrTbl();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    // The table is filled in a local and stored only if the field is still null,
                    // so a caller never sees a half-filled table; two racing callers may each
                    // build one, with identical contents.
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.CbmNet.VPStrTbl::"] = @"Read4_VPStrTbl";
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
                    _tmp[@"Calvetix.LCDriver.CbmNet.VPStrTbl::"] = @"Write4_VPStrTbl";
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
                    // Add is safe here because the key is inserted once into a brand-new table.
                    _tmp.Add(@"Calvetix.LCDriver.CbmNet.VPStrTbl::", new VPStrTblSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Matches the exact VPStrTbl type only; GetSerializer follows the same rule and returns
        /// null for everything else.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CbmNet.VPStrTbl))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CbmNet.VPStrTbl))) {
                return new VPStrTblSerializer();
            }
            return null;
        }
    }
}
