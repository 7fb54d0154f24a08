/*
 * Reads and writes PackageDefinitionType objects as XML whose root element is PackageDefinition
 * with no namespace. XmlSerializer1 supplies the matching reader and writer.
 * PackageDefinitionTypeSerializer casts them and hands work to their Read14/Write14 methods.
 * XmlSerializerContract lets XmlSerializer find this serializer by type through three lazily built
 * tables that share one key. Warning 1591 on missing XML doc comments is turned off for the file
 * and restored at its end.
 */
#pragma warning disable 1591

namespace Calvetix.ChromeleonLCDriver.Infrastructure.Serializers.PackageDefinitionType
{
    using System;
    using System.Collections;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Every derived serializer gets a new PackageDefinitionType reader or writer on each
    /// CreateReader/CreateWriter call.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderPackageDefinitionType();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterPackageDefinitionType();
        }
    }

    public sealed class PackageDefinitionTypeSerializer : XmlSerializer1 {
        /// <summary>
        /// IsStartElement first skips whitespace, comments and declarations, then matches name and
        /// namespace exactly, so a root like PackageDefinition with xmlns set to any non-empty
        /// value gives false.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"PackageDefinition", @"");
        }

        /// <summary>
        /// The cast depends on CreateWriter having supplied the writer; a writer of another type
        /// throws InvalidCastException.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterPackageDefinitionType)writer).Write14_PackageDefinition(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderPackageDefinitionType)reader).Read14_PackageDefinition();
        }
    }

    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        private System.Collections.Hashtable readMethods = null;

        /// <summary>
        /// Each access creates a new reader, so callers never share reader state.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderPackageDefinitionType(); } }
        
        private System.Collections.Hashtable writeMethods = null;
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterPackageDefinitionType(); } }
        
        private System.Collections.Hashtable typedSerializers = null;
        
        public override global::System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local and only assigned to the field when complete, so
                // the field never holds a partly filled table.
                if (this.readMethods == null) {
                    global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
                    // The same key string is used in WriteMethods and TypedSerializers, which
                    // keeps the three tables aligned for one type.
                    _tmp[@"Calvetix.LCMimic.Framework.PackageDefinitionType::PackageDefinition:True:"] = @"Read14_PackageDefinition";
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
                    _tmp[@"Calvetix.LCMimic.Framework.PackageDefinitionType::PackageDefinition:True:"] = @"Write14_PackageDefinition";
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
                    // Add would throw on a duplicate key, but the table is new and gets a single
                    // entry.
                    _tmp.Add(@"Calvetix.LCMimic.Framework.PackageDefinitionType::PackageDefinition:True:", new PackageDefinitionTypeSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Only an exact type match counts; a type derived from PackageDefinitionType gives false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.ChromeleonLCDriver.Infrastructure.PackageDefinitionType))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each call returns a new serializer; any other type gives null instead of an exception.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.ChromeleonLCDriver.Infrastructure.PackageDefinitionType))) {
                return new PackageDefinitionTypeSerializer();
            }
            return null;
        }
    }
}

#pragma warning restore 1591
