/*
 * Builds a ResourceRequest from XML. Read9_ResourceRequest checks the root, and
 * Read8_ResourceRequest walks its children, growing two parallel arrays of property objects and
 * their kinds. ReadProperty reads the ID and Value of each property element, and SkipAttributes
 * reports stray attributes at both levels. A wrong root or xsi:type, or a Value that cannot be
 * parsed, throws; other unexpected nodes go to UnknownNode.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CommonData.Serializers.ResourceRequest
{
    /// <summary>
    /// Reads back what XmlSerializationWriterResourceRequest writes: an unqualified
    /// ResourceRequest root with ResourceID and any number of PropertyInt, PropertyDouble,
    /// PropertyString and PropertyBool elements. Each property element also adds its kind to
    /// PropertyTypes, so PropertyTypes[i] tags PropertyValue[i].
    /// </summary>
    public class XmlSerializationReaderResourceRequest : XmlSerializationReader
    {
        /// <summary>
        /// Used both as the root element name and as the only accepted xsi:type name.
        /// </summary>
        private const string ROOT = "ResourceRequest";

        /// <summary>
        /// Element names of the property kinds, indexed by their EnumPropertyType value.
        /// </summary>
        private static readonly string[] PROPERTY_NAMES = { "PropertyInt", "PropertyDouble", "PropertyString", "PropertyBool" };

        public object Read9_ResourceRequest()
        {
            object obj = null;
            Reader.MoveToContent();
            if (Reader.NodeType == XmlNodeType.Element)
            {
                if (Reader.LocalName == ROOT && Reader.NamespaceURI == "")
                {
                    obj = Read8_ResourceRequest(isNullable: true, checkType: true);
                }
                else
                {
                    // A root with another name or namespace throws. With no element at all,
                    // UnknownNode is called below and null is returned.
                    throw CreateUnknownNodeException();
                }
            }
            else
            {
                UnknownNode(null, ":ResourceRequest");
            }
            return obj;
        }

        private Calvetix.LCDriver.CommonData.ResourceRequest Read8_ResourceRequest(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = isNullable && ReadNull();
            // The xsi:type test runs before the nil check, so a wrong type throws even for
            // xsi:nil.
            if (xsiType != null && (xsiType.Name != ROOT || xsiType.Namespace != ""))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            Calvetix.LCDriver.CommonData.ResourceRequest request = new Calvetix.LCDriver.CommonData.ResourceRequest();
            // values and types grow with the same count, so each index pairs a property with its
            // kind.
            PropertyBase[] values = null;
            EnumPropertyType[] types = null;
            int count = 0;
            bool idRead = false;
            SkipAttributes(request);
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
            }
            else
            {
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int whileIterations = 0;
                int readerCount = ReaderCount;
                while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
                {
                    // IndexOf gives the kind number, or -1 for any other name. It is computed for
                    // every node but used only after the element and namespace test.
                    int kind = System.Array.IndexOf(PROPERTY_NAMES, Reader.LocalName);
                    if (Reader.NodeType != XmlNodeType.Element || Reader.NamespaceURI != "")
                    {
                        UnknownNode(request, ":ResourceID, :PropertyInt, :PropertyDouble, :PropertyString, :PropertyBool");
                    }
                    else if (!idRead && Reader.LocalName == "ResourceID")
                    {
                        request.ResourceID = Reader.ReadElementString();
                        idRead = true;
                    }
                    else if (kind >= 0)
                    {
                        EnumPropertyType type = (EnumPropertyType)kind;
                        // EnsureArrayIndex grows each array as needed. For example,
                        // <PropertyDouble/> followed by <PropertyInt/> gives a PropertyDouble and
                        // a PropertyInt, with types {PropertyDouble, PropertyInt} and a count of
                        // 2.
                        values = (PropertyBase[])EnsureArrayIndex(values, count, typeof(PropertyBase));
                        types = (EnumPropertyType[])EnsureArrayIndex(types, count, typeof(EnumPropertyType));
                        values[count] = ReadProperty(type);
                        types[count++] = type;
                    }
                    else
                    {
                        UnknownNode(request, ":ResourceID, :PropertyInt, :PropertyDouble, :PropertyString, :PropertyBool");
                    }
                    Reader.MoveToContent();
                    CheckReaderCount(ref whileIterations, ref readerCount);
                }
                ReadEndElement();
            }
            // With isNullable true, ShrinkArray returns null when no property was read, so
            // PropertyValue and PropertyTypes are then null rather than empty. Otherwise both
            // arrays are trimmed to count.
            request.PropertyValue = (PropertyBase[])ShrinkArray(values, count, typeof(PropertyBase), isNullable: true);
            request.PropertyTypes = (EnumPropertyType[])ShrinkArray(types, count, typeof(EnumPropertyType), isNullable: true);
            return request;
        }

        /// <summary>
        /// Reads one property element of the given kind: ID and Value, each at most once. Values
        /// go through XmlConvert, so they are culture-invariant as the writer wrote them.
        /// </summary>
        private PropertyBase ReadProperty(EnumPropertyType type)
        {
            XmlQualifiedName xsiType = GetXsiType();
            // The xsi:type must match the kind that the element name chose, so <PropertyInt
            // xsi:type="PropertyDouble"> throws.
            if (xsiType != null && (xsiType.Name != type.ToString() || xsiType.Namespace != ""))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            PropertyBase property;
            switch (type)
            {
                case EnumPropertyType.PropertyInt: property = new PropertyInt(); break;
                case EnumPropertyType.PropertyDouble: property = new PropertyDouble(); break;
                case EnumPropertyType.PropertyString: property = new PropertyString(); break;
                // Kind 3 lands here, since IndexOf yields only 0 to 3 for the names that reach
                // this method.
                default: property = new PropertyBool(); break;
            }
            SkipAttributes(property);
            // An empty property element keeps its constructor defaults for ID and Value.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return property;
            }
            bool idRead = false;
            bool valueRead = false;
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
            {
                // ID and Value are each taken once; a repeat, or any other node, goes to
                // UnknownNode.
                if (Reader.NodeType == XmlNodeType.Element && Reader.NamespaceURI == "" && !idRead && Reader.LocalName == "ID")
                {
                    property.ID = Reader.ReadElementString();
                    idRead = true;
                }
                else if (Reader.NodeType == XmlNodeType.Element && Reader.NamespaceURI == "" && !valueRead && Reader.LocalName == "Value")
                {
                    string text = Reader.ReadElementString();
                    // A string Value is kept as read. The other kinds go through XmlConvert and
                    // throw FormatException on bad text, such as "1.5" for PropertyInt.
                    switch (type)
                    {
                        case EnumPropertyType.PropertyInt: ((PropertyInt)property).Value = XmlConvert.ToInt32(text); break;
                        case EnumPropertyType.PropertyDouble: ((PropertyDouble)property).Value = XmlConvert.ToDouble(text); break;
                        case EnumPropertyType.PropertyString: ((PropertyString)property).Value = text; break;
                        default: ((PropertyBool)property).Value = XmlConvert.ToBoolean(text); break;
                    }
                    valueRead = true;
                }
                else
                {
                    UnknownNode(property, ":ID, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return property;
        }

        /// <summary>
        /// Reports every attribute except xmlns declarations, then moves back to the element. This
        /// makes the following IsEmptyElement and ReadStartElement act on the element itself.
        /// </summary>
        private void SkipAttributes(object o)
        {
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(o);
                }
            }
            Reader.MoveToElement();
        }

        /// <summary>
        /// The base class requires both overrides; they stay empty because names are compared as
        /// plain strings here.
        /// </summary>
        protected override void InitCallbacks()
        {
        }

        protected override void InitIDs()
        {
        }
    }
}
