using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// ダイレクトコントロールCommandのレスポンスXMLを送る為のインターフェース
    /// </summary>
    public interface IExtResponseReciver
    {
        /// <summary>
        /// ダイレクトコントロールCommandのレスポンスXML送出
        /// </summary>
        /// <param name="id">発行元装置ID</param>
        /// <param name="xmlResponse">送出XML</param>
        void RecieveResponse(EDllID id, string xmlResponse);
    }

}
