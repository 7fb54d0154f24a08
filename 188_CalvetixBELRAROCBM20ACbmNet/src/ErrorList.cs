using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// エラーリストのデータ定義です
    /// </summary>
    [Serializable]
    [XmlRoot("ErrorList")]
    public class ErrorList
    {
        /// <summary>
        /// XMLの要素を保持
        /// </summary>
        [XmlElement(ElementName = "Error")]
        public ErrorListError[] Error { get; set; }

        /// <summary>
        /// シリアライザ
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        /// <summary>
        /// XMLのシリアライザ
        /// </summary>
        public static System.Xml.Serialization.XmlSerializer Serializer
        {
            // The serializer is returned as held; the static constructor assigns nothing, so a
            // caller should check it for null.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// 静的情報の初期化
        /// </summary>
        static ErrorList()
        {
        }
    }

    /// <summary>
    /// エラーリストのエラーのデータ定義です
    /// </summary>
    [Serializable]
    public class ErrorListError
    {
        /// <summary>
        /// エラー種別
        /// </summary>
        public int ErrorType { get; set; }

        /// <summary>
        /// エラー番号
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// ユニット番号
        /// </summary>
        public int ErrorUnit { get; set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMsg { get; set; }
    }
}
