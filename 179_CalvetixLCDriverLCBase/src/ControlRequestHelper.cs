/*
 * Converts ControlRequest objects, which pair a Command with Data, to and from XML strings through
 * XmlUtil and the shared ControlRequest.Serializer. The static methods accept any ControlRequest,
 * and CreateXmlRequest builds one from the two strings in a single call. The instance Serialize
 * first copies this object's Command and Data into a new base-type ControlRequest through
 * GetObject and then uses the static path.
 */
using System;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// Action param 用ヘルパークラス
    /// </summary>
    public class ControlRequestHelper : ControlRequest
    {
        /// <summary>
        /// リクエストのデシリアライズ
        /// </summary>
        /// <param name="xmlRequest">Xml文字列</param>
        /// <returns>ControlRequestオブジェクト</returns>
        public static ControlRequest Deserialize(string xmlRequest)
        {
            object deserializedObject;
            // If TryParse fails, the method returns null rather than throwing.
            if (XmlUtil.TryParse(xmlRequest, ControlRequest.Serializer, out deserializedObject))
            {
                // The as cast also gives null when the parsed object is not a ControlRequest.
                return deserializedObject as ControlRequest;
            }
            return null;
        }

        /// <summary>
        /// リクエストのシリアライズ
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static string Serialize(ControlRequest request)
        {
            return XmlUtil.GetSerializedString(ControlRequest.Serializer, request);
        }

        /// <summary>
        /// Commandとdataからコントロールリクエストを作成します
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="data">data</param>
        /// <returns>コントロールリクエストオブジェクト</returns>
        public static string CreateXmlRequest(string command, string data)
        {
            ControlRequest request = new ControlRequest();
            request.Command = command;
            request.Data = data;
            return XmlUtil.GetSerializedString(ControlRequest.Serializer, request);
        }

        /// <summary>
        /// 現在のオブジェクトをシリアライズします
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            // Serializing the copy means the serializer receives exactly the base type, not this
            // derived helper type.
            return Serialize(GetObject());
        }

        /// <summary>
        /// このクラスからベースクラスのオブジェクトを生成します
        /// </summary>
        /// <returns></returns>
        public ControlRequest GetObject()
        {
            // Only Command and Data are copied. Any other state on this object is left out of the
            // serialized result.
            ControlRequest result = new ControlRequest()
            {
                Command = this.Command,
                Data = this.Data      
            };
            return result;
        }
    }
}
