using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.ResourceResponse;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.ResultData;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// ResourceResponse ( Serializable Data + setting information )
    /// </summary>
    [Serializable]
    public class ResourceResponse : ISerializableData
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
        static ResourceResponse()
        {
            // The static constructor builds the serializer before the first use of this type.
            // PropertyTypes is marked XmlIgnore and is used only as the choice identifier, so each
            // entry must name the element written for the PropertyValue item at the same index.
            _xmlSerializer = new ResourceResponseSerializer();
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
        /// Gets or sets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public ResultData[] Result { get; set; }
        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>
        /// The property value.
        /// </value>
        [System.Xml.Serialization.XmlElement("PropertyBool", typeof(PropertyBool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("PropertyTypes")]
        [System.Xml.Serialization.XmlElement("PropertyDouble", typeof(PropertyDouble))]
        [System.Xml.Serialization.XmlElement("PropertyString", typeof(PropertyString))]
        [System.Xml.Serialization.XmlElement("PropertyInt", typeof(PropertyInt))]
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

    /// <summary>
    /// The subclasses are mapped to element names by the XmlElement attributes on PropertyValue; a
    /// new subclass must be added there as well, or serialization will reject it.
    /// </summary>
    public class PropertyBase
    {
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        public string ID { get; set; }
    }
    /// <summary>
    /// This is written as a PropertyInt element, and the matching PropertyTypes entry must name
    /// PropertyInt.
    /// </summary>
    public class PropertyInt : PropertyBase
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public int Value { get; set; }
    }
    /// <summary>
    /// This is written as a PropertyDouble element, and the matching PropertyTypes entry must name
    /// PropertyDouble.
    /// </summary>
    public class PropertyDouble : PropertyBase
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public double Value { get; set; }
    }
    /// <summary>
    /// This is written as a PropertyString element; a null Value is left out of the output.
    /// </summary>
    public class PropertyString : PropertyBase
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value { get; set; }
    }
    /// <summary>
    /// This is written as a PropertyBool element, and the matching PropertyTypes entry must name
    /// PropertyBool.
    /// </summary>
    public class PropertyBool : PropertyBase
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public bool Value { get; set; }
    }

    /// <summary>
    /// ResultData ( Serializable Data + setting information )
    /// </summary>
    [Serializable]
    public class ResultData : ISerializableData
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
            // ResultData has its own serializer, so a result can also be serialized as a document
            // on its own.
            get { return _xmlSerializer; }
        }

        #endregion プロパティ

        #region コンストラクタ static

        /// <summary>
        /// Serializerを作成する
        /// </summary>
        static ResultData()
        {
            // The static constructor builds the serializer before the first use of this type, so
            // Serializer is never null when read.
            _xmlSerializer = new ResultDataSerializer();
        }

        #endregion コンストラクタ

        #region プロパティ
        /// <summary>
        /// Gets or sets the resource result.
        /// </summary>
        /// <value>
        /// The resource result.
        /// </value>
        public string ResourceResult { get; set; }
        /// <summary>
        /// Gets or sets the result string.
        /// </summary>
        /// <value>
        /// The result string.
        /// </value>
        public string ResultString { get; set; }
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
