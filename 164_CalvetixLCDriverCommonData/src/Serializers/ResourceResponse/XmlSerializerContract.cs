/*
 * Describes ResourceResponse serialization to XmlSerializer. The contract maps the
 * ResourceResponse type key to the names of the top-level read and write methods and to a typed
 * serializer. It supplies new reader and writer instances for each request. Only the exact
 * ResourceResponse type is accepted.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CommonData.Serializers.ResourceResponse
{
    public class XmlSerializerContract : XmlSerializerImplementation
    {
        /// <summary>
        /// These three tables are built on first access and then reused for later calls.
        /// </summary>
        private Hashtable readMethods;

        private Hashtable writeMethods;

        private Hashtable typedSerializers;

        /// <summary>
        /// Each access returns a new reader, so no parsing state is carried between uses.
        /// </summary>
        public override XmlSerializationReader Reader => new XmlSerializationReaderResourceResponse();

        public override XmlSerializationWriter Writer => new XmlSerializationWriterResourceResponse();

        public override Hashtable ReadMethods
        {
            get
            {
                if (readMethods == null)
                {
                    Hashtable hashtable = new Hashtable();
                    // The key is the full type name followed by "::", and the value names the
                    // top-level reader method.
                    hashtable["Calvetix.LCDriver.CommonData.ResourceResponse::"] = "Read10_ResourceResponse";
                    if (readMethods == null)
                    {
                        readMethods = hashtable;
                    }
                }
                return readMethods;
            }
        }

        public override Hashtable WriteMethods
        {
            get
            {
                if (writeMethods == null)
                {
                    Hashtable hashtable = new Hashtable();
                    hashtable["Calvetix.LCDriver.CommonData.ResourceResponse::"] = "Write10_ResourceResponse";
                    if (writeMethods == null)
                    {
                        writeMethods = hashtable;
                    }
                }
                return writeMethods;
            }
        }

        public override Hashtable TypedSerializers
        {
            get
            {
                if (typedSerializers == null)
                {
                    Hashtable hashtable = new Hashtable();
                    // This table holds a single serializer instance, which is shared by every
                    // caller that reads it.
                    hashtable.Add("Calvetix.LCDriver.CommonData.ResourceResponse::", new ResourceResponseSerializer());
                    if (typedSerializers == null)
                    {
                        typedSerializers = hashtable;
                    }
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// This is an exact type comparison, so a subclass of ResourceResponse returns false.
        /// </summary>
        public override bool CanSerialize(Type type)
        {
            if (type == typeof(Calvetix.LCDriver.CommonData.ResourceResponse))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a new ResourceResponseSerializer on each call for the supported type, and null
        /// for any other type.
        /// </summary>
        public override XmlSerializer GetSerializer(Type type)
        {
            if (type == typeof(Calvetix.LCDriver.CommonData.ResourceResponse))
            {
                return new ResourceResponseSerializer();
            }
            return null;
        }
    }
}
