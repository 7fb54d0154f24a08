/*
 * Holds up to three action items for one module: clear error, system check and about UI. It hooks
 * their events and passes them on as PropertyChanged, AddActivityLogEvent, DriverRequested and
 * RequestResponseCalled. AddAction fills one slot: it unhooks the item already held for that type,
 * stores the new item, hooks it, and calls its Changed handler once so bound Enabled properties
 * refresh. Replies come back through ReturnedRequestResponse, which hands each reply to the first
 * pending entry in RequestResponseEventArgsList. Device status XML, PDA status codes and run/stop
 * times arrive through the internal Update methods and go to the items or to notifying properties.
 * Modeless windows are kept by action ID so each opens once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


using System.ComponentModel;


using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// TileAction設定クラス
    /// モジュール毎にインスタンスを作成
    /// </summary>
    public class ModuleStatusTileAction : INotifyPropertyChanged
    {
        #region 変数定義

        /// <summary>
        /// Modeless frames opened by ExecuteShowUIAction, keyed by action ID. The Closed handlers
        /// read it to close a window when its item is unhooked. ExecuteShowUIAction removes an
        /// entry only when it finds the stored Form disposed on a later show request.
        /// </summary>
        private Dictionary<string, IActionFrameUI> _modalessActionUI = new Dictionary<string, IActionFrameUI>();

        // 上位メソッドConnection実行引数用
        public List<RequestResponseEventArgs> RequestResponseEventArgsList = new List<RequestResponseEventArgs>();
        #endregion

        #region 公開プロパティ

        /// <summary>
        /// Passed to ActionFrameUI.AddControl when an action window is built in
        /// ExecuteShowUIAction.
        /// </summary>
        private string _moduleName = "";

        /// <summary>
        /// モジュール名プロパティ
        /// </summary>
        public string ModuleName
        {
            get
            {
                return _moduleName;
            }
            set
            {
                _moduleName = value;
                // Raised on every assignment, even when the new value equals the old one.
                NotifyPropertyChanged("ModuleName");
            }
        }

        /// <summary>
        /// Set through an 'as' cast in AddAction, so it is null when the supplied item does not
        /// implement IUCGenericItemAction.
        /// </summary>
        private IUCGenericItemAction _clearError;

        /// <summary>
        /// Clear Errorアクション参照
        /// </summary>
        public IUCGenericItemBase ClearErrorAction
        {
            get
            {
                return _clearError;
            }
        }

        /// <summary>
        /// Clear Errorアクション有効/無効プロパティ
        /// </summary>
        public bool EnabledClearError
        {
            get
            {
                // Reports false while no item is held. Listeners are told to re-read it whenever
                // the item raises Changed.
                if (null == _clearError)
                {
                    return false;
                }
                return _clearError.Enabled;
            }
        }

        /// <summary>
        /// Held as IUCGenericItemUI. ExecuteShowUIAction uses it to open a window, and
        /// ActionShowSystemCheckUI_Closed uses its ID to find that window.
        /// </summary>
        private IUCGenericItemUI _showSystemCheckUI;

        /// <summary>
        /// Show System Checkアクション有効/無効プロパティ
        /// </summary>
        public bool EnabledSystemCheck
        {
            get
            {
                if (null == _showSystemCheckUI)
                {
                    return false;
                }
                return _showSystemCheckUI.Enabled;
            }
        }

        private IUCGenericItemUI _showAboutUI;

        /// <summary>
        /// Show Aboutアクション有効/無効プロパティ
        /// </summary>
        public bool EnabledAboutUI
        {
            get
            {
                if (null == _showAboutUI)
                {
                    return false;
                }
                return _showAboutUI.Enabled;
            }
        }

        /// <summary>
        /// The setter notifies EnableShowErrorDetail, not ErrorCodeList, because only the derived
        /// flag depends on it.
        /// </summary>
        private ErrorDetailData _errorCode;

        /// <summary>
        /// ErrorCodeプロパティ
        /// </summary>
        public ErrorDetailData ErrorCodeList
        {
            get { return _errorCode; }
            set
            {
                _errorCode = value;
                NotifyPropertyChanged("EnableShowErrorDetail");
            }
        }

        /// <summary>
        /// Error詳細有効有無プロパティ
        /// </summary>
        public bool EnableShowErrorDetail
        {
            // True as soon as any ErrorDetailData is assigned, whatever it contains.
            get { return ErrorCodeList != null; }
        }

        /// <summary>
        /// Starts as NotInitialized and changes only through UpdatePdaStatus, which accepts defined
        /// enum values only.
        /// </summary>
        private EnumPdaStatus _systemStatus = EnumPdaStatus.NotInitialized;

        /// <summary>
        /// Systemステータスプロパティ
        /// </summary>
        public EnumPdaStatus SystemStatus
        {
            get
            {
                return _systemStatus;
            }
        }

        /// <summary>
        /// Stopタイム
        /// </summary>
        public double StopTime { get; set; }

        /// <summary>
        /// Run Timeタイム
        /// </summary>
        public double RetentionTime { get; set; }
        

        #endregion

        #region Public イベント
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks for subscribers first, so raising with no listeners does nothing.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// LogFileにメッセージを書き込む。
        /// </summary>
        public event EventHandler<AddActivityLogEventArgs> AddActivityLogEvent;

        /// <summary>
        /// RapidControlアクションのRequest-Response呼び出し用イベント
        /// </summary>
        public event EventHandler<RequestResponseEventArgs> RequestResponseCalled;

        /// <summary>
        /// RapidControlドライバ要求用イベント
        /// </summary>
        public event EventHandler<DriverRequestEventArgs> DriverRequested;

        #endregion

        /// <summary>
        /// アクション追加
        /// アクションイベント接続
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="action"></param>
        internal void AddAction(EnumActionType actionType , IUCGenericItemBase action)
        {
            // Unhooking must come before the field is reassigned, because ClearActionEvent reads
            // the current field. Doing it afterwards would unhook the new item and leave the old
            // one wired. For the UI types this also closes any modeless window open for the old
            // item.
            this.ClearActionEvent(actionType);

            switch (actionType)
            {
                case EnumActionType.ClearError:
                    // If the item does not implement the cast interface, the field becomes null
                    // and the Action overload returns without hooking anything. The slot is then
                    // empty, and EnabledClearError reports false.
                    this._clearError = action as IUCGenericItemAction;
                    this.AddActionEvent(
                        this._clearError,
                        this.ActionClearError_Changed,
                        this.ActionClearError_RequestResponse);
                    break;

                case EnumActionType.SystemCheck:
                    // A null from this cast passes through: every hook helper casts again with
                    // 'as', so a null item simply gets no handlers.
                    this._showSystemCheckUI = action as IUCGenericItemUI;
                    this.AddActionEvent(
                        this._showSystemCheckUI,
                        this.ActionShowSystemCheck_Changed,
                        this.ActionShowSystemCheckUI_Closed,
                        this.ActionShowSystemCheckUI_RequestResponse);
                    break;

                case EnumActionType.AboutUI:
                    this._showAboutUI = action as IUCGenericItemUI;
                    this.AddActionEvent(
                        this._showAboutUI,
                        this.ActionShowAboutUI_Changed,
                        this.ActionShowAboutUI_Closed,
                        this.ActionShowAboutUI_RequestResponse);
                    break;

                default:
                    break;
            }
        }



        /// <summary>
        /// アクションイベントを登録（Actionタイプ）
        /// </summary>
        /// <param name="action"></param>
        /// <param name="actionType"></param>
        private void AddActionEvent(IUCGenericItemAction action, ObjectChangedEventHandler changedEventTarget, RequestResponseEventHandler requestResponseTarget)
        {
            // The Action overload returns early on null, while the UI overload relies on the
            // helpers' casts to skip a null item.
            if (null == action)
            {
                return;
            }
            this.AddChangedActionEvent(action, changedEventTarget);
            this.AddCommonActionEvent(action);
            this.AddControlEvent(action, requestResponseTarget);
            // Calling the Changed handler right after hooking raises PropertyChanged for the
            // matching Enabled property, so the UI picks up the new item's state without waiting
            // for the item to raise Changed.
            if (null != action && null != changedEventTarget)
            {
                changedEventTarget();
            }
        }

        /// <summary>
        /// アクションイベントを登録（UIタイプ）
        /// </summary>
        /// <param name="action"></param>
        private void AddActionEvent(IUCGenericItemUI action, ObjectChangedEventHandler changedEventTarget, CloseEventHandler closeEventTarget, RequestResponseEventHandler requestResponseTarget)
        {
            // Close is hooked only for UI items, since only they open frames that need closing.
            this.AddChangedActionEvent(action, changedEventTarget);
            this.AddCloseActionEvent(action, closeEventTarget);
            this.AddCommonActionEvent(action);
            this.AddControlEvent(action, requestResponseTarget);
            if (null != action && null != changedEventTarget)
            {
                changedEventTarget();
            }
        }

        /// <summary>
        /// Changedイベント接続設定
        /// </summary>
        /// <param name="action">イベント接続対象アクションアイテム</param>
        /// <param name="target"> イベント接続先</param>
        private void AddChangedActionEvent(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            var changed = action as IUCGenericItemObjectChangedEvent;
            if (null != changed)
            {
                // Wrapped in a new delegate here and removed with another new delegate in
                // RemoveChangedAction. This works because delegate equality compares target and
                // method, not instance.
                changed.Changed += new ObjectChangedEventHandler(target);
            }
        }

        /// <summary>
        /// Closeイベント接続設定
        /// </summary>
        /// <param name="action">イベント接続対象アクションアイテム</param>
        /// <param name="target">イベント接続先</param>
        private void AddCloseActionEvent(IUCGenericItemBase action, CloseEventHandler target)
        {
            var closed = action as IUCGenericItemObjectClosedEvent;
            if (null != closed)
            {
                closed.Close += new CloseEventHandler(target);
            }
        }

        /// <summary>
        /// RapidControlの基本共通アクションイベント接続設定
        /// </summary>
        /// <param name="action">イベント接続対象アクションアイテム</param>
        private void AddCommonActionEvent(IUCGenericItemBase action)
        {
            var common = action as IUCGenericIFCommonEvents;
            if (null != common)
            {
                // Log entries from every item go to AddActivityLog, which re-raises them as
                // AddActivityLogEvent with this object as sender.
                common.LogEntry += new LogEntryEventHandler(AddActivityLog);
                common.DriverRequest += new DriverRequestEventHandler(this.actionCommon_DriverRequest);
            }
        }

        /// <summary>
        /// RapidControlの基本コントロールイベント接続設定
        /// </summary>
        /// <param name="action">イベント接続対象アクションアイテム</param>
        private void AddControlEvent(IUCGenericItemBase action, RequestResponseEventHandler requestResponseTarget)
        {
            var control = action as IUCGenericIFCommonControlEvents;
            if (null != control)
            {
                // DirectControl goes to one shared handler for all items. RequestResponse goes to
                // a per-slot handler so the outgoing event can carry the issuing item.
                control.DirectControl += new DirectControlEventHandler(actionControl_DirectControl);
                control.RequestResponse += new RequestResponseEventHandler(requestResponseTarget);
            }
        }

        /// <summary>
        /// アクションイベントを全て解除
        /// </summary>
        private void ClearAllActionEvent()
        {
            // Unhooks all three slots. For the two UI slots this first runs their Close handlers,
            // closing any modeless window still open.
            this.RemoveActionEvent(
                this._clearError,
                this.ActionClearError_Changed,
                this.ActionClearError_RequestResponse);

            this.RemoveActionEvent(
                this._showSystemCheckUI,
                this.ActionShowSystemCheck_Changed,
                this.ActionShowSystemCheckUI_Closed,
                this.ActionShowSystemCheckUI_RequestResponse);

            this.RemoveActionEvent(
                this._showAboutUI,
                this.ActionShowAboutUI_Changed,
                this.ActionShowAboutUI_Closed,
                this.ActionShowAboutUI_RequestResponse);
        }

        /// <summary>
        /// 指定タイプのアクションイベント解除
        /// </summary>
        /// <param name="action"></param>
        private void ClearActionEvent(EnumActionType action)
        {
            // Same per-type dispatch as AddAction, but unhooking only. The field is left as it is
            // so AddAction can overwrite it.
            switch (action)
            {
                case EnumActionType.ClearError:
                    this.RemoveActionEvent(
                        this._clearError,
                        this.ActionClearError_Changed,
                        this.ActionClearError_RequestResponse);
                    break;

                case EnumActionType.SystemCheck:
                    this.RemoveActionEvent(
                        this._showSystemCheckUI,
                        this.ActionShowSystemCheck_Changed,
                        this.ActionShowSystemCheckUI_Closed,
                        this.ActionShowSystemCheckUI_RequestResponse);
                    break;

                case EnumActionType.AboutUI:
                    this.RemoveActionEvent(
                        this._showAboutUI,
                        this.ActionShowAboutUI_Changed,
                        this.ActionShowAboutUI_Closed,
                        this.ActionShowAboutUI_RequestResponse);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// アクションイベントを解除(Actionタイプ)
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        private void RemoveActionEvent(IUCGenericItemAction action, ObjectChangedEventHandler target, RequestResponseEventHandler requestResponseTarget)
        {
            // Action-type items have no Close event, so unlike the UI overload there is no window
            // to close first.
            this.RemoveChangedAction(action, target);
            this.RemoveCommonActionEvent(action);
            this.RemoveControlEvent(action, requestResponseTarget);
        }

        /// <summary>
        /// アクションイベントを解除(UIタイプ)
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        private void RemoveActionEvent(IUCGenericItemUI action, ObjectChangedEventHandler target, CloseEventHandler closeTarget, RequestResponseEventHandler requestResponseTarget)
        {
            // Runs even when the slot is empty. In that case the handler hits the null field when
            // reading ID and its catch swallows the exception, so nothing happens.
            closeTarget(); // 表示しているUIがあれば強制的に閉じる(CloseEvetn発生)
            this.RemoveChangedAction(action, target);
            this.RemoveCloseAction(action, closeTarget);
            this.RemoveCommonActionEvent(action);
            this.RemoveControlEvent(action, requestResponseTarget);
        }

        /// <summary>
        /// Changedイベント解除
        /// </summary>
        /// <param name="action">イベント解除対象アクションアイテム</param>
        /// <param name="target">イベント接続先(解除対象)</param>
        private void RemoveChangedAction(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            var changed = action as IUCGenericItemObjectChangedEvent;
            if (null != changed)
            {
                // Removes the handler that AddChangedActionEvent added. If it was never added, the
                // removal has no effect.
                changed.Changed -= new ObjectChangedEventHandler(target);
            }
        }

        /// <summary>
        /// Closeイベント解除
        /// </summary>
        /// <param name="action">Close解除対象アクションアイテム</param>
        /// <param name="target">Close解除イベント</param>
        private void RemoveCloseAction(IUCGenericItemBase action, CloseEventHandler target)
        {
            var closed = action as IUCGenericItemObjectClosedEvent;
            if (null != closed)
            {
                // Paired with AddCloseActionEvent; removing a handler that was not attached does
                // nothing.
                closed.Close -= new CloseEventHandler(target);
            }
        }

        /// <summary>
        /// RapidControlの基本共通アクションイベント解除
        /// </summary>
        /// <param name="action">イベント解除対象アクションアイテム</param>
        private void RemoveCommonActionEvent(IUCGenericItemBase action)
        {
            var common = action as IUCGenericIFCommonEvents;
            if (null != common)
            {
                // Mirrors AddCommonActionEvent so a replaced item no longer logs or issues driver
                // requests through this object.
                common.LogEntry -= new LogEntryEventHandler(AddActivityLog);
                common.DriverRequest -= new DriverRequestEventHandler(this.actionCommon_DriverRequest);
            }
        }

        /// <summary>
        /// RapidControlの基本コントロールイベント解除
        /// </summary>
        /// <param name="action">イベント解除対象アクションアイテム</param>
        private void RemoveControlEvent(IUCGenericItemBase action, RequestResponseEventHandler requestResponseTarget)
        {
            var control = action as IUCGenericIFCommonControlEvents;
            if (null != control)
            {
                // Both control handlers are detached together, matching how AddControlEvent
                // attached them.
                control.DirectControl -= new DirectControlEventHandler(actionControl_DirectControl);
                control.RequestResponse -= new RequestResponseEventHandler(requestResponseTarget);
            }
        }

        #region イベント接続メソッド

        /// <summary>
        /// ClearErrorアクション
        /// Changedイベント接続メソッド
        /// </summary>
        private void ActionClearError_Changed()
        {
            // Tells bindings to re-read EnabledClearError, which reads the item's current Enabled
            // value.
            this.NotifyPropertyChanged("EnabledClearError");
        }

        /// <summary>
        /// ShowSystemCheckアクション
        /// Changedイベント接続メソッド
        /// </summary>
        private void ActionShowSystemCheck_Changed()
        {
            // Same pattern for the system check item; EnabledSystemCheck re-reads
            // _showSystemCheckUI.Enabled.
            this.NotifyPropertyChanged("EnabledSystemCheck");

        }

        /// <summary>
        /// ShowAboutUIアクション
        /// Changedイベント接続メソッド
        /// </summary>
        private void ActionShowAboutUI_Changed()
        {
            // Same pattern for the about item; EnabledAboutUI re-reads _showAboutUI.Enabled.
            this.NotifyPropertyChanged("EnabledAboutUI");
        }

        #region Closeイベント

        /// <summary>
        /// ShowSystemCheckアクション
        /// Closedイベント接続メソッド
        /// </summary>
        private void ActionShowSystemCheckUI_Closed()
        {
            try
            {
                // This is a key-existence check on the modeless map. If no system check item is
                // held, reading ID throws and the catch below ends the call quietly.
                if (this._modalessActionUI.Where(m => m.Key == _showSystemCheckUI.ID).Count() == 0)
                {
                    return;
                }
                // A frame was found for the current item's ID; a null entry is ignored rather than
                // closed.
                var form = this._modalessActionUI[_showSystemCheckUI.ID];
                if (null == form)
                {
                    return;
                }
                // Closes the window but leaves its entry in the map. ExecuteShowUIAction drops the
                // entry later, once it sees the Form disposed.
                form.CloseForm();
            }

            catch (Exception)
            {
                // まだ、Formが表示前であれば何もしない。
            }
        }

        /// <summary>
        /// ShowAboutUIアクション
        /// Closedイベント接続メソッド
        /// </summary>
        private void ActionShowAboutUI_Closed()
        {
            try
            {
                // Same lookup as the system check handler, keyed by the about item's ID; a null
                // _showAboutUI throws into the catch.
                if (this._modalessActionUI.Where(m => m.Key == _showAboutUI.ID).Count() == 0)
                {
                    return;
                }
                var form = this._modalessActionUI[_showAboutUI.ID];
                if (null == form)
                {
                    return;
                }
                // Closes the about frame; its map entry stays until the next show request finds it
                // disposed.
                form.CloseForm();
            }
            catch (Exception)
            {
                // まだ、Formが表示前であれば何もしない。
            }
        }
        #endregion

        /// <summary>
        /// ClearErrorアクション
        /// RequestResponseイベント接続メソッド
        /// </summary>
        /// <param name="xmlData">RequestメソッドのxmlDataを加工して通信するデータ</param>
        private void ActionClearError_RequestResponse(string xmlData)
        {
            // Binds the request to whatever item the slot holds at the moment the event fires, so
            // the outgoing args name ClearError as the sender.
            this.actionControl_RequestResponse(xmlData, this._clearError);
        }

        /// <summary>
        /// ShowSystemCheckアクション
        /// RequestResponseイベント接続メソッド
        /// </summary>
        /// <param name="xmlData">RequestメソッドのxmlDataを加工して通信するデータ</param>
        private void ActionShowSystemCheckUI_RequestResponse(string xmlData)
        {
            // Forwards with the system check item as the sender carried in the event args.
            this.actionControl_RequestResponse(xmlData, this._showSystemCheckUI);
        }

        /// <summary>
        /// ShowAboutアクション
        /// RequestResponseイベント接続メソッド
        /// </summary>
        /// <param name="xmlData">RequestメソッドのxmlDataを加工して通信するデータ</param>
        private void ActionShowAboutUI_RequestResponse(string xmlData)
        {
            // Forwards with the about item as the sender carried in the event args.
            this.actionControl_RequestResponse(xmlData, this._showAboutUI);
        }

        #region RapidControl共通イベント

        /// <summary>
        /// メッセージ送信
        /// LogEntryイベントによりトリガーされる。
        /// </summary>
        /// <param name="strLogMessage"></param>
        /// <param name="strENErrorMessage"></param>
        private void AddActivityLog(string strLogMessage, string strENErrorMessage)
        {
            // Without a subscriber, log entries from the items are dropped.
            if (null != AddActivityLogEvent)
            {
                AddActivityLogEvent(this, new AddActivityLogEventArgs(strLogMessage, strENErrorMessage));
            }
        }

        /// <summary>
        /// ドライバリクエスト
        /// アクションアイテムからドライバクラスへリクエストする時に実行
        /// UIの場合はモーダルウィンドウがなくなってから実行される
        /// </summary>
        /// <param name="identifiers"></param>
        /// <param name="driverRequestList"></param>
        private void actionCommon_DriverRequest
               (string[] identifiers,
                ref   IUCDriverRequest[] driverRequestList)
        {
            if (null != this.DriverRequested)
            {
                // Passes the identifiers and the request array through unchanged. Nothing happens
                // when no one subscribes.
                this.DriverRequested(this, new DriverRequestEventArgs(identifiers, ref driverRequestList));
            }
        }

        /// <summary>
        /// Direct制御リクエスト
        /// </summary>
        /// <param name="xmlData"></param>
        private void actionControl_DirectControl(string xmlData)
        {
            // Unlike actionControl_RequestResponse, which passes true and the issuing item, this
            // passes false and a null control, so no particular item is named as the sender.
            if (null != this.RequestResponseCalled)
            {
                // RequestResponseCalledは呼び出し元が存在せず、受け取ったdataを加工して返す必要がないので、
                // UpdateStatus系メソッドか、DriverRequestによるデータ返答
                this.RequestResponseCalled(this, new RequestResponseEventArgs(false, xmlData, (IUCGenericIFCommonControl)null));
            }
        }

        /// <summary>
        /// Request-Responseリクエスト
        /// </summary>
        /// <param name="xmlData"></param>
        /// <param name="action"></param>
        private void actionControl_RequestResponse(string xmlData, IUCGenericItemBase action)
        {
            if (null != this.RequestResponseCalled)
            {
                // The item is cast with 'as', so an item that does not implement
                // IUCGenericIFCommonControl is sent as null.
                this.RequestResponseCalled(this, new RequestResponseEventArgs(true, xmlData, action as IUCGenericIFCommonControl));
            }
        }
        #endregion

        /// <summary>
        /// Request-Response
        /// 通信終了時
        /// </summary>
        /// <param name="xmlResponse"></param>
        internal void ReturnedRequestResponse(string xmlResponse)
        {
            // With no pending entry, the reply is discarded.
            if ((null == this.RequestResponseEventArgsList)
                || (this.RequestResponseEventArgsList.Count == 0))
            {
                return;
            }

            // Request時の引数を蓄えたリストから上から順に取り出す。
            // (上位通信中に連続で起動される場合があるのでリスト管理で対応)ステータスのActionとaboutのActionが同時に呼び出せているため。
            // 特にRequest-Responseは返却先がどこなのか良くわからないのでユニークにする。
            var eventArgs = this.RequestResponseEventArgsList[0];
            // First in, first out. For example, if a ClearError request's args are queued before
            // an About request's, the first reply goes to ClearError and the second to About.
            this.RequestResponseEventArgsList.RemoveAt(0);

            // 通信に必要な呼出しは橋渡し。
            // 呼出し元をRequestResponseCalledイベントでキャッチして呼出しする。
            // 通常Action
            if (null != eventArgs.RequestResponse)
            {
                // Only one receiver gets the reply: the action-level RequestResponse when set,
                // otherwise the status UI.
                eventArgs.RequestResponse.ReturnedRequestResponse(xmlResponse);
            }
                // ステータスUI
            else if (null != eventArgs.RequestResponseStatusUI)
            {
                eventArgs.RequestResponseStatusUI.ReturnedRequestResponse(xmlResponse);
            }
            // References are cleared on the dequeued args, which are no longer in the list.
            eventArgs.RequestResponse         = null;
            eventArgs.RequestResponseStatusUI = null;
        }

        /// <summary>
        /// Actionアイテムにデバイスのステータスを通知する
        /// </summary>
        /// <param name="xmlStatus"></param>
        internal void UpdateStatusUI(string xmlStatus)
        {
            // The same XML goes to each held item that implements IUCGenericItemStatus. Empty
            // slots and items without that interface are skipped inside
            // SetDeviceStatusToActionItem.
            this.SetDeviceStatusToActionItem(this._clearError as IUCGenericItemStatus, xmlStatus);
            this.SetDeviceStatusToActionItem(this._showSystemCheckUI as IUCGenericItemStatus, xmlStatus);
            this.SetDeviceStatusToActionItem(this._showAboutUI as IUCGenericItemStatus, xmlStatus);
        }

        internal void UpdatePdaStatus(int statusPDA)
        {
            // Codes not defined in EnumPdaStatus are ignored: SystemStatus keeps its value and no
            // notification is raised.
            if (!Enum.IsDefined(typeof(EnumPdaStatus), statusPDA))
            {
                return;
            }
            // Cast only after the IsDefined check, so SystemStatus always holds a named enum
            // value.
            this._systemStatus = (EnumPdaStatus)statusPDA;
            this.NotifyPropertyChanged("SystemStatus");
        }

        /// <summary>
        /// アクションにステータス読み替え情報を引き渡す
        /// (ステータスソース[デバイスからの戻り値xml]、読み替え情報、仕様)
        /// </summary>
        /// <param name="action"></param>
        /// <param name="xmlStatus"></param>
        private void SetDeviceStatusToActionItem(IUCGenericItemStatus action, string xmlStatus)
        {
            // Null covers both an empty slot and an item that failed the 'as' cast in
            // UpdateStatusUI.
            if (null == action)
            {
                return;
            }
            action.SetDeviceStatus(xmlStatus);
        }

        /// <summary>
        /// System Checkウィンドウを表示する
        /// </summary>
        internal void ShowSystemCheckUI()
        {
            // Goes through ExecuteShowUIAction, so the window opens only if an item is held and
            // enabled.
            this.ExecuteShowUIAction(this._showSystemCheckUI);
        }
        /// <summary>
        /// Aboutウィンドウを表示する
        /// </summary>
        internal void ShowAboutUI()
        {
            // Goes through ExecuteShowUIAction, so the window opens only if an item is held and
            // enabled.
            this.ExecuteShowUIAction(this._showAboutUI);
        }

        /// <summary>
        /// アクションウィンドウを表示する
        /// </summary>
        /// <param name="action"></param>
        private void ExecuteShowUIAction(IUCGenericItemUI action)
        {
            if (null == action)
            {
                return;
            }

            // A disabled item opens no window, matching what EnabledSystemCheck and EnabledAboutUI
            // report to the UI.
            if (!action.Enabled)
            {
                return;
            }

            // A modeless window opens only once per action ID. A second request brings the open
            // window to the front instead of opening another; a window the user has closed is
            // dropped and opened again. If the stored frame is not a Form, nothing is raised, but
            // it still returns without opening a new window.
            if (EUIMode.NonModal == action.Mode)
            {
                // ランプ点灯画面の場合
                // 1度しか開かないため、ウィンドウが表示されているかどうか調べる
                if (this._modalessActionUI.ContainsKey(action.ID))
                {
                    // 表示されていれば最前面に持ってくる。
                    var form = this._modalessActionUI[action.ID] as Form;
                    if (null == form || !form.IsDisposed)
                    {
                        if (null != form)
                        {
                            // TopMost stays true afterwards, so the window remains above other
                            // windows from then on.
                            form.TopMost = true;
                        }
                        return;
                    }
                    this._modalessActionUI.Remove(action.ID);
                }
            }

            // ウィンドウはAboutウィンドウか通常のウィンドウにする
            IActionFrameUI actionFrameUI = null;
            // Both branches build the same frame type. Only non-about windows get the item's
            // caption as their title.
            if (action == this._showAboutUI)
            {
                actionFrameUI = new ActionFrameUI();
            }
            else
            {
                actionFrameUI = new ActionFrameUI();
                actionFrameUI.FormTitle = action.Caption;
            }
            // CanShow is read only after the control is added, so AddControl decides whether the
            // frame can be shown.
            actionFrameUI.AddControl(action, this.ModuleName);

            // A frame that cannot be shown is disposed and never stored, so the next request tries
            // again from scratch.
            if (!actionFrameUI.CanShow)
            {
                // アクションUI追加前にCloseを飛ばしてアクション登録が切り替える
                // Closeした時に表示したActionUIを閉じるのでCloseはModal表示前に
                actionFrameUI.DisposeForm();
                return;
            }

            // A Mode other than Modal or NonModal leaves the frame built but neither shown nor
            // stored.
            if (EUIMode.Modal == action.Mode)
            {
                // モーダル、進退出からの呼び出しの場合
                actionFrameUI.ShowModal();
            }
            else if (EUIMode.NonModal == action.Mode)
            {
                // ランプ点灯からの呼び出しの場合
                actionFrameUI.ShowModeless();
                // Stored only after ShowModeless returns. The indexer replaces any earlier entry
                // for the same ID.
                this._modalessActionUI[action.ID] = actionFrameUI;
            }
        }
        #endregion

        /// <summary>
        /// アクションなしで独自UIを表示する
        /// </summary>
        /// <param name="actionUI"></param>
        /// <param name="isModal"></param>
        /// <param name="baseWidth"></param>
        /// <param name="baseHeight"></param>
        /// <param name="Parent"></param>
        internal void ShowActionUI(ITilePanelActionBase actionUI, bool isModal,int baseWidth,int baseHeight, UserControl Parent)
        {
            // This path is separate from the action slots: the frame is not put in the modeless
            // map, and the module name passed is empty.
            var actionFrameUI = new ActionFrameUI();
            actionFrameUI.AddControl(actionUI, "");
            // When the frame cannot be shown, the method returns quietly with no dialog.
            if (!actionFrameUI.CanShow)
            {
                return;
            }
            actionFrameUI.StartPosition = FormStartPosition.Manual;

            // 親ウィンドウの真ん中でFormを動作させる
            // 親ウィンドウの位置は画面端からの座標で取ってるので
            // スタートポジションの起点も画面端からにする
            int width = baseWidth / 2 - actionFrameUI.Width / 2;
            // Integer centring within the base size, with the title bar counted in the height. For
            // example, baseWidth 800 and frame width 300 give 250; baseHeight 600, frame height
            // 200 and caption height 23 give 300 − 223/2 = 300 − 111 = 189.
            int height = baseHeight / 2 - (actionFrameUI.Height + System.Windows.Forms.SystemInformation.CaptionHeight) / 2;
            // PointToScreen turns the offset, measured from Parent's client corner, into screen
            // coordinates, which a Manual start position expects.
            actionFrameUI.Location = Parent.PointToScreen(new Point(width, height));
            
            if (isModal)
            {
                // Blocks until the dialog closes, with Parent as owner.
                actionFrameUI.ShowDialog(Parent);

            }
            else
            {
                // どこかの処理にModessの場合の処理を実装するか、今の時点では実装しない
                throw ExceptionHelper.CreateNotImplementedException("Modaless window is not supported...", true);
            }
        }

        #region ステータス更新
        /// <summary>
        /// メーター更新
        /// </summary>
        /// <param name="updateData"></param>
        internal void UpdateSystemStatus(Calvetix.BELRARO.CBM20A.CommonData.UpdateSystemStatusData updateData)
        {
            // RunTime from the update is stored as RetentionTime. Both values are set before
            // either notification, so a listener reading both sees a consistent pair.
            RetentionTime = updateData.RunTime;
            StopTime = updateData.StopTime;
            this.NotifyPropertyChanged("RetentionTime");
            this.NotifyPropertyChanged("StopTime");
        }
        #endregion
    }
}
