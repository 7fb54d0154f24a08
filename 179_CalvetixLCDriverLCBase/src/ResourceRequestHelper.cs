/*
 * Builds and reads ResourceRequest objects for the caller's side. Deserialize and Serialize
 * convert between XML text and a ResourceRequest through XmlUtil and the shared
 * ResourceRequest.Serializer. An instance of the helper is itself a ResourceRequest, so callers
 * add typed properties with the AddProperty overloads and then call Serialize to get the XML. Each
 * AddProperty call grows the parallel PropertyTypes and PropertyValue arrays by one, keeping a
 * type tag at the same index as its property. ClearProperty empties both arrays and leaves
 * ResourceID alone.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// ResourceRequsetについてIUへの引数のRequsetの作成とデシリアライズを行うクラスです
    /// </summary>
    public class ResourceRequestHelper : ResourceRequest
    {
        /// <summary>
        /// 文字列からResourceRequest構造体を生成します
        /// </summary>
        /// <param name="xmlRequest"></param>
        /// <returns></returns>
        public static ResourceRequest Deserialize(string xmlRequest)
        {
            // Returns null instead of throwing when XmlUtil.TryParse reports false, so callers
            // must check the result. A parsed object that is not a ResourceRequest also comes back
            // as null through the as cast.
            object request;
            if (XmlUtil.TryParse(xmlRequest, ResourceRequest.Serializer, out request))
            {
                return request as ResourceRequest;
            }

            return null;
        }

        public static string Serialize(ResourceRequest request)
        {
            return XmlUtil.GetSerializedString(ResourceRequest.Serializer, request);
        }


        /// <summary>
        /// Serializes a plain ResourceRequest copy rather than this helper, so the serializer built
        /// for ResourceRequest receives an object of exactly that type.
        /// </summary>
        public string Serialize()
        {
            return Serialize(this.GetObject());
        }

        /// <summary>
        /// The copy shares the helper's PropertyTypes and PropertyValue array instances. Later
        /// AddProperty or ClearProperty calls assign new arrays or null to the helper, so a copy
        /// taken earlier does not see those changes.
        /// </summary>
        public ResourceRequest GetObject()
        {
            ResourceRequest request = new ResourceRequest()
            {
                ResourceID = this.ResourceID,
                PropertyTypes = this.PropertyTypes,
                PropertyValue = this.PropertyValue
            };
            return request;
        }

        /// <summary>
        /// request引数に対して、IDValue形の値を追加します。
        /// </summary>
        /// <param name="id">ResourceRequestにおける PropertyのID。</param>
        /// <param name="value">ResourceRequestにおけるPropertyのValue</param>
        public void AddProperty(string id, int value)
        {
            // Existing arrays are copied into lists so that one element can be appended. A null
            // array counts as empty, so the first call on a fresh or cleared helper yields
            // one-element arrays.
            List<EnumPropertyType> propertyTypeList;
            if (this.PropertyTypes != null)
            {
                propertyTypeList = new List<EnumPropertyType>(this.PropertyTypes);
            }
            else
            {
                propertyTypeList = new List<EnumPropertyType>();
            }

            List<PropertyBase> propertyValueList;
            if (this.PropertyValue != null)
            {
                propertyValueList = new List<PropertyBase>(this.PropertyValue);
            }
            else
            {
                propertyValueList = new List<PropertyBase>();
            }

            PropertyInt newProperty = new PropertyInt();
            newProperty.ID = id;
            newProperty.Value = value;
            // The type tag must match the property subclass added on the next line, here PropertyInt
            // with PropertyInt.
            propertyTypeList.Add(EnumPropertyType.PropertyInt);
            propertyValueList.Add(newProperty);

            // Both arrays are replaced with new ones. For example, AddProperty("a", 1) followed by
            // AddProperty("b", true) gives PropertyTypes [PropertyInt, PropertyBool] and
            // PropertyValue [a=1, b=true]. IDs are not checked, so adding the same ID twice gives
            // two entries.
            this.PropertyTypes = propertyTypeList.ToArray();
            this.PropertyValue = propertyValueList.ToArray();
        }

        /// <summary>
        /// request引数に対して、IDValue形の値を追加します。
        /// </summary>
        /// <param name="id">ResourceRequestにおける PropertyのID。</param>
        /// <param name="value">ResourceRequestにおけるPropertyのValue</param>
        public void AddProperty(string id, double value)
        {
            // This follows the same steps as the int overload, appending a PropertyDouble and its
            // tag.
            List<EnumPropertyType> propertyTypeList;
            if (this.PropertyTypes != null)
            {
                propertyTypeList = new List<EnumPropertyType>(this.PropertyTypes);
            }
            else
            {
                propertyTypeList = new List<EnumPropertyType>();
            }

            List<PropertyBase> propertyValueList;
            if (this.PropertyValue != null)
            {
                propertyValueList = new List<PropertyBase>(this.PropertyValue);
            }
            else
            {
                propertyValueList = new List<PropertyBase>();
            }

            PropertyDouble newProperty = new PropertyDouble();
            newProperty.ID = id;
            newProperty.Value = value;
            // The PropertyDouble tag goes with PropertyDouble, so the index stays aligned with
            // PropertyValue.
            propertyTypeList.Add(EnumPropertyType.PropertyDouble);
            propertyValueList.Add(newProperty);

            this.PropertyTypes = propertyTypeList.ToArray();
            this.PropertyValue = propertyValueList.ToArray();

        }

        /// <summary>
        /// request引数に対して、IDValue形の値を追加します。
        /// </summary>
        /// <param name="id">ResourceRequestにおける PropertyのID。</param>
        /// <param name="value">ResourceRequestにおけるPropertyのValue</param>
        public void AddProperty(string id, string value)
        {
            // This follows the same steps as the int overload. The string value, including null,
            // is stored as given.
            List<EnumPropertyType> propertyTypeList;
            if (this.PropertyTypes != null)
            {
                propertyTypeList = new List<EnumPropertyType>(this.PropertyTypes);
            }
            else
            {
                propertyTypeList = new List<EnumPropertyType>();
            }

            List<PropertyBase> propertyValueList;
            if (this.PropertyValue != null)
            {
                propertyValueList = new List<PropertyBase>(this.PropertyValue);
            }
            else
            {
                propertyValueList = new List<PropertyBase>();
            }

            PropertyString newProperty = new PropertyString();
            newProperty.ID = id;
            newProperty.Value = value;
            // The PropertyString tag pairs with PropertyString.
            propertyTypeList.Add(EnumPropertyType.PropertyString);
            propertyValueList.Add(newProperty);

            this.PropertyTypes = propertyTypeList.ToArray();
            this.PropertyValue = propertyValueList.ToArray();
        }

        /// <summary>
        /// request引数に対して、IDValue形の値を追加します。
        /// </summary>
        /// <param name="id">ResourceRequestにおける PropertyのID。</param>
        /// <param name="value">ResourceRequestにおけるPropertyのValue</param>
        public void AddProperty(string id, bool value)
        {
            // This follows the same steps as the int overload, appending a PropertyBool and its
            // tag.
            List<EnumPropertyType> propertyTypeList;
            if (this.PropertyTypes != null)
            {
                propertyTypeList = new List<EnumPropertyType>(this.PropertyTypes);
            }
            else
            {
                propertyTypeList = new List<EnumPropertyType>();
            }

            List<PropertyBase> propertyValueList;
            if (this.PropertyValue != null)
            {
                propertyValueList = new List<PropertyBase>(this.PropertyValue);
            }
            else
            {
                propertyValueList = new List<PropertyBase>();
            }

            PropertyBool newProperty = new PropertyBool();
            newProperty.ID = id;
            newProperty.Value = value;
            // The PropertyBool tag goes with PropertyBool, so both arrays keep the same length.
            propertyTypeList.Add(EnumPropertyType.PropertyBool);
            propertyValueList.Add(newProperty);

            this.PropertyTypes = propertyTypeList.ToArray();
            this.PropertyValue = propertyValueList.ToArray();
        }

        /// <summary>
        /// 追加したリクエストをクリアします。
        /// </summary>
        public void ClearProperty()
        {
            // Setting both arrays to null, not to empty arrays, makes the next AddProperty start
            // from empty lists. ResourceID is not touched.
            this.PropertyTypes = null;
            this.PropertyValue = null;
        }

    }
}
