/*
 * Answers a device-list request by pairing an OK/NG response header with a list of device serial
 * numbers, both filled once in the constructor. GetDataXML serializes only the device list, while
 * ToXML nests that same list under the header element.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// 接続可能なデバイス一覧に使用するレスポンス
    /// </summary>
    public class DeviceListRequestResponse : ICommandResponseData
    {
        /// <summary>
        /// OKNGレスポンス
        /// </summary>
        private CommandResponseOKNG _okNGResponse = null;
        /// <summary>
        /// 機器リスト
        /// </summary>
        private DeviceList _devicelist = new DeviceList(true);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceSerialNolist">機器シリアルリスト.</param>
        public DeviceListRequestResponse(List<string> deviceSerialNolist)
        {
            _okNGResponse = new CommandResponseOKNG("DeviceListRequestResponse", true);
            // Serials are added in list order; a null list throws here because ForEach is called
            // on it.
            deviceSerialNolist.ForEach(one => _devicelist.AddSerialNo(one));
        }

        /// <summary>
        /// データxmlを取得する
        /// </summary>
        public string GetDataXML()
        {
            return _devicelist.CreateXElement().ToString();
        }

        /// <summary>
        /// IDを取得する
        /// </summary>
        public string GetID()
        {
            return _okNGResponse.GetID();
        }

        /// <summary>
        /// レスポンスXML文字列を作る
        /// </summary>
        public string ToXML()
        {
            XElement parentElement = _okNGResponse.Create();
            XElement lineListElement = _devicelist.CreateXElement();
            // The list element becomes the last child of the header element built by Create, after
            // whatever that element already holds.
            parentElement.Add(lineListElement);
            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), parentElement);
            return doc.ToString();
        }
    }
}
