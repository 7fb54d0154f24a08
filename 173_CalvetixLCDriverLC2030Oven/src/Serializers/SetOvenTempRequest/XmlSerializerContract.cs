/*
 * Describes SetOvenTempRequest XML handling to XmlSerializer. It gives the reader and writer
 * classes, their entry method names and a serializer instance, all keyed by the type's full name
 * with "::" appended, and exact-type checks for CanSerialize and GetSerializer.
 */
namespace Calvetix.LCDriver.LC2030.Oven.Serializers.SetOvenTempRequest {
    using System.Xml.Serialization;
    
    
    #pragma warning disable 1591

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {

#region Implementation of abstract methods

        /// <summary>
        /// A new reader or writer is created on every get, so no parsing or writing state carries
        /// over between callers.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderSetOvenTempRequest(); } }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterSetOvenTempRequest(); } }

        System.Collections.Hashtable readMethods = null;
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // Each table is filled in a local and stored only while the field is still null,
                // then reused on later gets.
                if (readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest::"] = @"Read3_SetOvenTempRequest";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        System.Collections.Hashtable writeMethods = null;
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest::"] = @"Write3_SetOvenTempRequest";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        System.Collections.Hashtable typedSerializers = null;
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The cached table keeps this one serializer instance for every lookup, while
                    // GetSerializer below creates a new one per call.
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest::", new SetOvenTempRequestSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Only the exact SetOvenTempRequest type is accepted; a subclass returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest)) return true;
            return false;
        }

        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            // Any type other than SetOvenTempRequest yields null, so callers must check the result
            // before using it.
            if (type == typeof(global::Calvetix.LCDriver.LC2030.Oven.SetOvenTempRequest)) return new SetOvenTempRequestSerializer();
            return null;
        }

#endregion
    }
    #pragma warning restore 1591
}
