#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.SetFlowRequest {
    /// <summary>
    /// <para>Provides the pregenerated serialization support for the SetFlowRequest type.</para>
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// <para>Gets the serialization reader.</para>
        /// </summary>
        /// <returns> 
        ///   <para>An <see cref="XmlSerializationReader"/> that represents the serialization reader.</para>
        /// </returns>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                // Each access returns a fresh reader, so no parse state is shared between calls.
                return new XmlSerializationReaderSetFlowRequest();
            }
        }
        
        /// <summary>
        /// <para>Gets the serialization writer.</para>
        /// </summary>
        /// <returns> 
        ///   <para>An <see cref="XmlSerializationWriter"/> that represents the serialization writer.</para>
        /// </returns>
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterSetFlowRequest();
            }
        }
        
        /// <summary>
        /// <para>Gets a table of deserialization methods.</para>
        /// </summary>
        /// <returns> 
        ///   <para>A <see cref="Hashtable"/> that represents the table of deserialization methods.</para>
        /// </returns>
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is built in a local and assigned only if the field is still null, so a
                // caller never sees a half-filled table; two threads may each build one, and
                // either result serves.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key is the full type name followed by "::"; the value must match the
                    // name of the public read method on the reader class exactly.
                    _tmp["Calvetix.LCDriver.LC2030.Pump.SetFlowRequest::"] = "Read3_SetFlowRequest";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// <para>Gets a table of serialization methods.</para>
        /// </summary>
        /// <returns> 
        ///   <para>A <see cref="Hashtable"/> that represents the table of serialization methods.</para>
        /// </returns>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The value must match the public write method name on the writer class;
                    // renaming that method without this entry breaks the lookup.
                    _tmp["Calvetix.LCDriver.LC2030.Pump.SetFlowRequest::"] = "Write3_SetFlowRequest";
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
                    // Add throws on a duplicate key, so each type may appear only once in this
                    // table.
                    _tmp.Add("Calvetix.LCDriver.LC2030.Pump.SetFlowRequest::", new SetFlowRequestSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// <para>Determines whether the specified object can be serialized.</para>
        /// </summary>
        /// <returns> 
        ///   <para>Returns <see langword="true"/> if this instance of the <see cref="XmlSerializer" /> can serialize the specified <see cref="Type" />; otherwise, <see langword="false"/>.</para>
        /// </returns>
        public override bool CanSerialize(System.Type type) {
            // Only the exact type matches; a subclass of SetFlowRequest is not accepted here.
            if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetFlowRequest))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// <para>Returns a serializer for the specified <see cref="Type" />.</para>
        /// </summary>
        /// <param name="type"> 
        ///   <para>The <see cref="Type" /> of object to serialize or deserialize.</para>
        /// </param>
        /// <returns> 
        ///   <para>An <see cref="XmlSerializer" /> for the specified <see cref="Type" />.</para>
        /// </returns>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.LC2030.Pump.SetFlowRequest))) {
                return new SetFlowRequestSerializer();
            }
            // A null return tells the caller this contract has no serializer for the type.
            return null;
        }
    }
}

#pragma warning restore 1591
