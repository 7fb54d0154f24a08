/*
 * Tracks the auto-purge status data and run state reported in a status XML string.
 * SetStatusSettings deserializes a StatusData snapshot and assigns its AutoPurgeStatus and
 * AutoPurgeRunState to the two fields that the StatusData and RunState properties return.
 */
using System;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    // ==============================================
    // クラス名： AutoPurgeStatus
    // 説明： オートパージの状態を取得する
    // 作成日     2013/09/18
    // 
    // 更新履歴
    //  日付       担当者     部署            内容
    // -------------------------------------------- 
    // ==============================================
    public class AutoPurgeStatus
    {
        /// <summary>
        /// オートパージ残り回数
        /// </summary>
        private AutoPurgeStatusData _statusData;

        /// <summary>
        /// オートパージ残り回数の取得
        /// </summary>
        public AutoPurgeStatusData StatusData { get { return _statusData; } }

        /// <summary>
        /// オートパージの実行状態
        /// </summary>
        private EnumAutoPurgeRunState _runState;

        /// <summary>
        /// オートパージの実行状態
        /// </summary>
        public EnumAutoPurgeRunState RunState { get { return _runState; } }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoPurgeStatus()
        {
            _statusData = null;
            // Before any status arrives, the run state reads Stop and the status data is null.
            _runState = EnumAutoPurgeRunState.Stop;
        }

        /// <summary>
        /// ステータス情報のセット関数（CBMからEventで取得）
        /// </summary>
        /// <param name="statusXml">ステータス情報のXML文字列</param>
        public void SetStatusSettings(string statusXml)
        {
            // XMLパース用のインスタンスを生成
            var serializer = Calvetix.BELRARO.CBM20A.SystemController.StatusData.Serializer;

            // XmlReaderでラップしないensureValidXmlがXMLの妥当性チェックに失敗するため
            var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(statusXml));
            // The serializer above is reached through the fully qualified type name because,
            // inside this class, the plain name StatusData binds to the property. A rejected root
            // element throws an ArgumentException and leaves both fields unchanged.
            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }

            // XMLの読み込みを実施してインスタンスを生成
            var statusData = serializer.Deserialize(reader) as StatusData;
            
            // オートパージメソッドのステータス情報を更新する
            _statusData = statusData.AutoPurgeStatus;
            // Both fields are set from the same snapshot, so after each successful call RunState
            // and StatusData describe one status message.
            _runState = statusData.AutoPurgeRunState;
        }
    }
}
