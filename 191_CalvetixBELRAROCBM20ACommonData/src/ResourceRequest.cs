using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.ResourceRequest;

namespace Calvetix.BELRARO.CBM20A.CommonData
{

    /// <summary>
    /// ResourceRequest ( Serializable Data + setting information )
    /// </summary>
    [Serializable]
    public class ResourceRequest : ISerializableData
    {
        /// <summary>
        /// Serializer
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        #region プロパティ static

        /// <summary>
        /// Serializerを取得する
        /// </summary>
        public static XmlSerializer Serializer
        {
            // The same serializer instance is returned every time and is shared by all callers.
            get { return _xmlSerializer; }
        }

        #endregion プロパティ

        #region コンストラクタ static

        /// <summary>
        /// Serializerを作成する
        /// </summary>
        static ResourceRequest()
        {
            // The static constructor builds the serializer before the first use of this type.
            // PropertyValue and PropertyTypes are read as parallel arrays, so they must have the
            // same length.
            _xmlSerializer = new ResourceRequestSerializer();
        }

        #endregion コンストラクタ

        #region プロパティ
        /// <summary>
        /// Gets or sets the resource ID.
        /// </summary>
        /// <value>
        /// The resource ID.
        /// </value>
        public string ResourceID { get; set; }
        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>
        /// The property value.
        /// </value>
        [System.Xml.Serialization.XmlElement("PropertyBool", typeof(PropertyBool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("PropertyTypes")]
        [System.Xml.Serialization.XmlElement("PropertyInt", typeof(PropertyInt))]
        [System.Xml.Serialization.XmlElement("PropertyDouble", typeof(PropertyDouble))]
        [System.Xml.Serialization.XmlElement("PropertyString", typeof(PropertyString))]
        public PropertyBase[] PropertyValue { get; set; }
        /// <summary>
        /// Gets or sets the property types.
        /// </summary>
        /// <value>
        /// The property types.
        /// </value>
        [System.Xml.Serialization.XmlIgnore]
        public EnumPropertyType[] PropertyTypes { get; set; }
        #endregion プロパティ

        #region メソッド(インターフェース実装)
        /// <summary>
        /// シリアライザを取得する
        /// </summary>
        /// <returns>シリアライザ</returns>
        public XmlSerializer GetSerializer()
        {
            // This returns the shared static serializer, which lets ISerializableData code
            // serialize without knowing the concrete type.
            return _xmlSerializer;
        }
        #endregion メソッド(インターフェース実装)
    }
}
