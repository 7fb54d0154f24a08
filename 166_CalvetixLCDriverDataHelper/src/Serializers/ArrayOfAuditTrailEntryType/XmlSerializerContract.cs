/*
 * Tells XmlSerializer how to read and write ArrayOfAuditTrailEntryType through dedicated reader,
 * writer and serializer classes. Each lookup table maps the same type key string to a read method
 * name, a write method name or a serializer instance; each table is built on first access and then
 * cached in a field. CanSerialize and GetSerializer accept only that exact type.
 */
namespace Calvetix.LCDriver.DataHelper.Serializers.ArrayOfAuditTrailEntryType
{
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// XML serializer contract for ArrayOfAuditTrailEntryType.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
    {
        /// <remarks/>
        private global::System.Collections.Hashtable readMethods;
        
        /// <remarks/>
        private global::System.Collections.Hashtable writeMethods;
        
        /// <remarks/>
        private global::System.Collections.Hashtable typedSerializers;
        
        /// <remarks/>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader
        {
            get
            {
                // A new reader is returned on every access; no instance is shared.
                return new XmlSerializationReaderArrayOfAuditTrailEntryType();
            }
        }
        
        /// <remarks/>
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer
        {
            get
            {
                return new XmlSerializationWriterArrayOfAuditTrailEntryType();
            }
        }
        
        /// <remarks/>
        public override global::System.Collections.Hashtable ReadMethods
        {
            get
            {
                if ((this.readMethods == null))
                {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The key is the type's full name with a "::" suffix; the value is the name of
                    // the reader method for it.
                    _tmp["Calvetix.LCDriver.DataHelper.ArrayOfAuditTrailEntryType::"] = "Read5_ArrayOfAuditTrailEntryType";
                    // Checked again before storing, so a table already stored is kept rather than
                    // replaced.
                    if ((this.readMethods == null))
                    {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <remarks/>
        public override global::System.Collections.Hashtable WriteMethods
        {
            get
            {
                if ((this.writeMethods == null))
                {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.DataHelper.ArrayOfAuditTrailEntryType::"] = "Write5_ArrayOfAuditTrailEntryType";
                    if ((this.writeMethods == null))
                    {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        /// <remarks/>
        public override global::System.Collections.Hashtable TypedSerializers
        {
            get
            {
                if ((this.typedSerializers == null))
                {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Unlike the name tables, this one holds a serializer instance, created once
                    // and reused while the table is cached.
                    _tmp.Add("Calvetix.LCDriver.DataHelper.ArrayOfAuditTrailEntryType::", new ArrayOfAuditTrailEntryTypeSerializer());
                    if ((this.typedSerializers == null))
                    {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }

        public override bool CanSerialize(Type type)
        {
            // Types are compared exactly, so derived types are not accepted.
            if ((type == typeof(Calvetix.LCDriver.DataHelper.ArrayOfAuditTrailEntryType)))
            {
                return true;
            }
            return false;
        }

        public override XmlSerializer GetSerializer(Type type)
        {
            if ((type == typeof(Calvetix.LCDriver.DataHelper.ArrayOfAuditTrailEntryType)))
            {
                return new ArrayOfAuditTrailEntryTypeSerializer();
            }
            // Any other type gives null rather than an exception.
            return null;
        }
    }
}
