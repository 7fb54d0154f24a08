/*
 * Keeps up to three actions (clear error, system check UI and About UI) handed in through
 * AddAction, subscribes to their events and re-raises them as its own: log requests, driver
 * requests, and direct-control or request-response calls through RequestResponseCalled. When an
 * action's Changed event fires, PropertyChanged is raised for the matching EnabledXxx property so
 * bound buttons refresh. Replies from the driver group come back through ReturnedRequestResponse
 * and are handed out oldest first from RequestResponseEventArgsList. Device status XML, PDA status
 * codes and run and stop times arrive through the internal Update methods. ShowSystemCheckUI and
 * ShowAboutUI open frames for their actions, and modeless frames are tracked by action ID so that
 * a second request does not open a second window.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using System.Linq;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// ステータスタイルのアクションデータクラス
    /// </summary>
    public class ModuleStatusTileAction : INotifyPropertyChanged
    {
        #region Field

        /// <summary>
        /// Maps an action ID to the modeless frame that ExecuteShowUIAction opened for it. An entry
        /// is added only after ShowModeless. It is removed only when the next show request finds
        /// the stored form disposed. The Closed handlers look frames up here to close them.
        /// </summary>
        private Dictionary<string, IActionFrameUI> _modalessActionUI = new Dictionary<string,IActionFrameUI>();

        private string _moduleName = "";

        /// <summary>
        /// Consumed oldest first: ReturnedRequestResponse reads index 0 and then removes it. This
        /// class only takes entries out and never adds them, so the order in which entries are
        /// added decides which request each reply is matched to.
        /// </summary>
        public List<RequestResponseEventArgs> RequestResponseEventArgsList = new List<RequestResponseEventArgs>();

        /// <summary>
        /// The three action fields stay null until AddAction sets them. They also become null when
        /// the object passed in does not implement the interface expected for its type, because the
        /// assignments use 'as'.
        /// </summary>
        private IUCGenericItemAction _clearError;
        private IUCGenericItemUI _showSystemCheckUI;
        private IUCGenericItemUI _showAboutUI;

        /// <summary>
        /// Starts as None and changes only through UpdatePdaStatus, which accepts only values
        /// defined in EnumPdaStatus.
        /// </summary>
        private EnumPdaStatus _systemStatus = EnumPdaStatus.None;
        private ErrorDetailData _errorCode;
        #endregion

        #region プロパティ
        /// <summary>
        /// モジュールネーム
        /// </summary>
        public string ModuleName
        {
            get { return this._moduleName; }
            set
            {
                this._moduleName = value;
                // The notification is raised on every set, even when the new name equals the old
                // one.
                NotifyPropertyChanged("ModuleName");
            }
        }

        /// <summary>
        /// クリアエラーのアクションクラスを取得する
        /// </summary>
        public IUCGenericItemBase ClearErrorAction
        {
            get
            {
                return _clearError;
            }
        }

        /// <summary>
        /// クリアエラーボタンのEnable状態
        /// </summary>
        public bool EnabledClearError
        {
            get
            {
                // False while no clear-error action is registered, so a button bound to this stays
                // disabled until AddAction supplies one.
                if (_clearError == null)
                {
                    return false;
                }
                return _clearError.Enabled;
            }
        }

        /// <summary>
        /// システムチェックボタンのEnable状態
        /// </summary>
        public bool EnabledSystemCheck
        {
            get
            {
                if (_showSystemCheckUI == null)
                {
                    return false;
                }
                return _showSystemCheckUI.Enabled;
            }
        }

        /// <summary>
        /// Aboutボタンのステータス
        /// </summary>
        public bool EnabledAboutUI
        {
            get
            {
                if (_showAboutUI == null)
                {
                    return false;
                }
                return _showAboutUI.Enabled;
            }
        }

        /// <summary>
        /// エラーコード番号のリスト
        /// </summary>
        public ErrorDetailData ErrorCodeList
        {
            get { return this._errorCode; }
            set 
            {
                this._errorCode = value;
                // Only EnableShowErrorDetail is announced. No notification is raised for
                // ErrorCodeList itself, so a binding to ErrorCodeList is not refreshed by this
                // setter.
                this.NotifyPropertyChanged("EnableShowErrorDetail");
            }
        }

        public bool EnableShowErrorDetail
        {
            // Derived from ErrorCodeList: any non-null value enables the error detail, and setting
            // null disables it.
            get { return this.ErrorCodeList != null; }
        }

        public EnumPdaStatus SystemStatus
        {
            get { return this._systemStatus; }
        }

        /// <summary>
        /// Plain auto-property that raises no notification when set directly; UpdateSystemStatus
        /// sets it and then notifies.
        /// </summary>
        public double StopTime
        {
            get;
            set;
        }

        /// <summary>
        /// Filled from UpdateSystemStatusData.RunTime in UpdateSystemStatus, which also raises the
        /// notification.
        /// </summary>
        public double RetentionTime
        {
            get;
            set;
        }
        #endregion

        #region イベント
        /// <summary>
        /// ログ出力依頼通知イベント
        /// </summary>
        public event System.EventHandler<AddActivityLogEventArgs> AddActivityLogEvent;
        /// <summary>
        /// ドライバ通信要求通知イベント
        /// </summary>
        public event System.EventHandler<RequestResponseEventArgs> RequestResponseCalled;
        /// <summary>
        /// IUCGenericIFCommonEvents.DriverRequest実行通知イベント
        /// </summary>
        public event System.EventHandler<DriverRequestEventArgs> DriverRequested;

        /// <summary>
        /// PropertyChangedイベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// NotifyPropertyChanged
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            // PropertyChanged is null while nothing is subscribed, so this check avoids invoking a
            // null delegate.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region アクションの設定
        /// <summary>
        /// アクションの追加
        /// </summary>
        /// <param name="actionType">アクションタイプ</param>
        /// <param name="action">アクション</param>
        internal void AddAction(EnumActionType actionType, IUCGenericItemBase action)
        {
            // Detaches this object's handlers from any action already held for this type before
            // the field is overwritten. Without this, the old action would keep raising events
            // into this object, and registering the same action again would subscribe it twice.
            // For the two UI types, the removal also closes that action's open modeless frame.
            ClearActionEvent(actionType);
            // An action type not listed here is ignored: nothing is stored, and ClearActionEvent
            // has removed nothing either.
            switch (actionType)
            {

                case EnumActionType.ClearError:
                    // If the object does not implement IUCGenericItemAction, the field becomes
                    // null and the IUCGenericItemAction overload of AddActionEvent returns at
                    // once.
                    this._clearError = action as IUCGenericItemAction;
                    AddActionEvent(this._clearError,
                                   new ObjectChangedEventHandler(ActionClearError_Changed),
                                   new RequestResponseEventHandler(ActionClearError_RequestResponse));
                    break;
                case EnumActionType.ShowSystemCheck:
                    this._showSystemCheckUI = action as IUCGenericItemUI;
                    // The UI overload of AddActionEvent has no early null return. Each helper it
                    // calls casts with 'as' and skips a null action, and the final Changed call
                    // checks for null itself.
                    AddActionEvent(this._showSystemCheckUI,
                                   new ObjectChangedEventHandler(ActionShowSystemCheck_Changed),
                                   new CloseEventHandler(ActionShowSystemCheckUI_Closed),
                                   new RequestResponseEventHandler(ActionShowSystemCheckUI_RequestResponse));
                    break;
                case EnumActionType.ShowAbout:
                    this._showAboutUI = action as IUCGenericItemUI;
                    AddActionEvent(this._showAboutUI,
                                   new ObjectChangedEventHandler(ActionShowAboutUI_Changed),
                                   new CloseEventHandler(ActionShowAboutUI_Closed),
                                   new RequestResponseEventHandler(ActionShowAboutUI_RequestResponse));
                    break;
            }
        }

        /// <summary>
        /// アクションイベントの追加
        /// </summary>
        /// <param name="action"></param>
        /// <param name="changedEventTarget"></param>
        /// <param name="requestResponseTarget"></param>
        private void AddActionEvent(IUCGenericItemAction action,
                                    ObjectChangedEventHandler changedEventTarget,
                                    RequestResponseEventHandler requestResponseTarget)
        {
            // A null action gets no subscriptions and no initial Changed call.
            if (action == null)
            {
                return;
            }
            AddChangedActionEvent(action, changedEventTarget);
            AddCommonActionEvent(action);
            AddControlEvent(action, requestResponseTarget);
            if (action != null && changedEventTarget != null)
            {
                // Calls the Changed handler once right away, so bindings read the Enabled state of
                // the newly added action without waiting for its first Changed event.
                changedEventTarget();
            }
        }

        private void AddActionEvent(IUCGenericItemUI action,
                            ObjectChangedEventHandler changedEventTarget,
                            CloseEventHandler closeEventTarget,
                            RequestResponseEventHandler requestResponseTarget)
        {
            // Same steps as the IUCGenericItemAction overload, plus the Close subscription. That
            // subscription lets the action close its own modeless frame through the Closed
            // handlers.
            AddChangedActionEvent(action, changedEventTarget);
            AddCloseActionEvent(action, closeEventTarget);
            AddCommonActionEvent(action);
            AddControlEvent(action, requestResponseTarget);
            if (action != null && changedEventTarget != null)
            {
                changedEventTarget();
            }
        }


        /// <summary>
        /// ChangedActionイベントの追加
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        private void AddChangedActionEvent(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            // Each event interface is optional. An action that does not implement it is left
            // without that subscription, and no error is raised.
            IUCGenericItemObjectChangedEvent changedEventAction = action as IUCGenericItemObjectChangedEvent;
            if (changedEventAction != null)
            {
                // Wraps the target in a new delegate. The matching -= in RemoveChangedAction still
                // works because delegates compare equal when their target object and method are
                // the same.
                changedEventAction.Changed += new ObjectChangedEventHandler(target);
            }
        }

        /// <summary>
        /// CloseActionイベントの追加
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        private void AddCloseActionEvent(IUCGenericItemBase action, CloseEventHandler target)
        {
            IUCGenericItemObjectClosedEvent closeEventAction = action as IUCGenericItemObjectClosedEvent;
            if (closeEventAction != null)
            {
                closeEventAction.Close += new CloseEventHandler(target);
            }
        }

        /// <summary>
        /// アクションイベントの追加
        /// </summary>
        /// <param name="action"></param>
        private void AddCommonActionEvent(IUCGenericItemBase action)
        {
            //共通イベントの組み込み
            IUCGenericIFCommonEvents commonEvent = action as IUCGenericIFCommonEvents;
            if (commonEvent != null)
            {
                //ログ 
                commonEvent.LogEntry += new LogEntryEventHandler(AddActivityLog);
                // LogEntry and DriverRequest go to handlers shared by all three actions, because
                // those events carry no per-action result.
                commonEvent.DriverRequest += new DriverRequestEventHandler(actionCommon_DriverRequest);
            }
        }

        /// <summary>
        /// レスポンス取得イベントの追加
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        private void AddControlEvent(IUCGenericItemBase action, RequestResponseEventHandler target)
        {
            //共通イベントの組み込み
            IUCGenericIFCommonControlEvents commonControlevent = action as IUCGenericIFCommonControlEvents;
            if (commonControlevent != null)
            {
                //ダイレクト制御 
                commonControlevent.DirectControl += new DirectControlEventHandler(actionControl_DirectControl);
                // DirectControl goes to one shared handler. RequestResponse goes to the per-action
                // handler, so the re-raised event can carry the action that asked.
                commonControlevent.RequestResponse += new RequestResponseEventHandler(target);
            }
        }

        /// <summary>
        /// アクションイベントの削除
        /// </summary>
        private void ClearAllActionEvent()
        {
            // Detaches the handlers from all three held actions at once. Fields that are still
            // null are skipped inside the helpers, except that the UI overload still calls its
            // Close handler first.
            RemoveActionEvent(_clearError,
                              new ObjectChangedEventHandler(ActionClearError_Changed),
                              new RequestResponseEventHandler(ActionClearError_RequestResponse));
            RemoveActionEvent(_showSystemCheckUI,
                              new ObjectChangedEventHandler(ActionShowSystemCheck_Changed),
                              new CloseEventHandler(ActionShowSystemCheckUI_Closed),
                              new RequestResponseEventHandler(ActionShowSystemCheckUI_RequestResponse));
            RemoveActionEvent(_showAboutUI,
                              new ObjectChangedEventHandler(ActionShowAboutUI_Changed),
                              new CloseEventHandler(ActionShowAboutUI_Closed),
                              new RequestResponseEventHandler(ActionShowAboutUI_RequestResponse));
        }

        /// <summary>
        /// 設定されているアクションのイベントの削除
        /// </summary>
        /// <param name="action">アクションタイプ</param>
        private void ClearActionEvent(EnumActionType action)
        {
            // Mirrors the switch in AddAction. It must pass the same handler methods used there,
            // or the -= calls would match nothing and the old subscriptions would stay.
            switch (action)
            {
                case EnumActionType.ClearError:
                    RemoveActionEvent(_clearError,
                                      new ObjectChangedEventHandler(ActionClearError_Changed),
                                      new RequestResponseEventHandler(ActionClearError_RequestResponse));
                    break;
                case EnumActionType.ShowSystemCheck:
                    RemoveActionEvent(_showSystemCheckUI,
                                      new ObjectChangedEventHandler(ActionShowSystemCheck_Changed),
                                      new CloseEventHandler(ActionShowSystemCheckUI_Closed),
                                      new RequestResponseEventHandler(ActionShowSystemCheckUI_RequestResponse));
                    break;
                case EnumActionType.ShowAbout:
                    RemoveActionEvent(_showAboutUI,
                                      new ObjectChangedEventHandler(ActionShowAboutUI_Changed),
                                      new CloseEventHandler(ActionShowAboutUI_Closed),
                                      new RequestResponseEventHandler(ActionShowAboutUI_RequestResponse));
                    break;
            }
        }

        /// <summary>
        /// アクションイベントの削除
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        /// <param name="requestResponseTarget"></param>
        private void RemoveActionEvent(IUCGenericItemAction action,
                                       ObjectChangedEventHandler target,
                                       RequestResponseEventHandler requestResponseTarget)
        {
            // Removing a handler that was never added has no effect, so this can run for an action
            // that was never registered or for a null field.
            RemoveChangedAction(action, target);
            RemoveCommonActionEvent(action);
            RemoveControlEvent(action, requestResponseTarget);
        }

        private void RemoveActionEvent(IUCGenericItemUI action,
                                       ObjectChangedEventHandler target,
                                       CloseEventHandler closeTarget,
                                       RequestResponseEventHandler requestResponseTarget)
        {
            // The Close handler is invoked before unsubscribing, so a modeless frame still open
            // for the outgoing action is closed. Its dictionary entry is not removed here.
            // ExecuteShowUIAction drops that entry later, once it finds the form disposed.
            closeTarget();
            RemoveChangedAction(action, target);
            RemoveCloseAction(action, closeTarget);
            RemoveCommonActionEvent(action);
            RemoveControlEvent(action, requestResponseTarget);
        }

        /// <summary>
        /// ActionイベントにChangedActionターゲットの削除
        /// </summary>
        /// <param name="action">アクション</param>
        /// <param name="target">ターゲットイベント</param>
        private void RemoveChangedAction(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            IUCGenericItemObjectChangedEvent changedAction = action as IUCGenericItemObjectChangedEvent;
            if (changedAction != null)
            {
                // The new delegate equals the one added in AddChangedActionEvent, so this removes
                // that subscription.
                changedAction.Changed -= new ObjectChangedEventHandler(target);
            }
        }

        /// <summary>
        /// ActionイベントにCloseUIターゲットの削除
        /// </summary>
        /// <param name="action">アクション</param>
        /// <param name="target">ターゲットイベント</param>
        private void RemoveCloseAction(IUCGenericItemBase action, CloseEventHandler target)
        {
            IUCGenericItemObjectClosedEvent closedAction = action as IUCGenericItemObjectClosedEvent;
            if (closedAction != null)
            {
                closedAction.Close -= new CloseEventHandler(target);
            }
        }

        /// <summary>
        /// アクションイベントの削除
        /// </summary>
        /// <param name="action"></param>
        private void RemoveCommonActionEvent(IUCGenericItemBase action)
        {
            //共通イベントの組み込み
            IUCGenericIFCommonEvents commonEvent = action as IUCGenericIFCommonEvents;
            if (commonEvent != null)
            {
                //ログ 
                commonEvent.LogEntry -= new LogEntryEventHandler(AddActivityLog);
                commonEvent.DriverRequest -= new DriverRequestEventHandler(actionCommon_DriverRequest);
            }
        }

        /// <summary>
        /// アクションイベントの削除
        /// </summary>
        /// <param name="action"></param>
        /// <param name="requestResponseTarget"></param>
        private void RemoveControlEvent(IUCGenericItemBase action, RequestResponseEventHandler requestResponseTarget)
        {
            //共通イベントの組み込み
            IUCGenericIFCommonControlEvents commonControlEvent = action as IUCGenericIFCommonControlEvents;
            if (commonControlEvent != null)
            {
                //ダイレクト制御 
                commonControlEvent.DirectControl -= new DirectControlEventHandler(actionControl_DirectControl);
                commonControlEvent.RequestResponse -= new RequestResponseEventHandler(requestResponseTarget);
            }
        }
        #endregion

        #region アクションイベント
        #region アクションイベント

        /// <summary>
        /// アクションクリアーエラー変更イベント
        /// </summary>
        private void ActionClearError_Changed()
        {
            // Bindings re-read EnabledClearError, which in turn reads Enabled from the current
            // action.
            NotifyPropertyChanged("EnabledClearError");
        }


        /// <summary>
        /// システムチェックのStateが変更された時に呼び出されるイベント
        /// </summary>
        private void ActionShowSystemCheck_Changed()
        {
            NotifyPropertyChanged("EnabledSystemCheck");
        }

        /// <summary>
        /// Aboutのステータスが変更された時に呼び出されるイベント
        /// </summary>
        private void ActionShowAboutUI_Changed()
        {
            NotifyPropertyChanged("EnabledAboutUI");
        }
        /// <summary>
        /// システムチェックのActionのClosedが呼び出された時に呼び出されるイベント
        /// </summary>
        private void ActionShowSystemCheckUI_Closed()
        {
            // Any exception thrown while looking up or closing the frame is swallowed, so a
            // failing close never reaches the action that raised Close.
            try
            {
                //ModelessUIが画面表示されているかを確認する（Closedイベント発行が、起動が異常時に発生した場合、
                //ディクショナリのデータは無いので、確認して無い場合何もせず帰る）
                if (_modalessActionUI.Where(m => m.Key == _showSystemCheckUI.ID).Count() == 0)
                {
                    return;
                }
                // The dictionary entry is kept after CloseForm. A later show request checks
                // whether the form is disposed and only then replaces the entry.
                IActionFrameUI modelessActionFrame = _modalessActionUI[this._showSystemCheckUI.ID];
                if (modelessActionFrame == null)
                {
                    return;
                }
                modelessActionFrame.CloseForm();

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Aboutのユーザーインターフェイスが閉じた時に発行されるイベント
        /// </summary>
        private void ActionShowAboutUI_Closed()
        {
            try
            {
                // Close can arrive for an About frame that was never shown modeless, in which case
                // there is no entry for the ID. This check then returns without indexing the
                // dictionary.
                if (_modalessActionUI.Where(m => m.Key == _showAboutUI.ID).Count() == 0)
                {
                    return;
                }
                IActionFrameUI modelessActionFrame = _modalessActionUI[this._showAboutUI.ID];
                if (modelessActionFrame == null)
                {
                    return;
                }
                // Closes the frame but leaves its entry in place, as in the system check handler.
                modelessActionFrame.CloseForm();

            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// ステータスクリアエラーのレスポンス
        /// </summary>
        /// <param name="xmlData">XMLデータ</param>
        private void ActionClearError_RequestResponse(string xmlData)
        {
            // Each action has its own small handler so the shared forwarder can attach the
            // requesting action to the event args; the DirectControl path carries no action.
            actionControl_RequestResponse(xmlData, _clearError);
        }

        /// <summary>
        /// システムチェックボタンのレスポンス
        /// </summary>
        /// <param name="xmlData">XMLデータ</param>
        private void ActionShowSystemCheckUI_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _showSystemCheckUI);
        }

        /// <summary>
        /// Aboutボタンのレスポンス
        /// </summary>
        /// <param name="xmlData">XMLデータ</param>
        private void ActionShowAboutUI_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _showAboutUI);
        }
        #endregion

        #region 共通アクションイベント

        /// <summary>
        /// ログに記録する依頼イベントが発行された時に呼び出されるイベント
        /// </summary>
        /// <param name="strLogMessage">作業ログメッセージ</param>
        /// <param name="strENErrorMessage">英語作業ログメッセージ</param>
        private void AddActivityLog(string strLogMessage, string strENErrorMessage)
        {
            if (AddActivityLogEvent != null)
            {
                // Passes on both the message and its English counterpart unchanged, to whoever
                // subscribed to AddActivityLogEvent.
                AddActivityLogEvent(this, new AddActivityLogEventArgs(strLogMessage, strENErrorMessage));
            }
        }

        /// <summary>
        /// ドライバー要求が発行された時に呼び出されるイベント
        /// </summary>
        private void actionCommon_DriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // With no subscriber, the ref array is left as the action passed it.
            if (DriverRequested != null)
            {
                DriverRequestEventArgs eventArgs = new DriverRequestEventArgs(identifiers, driverRequestList);
                DriverRequested(this, eventArgs);
                // A subscriber may replace DriverRequestList on the args. Copying it back into the
                // ref parameter hands that replacement to the action that raised DriverRequest.
                driverRequestList = eventArgs.DriverRequestList;
            }
        }

        /// <summary>
        /// ダイレクト制御が発行された時に呼び出されるイベント
        /// </summary>
        /// <param name="xmlData">XMLデータ</param>
        private void actionControl_DirectControl(string xmlData)
        {
            //共通イベントの組み込み
            if (RequestResponseCalled != null)
            {
                // The first constructor argument is false here and true in
                // actionControl_RequestResponse, which also passes the action. Subscribers can use
                // that flag to tell the two paths apart.
                RequestResponseCalled(this, new RequestResponseEventArgs(false, xmlData));
            }
        }

        /// <summary>
        /// レスポンス要求が発行された時に呼び出されるイベント
        /// </summary>
        /// <param name="xmlData">XMLデータ</param>
        /// <param name="action">Action</param>
        private void actionControl_RequestResponse(string xmlData, IUCGenericItemBase action)
        {
            //共通イベントの組み込み
            if (RequestResponseCalled != null)
            {
                // The action is passed as IUCGenericIFCommonControl and becomes null when it does
                // not implement that interface.
                RequestResponseCalled(this, new RequestResponseEventArgs(true, xmlData, action as IUCGenericIFCommonControl));
            }

        }
        #endregion
        #endregion

        #region メソッドの追加
        /// <summary>
        /// ドライバーグループから受け取ったレスポンスを返却する
        /// </summary>
        /// <param name="xmlResponse">XMLデータ</param>
        internal void ReturnedRequestResponse(string xmlResponse)
        {
            // A reply that arrives while no request entry is waiting is dropped.
            if (this.RequestResponseEventArgsList == null || this.RequestResponseEventArgsList.Count == 0)
            {
                return;
            }

            // Replies pair with entries in order: with entries A and B queued, the first reply
            // goes to A and the second to B.
            RequestResponseEventArgs requestResponseEventArgs = this.RequestResponseEventArgsList[0];
            this.RequestResponseEventArgsList.RemoveAt(0);

            // RequestResponse takes precedence, and RequestResponseStatusUI is used only when it
            // is null. If both are null, the reply is discarded and the entry is still removed.
            if (requestResponseEventArgs.RequestResponse != null)
            {
                requestResponseEventArgs.RequestResponse.ReturnedRequestResponse(xmlResponse);
            }
            else if (requestResponseEventArgs.RequestResponseStatusUI != null)
            {
                requestResponseEventArgs.RequestResponseStatusUI.ReturnedRequestResponse(xmlResponse);
            }
            // Both references are cleared after delivery, so the removed args no longer point at
            // the receiver.
            requestResponseEventArgs.RequestResponse = null;
            requestResponseEventArgs.RequestResponseStatusUI = null;
        }

        /// <summary>
        /// アクションに状態を反映する
        /// </summary>
        /// <param name="xmlStatus"></param>
        internal void UpdateStatusUI(string xmlStatus)
        {
            // Every held action gets the same XML. A null field, or an action that does not
            // implement IUCGenericItemStatus, is skipped in SetDeviceStatusToActionItem.
            SetDeviceStatusToActionItem(this._clearError as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(this._showSystemCheckUI as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(this._showAboutUI as IUCGenericItemStatus, xmlStatus);
        }

        internal void UpdatePdaStatus(int statusPDA)
        {
            // An int that matches no EnumPdaStatus member is ignored: the status keeps its old
            // value and no notification is raised.
            if (!System.Enum.IsDefined(typeof(EnumPdaStatus), statusPDA))
            {
                return;
            }
            this._systemStatus = (EnumPdaStatus)statusPDA;
            this.NotifyPropertyChanged("SystemStatus");
        }

        /// <summary>
        /// アクションに状態を渡す
        /// </summary>
        /// <param name="action">アクション</param>
        private void SetDeviceStatusToActionItem(IUCGenericItemStatus action, string xmlStatus)
        {
            if (action == null)
            {
                return;
            }
            action.SetDeviceStatus(xmlStatus);
        }
        internal void ShowSystemCheckUI()
        {
            ExecuteShowUIAction(this._showSystemCheckUI);
        }
        internal void ShowAboutUI()
        {
            ExecuteShowUIAction(this._showAboutUI);
        }
        private void ExecuteShowUIAction(IUCGenericItemUI action)
        {
            // A missing action does nothing.
            if (action == null)
            {
                return;
            }
            // enable制御
            if (!action.Enabled)
            {
                return;
            }
            // 二重起動抑止              
            if ((action.Mode == EUIMode.MODELESS) && (_modalessActionUI.ContainsKey(action.ID)))
            {

                System.Windows.Forms.Form form = _modalessActionUI[action.ID] as System.Windows.Forms.Form;
                // A live form is brought to the front with TopMost instead of being reopened. A
                // stored frame that is not a Form, so the cast gives null, is also treated as open
                // and left alone. Only a disposed form falls through to be removed and recreated.
                if (form == null || !form.IsDisposed)
                {
                    if (form != null)
                    {
                        form.TopMost = true;
                    }
                    return;
                }
                _modalessActionUI.Remove(action.ID);
            }

            IActionFrameUI actionUI = null;
            // The About action is recognised by reference against the held field and uses
            // AboutFrameUI. Every other action gets an ActionFrameUI titled with its caption.
            if (action == this._showAboutUI)
            {
                actionUI = new AboutFrameUI();
            }
            else
            {
                actionUI = new ActionFrameUI();
                actionUI.FormTitle = action.Caption;
            };

            // Embeds the action's control in the frame, and ModuleName is passed to the frame
            // along with it. CanShow is read only after this step.
            actionUI.AddControl(action, this.ModuleName);
            //装置の時のみ UIが表示できない場合この時点でCloseしておく
            if (!actionUI.CanShow)
            {
                // The unused frame is disposed, and nothing is recorded in the dictionary, so a
                // later request tries again from the start.
                actionUI.DisposeForm();
                return;
            }

            if (action.Mode == EUIMode.MODAL)
            {
                // ShowModal blocks until the frame closes, so no tracking is needed.
                actionUI.ShowModal();
            }
            else if (action.Mode == EUIMode.MODELESS)
            {
                actionUI.ShowModeless();
                // The frame is stored only after ShowModeless has been called, which makes later
                // requests for the same ID find it.
                _modalessActionUI[action.ID] = actionUI;
            }
        }

        /// <summary>
        /// アクションのUIを表示する
        /// </summary>
        /// <param name="actionUI">アクションの親</param>
        /// <param name="baseWidth">親ウィンドウのサイズ</param>
        /// <param name="baseHeight">親ウィンドウのサイズ</param>
        /// <param name="Parent">親ウィンドウ</param>
        internal void ShowActionUI(ITilePanelActionBase actionUI, bool isModal, int baseWidth, int baseHeight, System.Windows.Forms.UserControl Parent)
        {
            // Unlike ExecuteShowUIAction, this path keeps no dictionary entry and passes an empty
            // module name. A frame that cannot be shown is returned from without being disposed.
            ActionFrameUI tileActionUI = new ActionFrameUI();
            tileActionUI.AddControl(actionUI, "");
            if (!tileActionUI.CanShow)
            {
                return;
            }

            tileActionUI.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // Centres the frame in the parent area with integer division. For example, baseWidth
            // 800 and frame width 300 give posx 400 - 150 = 250. baseHeight 600, height 200 and a
            // caption height of 20 give posy 300 - 110 = 190.
            int posx = baseWidth / 2 - tileActionUI.Width / 2;
            int posy = baseHeight / 2 - (tileActionUI.Height + System.Windows.Forms.SystemInformation.CaptionHeight) / 2;
            // The centre is computed in Parent's client coordinates, and PointToScreen converts it
            // because Location on a manual-start form is in screen coordinates.
            tileActionUI.Location = Parent.PointToScreen(new System.Drawing.Point(posx, posy));

            if (isModal)
            {
                tileActionUI.ShowDialog(Parent);
            }
            else
            {
                // Non-modal display throws. The frame built above is left unshown.
                throw ExceptionHelper.CreateNotImplementedException("Modaless window is not supported...", true);
            }

        }

        /// <summary>
        /// システム情報を更新する
        /// </summary>
        /// <param name="updateData">アップデートデータ</param>
        internal void UpdateSystemStatus(UpdateSystemStatusData updateData)
        {
            // RunTime on the update data feeds RetentionTime. Both values are set before either
            // notification, so a handler reading both sees the new pair.
            this.RetentionTime = updateData.RunTime;
            this.StopTime = updateData.StopTime;
            this.NotifyPropertyChanged("RetentionTime");
            this.NotifyPropertyChanged("StopTime");
        }

        #endregion
    }
}
