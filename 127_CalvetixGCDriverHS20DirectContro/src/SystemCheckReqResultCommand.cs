/*
 * Fetches the latest system-check result from the HS20 and returns it, together with the config
 * data, in a ResultRequestResponse. Request XML is matched through HS20CommandXMLFormat:
 * TryCreateChanged validates it against this command's ID and, on a match, builds a new instance
 * via the virtual CreateInstance that shares the same control and config objects. Execute then
 * calls the device, and TryParseResponse rebuilds a response from returned XML. Because the config
 * is held by reference, updates the provider makes after construction are seen at execute time.
 */
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCGenericData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// システムチェック要求結果取得コマンドクラス
    /// </summary>
    public class SystemCheckReqResultCommand : ICommandResponseProvider
    {
        /// <summary>
        /// システムチェック要求結果取得のコマンドIDです
        /// </summary>
        public static readonly string ID_SYSTEMCHECK_REQ_RESULT = "SystemCheck_RequestResult";
        /// <summary>
        /// コマンドカテゴリー
        /// </summary>
        public static readonly string CATEGORY = "Standard";

        /// <summary>
        /// Each instance builds its own formatter in the "Standard" category; both CreateXML and
        /// Validate are keyed on GetID().
        /// </summary>
        private ICommandXMLFormatNoArg _format = new HS20CommandXMLFormat(CATEGORY);

        private IHSSystemCheck _systemCheckCtrl;
        /// <summary>
        /// Used only to pass into each ResultRequestResponse and into each clone.
        /// </summary>
        private HS20ConfigData _hs20ConfigData;
        private string _id = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckReqResultCommand()
        {
            // This form leaves the control and config null, so Execute on such an instance always
            // returns the not-configured result.
            _id = ID_SYSTEMCHECK_REQ_RESULT;
        }

        /// <summary>
        /// システムチェック要求結果取得コマンドクラスを初期化します
        /// </summary>
        /// <param name="systemCheckCtrl">HS20制御インターフェース(システムチェック用)</param>
        /// <param name="hs20ConfigData">HS20コンフィグデータ</param>
        public SystemCheckReqResultCommand(IHSSystemCheck systemCheckCtrl , HS20ConfigData hs20ConfigData)
        {
            _id = ID_SYSTEMCHECK_REQ_RESULT;
            _systemCheckCtrl = systemCheckCtrl;
            _hs20ConfigData = hs20ConfigData;
        }

        /// <summary>
        /// システムチェック要求結果取得コマンドクラスを初期化します
        /// </summary>
        /// <param name="id">コマンドID</param>
        /// <param name="systemCheckCtrl">HS20制御インターフェース(システムチェック用)</param>
        /// <param name="hs20ConfigData">HS20コンフィグデータ</param>
        protected SystemCheckReqResultCommand(string id, IHSSystemCheck systemCheckCtrl, HS20ConfigData hs20ConfigData)
        {
            // Lets a subclass run the same logic under a different command ID.
            _id = id;
            _systemCheckCtrl = systemCheckCtrl;
            _hs20ConfigData = hs20ConfigData;
        }

        /// <summary>
        /// コマンドを生成します
        /// </summary>
        /// <param name="systemCheckCtrl">HS20制御インターフェース(システムチェック用)</param>
        /// <param name="hs20ConfigData">HS20コンフィグデータ</param>
        /// <returns>システムチェック要求結果取得コマンドクラス</returns>
        protected virtual ICommand CreateInstance(IHSSystemCheck systemCheckCtrl, HS20ConfigData hs20ConfigData)
        {
            // GetID() is passed so a clone keeps the ID of the instance it came from, including
            // one set by a subclass; overriding this lets a subclass return its own type.
            return new SystemCheckReqResultCommand(GetID(), systemCheckCtrl, hs20ConfigData);
        }

        #region ICommand メンバ

        /// <summary>
        /// コマンドIDを取得します
        /// </summary>
        /// <returns>コマンドID</returns>
        public string GetID()
        { return _id; }

        /// <summary>
        /// 所属するデバイスを示す識別情報を取得します
        /// </summary>
        /// <returns>HS20デバイスを示す識別情報</returns>
        public string GetDeviceID()
        {
            return HS20CommandProvider.DEVICE_ID;
        }
        /// <summary>
        /// コマンドの表示名を取得します
        /// </summary>
        /// <returns>コマンドの表示名</returns>
        public string GetDisplayName()
        {
            return DirectControlResource.SystemCheckRequestResult;
        }

        /// <summary>
        /// コマンド要求XMLの生成を行います
        /// </summary>
        /// <returns>コマンド要求XML</returns>
        public string CreateXML()
        {
            return _format.CreateXML(GetID());
        }

        /// <summary>
        /// 渡されたコマンド要求XMLを解析し、特定のコマンドクラスが生成できる場合は
        /// 新規生成します
        /// </summary>
        /// <param name="commandXML">解析対象のコマンド要求XML</param>
        /// <param name="createdCommand">生成されたコマンドクラスです。新規生成できない場合はnullです</param>
        /// <returns>新規生成できたかどうか</returns>
        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            bool beCreated = _format.Validate(GetID(), commandXML);

            // On a failed match, createdCommand is null and false is returned; on a match, the new
            // command shares this instance's control and config objects.
            createdCommand = beCreated ? CreateInstance(_systemCheckCtrl, _hs20ConfigData) : null;

            return beCreated;
        }

        /// <summary>
        /// コマンドを実行します
        /// </summary>
        /// <returns>実行結果</returns>
        public ICommandResult Execute()
        {
            ErrorResultFactory errorResultFactory = new ErrorResultFactory();
            if (_systemCheckCtrl == null)
            {
                // No CommandInfo exists at this level, so null is passed in every result this
                // method builds.
                return errorResultFactory.CreateNotConfiguredResult(GetID(), null);
            }
            try
            {
                HS20SystemCheckResult result;
                // Both the device call and the response construction sit inside the try, so an
                // exception from either becomes the error result.
                _systemCheckCtrl.GetSystemCheckResult(out result);

                return new DefaultCommandResult(GetID(), null, true, string.Empty, string.Empty, 
                    new ResultRequestResponse(GetID(), true, _hs20ConfigData, result));
            }
            catch
            {
                return errorResultFactory.CreateErrorOccured(GetID(), null);
            }
        }

        /// <summary>
        /// コマンド実行成功時のメッセージを引数に指定した変数に格納します
        /// </summary>
        /// <param name="message">コマンド実行成功時のメッセージ</param>
        /// <param name="messageInvariant">コマンド実行成功時のメッセージ(InvariantCulture)</param>
        public void GetMessage(out string message, out string messageInvariant)
        {
            message = string.Empty;
            messageInvariant = string.Empty;
        }

        /// <summary>
        /// コマンド拒否時のメッセージを引数に指定した変数に格納します
        /// </summary>
        /// <param name="reason">拒否理由</param>
        /// <param name="reasonInvariant">拒否理由(コード)</param>
        /// <param name="message">拒否時のメッセージ</param>
        /// <param name="messageInvariant">拒否時のメッセージ(InvariantCulture)</param>
        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            // The reason arguments are ignored, and both outputs are always empty.
            message = string.Empty;
            messageInvariant = string.Empty;
        }

        #endregion ICommand メンバ

        #region ICommandResponseProvider メンバ

        /// <summary>
        /// 渡された応答XML情報から、応答コマンドの解析を行います
        /// </summary>
        /// <param name="responseXML">解析対象となる応答XML</param>
        /// <param name="response">解析結果の応答コマンドが格納されます。
        /// 応答XMLの解析に失敗した場合は、nullになります</param>
        /// <returns>true:応答XMLの解析に成功した  false:応答XMLの解析に失敗した</returns>
        public bool TryParseResponse(string responseXML, out ICommandResponse response)
        {
            // No check is made here: the raw XML is wrapped and true is returned, so response is
            // never left null when the method returns normally.
            response = new ResultRequestResponse(responseXML);
            return true;
        }

        #endregion
    }
}
