/*
 * Defines the XML shapes for reading and writing device properties by resource ID: a request with
 * typed property values, a response that adds result entries, and ResultData for each result. Each
 * PropertyValue array holds PropertyInt, PropertyDouble, PropertyString or PropertyBool items, all
 * derived from PropertyBase with a string ID. The XmlChoiceIdentifier attribute pairs each item
 * with the PropertyTypes entry at the same index. PropertyTypes is marked XmlIgnore because it is
 * expressed through those element names, so the two arrays must be filled in step. Each
 * serializable class keeps one serializer, built by its static constructor.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData.Serializers.ResourceRequest;
using Calvetix.LCDriver.CommonData.Serializers.ResourceResponse;
using Calvetix.LCDriver.CommonData.Serializers.ResultData;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// 要求へ添えられるリソースを表します。
    /// </summary>
    [Serializable()]
    public class ResourceRequest
    {
        /// <summary>
        /// リソースIDを取得または設定します。
        /// </summary>
        public string ResourceID { get; set; }

        /// <summary>
        /// プロパティ値を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlChoiceIdentifier("PropertyTypes")]
        [System.Xml.Serialization.XmlElement("PropertyInt", typeof(PropertyInt))]
        [System.Xml.Serialization.XmlElement("PropertyDouble", typeof(PropertyDouble))]
        [System.Xml.Serialization.XmlElement("PropertyString", typeof(PropertyString))]
        [System.Xml.Serialization.XmlElement("PropertyBool", typeof(PropertyBool))]
        public PropertyBase[] PropertyValue { get; set; }

        /// <summary>
        /// プロパティ値の型を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public EnumPropertyType[] PropertyTypes { get; set; }

        /// <summary>
        /// Set only by the static constructor, so all requests share this instance.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// 利用するシリアライザを定義してします。
        /// </summary>
        public static XmlSerializer Serializer
        {
            // Returns the shared instance. If the type has not been used yet, reading it runs the
            // static constructor first.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// Runs once before ResourceRequest is first used. A failure here shows up as a
        /// TypeInitializationException on any later use of the type.
        /// </summary>
        static ResourceRequest()
        {
            _xmlSerializer = new ResourceRequestSerializer();
        }

    }
    /// <summary>
    /// 結果へ添えられるリソースを表します。
    /// </summary>
    [Serializable()]
    public class ResourceResponse
    {
        /// <summary>
        /// リソースIDを取得または設定します。
        /// </summary>
        public string ResourceID { get; set; }

        /// <summary>
        /// リソース設定/取得結果を取得または設定します。
        /// </summary>
        public ResultData[] Result { get; set; }

        /// <summary>
        /// プロパティ値を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlChoiceIdentifier("PropertyTypes")]
        [System.Xml.Serialization.XmlElement("PropertyInt", typeof(PropertyInt))]
        [System.Xml.Serialization.XmlElement("PropertyDouble", typeof(PropertyDouble))]
        [System.Xml.Serialization.XmlElement("PropertyString", typeof(PropertyString))]
        [System.Xml.Serialization.XmlElement("PropertyBool", typeof(PropertyBool))]
        public PropertyBase[] PropertyValue { get; set; }

        /// <summary>
        /// プロパティ値の型を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public EnumPropertyType[] PropertyTypes { get; set; }

        /// <summary>
        /// Result and PropertyValue are separate arrays with no length link between them, so a
        /// response can carry results with no values or the reverse. This class keeps its own
        /// serializer, separate from ResourceRequest's.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// 利用するシリアライザを定義してします。
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static ResourceResponse()
        {
            _xmlSerializer = new ResourceResponseSerializer();
        }
    }

    /// <summary>
    /// プロパティへの設定/取得の数値を保持します。
    /// </summary>
    public class PropertyBase
    {
        /// <summary>
        /// プロパティIDを取得または設定します。
        /// </summary>
        public string ID { get; set; }
    }
    /// <summary>
    /// プロパティの整数型を表します。
    /// </summary>
    public class PropertyInt : PropertyBase
    {
        /// <summary>
        /// 値を取得または設定します。
        /// </summary>
        public int Value { get; set; }
    }

    /// <summary>
    /// プロパティの倍精度浮動小数点数型を表します。
    /// </summary>
    public class PropertyDouble : PropertyBase
    {
        /// <summary>
        /// 値を取得または設定します。
        /// </summary>
        public double Value { get; set; }
    }

    /// <summary>
    /// プロパティの文字列型を表します。
    /// </summary>
    public class PropertyString : PropertyBase
    {
        /// <summary>
        /// 値を取得または設定します。
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// プロパティのブーリアン型を表します。
    /// </summary>
    public class PropertyBool : PropertyBase
    {
        /// <summary>
        /// 値を取得または設定します。
        /// </summary>
        public bool Value { get; set; }
    }

    /// <summary>
    /// 設定/取得結果を保持します。
    /// </summary>
    [Serializable()]
    public class ResultData
    {
        /// <summary>
        /// 結果ID。
        /// </summary>
        public string ResourceResult { get; set; }
        /// <summary>
        /// 結果コード。
        /// </summary>
        public string ResultString { get; set; }

        /// <summary>
        /// ResultData is an element of ResourceResponse.Result and also has a serializer of its
        /// own, so it can be serialized by itself as well as inside a response.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// 利用するシリアライザを定義してします。
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static ResultData()
        {
            // Built once and returned by Serializer to every caller.
            _xmlSerializer = new ResultDataSerializer();
        }
    }
}
