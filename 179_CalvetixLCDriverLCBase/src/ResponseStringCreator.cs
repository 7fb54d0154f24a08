/*
 * Produces XML response text in two layers. Each string-building method serializes its payload,
 * either a ResourceResponse or a single ResultData, to XML. It stores that text in the Data field
 * of a ControlResponse whose Command is the given id, and then serializes the ControlResponse
 * itself. CreateResultData converts a delegate's IUCResourceResult into the ResultData those
 * payloads carry.
 */
using Calvetix.LCDriver.CommonData;
using System.IO;
using System.Xml.Serialization;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// 返り値であるResouseResponseの文字列の作成を行うクラスです。
    /// </summary>
    public class ResponseStringCreator
    {
        /// <summary>
        /// 渡されたResourceResponse構造体からXML形式の返し値の文書を作成します
        /// </summary>
        /// <param name="response">対象のResourceResponse構造体を指定します</param>
        /// <returns>ResourceResponse構造体をシリアライズしてControlResponse内のdata文字列に格納した文字列を返します。</returns>
        public static string CreateResourceResponseString(string id, ResourceResponse response)
        {
            // 返り値の構造体を作成
            ControlResponse controlResponse = new ControlResponse();
            // id becomes the command name, for example "SetProperty" or "GetProperty" when called
            // from ResourceRequestHandler.
            controlResponse.Command = id;
            XmlSerializer resourceResponseSerializer = ResourceResponse.Serializer;
            StringWriter stringWriterResResponse = new StringWriter();
            resourceResponseSerializer.Serialize(stringWriterResResponse, response);
            // The inner XML is stored as a plain string, so the outer serialization escapes its
            // markup as text. A reader must deserialize the ControlResponse first and then parse
            // Data as a ResourceResponse.
            controlResponse.Data = stringWriterResResponse.ToString();

            //返り値の文字列を作成して返す
            XmlSerializer controlSerializer = ControlResponse.Serializer;
            StringWriter stringWriterControl = new StringWriter();
            controlSerializer.Serialize(stringWriterControl, controlResponse);
            return stringWriterControl.ToString();
        }

        /// <summary>
        /// ResultDataをもとにControlResponse文字列を作成します。
        /// </summary>
        /// <param name="id">ControlResponseのCommandにするコマンドです。</param>
        /// <param name="result">ControlResponseのData部にするResultDataです</param>
        /// <returns>引数から作成したControlResponse文字列</returns>
        public static string CreateResultString(string id, ResultData result)
        {
            // 返り値の構造体を作成
            ControlResponse controlResponse = new ControlResponse();
            controlResponse.Command = id;
            XmlSerializer resourceResponseSerializer = ResultData.Serializer;
            StringWriter stringWriterResResponse = new StringWriter();
            // Only a single ResultData is embedded here, with no ResourceID around it.
            resourceResponseSerializer.Serialize(stringWriterResResponse, result);
            controlResponse.Data = stringWriterResResponse.ToString();

            //返り値の文字列を作成して返す
            XmlSerializer controlSerializer = ControlResponse.Serializer;
            StringWriter stringWriterControl = new StringWriter();
            controlSerializer.Serialize(stringWriterControl, controlResponse);
            return stringWriterControl.ToString();
        }

        /// <summary>
        /// IUCResourceResultからResultDataを作成します。
        /// </summary>
        /// <param name="result">ResultDataに変換するIUCResourceResultです。</param>
        /// <returns>作成されたResultData</returns>
        public static ResultData CreateResultData(IUCResourceResult result)
        {
            // ResourceResult is kept as its ToString text, and ResultString is copied as is.
            return new ResultData()
            {
                ResourceResult = result.ResourceResult.ToString(),
                ResultString = result.ResultString
            };
        }
    }
}
