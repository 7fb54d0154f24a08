/*
 * Reads and writes StatusData objects as XML whose root element is SysconStatus in the empty
 * namespace. XmlSerializer1 supplies the StatusData reader and writer. StatusDataSerializer casts
 * them back to those types to call the SysconStatus read and write methods, so the reader, writer
 * and serializer must stay paired. XmlSerializerContract exposes the same reader, writer and
 * serializer through lookup tables that share one type key and are built on first access.
 */
namespace Calvetix.LCDriver.CBM20A.SystemController.Serializers.StatusData
{
    using System;
    using System.Collections;
    using System.Xml;
    using System.Xml.Serialization;
    public abstract class XmlSerializer1 : XmlSerializer
    {
        protected override XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderStatusData();
        }

        protected override XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterStatusData();
        }
    }

    public sealed class StatusDataSerializer : XmlSerializer1
    {
        public override bool CanDeserialize(XmlReader xmlReader)
        {
            // Only the name and namespace of the first content element are checked, after
            // IsStartElement skips whitespace and similar nodes; nothing inside SysconStatus is
            // validated here.
            return xmlReader.IsStartElement(@"SysconStatus", @"");
        }

        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterStatusData)writer).Write22_SysconStatus(objectToSerialize);
        }

        protected override object Deserialize(XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderStatusData)reader).Read22_SysconStatus();
        }
    }

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
    {
        /// <summary>
        /// Each table stays null until its property is first read.
        /// </summary>
        private Hashtable readMethods = null;
        private Hashtable writeMethods = null;
        private Hashtable typedSerializers = null;

        public override XmlSerializationReader Reader
        {
            get
            {
                return new XmlSerializationReaderStatusData();
            }
        }

        public override XmlSerializationWriter Writer
        {
            get
            {
                return new XmlSerializationWriterStatusData();
            }
        }

        public override Hashtable ReadMethods
        {
            get
            {
                if (this.readMethods == null)
                {
                    // The local table is filled before it is assigned, so the field is only ever
                    // null or a complete table, never a half-filled one.
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // This key is repeated in all three tables and links the StatusData type to
                    // the reader method name.
                    _tmp["Calvetix.LCDriver.CBM20A.SystemController.StatusData::SysconStatus:True:"] = @"Read22_SysconStatus";
                    if (this.readMethods == null)
                    {
                        this.readMethods = _tmp;
                    }
                }

                return this.readMethods;
            }
        }

        public override Hashtable WriteMethods
        {
            get
            {
                if (this.writeMethods == null)
                {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.CBM20A.SystemController.StatusData::SysconStatus:True:"] = @"Write22_SysconStatus";
                    if (this.writeMethods == null)
                    {
                        this.writeMethods = _tmp;
                    }
                }

                return this.writeMethods;
            }
        }

        public override Hashtable TypedSerializers
        {
            get
            {
                if (this.typedSerializers == null)
                {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // Add, unlike the indexer, throws on a duplicate key, which cannot arise with
                    // one entry in a fresh table.
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.SystemController.StatusData::SysconStatus:True:", new StatusDataSerializer());
                    if (this.typedSerializers == null)
                    {
                        this.typedSerializers = _tmp;
                    }
                }

                return this.typedSerializers;
            }
        }

        public override bool CanSerialize(global::System.Type type)
        {
            // The comparison is exact equality, so a type derived from StatusData returns false.
            if (type == typeof(global::Calvetix.LCDriver.CBM20A.SystemController.StatusData))
            {
                return true;
            }

            return false;
        }

        public override XmlSerializer GetSerializer(global::System.Type type)
        {
            if (type == typeof(global::Calvetix.LCDriver.CBM20A.SystemController.StatusData))
            {
                return new StatusDataSerializer();
            }

            // Other types get null rather than an exception, so callers must check the result or
            // call CanSerialize first.
            return null;
        }
    }
}
