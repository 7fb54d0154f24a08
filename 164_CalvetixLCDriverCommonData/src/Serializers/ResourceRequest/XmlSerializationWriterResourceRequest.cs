/*
 * Writes a ResourceRequest object as XML through the XmlSerializationWriter base class.
 * Write9_ResourceRequest starts the document and passes the object to Write8_ResourceRequest. That
 * method writes the ResourceID and then one element for each property. The element for each
 * property comes from the parallel PropertyTypes array, which selects one of the four leaf
 * writers, and each leaf writer emits an ID and a Value child. No state is shared across calls
 * besides the base writer's output stream.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CommonData.Serializers.ResourceRequest
{
    public class XmlSerializationWriterResourceRequest : XmlSerializationWriter
    {
        /// <summary>
        /// Top-level entry point. The object is cast to ResourceRequest before writing, so any
        /// other non-null type fails with an InvalidCastException.
        /// </summary>
        public void Write9_ResourceRequest(object o)
        {
            WriteStartDocument();
            // A null request still produces a document: a ResourceRequest element marked nil, not
            // an empty output.
            if (o == null)
            {
                WriteNullTagLiteral("ResourceRequest", "");
            }
            else
            {
                TopLevelElement();
                // isNullable has no effect here because o is known to be non-null. needType false
                // means only an exact ResourceRequest instance is accepted.
                Write8_ResourceRequest("ResourceRequest", "", (Calvetix.LCDriver.CommonData.ResourceRequest)o, isNullable: true, needType: false);
            }
        }

        /// <summary>
        /// Writes o as element n in namespace ns. A null o becomes a nil element when isNullable is
        /// set and is otherwise omitted. With needType false the runtime type must be exactly
        /// ResourceRequest, so a subclass throws. With needType true an xsi:type attribute is added
        /// instead.
        /// </summary>
        private void Write8_ResourceRequest(string n, string ns, Calvetix.LCDriver.CommonData.ResourceRequest o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Exact type comparison rather than an is-check, which keeps derived types from being
            // written under the base element name.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.ResourceRequest)))
            {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o);
            if (needType)
            {
                WriteXsiType("ResourceRequest", "");
            }
            // WriteElementString writes nothing for a null string, so a null ResourceID produces
            // no ResourceID element rather than an empty one.
            WriteElementString("ResourceID", "", o.ResourceID);
            // PropertyValue and PropertyTypes are parallel: PropertyTypes[i] decides the element
            // name used for PropertyValue[i]. When PropertyValue is null no property elements are
            // written, and PropertyTypes is never examined.
            PropertyBase[] propertyValue = o.PropertyValue;
            if (propertyValue != null)
            {
                EnumPropertyType[] propertyTypes = o.PropertyTypes;
                // PropertyTypes must be at least as long as PropertyValue, and any extra entries
                // are ignored. For example, 3 values and 2 types throws here after ResourceID has
                // already been written.
                if (propertyTypes == null || propertyTypes.Length < propertyValue.Length)
                {
                    throw CreateInvalidChoiceIdentifierValueException("Calvetix.LCDriver.CommonData.EnumPropertyType", "PropertyTypes");
                }
                for (int i = 0; i < propertyValue.Length; i++)
                {
                    PropertyBase propertyBase = propertyValue[i];
                    EnumPropertyType enumPropertyType = propertyTypes[i];
                    // A null entry is skipped whatever its enum says, because every branch,
                    // including the final one, requires a non-null item. A non-null item must be
                    // an instance of the class its enum names. For example, PropertyBool paired
                    // with a PropertyString object throws a mismatch exception.
                    if (enumPropertyType == EnumPropertyType.PropertyString && propertyBase != null)
                    {
                        if (propertyBase != null && !(propertyBase is PropertyString))
                        {
                            throw CreateMismatchChoiceException("Calvetix.LCDriver.CommonData.PropertyString", "PropertyTypes", "Calvetix.LCDriver.CommonData.EnumPropertyType.@PropertyString");
                        }
                        // The is-check above lets a subclass of PropertyString through, but
                        // Write6_PropertyString then rejects it, because needType is false and the
                        // type is not exact.
                        Write6_PropertyString("PropertyString", "", (PropertyString)propertyBase, isNullable: false, needType: false);
                    }
                    else if (enumPropertyType == EnumPropertyType.PropertyBool && propertyBase != null)
                    {
                        if (propertyBase != null && !(propertyBase is PropertyBool))
                        {
                            throw CreateMismatchChoiceException("Calvetix.LCDriver.CommonData.PropertyBool", "PropertyTypes", "Calvetix.LCDriver.CommonData.EnumPropertyType.@PropertyBool");
                        }
                        Write7_PropertyBool("PropertyBool", "", (PropertyBool)propertyBase, isNullable: false, needType: false);
                    }
                    else if (enumPropertyType == EnumPropertyType.PropertyInt && propertyBase != null)
                    {
                        if (propertyBase != null && !(propertyBase is PropertyInt))
                        {
                            throw CreateMismatchChoiceException("Calvetix.LCDriver.CommonData.PropertyInt", "PropertyTypes", "Calvetix.LCDriver.CommonData.EnumPropertyType.@PropertyInt");
                        }
                        Write4_PropertyInt("PropertyInt", "", (PropertyInt)propertyBase, isNullable: false, needType: false);
                    }
                    else if (enumPropertyType == EnumPropertyType.PropertyDouble && propertyBase != null)
                    {
                        if (propertyBase != null && !(propertyBase is PropertyDouble))
                        {
                            throw CreateMismatchChoiceException("Calvetix.LCDriver.CommonData.PropertyDouble", "PropertyTypes", "Calvetix.LCDriver.CommonData.EnumPropertyType.@PropertyDouble");
                        }
                        Write5_PropertyDouble("PropertyDouble", "", (PropertyDouble)propertyBase, isNullable: false, needType: false);
                    }
                    else if (propertyBase != null)
                    {
                        // Reached only for a non-null item whose enum value is none of the four
                        // handled cases.
                        throw CreateUnknownTypeException(propertyBase);
                    }
                }
            }
            // Closes the element opened at the start; property elements appear in array order
            // between ResourceID and this end tag.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a PropertyDouble with the same null and exact-type rules as the other leaf
        /// writers. XmlConvert formats Value in invariant XSD form, so 1.5 becomes "1.5" and
        /// PositiveInfinity becomes "INF".
        /// </summary>
        private void Write5_PropertyDouble(string n, string ns, PropertyDouble o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(PropertyDouble)))
            {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o);
            if (needType)
            {
                WriteXsiType("PropertyDouble", "");
            }
            WriteElementString("ID", "", o.ID);
            // The raw variant skips escaping, which is enough here because XmlConvert's numeric
            // text contains no markup characters.
            WriteElementStringRaw("Value", "", XmlConvert.ToString(o.Value));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a PropertyInt; XmlConvert renders -42 as "-42", independent of the current
        /// culture.
        /// </summary>
        private void Write4_PropertyInt(string n, string ns, PropertyInt o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(PropertyInt)))
            {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o);
            if (needType)
            {
                WriteXsiType("PropertyInt", "");
            }
            WriteElementString("ID", "", o.ID);
            WriteElementStringRaw("Value", "", XmlConvert.ToString(o.Value));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a PropertyBool; XmlConvert renders the value as lowercase "true" or "false".
        /// </summary>
        private void Write7_PropertyBool(string n, string ns, PropertyBool o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(PropertyBool)))
            {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o);
            if (needType)
            {
                WriteXsiType("PropertyBool", "");
            }
            WriteElementString("ID", "", o.ID);
            WriteElementStringRaw("Value", "", XmlConvert.ToString(o.Value));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a PropertyString. Unlike the numeric writers, Value goes through
        /// WriteElementString, so it is escaped, and a null Value omits the Value element.
        /// </summary>
        private void Write6_PropertyString(string n, string ns, PropertyString o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(PropertyString)))
            {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o);
            if (needType)
            {
                WriteXsiType("PropertyString", "");
            }
            WriteElementString("ID", "", o.ID);
            WriteElementString("Value", "", o.Value);
            WriteEndElement(o);
        }

        /// <summary>
        /// No callbacks are registered; the write methods above call one another directly.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }
}
