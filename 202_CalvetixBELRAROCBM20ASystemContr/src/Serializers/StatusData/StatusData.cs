/*
 * Lets XmlSerializer read and write StatusData through dedicated reader and writer classes.
 * XmlSerializer1 creates an XmlSerializationReaderStatusData or XmlSerializationWriterStatusData.
 * StatusDataSerializer casts the reader or writer it receives back to that type and calls
 * Read20_SysconStatus or Write20_SysconStatus. XmlSerializerContract exposes the same pairing as
 * three lookup tables, built on first access and keyed by one type string. It also hands out a new
 * StatusDataSerializer, but only for the exact StatusData type.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.StatusData
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using Calvetix.BELRARO.DataHelper;
    using Calvetix.BELRARO.CBM20A.SystemController;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

    /// <summary>
    /// This class is used to serialize the StatusData class into XML through an XmlSerializer instance.
    /// </summary>
    /// <seealso cref="Calvetix.BELRARO.CBM20A.SystemController.Serializers.StatusData.StatusDataSerializer"/> 
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        /// <summary>
        /// Each call returns a new reader, and Deserialize below casts to this exact type, so the
        /// two must change together.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderStatusData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterStatusData();
        }
    }

    /// <summary>
    /// This class is used by the StatusData class into XML through an XmlSerializer instance.
    /// </summary>
    /// <seealso cref="Calvetix.BELRARO.CBM20A.SystemController.Serializers.StatusData.StatusDataSerializer"/> 
    public sealed class StatusDataSerializer : XmlSerializer1 
    {
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            // Accepts only a SysconStatus start element in the empty namespace, the same root name
            // StatusData declares with XmlRoot; any other root returns false.
            return xmlReader.IsStartElement(@"SysconStatus", @"");
        }
        /// <summary>
        /// The writer comes from CreateWriter, so the cast to XmlSerializationWriterStatusData
        /// holds; objectToSerialize is passed on as a plain Object.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterStatusData)writer).Write20_SysconStatus(objectToSerialize);
        }
        /// <summary>
        /// Returns the object built by Read20_SysconStatus; the cast holds because CreateReader
        /// supplies a reader of that type.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderStatusData)reader).Read20_SysconStatus();
        }
    }

    /// <summary>
    /// Lets XmlSerializer look up the StatusData serializer: the three tables share one key string
    /// and map it to a read method name, a write method name and a serializer instance.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
    {
        
        /// <summary>
        /// Stays null until ReadMethods is first read; writeMethods and typedSerializers follow the
        /// same lazy pattern.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;

        private System.Collections.Hashtable writeMethods = null;

        private System.Collections.Hashtable typedSerializers = null;

        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderStatusData();
            }
        }
        
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterStatusData();
            }
        }
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // Fills the table in a local and stores it only if the field is still null, so the
                // field never holds a half-filled table and an already stored one is kept.
                if ((this.readMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.SystemController.StatusData::SysconStatus:True:"] = "Read20_SysconStatus";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp["Calvetix.BELRARO.CBM20A.SystemController.StatusData::SysconStatus:True:"] = "Write20_SysconStatus";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override global::System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Add cannot meet a duplicate here because _tmp is new and holds just this one
                    // key.
                    _tmp.Add("Calvetix.BELRARO.CBM20A.SystemController.StatusData::SysconStatus:True:", new StatusDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Uses an exact type comparison, so a subclass of StatusData gets false here and null from
        /// GetSerializer.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.SystemController.StatusData))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.SystemController.StatusData))) {
                // Creates a new serializer on every call, unlike StatusData.Serializer, which
                // reuses one static instance.
                return new StatusDataSerializer();
            }
            return null;
        }
    }
}
#pragma warning restore 1591
