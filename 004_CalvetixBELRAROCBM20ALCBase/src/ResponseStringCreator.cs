/*
 * Wraps a payload into a command-tagged response string in two serialization passes. The payload
 * object is serialized with its own type's serializer, and that text becomes the Data of a
 * ControlResponse whose Command is the caller's id. The ControlResponse is then serialized to give
 * the returned string. CreateResultData builds the ResultData payload from a resource result.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using System.IO;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// RapidController I/Fでコントローラから外部に渡す文字列を作る
    /// </summary>
    public class ResponseStringCreator
    {
        /// <summary>
        /// リソースのI/F用の応答文字列を作る
        /// </summary>
        /// <param name="id">コマンドの識別子</param>
        /// <param name="response">応答文字列用のデータ</param>
        /// <returns></returns>
        public static string CreateResourceResponseString(string id, ResourceResponse response)
        {
            // 下記形式に変更
            // <ID>bbb<ID>
            // <DATA><ID>ccc<ID>ddd</DATA>
            ControlResponse controlResponse = new ControlResponse();
            controlResponse.Command = id; // ヘッダー
            var serializer = ResourceResponse.Serializer;
            // In this inner pass the payload becomes text, and it is this text, not the object,
            // that the outer envelope carries.
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, response);
            controlResponse.Data = writer.ToString(); // データ

            serializer = ControlResponse.Serializer;
            // A new writer is needed here, because reusing the first one would append the envelope
            // after the payload text already in it.
            writer = new StringWriter();
            serializer.Serialize(writer, controlResponse);

            return writer.ToString();
        }

        /// <summary>
        /// 結果出力用の応答文字列を作る
        /// </summary>
        /// <param name="id">コマンドの識別子</param>
        /// <param name="result">応答文字列用のデータ</param>
        /// <returns></returns>
        public static string CreateResultString(string id, ResultData result)
        {
            // 下記形式に変更
            // <ID>bbb<ID>
            // <DATA><ID>ccc<ID>ddd</DATA>
            ControlResponse controlResponse = new ControlResponse();
            controlResponse.Command = id; // ヘッダー
            var serializer = ResultData.Serializer;
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, result);
            controlResponse.Data = writer.ToString(); // データ

            // 外部出力文字列に変換
            serializer = ControlResponse.Serializer;
            writer = new StringWriter();
            serializer.Serialize(writer, controlResponse);

            return writer.ToString();
        }

        public static ResultData CreateResultData(Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult result)
        {
            // ResourceResult is stored as its ToString text, so its original type is not kept,
            // while ResultString is copied as is.
            return new ResultData()
            {
                ResourceResult = result.ResourceResult.ToString(),
                ResultString = result.ResultString
            };

        }
    }
}
