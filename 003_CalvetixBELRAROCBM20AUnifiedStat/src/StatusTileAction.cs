/*
 * Holds the command items of one device's status tile and passes traffic between those items and
 * the tile. AddAction stores each item in one of nine dedicated fields, or, for any other action
 * type, in a dictionary. Items in the dedicated fields have their Changed, Close, LogEntry,
 * DriverRequest, DirectControl and RequestResponse events wired to handlers here. Items in the
 * dictionary only receive status XML and lookups. Public methods such as ClearError, Activate,
 * Connect, SystemCheck and Autopurge run the stored items, and the two UI items open inside an
 * ActionFrameUI. Item events come back out as this class's own events, with DeviceNumber added to
 * driver requests and responses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    #region class StatusTileAction

    /// <summary>
    /// StatusTileAction only for StatusTile
    /// </summary>
    public class StatusTileAction
    {
        /// <summary>
        /// Raised with a log text. ExecuteAction uses it to report missing or disabled items, and
        /// each wired item's LogEntry event reaches it through AddActivityLog.
        /// </summary>
        public event EventHandler<AddActivityLogEventArgs> AddActivityLogEvent;
        /// <summary>
        /// Raised with a command type and its enabled flag when a wired item reports Changed, and
        /// once more right after each registration. For paired items (Connect/Disconnect, Activate
        /// On/Off) one combined flag is sent.
        /// </summary>
        public event EventHandler<ActionStateChangedEventArgs> ActionStateChanged;
        /// <summary>
        /// Raised by ShowErrorInformation with the error data and the clear-error item that matches
        /// the error's sender.
        /// </summary>
        public event EventHandler<ErrorDetailInformationAddedEventArgs> ErrorDetailInformationAdded;
        /// <summary>
        /// Raised for two kinds of traffic. An item response carries true and the responding item.
        /// A DirectControl request carries false and no item. Both carry DeviceNumber.
        /// </summary>
        public event EventHandler<RequestResponseEventArgs> RequestResponseCalled;
        /// <summary>
        /// Forwards an item's DriverRequest together with the identifiers, the request array
        /// reference and DeviceNumber.
        /// </summary>
        public event EventHandler<UnifiedDriverRequestEventArgs> DriverRequested;

        /// <summary>
        /// Dedicated slots filled by AddAction. A slot is null when nothing of the right interface
        /// was registered for it, and the command methods, status pushes and state events all check
        /// for that null.
        /// </summary>
        private IUCGenericItemAction _actionClearError;
        private IUCGenericItemAction _actionPdaClearError;
        private IUCGenericItemAction _actionActivateOn;
        private IUCGenericItemAction _actionActivateOff;
        private IUCGenericItemAction _actionLCStop;
        private IUCGenericItemAction _actionConnect;
        private IUCGenericItemAction _actionDisconnect;
        /// <summary>
        /// The two UI items. Unlike the other slots, they are shown inside an ActionFrameUI and are
        /// also wired to a Close event.
        /// </summary>
        private IUCGenericItemUI _actionSystemCheck;
        private IUCGenericItemUI _actionAutoPurge;

        /// <summary>
        /// Device No : 0～7
        /// </summary>
        public int DeviceNumber { get; set; }
        /// <summary>
        /// Command Type
        /// </summary>
        public enum EnumCommnadType
        {
            /// <summary>
            /// Clear Error
            /// </summary>
            ClearError,
            /// <summary>
            /// Lamp/System/ COnstant Flow
            /// </summary>
            Activate,
            /// <summary>
            /// System Check
            /// </summary>
            SystemCheck,
            /// <summary>
            /// Auto purge
            /// </summary>
            Autopurge,
            /// <summary>
            /// LC Stop
            /// </summary>
            LCStop,
            /// <summary>
            /// Connect/Disconnect
            /// </summary>
            Connect,
            /// <summary>
            /// Help
            /// </summary>
            Help
        }

        /// <summary>
        /// コマンドのインターフェイス保持用ディクショナリ
        /// </summary>
        private Dictionary<EnumActionType, IUCGenericItemBase> _actionList = new Dictionary<EnumActionType, IUCGenericItemBase>();

        /// <summary>
        /// Frames shown non-modally, keyed by item ID. Entries are overwritten but never removed,
        /// so a closed frame stays in the map and is recognised by IsDisposed when the same item is
        /// shown again.
        /// </summary>
        private Dictionary<string, ActionFrameUI> _modalessActionUI = new Dictionary<string, ActionFrameUI>();

        public StatusTileAction()
        {
            // -1 marks a device that has not been assigned yet; the documented range is 0 to 7.
            // The value is copied into every DriverRequested and RequestResponseCalled event.
            this.DeviceNumber = -1;
        }

        /// <summary>
        /// Detaches this instance from all nine dedicated items when it is finalized. For the two
        /// UI items this also runs their Close handlers first, which close any tracked System Check
        /// or Auto Purge frame.
        /// </summary>
        ~StatusTileAction()
        {
            this.ClearAllActionEvent();
        }
        /// <summary>
        /// Performs the same unwiring as ClearActionEvent, for every dedicated slot at once. The
        /// remove helpers build fresh delegates, and these still match the ones added earlier
        /// because delegates compare equal by method and target. Null slots fail the interface
        /// casts inside the helpers and are passed over.
        /// </summary>
        private void ClearAllActionEvent()
        {
            this.RemoveActionEvent(_actionClearError, new ObjectChangedEventHandler(_actionClearError_Changed),
                                                      new RequestResponseEventHandler(_actionClearError_RequestResponse));
            this.RemoveActionEvent(_actionPdaClearError, new ObjectChangedEventHandler(_actionPdaClearError_Changed),
                                                         new RequestResponseEventHandler(_actionPdaClearError_RequestResponse));
            this.RemoveActionEvent(_actionActivateOff, new ObjectChangedEventHandler(_actionActivate_Changed),
                                                       new RequestResponseEventHandler(_actionActivateOff_RequestResponse));
            this.RemoveActionEvent(_actionActivateOn, new ObjectChangedEventHandler(_actionActivate_Changed),
                                                      new RequestResponseEventHandler(_actionActivateOn_RequestResponse));
            this.RemoveActionEvent(_actionSystemCheck, new ObjectChangedEventHandler(_actionSystemCheck_Changed),
                                                       new CloseEventHandler(_actionSystemCheck_Closed),
                                                       new RequestResponseEventHandler(_actionSystemCheck_RequestResponse));
            this.RemoveActionEvent(_actionAutoPurge, new ObjectChangedEventHandler(_actionAutoPurge_Changed),
                                                     new CloseEventHandler(_actionAutoPurge_Closed),
                                                      new RequestResponseEventHandler(_actionAutoPurge_RequestResponse));
            this.RemoveActionEvent(_actionLCStop, new ObjectChangedEventHandler(_actionLCStop_Changed),
                                                  new RequestResponseEventHandler(_actionLCStop_RequestResponse));
            this.RemoveActionEvent(_actionConnect, new ObjectChangedEventHandler(_actionConnect_Changed),
                                                   new RequestResponseEventHandler(_actionConnect_RequestResponse));
            this.RemoveActionEvent(_actionDisconnect, new ObjectChangedEventHandler(_actionConnect_Changed),
                                                      new RequestResponseEventHandler(_actionDisconnect_RequestResponse));
        }

        /// <summary>
        /// Unwires only the item currently in the slot for the given type, and is called before
        /// AddAction replaces that slot. This stops the old item from calling back and keeps a
        /// re-registered item from being subscribed twice. Types without a dedicated slot match no
        /// case and nothing is removed.
        /// </summary>
        private void ClearActionEvent(EnumActionType action)
        {
            switch (action)
            {
                case EnumActionType.ClearError:
                    RemoveActionEvent(_actionClearError, new ObjectChangedEventHandler(_actionClearError_Changed),
                                                         new RequestResponseEventHandler(_actionClearError_RequestResponse));
                    break;

                case EnumActionType.PdaClearError:
                    RemoveActionEvent(_actionPdaClearError, new ObjectChangedEventHandler(_actionPdaClearError_Changed),
                                                            new RequestResponseEventHandler(_actionPdaClearError_RequestResponse));
                    break;

                case EnumActionType.ActivateOff:
                    // ActivateOff and ActivateOn share _actionActivate_Changed, but each case
                    // removes it only from its own item, so the other item's subscription stays in
                    // place.
                    RemoveActionEvent(_actionActivateOff, new ObjectChangedEventHandler(_actionActivate_Changed),
                                                          new RequestResponseEventHandler(_actionActivateOff_RequestResponse));
                    break;

                case EnumActionType.ActivateOn:
                    RemoveActionEvent(_actionActivateOn, new ObjectChangedEventHandler(_actionActivate_Changed),
                                                         new RequestResponseEventHandler(_actionActivateOn_RequestResponse));
                    break;

                case EnumActionType.SystemCheck:
                    // The UI overload of RemoveActionEvent calls the Close handler before
                    // unsubscribing, so a tracked System Check frame is closed before its item is
                    // replaced.
                    RemoveActionEvent(_actionSystemCheck, new ObjectChangedEventHandler(_actionSystemCheck_Changed),
                                                          new CloseEventHandler(_actionSystemCheck_Closed),
                                                          new RequestResponseEventHandler(_actionSystemCheck_RequestResponse));
                    break;

                case EnumActionType.Autopurge:
                    RemoveActionEvent(_actionAutoPurge, new ObjectChangedEventHandler(_actionAutoPurge_Changed),
                                                        new CloseEventHandler(_actionAutoPurge_Closed),
                                                        new RequestResponseEventHandler(_actionAutoPurge_RequestResponse));
                    break;

                case EnumActionType.LCStop:
                    RemoveActionEvent(_actionLCStop, new ObjectChangedEventHandler(_actionLCStop_Changed),
                                                     new RequestResponseEventHandler(_actionLCStop_RequestResponse));
                    break;

                case EnumActionType.Connect:
                    RemoveActionEvent(_actionConnect, new ObjectChangedEventHandler(_actionConnect_Changed),
                                                      new RequestResponseEventHandler(_actionConnect_RequestResponse));
                    break;

                case EnumActionType.Disconnect:
                    // Disconnect shares _actionConnect_Changed with Connect; only the Disconnect
                    // item's subscription is removed here.
                    RemoveActionEvent(_actionDisconnect, new ObjectChangedEventHandler(_actionConnect_Changed),
                                                         new RequestResponseEventHandler(_actionDisconnect_RequestResponse));
                    break;
            }

        }

        #region add/remove event

        /// <summary>
        /// 各Actionに関数を割り当てる
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        /// <param name="requestResponseTarget"></param>
        private void AddActionEvent(IUCGenericItemAction action, ObjectChangedEventHandler target, RequestResponseEventHandler requestResponseTarget)
        {
            //変更イベント
            AddChangedActionEvent(action, target);
            //共通イベント登録
            AddCommonActionEvent(action);
            //制御イベント登録
            AddControlEvent(action, requestResponseTarget);

            // Running the Changed handler once right after wiring makes ActionStateChanged report
            // the new item's enabled state immediately, without waiting for its first change. A
            // null item skips this step, so a slot emptied by an incompatible registration raises
            // no state event.
            if (action != null && target != null)
            {
                //初期化用に処理を実行する
                target();
            }
        }
        /// <summary>
        /// 各Actionに関数を割り当てる
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        /// <param name="closeTarget"></param>
        /// <param name="requestResponseTarget"></param>
        private void AddActionEvent(IUCGenericItemUI action, ObjectChangedEventHandler target, CloseEventHandler closeTarget, RequestResponseEventHandler requestResponseTarget)
        {
            //変更イベント
            AddChangedActionEvent(action, target);
            //閉じるイベント
            AddCloseActionEvent(action, closeTarget);
            //共通イベント登録
            AddCommonActionEvent(action);
            //制御イベント登録
            AddControlEvent(action, requestResponseTarget);

            // Pushes the initial state the same way as the action overload. For example,
            // registering an enabled Auto Purge item raises ActionStateChanged(Autopurge, true) at
            // once.
            if (action != null && target != null)
            {
                //初期化用に処理を実行する
                target();
            }
        }

        /// <summary>
        /// Each Add helper subscribes only if the item implements the matching interface, so an
        /// item may join some event groups and not others. A null item fails every cast and is left
        /// alone.
        /// </summary>
        private void AddChangedActionEvent(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            IUCGenericItemObjectChangedEvent actionChanged = action as IUCGenericItemObjectChangedEvent;
            if (actionChanged != null)
            {
                // Changed passes no arguments, so each handler rereads its slot field to learn the
                // current state.
                actionChanged.Changed += new ObjectChangedEventHandler(target);
            }
        }
        private void AddCloseActionEvent(IUCGenericItemBase action, CloseEventHandler target)
        {
            IUCGenericItemObjectClosedEvent actionClose = action as IUCGenericItemObjectClosedEvent;
            if (actionClose != null)
            {
                actionClose.Close += new CloseEventHandler(target);
            }
        }
        /// <summary>
        /// LogEntry and DriverRequest go to shared handlers on this instance, so every wired item
        /// logs and requests drivers through the same path.
        /// </summary>
        private void AddCommonActionEvent(IUCGenericItemBase action)
        {
            IUCGenericIFCommonEvents actionCommon = action as IUCGenericIFCommonEvents;
            if (actionCommon != null)
            {
                actionCommon.LogEntry += new LogEntryEventHandler(this.AddActivityLog);
                actionCommon.DriverRequest += new DriverRequestEventHandler(this.actionCommon_DriverRequest);
            }
        }
        /// <summary>
        /// DirectControl goes to one shared handler, while RequestResponse goes to the per-item
        /// wrapper passed in. The wrapper is what lets a response name the item it came from.
        /// </summary>
        private void AddControlEvent(IUCGenericItemBase action, RequestResponseEventHandler target)
        {
            IUCGenericIFCommonControlEvents actionControl = action as IUCGenericIFCommonControlEvents;
            if (actionControl != null)
            {
                actionControl.DirectControl += new DirectControlEventHandler(this.actionControl_DirectControl);
                actionControl.RequestResponse += new RequestResponseEventHandler(target);
            }
        }

        /// <summary>
        /// Remove Event
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        /// <param name="requestResponseTarget"></param>
        private void RemoveActionEvent(IUCGenericItemAction action, ObjectChangedEventHandler target, RequestResponseEventHandler requestResponseTarget)
        {
            //変更イベント
            RemoveChangedAction(action, target);
            //共通イベント登録
            RemoveCommonActionEvent(action);
            //制御イベント登録
            RemoveControlEvent(action, requestResponseTarget);
        }
        /// <summary>
        /// Remove Event
        /// </summary>
        /// <param name="action"></param>
        /// <param name="target"></param>
        /// <param name="closeTarget"></param>
        /// <param name="requestResponseTarget"></param>
        private void RemoveActionEvent(IUCGenericItemUI action, ObjectChangedEventHandler target, CloseEventHandler closeTarget, RequestResponseEventHandler requestResponseTarget)
        {
            //開いているUIを閉じる
            closeTarget();

            //変更イベント
            RemoveChangedAction(action, target);
            //閉じるイベント
            RemoveCloseAction(action, closeTarget);
            //共通イベント登録
            RemoveCommonActionEvent(action);
            //制御イベント登録
            RemoveControlEvent(action, requestResponseTarget);
        }
        /// <summary>
        /// Mirrors AddChangedActionEvent. The fresh delegate removes the earlier subscription
        /// because it is built from the same method and target.
        /// </summary>
        private void RemoveChangedAction(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            IUCGenericItemObjectChangedEvent actionChanged = action as IUCGenericItemObjectChangedEvent;
            if (actionChanged != null)
            {
                actionChanged.Changed -= new ObjectChangedEventHandler(target);
            }
        }
        private void RemoveCloseAction(IUCGenericItemBase action, CloseEventHandler target)
        {
            IUCGenericItemObjectClosedEvent actionClose = action as IUCGenericItemObjectClosedEvent;
            if (actionClose != null)
            {
                actionClose.Close -= new CloseEventHandler(target);
            }
        }
        /// <summary>
        /// Detaches the same two shared handlers that AddCommonActionEvent attached.
        /// </summary>
        private void RemoveCommonActionEvent(IUCGenericItemBase action)
        {
            IUCGenericIFCommonEvents actionCommon = action as IUCGenericIFCommonEvents;
            if (actionCommon != null)
            {
                actionCommon.LogEntry -= new LogEntryEventHandler(this.AddActivityLog);
                actionCommon.DriverRequest -= new DriverRequestEventHandler(this.actionCommon_DriverRequest);
            }
        }
        /// <summary>
        /// Removes the shared DirectControl handler together with the per-item response wrapper,
        /// matching AddControlEvent.
        /// </summary>
        private void RemoveControlEvent(IUCGenericItemBase action, RequestResponseEventHandler requestResponseTarget)
        {
            IUCGenericIFCommonControlEvents actionControl = action as IUCGenericIFCommonControlEvents;
            if (actionControl != null)
            {
                actionControl.DirectControl -= new DirectControlEventHandler(this.actionControl_DirectControl);
                actionControl.RequestResponse -= new RequestResponseEventHandler(requestResponseTarget);
            }
        }
        #endregion add/remove event

        #region ActionList

        /// <summary>
        /// コマンドを登録する１
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="actionBase"></param>
        internal void AddAction(EnumActionType actionType, IUCGenericItemBase actionBase)
        {
            // Both casts run up front, and each slot takes whichever result matches its kind. An
            // item of the wrong interface therefore leaves its slot null and unwired. For example,
            // registering an item that is not an IUCGenericItemAction as ClearError stores null in
            // _actionClearError.
            IUCGenericItemAction actionItemAction = actionBase as IUCGenericItemAction;
            IUCGenericItemUI actionItemUI = actionBase as IUCGenericItemUI;
            //イベントをクリアする
            this.ClearActionEvent(actionType);
            // Old handlers were removed just before this, against the item still in the slot. The
            // slot is overwritten only afterwards; reversing the order would leave the old item's
            // subscriptions attached.
            switch (actionType)
            {
                case EnumActionType.ClearError:
                    this._actionClearError = actionItemAction;

                    this.AddActionEvent(this._actionClearError, new ObjectChangedEventHandler(this._actionClearError_Changed), 
                                                                new RequestResponseEventHandler(this._actionClearError_RequestResponse));
                    break;

                case EnumActionType.PdaClearError:
                    this._actionPdaClearError = actionItemAction;

                    this.AddActionEvent(this._actionPdaClearError, new ObjectChangedEventHandler(this._actionPdaClearError_Changed),
                                                                   new RequestResponseEventHandler(this._actionPdaClearError_RequestResponse));
                    break;

                case EnumActionType.ActivateOff:
                    this._actionActivateOff = actionItemAction;

                    this.AddActionEvent(this._actionActivateOff, new ObjectChangedEventHandler(this._actionActivate_Changed), 
                                                                 new RequestResponseEventHandler(this._actionActivateOff_RequestResponse));
                    break;

                case EnumActionType.ActivateOn:
                    this._actionActivateOn = actionItemAction;

                    this.AddActionEvent(this._actionActivateOn, new ObjectChangedEventHandler(this._actionActivate_Changed), 
                                                                new RequestResponseEventHandler(this._actionActivateOn_RequestResponse));
                    break;

                case EnumActionType.SystemCheck:
                    this._actionSystemCheck = actionItemUI;

                    this.AddActionEvent(this._actionSystemCheck, new ObjectChangedEventHandler(this._actionSystemCheck_Changed),
                                                                 new CloseEventHandler(this._actionSystemCheck_Closed),  
                                                                 new RequestResponseEventHandler(this._actionSystemCheck_RequestResponse));
                    break;

                case EnumActionType.Autopurge:
                    this._actionAutoPurge = actionItemUI;

                    this.AddActionEvent(this._actionAutoPurge, new ObjectChangedEventHandler(this._actionAutoPurge_Changed),
                                                               new CloseEventHandler(this._actionAutoPurge_Closed),
                                                               new RequestResponseEventHandler(this._actionAutoPurge_RequestResponse));
                    break;

                case EnumActionType.LCStop:
                    this._actionLCStop = actionItemAction;

                    this.AddActionEvent(this._actionLCStop, new ObjectChangedEventHandler(this._actionLCStop_Changed), 
                                                            new RequestResponseEventHandler(this._actionLCStop_RequestResponse));
                    break;

                case EnumActionType.Connect:
                    this._actionConnect = actionItemAction;

                    this.AddActionEvent(this._actionConnect, new ObjectChangedEventHandler(this._actionConnect_Changed), 
                                                             new RequestResponseEventHandler(this._actionConnect_RequestResponse));
                    break;

                case EnumActionType.Disconnect:
                    this._actionDisconnect = actionItemAction;

                    // Disconnect is wired to the Connect state handler, so changes to either item
                    // produce one combined Connect flag.
                    this.AddActionEvent(this._actionDisconnect, new ObjectChangedEventHandler(this._actionConnect_Changed), 
                                                                new RequestResponseEventHandler(this._actionDisconnect_RequestResponse));
                    break;

                default:
                    // Any other action type is only stored: no events are wired for it.
                    // Dictionary.Add throws ArgumentException when that type is already present,
                    // so each such type can be registered only once.
                    this._actionList.Add(actionType, actionBase);
                    break;
            }
        }
        /// <summary>
        /// コマンドを取得する
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="action"></param>
        internal void GetAction(EnumActionType actionType, out IUCGenericItemBase action)
        {
            // Only the dictionary is searched, so the nine types with dedicated slots always come
            // back null here. A type that was never registered also yields null instead of
            // throwing.
            action = null;

            //登録無し
            if (_actionList == null || !_actionList.ContainsKey(actionType))
            {
                return;
            }

            action = _actionList[actionType];
        }

        #endregion ActionList

        /// <summary>
        /// デバイスステータスを更新する
        /// </summary>
        /// <param name="xmlStatus"></param>
        public void UpdateDeviceStatus(string xmlStatus)
        {
            //clear,activateOn/Off,LCStop,Connect/Desconnect,Systemcheck,Autopurge
            SetDeviceStatusToActionItem(_actionClearError as IUCGenericItemStatus, xmlStatus);
            // The same XML goes to all eight dedicated items except the PDA clear-error item,
            // which only UpdatePdaDeviceStatus feeds. An item that does not implement
            // IUCGenericItemStatus becomes null through the cast and is skipped.
            SetDeviceStatusToActionItem(_actionActivateOn as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionActivateOff as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionLCStop as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionConnect as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionDisconnect as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionSystemCheck as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionAutoPurge as IUCGenericItemStatus, xmlStatus);

            //その他
            if (_actionList != null)
            {
                // Items registered under other action types receive the same XML, again only if
                // they implement IUCGenericItemStatus.
                foreach (var action in _actionList.Values)
                {
                    SetDeviceStatusToActionItem(action as IUCGenericItemStatus, xmlStatus);
                }
            }
        }

        internal void UpdatePdaDeviceStatus(string xmlStatus)
        {
            // Feeds only the PDA clear-error item; the other slots and the dictionary never see
            // this XML.
            SetDeviceStatusToActionItem(_actionPdaClearError as IUCGenericItemStatus, xmlStatus);
                
        }

        /// <summary>
        /// Actionにデバイスステータスを設定する
        /// </summary>
        /// <param name="action">Action</param>
        /// <param name="xmlStatus">デバイスステータス(XML)</param>
        private void SetDeviceStatusToActionItem(IUCGenericItemStatus action, string xmlStatus)
        {
            // Covers both an empty slot and an item whose cast to IUCGenericItemStatus failed.
            if (action == null)
            {
                return;
            }

            action.SetDeviceStatus(xmlStatus);
        }

        /// <summary>
        /// Error Information表示
        /// </summary>
        /// <param name="errorData">エラー情報</param>
        public void ShowErrorInformation(ErrorDetailData errorData)
        {
            // Starts from the main clear-error item. Only errors whose sender is the PDA component
            // switch to the PDA item, and a null errorData keeps the default. The chosen item can
            // itself be null if it was never registered.
            IUCGenericItemAction action = _actionClearError;
            if (errorData != null && errorData.SenderComponentID == EnumComponentID.PDA)
            {
                action = _actionPdaClearError;
            }
            if (ErrorDetailInformationAdded != null)
            {
                ErrorDetailInformationAdded(this,
                    new ErrorDetailInformationAddedEventArgs(errorData, action));
            }
        }

        /// <summary>
        /// Clear Error
        /// </summary>
        public void ClearError()
        {
            //Clear Error
            ExecuteAction(_actionClearError);
        }
        /// <summary>
        /// Lanp/Sysystem
        /// </summary>
        public void Activate(bool isActivateOn)
        {
            // True runs the On item and false the Off item. The two are separate objects, each
            // checked on its own, so a missing Off item is only logged even when On exists.
            if (isActivateOn)
            {
                ExecuteAction(_actionActivateOn);
                return;
            }
            ExecuteAction(_actionActivateOff);
        }
        /// <summary>
        /// LC Stop
        /// </summary>
        public void LCStop()
        {
            //LCStop
            ExecuteAction(_actionLCStop);
        }
        /// <summary>
        /// Connect/Disconnect
        /// </summary>
        public void Connect(bool isConnect)
        {
            // Chooses between two separate items rather than toggling one. False runs the
            // Disconnect item, which is checked for null and Enabled independently of Connect.
            if (isConnect)
            {
                ExecuteAction(_actionConnect);
                return;
            }

            ExecuteAction(_actionDisconnect);
        }
        /// <summary>
        /// System Check
        /// </summary>
        public void SystemCheck()
        {
            //SystemCheck
            ExecuteShowUIAction(_actionSystemCheck);
        }
        /// <summary>
        /// Auto purge
        /// </summary>
        public void Autopurge()
        {
            //Autopurge
            ExecuteShowUIAction(_actionAutoPurge);
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        /// <param name="action"></param>
        private void ExecuteAction(IUCGenericItemAction action)
        {
            // Missing and disabled items are reported through the activity log instead of failing.
            // For a disabled item named Purge, the log text is "Purge is not enebled." built from
            // the format below.
            string strMessage = string.Empty;
            if (action == null)
            {
                AddActivityLog("Action is not available.");
                return;
            }
            if (!action.Enabled)
            {
                strMessage = string.Format("{0} is not enebled.", action.Name);
                AddActivityLog(strMessage);
                return;
            }
            //action実行
            action.Execute();
        }


        private void ExecuteShowUIAction(IUCGenericItemUI actionItemUI) 
        {
            // Unlike ExecuteAction, a missing or disabled UI item returns silently, with no log
            // entry.
            if (actionItemUI == null)
            {
                return;
            }
            if (!actionItemUI.Enabled)
            {
                return;
            }
            IUCGenericItemUI actionItem = actionItemUI as IUCGenericItemUI;
            if (actionItem == null)
            {
                return;
            }
            // A non-modal item whose frame is still alive is not opened a second time: the
            // existing frame gets TopMost and the call ends. A non-modal form disposes itself when
            // closed, so IsDisposed marks a closed frame, and a new one is then built.
            if (actionItem.Mode == EUIMode.NonModal && this._modalessActionUI.ContainsKey(actionItem.ID)
                && !this._modalessActionUI[actionItem.ID].IsDisposed)
            {
                this._modalessActionUI[actionItem.ID].TopMost = true;
                return;
            }

            ActionFrameUI actionFrameUI = new ActionFrameUI();
            // The item is hosted in a new frame. If the frame then reports CanShow false, it is
            // dropped without being displayed or stored.
            actionFrameUI.AddControl(actionItem, string.Empty);
            if (!actionFrameUI.CanShow)
            {
                return;
            }

            actionFrameUI.Text = actionItem.Caption;
            // A modal frame blocks here until closed and is never tracked. A non-modal frame is
            // shown and then stored under the item ID, replacing any disposed frame for that ID. A
            // mode that is neither value shows nothing.
            if (actionItem.Mode == EUIMode.Modal)
            {
                actionFrameUI.ShowDialog();
                return;
            }
            if (actionItem.Mode == EUIMode.NonModal)
            {
                actionFrameUI.Show();
                this._modalessActionUI[actionItem.ID] = actionFrameUI;
            }
        }

        /// <summary>
        /// ログを出力する
        /// </summary>
        /// <param name="log"></param>
        private void AddActivityLog(string log)
        {
            // Uses the same text for both the log message and the English error message.
            this.AddActivityLog(log, log);
        }

        /// <summary>
        /// ログを出力する
        /// </summary>
        /// <param name="strLogMessage"></param>
        /// <param name="strENErrorMessage"></param>
        private void AddActivityLog(string strLogMessage, string strENErrorMessage)
        {
            // The delegate is copied to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot cause a null invocation.
            EventHandler<AddActivityLogEventArgs> _AddActivityLogEvent = this.AddActivityLogEvent;
            if (_AddActivityLogEvent != null)
            {
                _AddActivityLogEvent(this, new AddActivityLogEventArgs(strLogMessage, strENErrorMessage));
            }
        }

        #region ActionChanged events

        /// <summary>
        /// Connect/Disconnectの状態が変わった
        /// </summary>
        private void _actionConnect_Changed()
        {
            // The Connect and Disconnect items share this handler. A change in either one
            // recomputes a single Connect flag from both items.
            this.FireActionChangeState(_actionConnect, _actionDisconnect, EnumCommnadType.Connect);
        }

        /// <summary>
        /// LCStopの状態が変わった
        /// </summary>
        private void _actionLCStop_Changed()
        {
            // Reports only the LC Stop item's Enabled value, or false when its slot is empty.
            this.FireActionChangeState(_actionLCStop, EnumCommnadType.LCStop);
        }

        /// <summary>
        /// Auto Purgeの状態が変わった
        /// </summary>
        private void _actionAutoPurge_Changed()
        {
            this.FireActionChangeState(_actionAutoPurge, EnumCommnadType.Autopurge);
        }
        /// <summary>
        /// System Checkの状態が変わった
        /// </summary>
        private void _actionSystemCheck_Changed()
        {
            this.FireActionChangeState(_actionSystemCheck, EnumCommnadType.SystemCheck);
        }

        /// <summary>
        /// Lamp ON/OFF Constant flowの状態が変わった
        /// </summary>
        private void _actionActivate_Changed()
        {
            // Either Activate item changing recomputes one Activate flag, which is enabled when
            // either the On or the Off item is enabled.
            this.FireActionChangeState(_actionActivateOn, _actionActivateOff, EnumCommnadType.Activate);
        }

        /// <summary>
        /// Clear Error/Clear Balloonの状態が変わった
        /// </summary>
        private void _actionClearError_Changed()
        {
            this.FireActionChangeState(_actionClearError, EnumCommnadType.ClearError);
        }
        private void _actionPdaClearError_Changed()
        {
            // The PDA item also reports under ClearError, carrying only its own Enabled value.
            this.FireActionChangeState(_actionPdaClearError, EnumCommnadType.ClearError);
        }
        /// <summary>
        /// System Checkのウィンドウが閉じられた
        /// </summary>
        private void _actionSystemCheck_Closed()
        {
            // Closes the tracked non-modal System Check frame. It runs when the item raises Close
            // and again whenever this item's handlers are removed. A missing map entry or a null
            // frame returns early, and any exception raised on the way is swallowed, so the caller
            // never sees a failure from here.
            try
            {
                // アクションUIの表示リストにシステムチェックUIが存在しない場合、処理を行わない。
                if (this._modalessActionUI.Count(m => m.Key == this._actionSystemCheck.ID) == 0)
                {
                    return;
                }
                // The map entry is left in place after Close; the next show recognises the frame
                // as closed through IsDisposed.
                ActionFrameUI actionFrameUI = this._modalessActionUI[this._actionSystemCheck.ID];
                if (actionFrameUI == null)
                {
                    return;
                }
                actionFrameUI.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Auto Purgeのウィンドウが閉じられた
        /// </summary>
        private void _actionAutoPurge_Closed()
        {
            // Works the same way as the System Check handler but for the Auto Purge frame, and
            // also swallows any exception.
            try
            {
                // アクションUIの表示リストにオートパージUIが存在しない場合、処理を行わない。
                if (this._modalessActionUI.Count(m => m.Key == this._actionAutoPurge.ID) == 0)
                {
                    return;
                }
                ActionFrameUI actionFrameUI = this._modalessActionUI[this._actionAutoPurge.ID];
                if (actionFrameUI == null)
                {
                    return;
                }
                actionFrameUI.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// コマンドの活性状態の判定
        /// </summary>
        /// <param name="action"></param>
        private void FireActionChangeState(IUCGenericItem action, EnumCommnadType actionType)
        {

            // Reports disabled when the item is null, so an unregistered command looks unavailable
            // to listeners.
            bool isEnebled = false;

            if (action != null)
            {
                isEnebled = action.Enabled;
            }

            //メニュー用イベント
            if (this.ActionStateChanged != null)
            {
                this.ActionStateChanged(this, new ActionStateChangedEventArgs(actionType, isEnebled));
            }
        }

        /// <summary>
        /// コマンドの活性状態の判定
        /// </summary>
        /// <param name="actionOn"></param>
        /// <param name="actionOff"></param>
        private void FireActionChangeState(IUCGenericItem actionOn, IUCGenericItem actionOff, EnumCommnadType actionType)
        {
            // The result is enabled when either item is. With On disabled and Off enabled, the
            // flag starts false from On and becomes true from Off. Both disabled, or both null,
            // gives false.
            bool isEnebled = false;

            if (actionOn != null)
            {
                isEnebled = actionOn.Enabled;
            }

            //On系でない場合
            if (actionOff != null)
            {
                isEnebled = actionOff.Enabled ? true : isEnebled;
            }

            //メニュー用イベント
            if (this.ActionStateChanged != null)
            {
                this.ActionStateChanged(this, new ActionStateChangedEventArgs(actionType, isEnebled));
            }
        }

        /// <summary>
        /// Actionからのデバイスへのドライバコマンド発行
        /// </summary>
        private void actionCommon_DriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // Runs only when a listener is attached; with none, the request array is left exactly
            // as the item passed it.
            if (this.DriverRequested != null)
            {
                this.DriverRequested(this, new UnifiedDriverRequestEventArgs(identifiers, ref driverRequestList, this.DeviceNumber));
            }
        }

        #endregion ActionChanged events

        #region response event

        /// <summary>
        /// Clear Error完了時のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="xmlData"></param>
        private void _actionClearError_RequestResponse(string xmlData)
        {
            // Each per-item wrapper passes its own slot to the shared handler, so the response
            // event can name the item that answered.
            this.actionControl_RequestResponse(xmlData, this._actionClearError);
        }
        /// <summary>
        /// Pda Clear Error完了時のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="xmlData"></param>
        private void _actionPdaClearError_RequestResponse(string xmlData)
        {
            this.actionControl_RequestResponse(xmlData, this._actionPdaClearError);
        }

        /// <summary>
        /// Activate Off完了時のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="xmlData"></param>
        private void _actionActivateOff_RequestResponse(string xmlData)
        {
            this.actionControl_RequestResponse(xmlData, this._actionActivateOff);
        }
        /// <summary>
        /// Activate On完了時のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="xmlData"></param>
        private void _actionActivateOn_RequestResponse(string xmlData)
        {
            this.actionControl_RequestResponse(xmlData, this._actionActivateOn);
        }

        /// <summary>
        /// System Check完了時のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="xmlData"></param>
        private void _actionSystemCheck_RequestResponse(string xmlData)
        {
            // The UI item goes through the same path as the action items, because the shared
            // handler takes the base interface.
            this.actionControl_RequestResponse(xmlData, this._actionSystemCheck);
        }

        /// <summary>
        /// AutoPurge完了時の処理
        /// </summary>
        private void _actionAutoPurge_RequestResponse(string xmlData)
        {
            this.actionControl_RequestResponse(xmlData, this._actionAutoPurge);
        }

        /// <summary>
        /// LC Stop完了時のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="xmlData"></param>
        private void _actionLCStop_RequestResponse(string xmlData)
        {
            this.actionControl_RequestResponse(xmlData, this._actionLCStop);
        }

        /// <summary>
        /// Connect完了時のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="xmlData"></param>
        private void _actionConnect_RequestResponse(string xmlData)
        {
            this.actionControl_RequestResponse(xmlData, this._actionConnect);
        }
        /// <summary>
        /// Disconnect完了時のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="xmlData"></param>
        private void _actionDisconnect_RequestResponse(string xmlData)
        {
            this.actionControl_RequestResponse(xmlData, this._actionDisconnect);
        }

        /// <summary>
        /// 完了時のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="xmlData"></param>
        private void actionControl_RequestResponse(string xmlData, IUCGenericItemBase actionBase)
        {
            // A response is tagged true and carries the responding item cast to
            // IUCGenericIFCommonControl. The cast gives null for an item without that interface.
            if (this.RequestResponseCalled != null)
            {
                this.RequestResponseCalled(this, new RequestResponseEventArgs(true, xmlData, actionBase as IUCGenericIFCommonControl, this.DeviceNumber));
            }
        }
        private void actionControl_DirectControl(string xmlData)
        {
            if (this.RequestResponseCalled != null)
            {
                // A direct control request is tagged false and carries no item, unlike a response,
                // which carries the responding item.
                this.RequestResponseCalled(this, new RequestResponseEventArgs(false, xmlData, (IUCGenericIFCommonControl)null, this.DeviceNumber));
            }
        }
        #endregion response event
    }




    #endregion class StatusTileAction
}
