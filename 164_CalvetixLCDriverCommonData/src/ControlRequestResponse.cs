/*
 * Defines two XML-serializable holders of a command string and a data string, one for a request
 * and one for its response. Each class has its own serializer instance, which its static
 * constructor builds once.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData.Serializers.ControlRequest;
using Calvetix.LCDriver.CommonData.Serializers.ControlResponse;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// 制御要求へのカスタム送信用情報を保持します
    /// </summary>
    [Serializable()]
    public class ControlRequest
    {
        /// <summary>
        /// 要求の情報。
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// 要求の情報。
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Assigned only in the static constructor, so all ControlRequest users share one instance.
        /// </summary>
        private static XmlSerializer _xmlSerializer;


        /// <summary>
        /// 利用するシリアライザを定義してします。
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static ControlRequest()
        {
            _xmlSerializer = new ControlRequestSerializer();
        }
    }

    /// <summary>
    /// 制御要求へのカスタム結果情報を保持します
    /// </summary>
    [Serializable()]
    public class ControlResponse
    {
        /// <summary>
        /// 実行結果。
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// 実行結果。
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// This is a separate static field, so ControlResponse.Serializer and
        /// ControlRequest.Serializer are different objects.
        /// </summary>
        private static XmlSerializer _xmlSerializer;


        /// <summary>
        /// 利用するシリアライザを定義してします。
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static ControlResponse()
        {
            _xmlSerializer = new ControlResponseSerializer();
        }
    }
}
