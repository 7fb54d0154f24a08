/*
 * Keeps the auto-purge method details taken from a status XML string. SetStatusSettings
 * deserializes the whole StatusData and stores only its AutoPurgeMethod part, which MethodData
 * then returns; each successful call replaces the previous value.
 */
using System;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    // ==============================================
    // クラス名： AutoPurgeMethod
    // 説明： オートパージのメソッド情報を取得する
    // 作成日     2013/09/18
    // 
    // 更新履歴
    //  日付       担当者     部署            内容
    // -------------------------------------------- 
    // ==============================================
    public class AutoPurgeMethod
    {
        /// <summary>
        /// オートパージの詳細情報
        /// </summary>
        private AutoPurgeMethodData _methodData;

        /// <summary>
        /// オートパージの詳細情報　の取得
        /// </summary>
        public AutoPurgeMethodData MethodData { get { return _methodData; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoPurgeMethod()
        {
            // Null means no status has been received yet.
            _methodData = null;
        }

        /// <summary>
        /// ステータス情報のセット関数（CBMからEventで取得）
        /// </summary>
        /// <param name="statusXml">ステータス情報のXML文字列</param>
        public void SetStatusSettings(string statusXml)
        {
            // XMLパース用のインスタンスを生成
            var serializer = StatusData.Serializer;

            // XmlReaderでラップしないensureValidXmlがXMLの妥当性チェックに失敗するため
            var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(statusXml));
            // An unrecognized root element throws an ArgumentException with the request-XML
            // message and leaves _methodData as it was.
            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }

            // XMLの読み込みを実施してインスタンスを生成
            var statusData = serializer.Deserialize(reader) as StatusData;

            // オートパージメソッドのステータス情報を更新する
            _methodData = statusData.AutoPurgeMethod;
        }
    }
}
