/*
 * Turns one fixed device command into a UI action item and reports how that command turned out.
 * Execute serializes a ControlRequest carrying _commandID and raises RequestResponse. The reply
 * comes back through ReturnedRequestResponse, which keeps only replies for this command,
 * deserializes the ResultData and logs non-OK results through LogEntry. OnValidate decides whether
 * the item is usable from driver information held by _driverRequestHelper. That helper gets its
 * data through DoDriverRequest, so driver queries are answered by whoever subscribes to
 * DriverRequest.
 */
using System.IO;
using System.Xml.Serialization;
using System.Xml.Linq;

using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// デバイスアクションアイテム基底クラスです。
    /// </summary>
    public class DeviceActionItemBase : RCGenericItem, IUCGenericItemAction
    {
        #region フィールド & プロパティ

        /// <summary>
        /// 実行時に送るコマンドID。
        /// </summary>
        protected readonly string _commandID;

        /// <summary>
        /// チェック状態の指標。
        /// </summary>
        protected EItemCheckState _checkState;

        /// <summary>
        /// メソッド実行前の DriverInformation を管理。
        /// </summary>
        protected DriverRequestHelper _driverRequestHelper;

        /// <summary>
        /// デバイスの操作可否。
        /// </summary>
        protected DeviceAccessRights _deviceAccessRights;

        /// <summary>
        /// DriverInformation 更新処理が呼ばれたか (状態管理フラグ)。
        /// </summary>
        private bool _updated;

        /// <summary>
        /// RCGenericItem でも定義されていますが、意味が異なるので名称変更してここに。
        /// </summary>
        public EItemCheckState CheckState { get { return _checkState; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="id">アイテムID</param>
        /// <param name="name">名称</param>
        /// <param name="enName">英語名称</param>
        /// <param name="description">説明</param>
        /// <param name="command">固有コマンドID</param>
        protected DeviceActionItemBase(string id, string name, string enName, string description, bool isCheckStyle, string command)
            : base(id, name, enName, description, isCheckStyle)
        {
            _commandID = command;

            _checkState = EItemCheckState.Unchecked;
            // The helper is handed DoDriverRequest as its callback, so every query it makes is
            // forwarded to DriverRequest subscribers; with none attached it receives null.
            _driverRequestHelper = new DriverRequestHelper(new DriverRequestDelegate(DoDriverRequest));
            // This is a snapshot taken before any UpdateInformation call; only Update replaces it
            // afterwards.
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
            _updated = false;
        }

        #endregion

        #region IUCGenericItemAction メンバ

        /// <summary>
        /// アイテムアクションの実行を行います。
        /// </summary>
        public void Execute()
        {
            OnExecute();
        }

        /// <summary>
        /// アイテムアクションの実行を行います。派生クラスでオーバーライドができます。
        /// </summary>
        protected virtual void OnExecute()
        {
            // With no RequestResponse subscriber the command is dropped silently, and nothing is
            // serialized.
            if (RequestResponse == null) return;

            ControlRequest data = new ControlRequest();
            data.Command = _commandID;

            // XmlSerializer は 1プロセスにつき、型ごとに 1インスタンスでいいみたいなので静的メソッドを使う
            XmlSerializer xs = ControlRequest.Serializer;
            StringWriter sw = new StringWriter();
            // The request is written to an in-memory string, and that text is the payload passed
            // to RequestResponse.
            xs.Serialize(sw, data);

            RequestResponse(sw.ToString()); // <ControlRequest><Command>xxx</Command></ControlRequest> が xmlData として飛んでいく。
        }

        #endregion

        #region IUCGenericItemBase メンバ

        /// <summary>
        /// 派生クラスが必要に応じてオーバーライドできるメソッドです。
        /// アイテムのチェックを行います。
        /// </summary>
        /// <returns>チェック結果。true は正常、false は異常。</returns>
        protected override bool OnValidate()
        {
            // Update runs once per instance, on the first validation. Later calls to this method
            // reuse the access rights captured then; running state and online mode are still
            // queried on every call.
            if (!_updated) // 一度目の呼ばれても Update が呼び出されない問題を解消するため
            {
                Update();
                _updated = true;
            }

            // This check comes after the one-time Update, so driver information is refreshed even
            // while no subscriber is attached.
            if (RequestResponse == null) return false;

            // 起動時はマニュアル禁止から操作を始まり、リモートスタート開始で使用可能になる。
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.Never) return false;

            // 分析中のマニュアル操作はできないため
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly && IsRunning()) return false;

            return _driverRequestHelper.IsOnlineMode; // off-line のときは ControlRequest は飛んでいかないため実行不能。
        }

        /// <summary>
        /// An override that skips base.Update leaves _deviceAccessRights at the constructor
        /// snapshot, because only this method refreshes it.
        /// </summary>
        protected virtual void Update() // 派生クラスの必要に応じて override で overload する。
        {
            _driverRequestHelper.UpdateInformation();
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
        }

        protected bool IsRunning()
        {
            // With no DriverRequest subscriber the query gets null back from DoDriverRequest, and
            // that counts as not running here.
            IUCDriverRequestBoolean dataIsRunning = _driverRequestHelper.QueryIsRunning();

            if (dataIsRunning == null) return false; // driver request が渡せなかったり

            // Any non-success return counts as idle, so under IdleOnly an unanswered query still
            // lets validation go on to the online check.
            if (dataIsRunning.ReturnValue != EDriverRequestReturnValue.eSuccess) return false; // 返ってこなかったり、fail だったり

            return dataIsRunning.RequestValue;
        }

        #endregion

        #region IUCIFCommandDirect メンバ

        /// <summary>
        /// 直接コマンドを実行したときに呼び出されます。
        /// </summary>
        /// <param name="xmlResponse">操作結果のレスポンスデータ</param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            // Null or empty replies are ignored. Any other text must be well-formed XML, or
            // XElement.Parse throws.
            if (string.IsNullOrEmpty(xmlResponse)) return;

            XElement doc = XElement.Parse(xmlResponse);

            // Replies for other commands are skipped, so several items can subscribe to the same
            // reply stream and each handles only its own.
            if (doc.Element("Command").Value != _commandID) return; // command が違うのは無視。

            // The Data element carries a serialized ResultData as text, so the reply is parsed
            // twice: once as the envelope, then as the payload.
            ResultData data = ResultData.Serializer.Deserialize(new StringReader(doc.Element("Data").Value)) as ResultData;

            OnReturnedRequestResponse(data);
        }

        /// <summary>
        /// コマンド結果を処理します。
        /// </summary>
        /// <param name="result">コマンド結果</param>
        protected virtual void OnReturnedRequestResponse(ResultData result)
        {
            // LogEntry が異常なことはないと思うが念のため。
            if (LogEntry == null) return;

            // 診断ツールでは Succeed の場合でもログを記録しない。
            if (result.ResourceResult == EResourceResult.OK.ToString()) return;

            // 診断ツールは失敗理由を日本語と英語の 2言語分全部ログに残している。
            string localized, invariant;
            // An Unavailable result is logged with the not-connected message and any other failure
            // with the failed-to-execute message.
            CreateResponseMessageString(result.ResourceResult, out localized, out invariant);

            // Both the localized and the invariant text go to a single LogEntry call.
            LogEntry(localized, invariant);
        }

        /// <summary>
        /// ロギング用のメッセージ文字列を作ります。
        /// </summary>
        /// <param name="resourceResult">リゾルトパラメータ</param>
        /// <param name="localizedMessage">ロケール文字列</param>
        /// <param name="englishMessage">英語文字列</param>
        private void CreateResponseMessageString(string resourceResult, out string localizedMessage, out string englishMessage)
        {
            // 診断ツールを参照すると、結果が Succeeded のときはログ書かないみたいだし Failed しか起きないみたい
            string messageID = resourceResult == EResourceResult.Unavailable.ToString() ? "DirectCommand_Failed_NotConnected" : "DirectCommand_Failed_FailedToExecute";
            // _name fills the message's first format slot. The localized text uses
            // MessageString.Culture and the second string uses invariant-culture resources.
            localizedMessage = string.Format(CommonData.Resources.MessageString.ResourceManager.GetString(messageID, CommonData.Resources.MessageString.Culture), _name);
            englishMessage = string.Format(CommonData.Resources.MessageString.ResourceManager.GetString(messageID, System.Globalization.CultureInfo.InvariantCulture), _name);
        }

        #endregion

        #region IUCIFLog メンバ
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// driver request の取得に使用するデリゲート。
        /// </summary>
        /// <param name="identifiers">driver request の識別子</param>
        /// <returns>結果</returns>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            // Returning null without a subscriber is what IsRunning reads as not running.
            if (DriverRequest == null) return null;
            // The array is sized to match identifiers and passed by ref, so the subscriber fills
            // it or replaces it and the final reference is returned.
            IUCDriverRequest[] DriverRequest_Results = new IUCDriverRequest[identifiers.Length];
            DriverRequest(identifiers, ref DriverRequest_Results);
            return DriverRequest_Results;
        }

        #endregion

        #region IUCIFInteractiveControl メンバ
        public event DirectControlEventHandler DirectControl;
        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// コマンドを実行するときに使用するデリゲート。
        /// </summary>
        /// <param name="xmlData">操作内容</param>
        private void FireDirectControl(string xmlData)
        {
            if (DirectControl != null)
                DirectControl(xmlData);
        }

        #endregion
    }
}
