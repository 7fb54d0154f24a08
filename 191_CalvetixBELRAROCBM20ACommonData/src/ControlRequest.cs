using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.ControlRequest;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// ControlRequest ( Serializable Data + setting information )
    /// </summary>
    [Serializable]
    public class ControlRequest : ISerializableData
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
        static ControlRequest()
        {
            // The static constructor builds the serializer before the first use of this type, so
            // Serializer is never null when read.
            _xmlSerializer = new ControlRequestSerializer();
        }

        #endregion コンストラクタ
        #region プロパティ
        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        /// <value>
        /// The command.
        /// </value>
        public string Command { get; set; }
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public string Data { get; set; }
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
