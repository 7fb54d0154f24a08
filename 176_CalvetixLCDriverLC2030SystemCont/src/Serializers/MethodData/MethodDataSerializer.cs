/*
 * Adapts a plain XmlSerializer for MethodData to the XmlSerializer subclass shape. CreateWriter
 * and CreateReader return small nested classes. Serialize and Deserialize cast back to those
 * classes and call their single method, which forwards to the shared static _inner serializer
 * using the base class's underlying XmlWriter or XmlReader.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Serializer for the CombinedSysconMethod root only; MethodData is written and read as its
    /// XML attributes define it (time program commands by their XmlInclude).
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer {
        
        /// <summary>
        /// Built once for the type and shared by every MethodDataSerializer instance and both
        /// nested classes, so the cost of constructing an XmlSerializer is paid only on first use.
        /// </summary>
        private static readonly XmlSerializer _inner = new XmlSerializer(typeof(global::Calvetix.LCDriver.LC2030.SystemController.MethodData));
        
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            // Only the element name and the empty namespace are checked. IsStartElement moves to
            // content first, so leading whitespace or comments before the root do not cause a
            // false result.
            return xmlReader.IsStartElement(@"CombinedSysconMethod", @"");
        }
        
        protected override XmlSerializationWriter CreateWriter() {
            return new Writer();
        }
        
        /// <summary>
        /// The cast holds because CreateWriter always supplies this writer type.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((Writer)(writer)).Write209_CombinedSysconMethod(objectToSerialize);
        }
        
        protected override XmlSerializationReader CreateReader() {
            return new Reader();
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((Reader)(reader)).Read209_CombinedSysconMethod();
        }   
        
        private sealed class Writer : XmlSerializationWriter {
            internal void Write209_CombinedSysconMethod(object o) {
                _inner.Serialize(base.Writer, o);
            }
            
            protected override void InitCallbacks() {
            }
        }
        
        private sealed class Reader : XmlSerializationReader {
            internal object Read209_CombinedSysconMethod() {
                return _inner.Deserialize(base.Reader);
            }
            
            protected override void InitCallbacks() {
            }
            
            protected override void InitIDs() {
            }
        }
    }
}
