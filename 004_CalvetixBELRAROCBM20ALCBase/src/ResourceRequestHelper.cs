/*
 * Builds and converts ResourceRequest objects. The class derives from ResourceRequest, and its
 * AddProperty overloads grow the inherited PropertyTypes and PropertyValue arrays one entry at a
 * time, in step, so entry i of each describes the same property. GetObject copies those array
 * references into a plain ResourceRequest, which Serialize writes out through XmlUtil. The static
 * Deserialize goes the other way and gives null for text it cannot parse. ClearProperty resets
 * both arrays to null, which the next AddProperty treats as empty.
 */
using System.Collections.Generic;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    public class ResourceRequestHelper : ResourceRequest
    {
        /// <summary>
        /// Returns null both when XmlUtil.TryParse fails and when the parsed object is not a
        /// ResourceRequest.
        /// </summary>
        public static ResourceRequest Deserialize(string xmlRequest)
        {
            object args;
            if (XmlUtil.TryParse(xmlRequest, ResourceRequest.Serializer, out args))
            {
                return args as ResourceRequest;
            }
            return null;
        }

        public static string Serialize(ResourceRequest request)
        {
            return XmlUtil.GetSerializedString(typeof(ResourceRequest), request);
        }

        /// <summary>
        /// Serializes a plain ResourceRequest built by GetObject rather than this subclass
        /// instance, so the object handed to XmlUtil has exactly the type it is told to write.
        /// </summary>
        public string Serialize()
        {
            return Serialize(GetObject());
        }

        /// <summary>
        /// The new object shares this instance's array references. A later AddProperty swaps in new
        /// arrays here and leaves the shared ones unchanged, but a change to an element inside them
        /// shows in both objects.
        /// </summary>
        public ResourceRequest GetObject()
        {
            return new ResourceRequest
            {
                ResourceID = base.ResourceID,
                PropertyTypes = base.PropertyTypes,
                PropertyValue = base.PropertyValue
            };
        }

        /// <summary>
        /// Copies the current arrays into lists (null counts as empty), appends one type and one
        /// property, then stores fresh arrays. Example: AddProperty("a", 1) followed by
        /// AddProperty("b", true) leaves PropertyTypes = [PropertyInt, PropertyBool] and
        /// PropertyValue = [a=1, b=true]. Duplicate IDs are not checked and are simply added again.
        /// </summary>
        public void AddProperty(string id, int value)
        {
            List<EnumPropertyType> types;
            if (base.PropertyTypes != null)
            {
                types = new List<EnumPropertyType>(base.PropertyTypes);
            }
            else
            {
                types = new List<EnumPropertyType>();
            }

            List<PropertyBase> properties;
            if (base.PropertyValue != null)
            {
                properties = new List<PropertyBase>(base.PropertyValue);
            }
            else
            {
                properties = new List<PropertyBase>();
            }

            PropertyInt p = new PropertyInt();
            p.ID = id;
            p.Value = value;

            types.Add(EnumPropertyType.PropertyInt);
            properties.Add(p);

            // Both arrays are replaced together, so their lengths stay equal if they were equal
            // before the call.
            base.PropertyTypes = types.ToArray();
            base.PropertyValue = properties.ToArray();

        }

        /// <summary>
        /// Same steps as the int overload, recording EnumPropertyType.PropertyDouble with a
        /// PropertyDouble entry.
        /// </summary>
        public void AddProperty(string id, double value)
        {
            List<EnumPropertyType> types;
            if (base.PropertyTypes != null)
            {
                types = new List<EnumPropertyType>(base.PropertyTypes);
            }
            else
            {
                types = new List<EnumPropertyType>();
            }

            List<PropertyBase> properties;
            if (base.PropertyValue != null)
            {
                properties = new List<PropertyBase>(base.PropertyValue);
            }
            else
            {
                properties = new List<PropertyBase>();
            }

            PropertyDouble p = new PropertyDouble();
            p.ID = id;
            p.Value = value;

            types.Add(EnumPropertyType.PropertyDouble);
            properties.Add(p);

            base.PropertyTypes = types.ToArray();
            base.PropertyValue = properties.ToArray();
        }

        /// <summary>
        /// Same steps, with a PropertyString entry; a null value is stored as given.
        /// </summary>
        public void AddProperty(string id, string value)
        {
            List<EnumPropertyType> types;
            if (base.PropertyTypes != null)
            {
                types = new List<EnumPropertyType>(base.PropertyTypes);
            }
            else
            {
                types = new List<EnumPropertyType>();
            }

            List<PropertyBase> properties;
            if (base.PropertyValue != null)
            {
                properties = new List<PropertyBase>(base.PropertyValue);
            }
            else
            {
                properties = new List<PropertyBase>();
            }

            PropertyString p = new PropertyString();
            p.ID = id;
            p.Value = value;

            types.Add(EnumPropertyType.PropertyString);
            properties.Add(p);

            base.PropertyTypes = types.ToArray();
            base.PropertyValue = properties.ToArray();
        }

        /// <summary>
        /// Same steps, with a PropertyBool entry.
        /// </summary>
        public void AddProperty(string id, bool value)
        {
            List<EnumPropertyType> types;
            if (base.PropertyTypes != null)
            {
                types = new List<EnumPropertyType>(base.PropertyTypes);
            }
            else
            {
                types = new List<EnumPropertyType>();
            }

            List<PropertyBase> properties;
            if (base.PropertyValue != null)
            {
                properties = new List<PropertyBase>(base.PropertyValue);
            }
            else
            {
                properties = new List<PropertyBase>();
            }

            PropertyBool p = new PropertyBool();
            p.ID = id;
            p.Value = value;

            types.Add(EnumPropertyType.PropertyBool);
            properties.Add(p);

            base.PropertyTypes = types.ToArray();
            base.PropertyValue = properties.ToArray();
        }

        /// <summary>
        /// AddProperty starts from empty lists when it finds null, so the first add after a clear
        /// begins a new list of one.
        /// </summary>
        public void ClearProperty()
        {
            base.PropertyTypes = null;
            base.PropertyValue = null;
        }

    }
}
