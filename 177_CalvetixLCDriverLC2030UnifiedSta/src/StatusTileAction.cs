/*
 * Routes the status tile's commands to pluggable action items and reports back what those items
 * do. AddAction stores each item in a typed field, or in a dictionary for pump and oven types, and
 * hooks the item's change, close, log, driver-request and control events to handlers in this
 * class. The public command methods then run the stored item, either directly or inside an
 * ActionFrameUI window. Device status XML passed to UpdateDeviceStatus and UpdatePdaDeviceStatus
 * goes to every stored item that accepts status, and item changes come back out through
 * ActionStateChanged, AddActivityLogEvent, DriverRequested and RequestResponseCalled. Open
 * non-modal windows are tracked by item ID, so repeating a command raises the existing window
 * instead of opening a second one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    /// <summary>
    /// イベント処理、アクション実行制御を行います。
    /// </summary>
    public class StatusTileAction
    {
        /// <summary>
        /// コマンド種別を表します。
        /// </summary>
        public enum EnumCommnadType
        {
            /// <summary>
            /// エラー解除
            /// </summary>
            ClearError,
            /// <summary>
            /// アクティベート
            /// </summary>
            Activate,
            /// <summary>システムチェック</summary>
            SystemCheck,
            /// <summary>自動パージ</summary>
            Autopurge,
            /// <summary>分析停止</summary>
            LCStop,
            /// <summary>接続</summary>
            Connect,
            /// <summary>機械電源</summary>
            InstrumentPower,
            /// <summary>ヘルプ</summary>
            Help
        }

        /// <summary>
        /// Each of these fields holds the item that AddAction registered under one action type. A
        /// field stays null until that registration, and it is also null when the registered object
        /// lacks the interface the field needs. The command methods, status updates and event
        /// handlers all read these fields, so a null field turns its command into a no-op or a log
        /// message.
        /// </summary>
        private IUCGenericItemAction _actionClearError;             //ActionFddGenericItems.ClearError
        private IUCGenericItemAction _actionPdaClearError;          //ActionFddGenericItems.PdaClearError
        private IUCGenericItemAction _actionActivateOn;             //ActionFddGenericItems.ActivateOn
        private IUCGenericItemAction _actionActivateOff;            //ActionFddGenericItems.ActivateOff
        private IUCGenericItemAction _actionLCStop;                 //ActionFddGenericItems.LCStop
        private IUCGenericItemAction _actionConnect;                //ActionFddGenericItems.Connect
        private IUCGenericItemAction _actionDisconnect;             //ActionFddGenericItems.Disconnect
        /// <summary>
        /// The three IUCGenericItemUI fields are run through ExecuteShowUIAction, which opens them
        /// in a window. Their events are also unhooked with a close handler that closes any window
        /// still open for the item.
        /// </summary>
        private IUCGenericItemUI _actionSystemCheck;                //ActionFddGenericItems.SysCheckIPA
        private IUCGenericItemUI _actionAutoPurge;                  //ActionFddGenericItems.AutoPurge
        /// <summary>
        /// Instrument power is split: power-off is an input item shown in a window, while power-on
        /// is a plain action executed directly. Both share one change handler, so the tile sees a
        /// single InstrumentPower state.
        /// </summary>
        private IUCGenericItemUI _actionInstrumentOff;              //ActionFddGenericItems.MainPowerOff
        private IUCGenericItemAction _actionInstrumentOn;           //ActionFddGenericItems.MainPowerOn

        #region プロパティ
        /// <summary>機器番号</summary>
        public int DeviceNumber { get; set; }
        #endregion

        #region メンバ変数
        /// <summary>
        /// Holds only the pump and oven items, which AddAction stores here without hooking any
        /// events. GetAction reads only this dictionary, and UpdateDeviceStatus feeds status to
        /// every value in it.
        /// </summary>
        private Dictionary<EnumActionType, IUCGenericItemBase> _actionList = new Dictionary<EnumActionType, IUCGenericItemBase>();
        /// <summary>
        /// Maps an item's ID to its currently open non-modal window. ExecuteShowUIAction adds an
        /// entry when it shows such a window, and the window's FormClosed handler removes it, so an
        /// entry exists only while its window is open.
        /// </summary>
        private Dictionary<string, ActionFrameUI> _modalessActionUI = new Dictionary<string, ActionFrameUI>();
        #endregion

        #region 共通イベント
        /// <summary>
        /// ログ追加
        /// </summary>
        public event EventHandler<AddActivityLogEventArgs> AddActivityLogEvent;

        /// <summary>
        /// アクションの状態が変わったときに発生するイベント
        /// </summary>
        public event EventHandler<ActionStateChangedEventArgs> ActionStateChanged;

        /// <summary>
        /// エラー解除時のエラー詳細が通知されます。
        /// </summary>
        public event EventHandler<ErrorDetailInformationAddedEventArgs> ErrorDetailInformationAdded;

        /// <summary>
        /// アクション実行時の RequestResponse(actionRequestResponse) が発生したことを通知します。
        /// </summary>
        public event EventHandler<RequestResponseEventArgs> RequestResponseCalled;

        /// <summary>
        /// Actionは他のネーミングに対するドライバへの要求が発生した場合に通知します。
        /// </summary>
        public event EventHandler<UnifiedDriverRequestEventArgs> DriverRequested;
        #endregion

        #region コンストラクタなど
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusTileAction()
        {
            // Starts at -1 until the owner assigns a device. The value is copied into every
            // DriverRequested and RequestResponseCalled event argument, so listeners can tell
            // which device an event belongs to.
            DeviceNumber = -1;
        }

        /// <summary>
        /// Unhooks every stored item from this instance when it is finalized. Null fields fall
        /// through the interface checks in the remove helpers. For UI items, the close handler runs
        /// first, and any exception it throws is swallowed inside that handler.
        /// </summary>
        ~StatusTileAction()
        {
            //アクションイベントの開放
            ClearAllActionEvent();
        }

        #endregion

        #region イベント設定
        // 機能で使用するイベントを管理

        /// <summary>
        /// すべてのアクションのイベントを開放します。
        /// </summary>
        private void ClearAllActionEvent()
        {
            // いずれのアクションも、存在しなければなにもしない

            RemoveActionEvent(_actionClearError,
                              new ObjectChangedEventHandler(_actionClearError_Changed),
                              new RequestResponseEventHandler(_actionClearError_RequestResponse));
            // The PDA error-clear item is unhooked with its own pair of handlers. These handlers
            // report under the ClearError command type but send requests tagged with the PDA item.
            RemoveActionEvent(_actionPdaClearError,
                              new ObjectChangedEventHandler(_actionPdaClearError_Changed),
                              new RequestResponseEventHandler(_actionPdaClearError_RequestResponse));

            // Activate-on and activate-off share _actionActivate_Changed, so each of them is
            // unhooked with that same handler.
            RemoveActionEvent(_actionActivateOff,
                              new ObjectChangedEventHandler(_actionActivate_Changed),
                              new RequestResponseEventHandler(_actionActivateOff_RequestResponse));
            RemoveActionEvent(_actionActivateOn,
                              new ObjectChangedEventHandler(_actionActivate_Changed),
                              new RequestResponseEventHandler(_actionActivateOn_RequestResponse));
            // For UI items the overload with a close handler is used. It closes any open window
            // for the item before unhooking the item's events.
            RemoveActionEvent(_actionSystemCheck,
                              new ObjectChangedEventHandler(_actionSystemCheck_Changed),
                              new CloseEventHandler(_actionSystemCheck_Closed),
                              new RequestResponseEventHandler(_actionSystemCheck_RequestResponse));
            RemoveActionEvent(_actionAutoPurge,
                              new ObjectChangedEventHandler(_actionAutoPurge_Changed),
                              new CloseEventHandler(_actionAutoPurge_Closed),
                              new RequestResponseEventHandler(_actionAutoPurge_RequestResponse));
            RemoveActionEvent(_actionLCStop,
                              new ObjectChangedEventHandler(_actionLCStop_Changed),
                              new RequestResponseEventHandler(_actionLCStop_RequestResponse));
            // Connect and disconnect share _actionConnect_Changed, just as the activate and
            // instrument-power pairs share their change handlers.
            RemoveActionEvent(_actionConnect,
                              new ObjectChangedEventHandler(_actionConnect_Changed),
                              new RequestResponseEventHandler(_actionConnect_RequestResponse));
            RemoveActionEvent(_actionDisconnect,
                              new ObjectChangedEventHandler(_actionConnect_Changed),
                              new RequestResponseEventHandler(_actionDisconnect_RequestResponse));

            RemoveActionEvent(_actionInstrumentOn,
                              new ObjectChangedEventHandler(_actionMInstrument_Changed),
                              new RequestResponseEventHandler(_actionInstrumentOn_RequestResponse));
            RemoveActionEvent(_actionInstrumentOff,
                              new ObjectChangedEventHandler(_actionMInstrument_Changed),
                              new CloseEventHandler(_actionInstrumentOff_Closed),
                              new RequestResponseEventHandler(_actionInstrumentOff_RequestResponse));
        }

        /// <summary>
        /// 指定したアクションのイベントを開放します。
        /// </summary>
        private void ClearActionEvent(EnumActionType action)
        {
            // Unhooks only the item currently stored for the given type, using the same handler
            // set that AddAction attached. AddAction calls this before it overwrites the field.
            // Pump and oven types match no branch, so nothing happens for them.
            if (action == EnumActionType.ClearError)
            {
                RemoveActionEvent(_actionClearError,
                                  new ObjectChangedEventHandler(_actionClearError_Changed),
                                  new RequestResponseEventHandler(_actionClearError_RequestResponse));
            }else if(action == EnumActionType.PdaClearError)
            {
                RemoveActionEvent(_actionPdaClearError,
                                  new ObjectChangedEventHandler(_actionPdaClearError_Changed),
                                  new RequestResponseEventHandler(_actionPdaClearError_RequestResponse));
            }
            else if (action == EnumActionType.ActivateOff)
            {
                RemoveActionEvent(_actionActivateOff,
                                  new ObjectChangedEventHandler(_actionActivate_Changed),
                                  new RequestResponseEventHandler(_actionActivateOff_RequestResponse));
            }
            else if(action == EnumActionType.ActivateOn)
            {
                RemoveActionEvent(_actionActivateOn,
                                  new ObjectChangedEventHandler(_actionActivate_Changed),
                                  new RequestResponseEventHandler(_actionActivateOn_RequestResponse));
            }
            else if(action == EnumActionType.SystemCheck)
            {
                RemoveActionEvent(_actionSystemCheck,
                                  new ObjectChangedEventHandler(_actionSystemCheck_Changed),
                                  new CloseEventHandler(_actionSystemCheck_Closed),
                                  new RequestResponseEventHandler(_actionSystemCheck_RequestResponse));
            }
            else if(action == EnumActionType.Autopurge)
            {
                RemoveActionEvent(_actionAutoPurge,
                                  new ObjectChangedEventHandler(_actionAutoPurge_Changed),
                                  new CloseEventHandler(_actionAutoPurge_Closed),
                                  new RequestResponseEventHandler(_actionAutoPurge_RequestResponse));
            }
            else if(action == EnumActionType.LCStop)
            {
                RemoveActionEvent(_actionLCStop,
                                  new ObjectChangedEventHandler(_actionLCStop_Changed),
                                  new RequestResponseEventHandler(_actionLCStop_RequestResponse));
            }
            else if(action == EnumActionType.Connect)
            {
                RemoveActionEvent(_actionConnect,
                                  new ObjectChangedEventHandler(_actionConnect_Changed),
                                  new RequestResponseEventHandler(_actionConnect_RequestResponse));
            }
            else if(action == EnumActionType.Disconnect)
            {
                // Disconnect is unhooked with the connect change handler because AddAction hooked
                // it with that handler too.
                RemoveActionEvent(_actionDisconnect,
                    new ObjectChangedEventHandler(_actionConnect_Changed),
                    new RequestResponseEventHandler(_actionDisconnect_RequestResponse));
            }
            else if(action == EnumActionType.InstrumentOn)
            {
                RemoveActionEvent(_actionInstrumentOn,
                                  new ObjectChangedEventHandler(_actionMInstrument_Changed),
                                  new RequestResponseEventHandler(_actionInstrumentOn_RequestResponse));
            }
            else if(action == EnumActionType.InstrumentOff)
            {
                RemoveActionEvent(_actionInstrumentOff,
                                  new ObjectChangedEventHandler(_actionMInstrument_Changed),
                                  new CloseEventHandler(_actionInstrumentOff_Closed),
                                  new RequestResponseEventHandler(_actionInstrumentOff_RequestResponse));
            }
        }

        /// <summary>
        /// IUCGenericItemActionに対して必要なイベントを設定します。
        /// </summary>
        /// <param name="action">アクション内容</param>
        /// <param name="target">設定内容</param>
        /// <param name="requestResponseTarget">要求設定内容</param>
        private void AddActionEvent(IUCGenericItemAction action,
                                    ObjectChangedEventHandler target,
                                    RequestResponseEventHandler requestResponseTarget)
        {
            // Each helper checks for the needed event interface with an "as" cast, so a null
            // action or one lacking an interface just skips that group of events.
            AddChangedActionEvent(action, target);
            AddCommonActionEvent(action);
            AddControlEvent(action, requestResponseTarget);

            // Calling the change handler once right away raises ActionStateChanged with the item's
            // current Enabled value. That way the tile reflects the new item without waiting for
            // its first Changed event. A null action skips this step, so clearing a registration
            // sends no state update.
            if (action != null && target != null)
            {
                //初期化のために一度呼んでおく
                target();
            }
        }

        /// <summary>
        /// IUCGenericItemUIに対して必要なイベントを設定します。
        /// </summary>
        /// <param name="action">アクション内容</param>
        /// <param name="target">設定内容</param>
        /// <param name="closeTarget">クローズ時の処理</param>
        /// <param name="requestResponseTarget">要求設定内容</param>
        private void AddActionEvent(IUCGenericItemUI action,
                                    ObjectChangedEventHandler target,
                                    CloseEventHandler closeTarget,
                                    RequestResponseEventHandler requestResponseTarget)
        {
            // Same as the action overload, plus the Close event. The item can then ask this class
            // to close the non-modal window that shows it.
            AddChangedActionEvent(action, target);
            AddCloseActionEvent(action, closeTarget);
            AddCommonActionEvent(action);
            AddControlEvent(action, requestResponseTarget);

            if (action != null && target != null)
            {
                //初期化のために一度呼んでおく
                target();
            }
        }

        /// <summary>
        /// 変更時に発生するイベントに対して、処理を対応付けます。
        /// </summary>
        private void AddChangedActionEvent(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            // A null action, or one without this event interface, gives null here, and nothing is
            // subscribed.
            IUCGenericItemObjectChangedEvent actionSender = action as IUCGenericItemObjectChangedEvent;
            if (actionSender != null)
            {
                // Each call adds one more subscription. Stacking on the same field is avoided only
                // because AddAction calls ClearActionEvent first.
                actionSender.Changed += new ObjectChangedEventHandler(target);
            }
        }

        /// <summary>
        /// クローズした時のイベントに対して、処理を対応付けます
        /// </summary>
        private void AddCloseActionEvent(IUCGenericItemBase action, CloseEventHandler target)
        {
            IUCGenericItemObjectClosedEvent actionSender = action as IUCGenericItemObjectClosedEvent;
            if (actionSender != null)
            {
                actionSender.Close += new CloseEventHandler(target);
            }
        }

        /// <summary>
        /// 共通イベントに処理を対応付けます
        /// </summary>
        /// <param name="action">対応付けるアクション対象</param>
        private void AddCommonActionEvent(IUCGenericItemBase action)
        {
            IUCGenericIFCommonEvents actionSender = action as IUCGenericIFCommonEvents;
            if (actionSender != null)
            {
                // All items share these two handlers. Log entries from every item go out through
                // AddActivityLogEvent, and driver requests go out through DriverRequested tagged
                // with DeviceNumber.
                actionSender.LogEntry += new LogEntryEventHandler(AddActivityLog);
                actionSender.DriverRequest += new DriverRequestEventHandler(actionCommon_DriverRequest);
            }
        }

        /// <summary>
        /// 制御イベントに対して処理を対応付けます。
        /// </summary>
        private void AddControlEvent(IUCGenericItemBase action, RequestResponseEventHandler target)
        {
            IUCGenericIFCommonControlEvents actionSender = action as IUCGenericIFCommonControlEvents;
            if (actionSender != null)
            {
                // DirectControl goes to one shared handler that reports no action. RequestResponse
                // goes to a per-item handler that reports which item it came from.
                actionSender.DirectControl += new DirectControlEventHandler(actionControl_DirectControl);
                actionSender.RequestResponse += new RequestResponseEventHandler(target);
            }
        }

        /// <summary>
        /// IUCGenericItemActionに対して設定したイベントを開放します。
        /// </summary>
        /// <param name="action">アクション内容</param>
        /// <param name="target">設定内容</param>
        /// <param name="requestResponseTarget">要求設定内容</param>
        private void RemoveActionEvent(IUCGenericItemAction action,
                                       ObjectChangedEventHandler target,
                                       RequestResponseEventHandler requestResponseTarget)
        {
            // Mirrors AddActionEvent but does not call the change handler, so removing an item
            // sends no state update.
            RemoveChangedAction(action, target);
            RemoveCommonActionEvent(action);
            RemoveControlEvent(action, requestResponseTarget);
        }

        /// <summary>
        /// IUCGenericItemUIに対して設定したイベントを開放します。
        /// </summary>
        private void RemoveActionEvent(IUCGenericItemUI action,
                                       ObjectChangedEventHandler target,
                                       CloseEventHandler closeTarget,
                                       RequestResponseEventHandler requestResponseTarget)
        {
            // Runs the close handler before unhooking, so a non-modal window still open for this
            // item is closed. Its FormClosed handler then drops the window from _modalessActionUI.
            closeTarget();
            RemoveChangedAction(action, target);
            RemoveCloseAction(action, closeTarget);
            RemoveCommonActionEvent(action);
            RemoveControlEvent(action, requestResponseTarget);
        }

        /// <summary>
        /// 変更時に発生するイベントを開放します。
        /// </summary>
        private void RemoveChangedAction(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            IUCGenericItemObjectChangedEvent actionSender = action as IUCGenericItemObjectChangedEvent;
            if (actionSender != null)
            {
                // A new delegate built from the same instance method compares equal to the one
                // that was added, so this removes one matching subscription. If no matching
                // subscription exists, nothing changes.
                actionSender.Changed -= new ObjectChangedEventHandler(target);
            }
        }

        /// <summary>
        /// IUCGenericItemUICloseのCloseイベントを開放します。
        /// </summary>
        private void RemoveCloseAction(IUCGenericItemBase action, CloseEventHandler target)
        {
            IUCGenericItemObjectClosedEvent actionSender = action as IUCGenericItemObjectClosedEvent;
            if (actionSender != null)
            {
                actionSender.Close -= new CloseEventHandler(target);
            }
        }

        /// <summary>
        /// 共通イベントの開放を行います。
        /// </summary>
        /// <param name="action">操作対象</param>
        private void RemoveCommonActionEvent(IUCGenericItemBase action)
        {
            IUCGenericIFCommonEvents actionSender = action as IUCGenericIFCommonEvents;
            if (actionSender != null)
            {
                // Removes the shared log and driver-request handlers. An item that was subscribed
                // twice would keep one subscription of each.
                actionSender.LogEntry -= new LogEntryEventHandler(AddActivityLog);
                actionSender.DriverRequest -= new DriverRequestEventHandler(actionCommon_DriverRequest);
            }
        }

        /// <summary>
        /// 制御イベントに対して処理を開放します。
        /// </summary>
        private void RemoveControlEvent(IUCGenericItemBase action, RequestResponseEventHandler requestResponseTarget)
        {
            IUCGenericIFCommonControlEvents actionSender = action as IUCGenericIFCommonControlEvents;
            if (actionSender != null)
            {
                actionSender.DirectControl -= new DirectControlEventHandler(actionControl_DirectControl);
                actionSender.RequestResponse -= new RequestResponseEventHandler(requestResponseTarget);
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// アクションを登録します。
        /// </summary>
        internal void AddAction(EnumActionType actionType, IUCGenericItemBase actionBase)
        {
            // Only one of these casts matters for a given type. If actionBase does not implement
            // the interface that type expects, the stored field becomes null, and the command
            // later logs "Action is not available." or does nothing.
            IUCGenericItemAction actionItemAction = actionBase as IUCGenericItemAction;
            IUCGenericItemUI actionItemUI = actionBase as IUCGenericItemUI;

            //いったんアクションイベント開放をした上で、追加をする。
            ClearActionEvent(actionType);
            // ClearActionEvent, just above, has already unhooked whatever item the field held.
            // Each case then stores the new item and hooks it, so re-registering a type replaces
            // the old item instead of adding a second listener.
            switch (actionType)
            {
                case EnumActionType.ClearError:
                    // The field is assigned before AddActionEvent runs. The initial change-handler
                    // call inside it therefore reads the new item's Enabled value.
                    this._actionClearError = actionItemAction;
                    AddActionEvent(_actionClearError,
                                   new ObjectChangedEventHandler(_actionClearError_Changed),
                                   new RequestResponseEventHandler(_actionClearError_RequestResponse));
                    break;
                case EnumActionType.PdaClearError:
                    this._actionPdaClearError = actionItemAction;
                    AddActionEvent(_actionPdaClearError,
                                   new ObjectChangedEventHandler(_actionPdaClearError_Changed),
                                   new RequestResponseEventHandler(_actionPdaClearError_RequestResponse));
                    break;

                case EnumActionType.ActivateOff:
                    this._actionActivateOff = actionItemAction;
                    AddActionEvent(_actionActivateOff,
                                   new ObjectChangedEventHandler(_actionActivate_Changed),
                                   new RequestResponseEventHandler(_actionActivateOff_RequestResponse));
                    break;
                case EnumActionType.ActivateOn:
                    this._actionActivateOn = actionItemAction;
                    AddActionEvent(_actionActivateOn,
                                   new ObjectChangedEventHandler(_actionActivate_Changed),
                                   new RequestResponseEventHandler(_actionActivateOn_RequestResponse));
                    break;
                case EnumActionType.SystemCheck:
                    // System check, auto purge and instrument power-off are stored as UI items, so
                    // they also get the close handler that shuts their window.
                    this._actionSystemCheck = actionItemUI;
                    AddActionEvent(_actionSystemCheck,
                                   new ObjectChangedEventHandler(_actionSystemCheck_Changed),
                                   new CloseEventHandler(_actionSystemCheck_Closed),
                                   new RequestResponseEventHandler(_actionSystemCheck_RequestResponse));
                    break;
                case EnumActionType.Autopurge:
                    this._actionAutoPurge = actionItemUI;
                    AddActionEvent(_actionAutoPurge,
                                   new ObjectChangedEventHandler(_actionAutoPurge_Changed),
                                   new CloseEventHandler(_actionAutoPurge_Closed),
                                   new RequestResponseEventHandler(_actionAutoPurge_RequestResponse));
                    break;
                case EnumActionType.LCStop:
                    this._actionLCStop = actionItemAction;
                    AddActionEvent(_actionLCStop,
                                   new ObjectChangedEventHandler(_actionLCStop_Changed),
                                   new RequestResponseEventHandler(_actionLCStop_RequestResponse));
                    break;
                case EnumActionType.Connect:
                    this._actionConnect = actionItemAction;
                    AddActionEvent(_actionConnect,
                                   new ObjectChangedEventHandler(_actionConnect_Changed),
                                   new RequestResponseEventHandler(_actionConnect_RequestResponse));
                    break;
                case EnumActionType.Disconnect:
                    this._actionDisconnect = actionItemAction;
                    AddActionEvent(_actionDisconnect,
                                   new ObjectChangedEventHandler(_actionConnect_Changed),
                                   new RequestResponseEventHandler(_actionDisconnect_RequestResponse));
                    break;
                // Pump and oven types share one path: the item goes into _actionList as given,
                // with no cast and no event wiring. It only receives status updates and can be
                // fetched by GetAction.
                case EnumActionType.PumpOn:
                case EnumActionType.PumpOff:
                case EnumActionType.OvenOn:
                case EnumActionType.OvenOff:
                    // Dictionary.Add throws ArgumentException if the same type is registered
                    // twice. Unlike the other types, these entries are never replaced or removed.
                    this._actionList.Add(actionType, actionBase);
                    break;
                case EnumActionType.InstrumentOff:
                    this._actionInstrumentOff = actionItemUI;
                    AddActionEvent(_actionInstrumentOff,
                                   new ObjectChangedEventHandler(_actionMInstrument_Changed),
                                   new CloseEventHandler(_actionInstrumentOff_Closed),
                                   new RequestResponseEventHandler(_actionInstrumentOff_RequestResponse));
                    break;
                case EnumActionType.InstrumentOn:
                    this._actionInstrumentOn = actionItemAction;
                    AddActionEvent(_actionInstrumentOn,
                                   new ObjectChangedEventHandler(_actionMInstrument_Changed),
                                   new RequestResponseEventHandler(_actionInstrumentOn_RequestResponse));
                    break;
            }
        }

        /// <summary>
        /// 指定したアクションを取得します。
        /// </summary>
        internal void GetAction(EnumActionType actionType, out IUCGenericItemBase action)
        {
            // The out value is null unless the type is in _actionList. Only the pump and oven
            // types are stored there, so asking for any other type gives null even when that item
            // is registered.
            action = null;
            if (_actionList == null)
            {
                return;
            }
            if (_actionList.ContainsKey(actionType) == false)
            {
                return;
            }

            action = _actionList[actionType];
            return;
        }

        /// <summary>
        /// 取得した最新情報 (Status) をActionに反映します。
        /// </summary>
        public void UpdateDeviceStatus(string xmlStatus)
        {
            //各アクションに対し、ステータス情報を渡す。
            SetDeviceStatusToActionItem(_actionClearError as IUCGenericItemStatus, xmlStatus);
            // Each "as" cast yields null for an unregistered item or one that does not accept
            // status, and SetDeviceStatusToActionItem skips nulls. The PDA error-clear item is
            // left out here; it receives status only through UpdatePdaDeviceStatus.
            SetDeviceStatusToActionItem(_actionActivateOn as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionActivateOff as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionLCStop as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionConnect as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionDisconnect as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionSystemCheck as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionAutoPurge as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionInstrumentOff as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionInstrumentOn as IUCGenericItemStatus, xmlStatus);
            //追加分
            if (_actionList != null)
            {
                // The pump and oven items from _actionList get the same status string.
                foreach (IUCGenericItemBase action in _actionList.Values)
                {
                    SetDeviceStatusToActionItem(action as IUCGenericItemStatus, xmlStatus);
                }
            }
        }

        /// <summary>
        /// 取得した最新情報(Status)をPdaに反映します。
        /// </summary>
        internal void UpdatePdaDeviceStatus(string xmlStatus)
        {
            // Only the PDA error-clear item takes the PDA status, so PDA and main-unit status
            // updates are kept separate.
            SetDeviceStatusToActionItem(_actionPdaClearError as IUCGenericItemStatus, xmlStatus);    //PdaClearError
        }

        /// <summary>
        /// ユーザーアクションアイテムにステータス情報を設定します。 (ヘルパー関数)
        /// </summary>
        private void SetDeviceStatusToActionItem(IUCGenericItemStatus action, string xmlStatus)
        {
            // A null item means it is not registered or does not accept status, so the status is
            // dropped for it.
            if (action == null)
            {
                return;
            }
            action.SetDeviceStatus(xmlStatus);
        }

        /// <summary>
        /// エラーを表示します。
        /// </summary>
        /// <param name="errorData">表示するエラーの情報</param>
        public void ShowErrorInformation(ErrorDetailData errorData)
        {
            // Chooses the item that can clear the reported error. Errors from the PDA component go
            // with the PDA error-clear item, and any other sender, or null errorData, goes with
            // the main one. For example, an error whose SenderComponentID is PDA is raised with
            // _actionPdaClearError.
            IUCGenericItemAction action = _actionClearError;
            if ((errorData != null) &&
                (errorData.SenderComponentID == EnumComponentID.PDA))
            {
                action = _actionPdaClearError;
            }

            // The chosen item travels with the error so the listener can offer that item's clear
            // command. With no listener, the error is dropped.
            if (ErrorDetailInformationAdded != null)
            {
                ErrorDetailInformationAdded(this, new ErrorDetailInformationAddedEventArgs(errorData, action));
            }
        }

        /// <summary>
        /// アクション用メソッド (エラー解除)
        /// </summary>
        public void ClearError()
        {
            // Only the main error-clear item is run here. The PDA item is reached through the
            // action passed by ShowErrorInformation.
            ExecuteAction(_actionClearError);
        }

        /// <summary>
        /// アクション用メソッド (アクティベート)
        /// </summary>
        /// <param name="isActivateOn">trueの時アクティベートON</param>
        public void Activate(bool isActivateOn)
        {
            // Activate-on and activate-off are separate items. The flag chooses which one runs,
            // and each is checked for availability on its own.
            if (isActivateOn)
            {
                ExecuteAction(_actionActivateOn);
            }
            else
            {
                ExecuteAction(_actionActivateOff);
            }
        }

        /// <summary>
        /// アクション用メソッド (分析停止)
        /// </summary>
        public void LCStop()
        {
            ExecuteAction(_actionLCStop);
        }

        /// <summary>
        /// アクション用メソッド (接続)
        /// </summary>
        /// <param name="isConnect">trueの時接続実行</param>
        public void Connect(bool isConnect)
        {
            if (isConnect)
            {
                ExecuteAction(_actionConnect);
            }
            else
            {
                ExecuteAction(_actionDisconnect);
            }
        }

        /// <summary>
        /// アクション用メソッド (システムチェック)
        /// </summary>
        public void SystemCheck()
        {
            ExecuteShowUIAction(_actionSystemCheck);
        }

        /// <summary>
        /// アクション用メソッド (自動パージ)
        /// </summary>
        public void Autopurge()
        {
            ExecuteShowUIAction(_actionAutoPurge);
        }

        /// <summary>
        /// アクション用メソッド (機械電源ON)
        /// </summary>
        /// <param name="isPowerOn">trueの場合、電源をON</param>
        public void InstrumentPowerOn(bool isPowerOn)
        {
            // Power-on runs directly. Power-off goes through ExecuteShowUIAction, so it opens a
            // window for input instead of running at once.
            if (isPowerOn)
            {
                ExecuteAction(_actionInstrumentOn);
            }
            else
            {
                ExecuteShowUIAction(_actionInstrumentOff);
            }
        }

        /// <summary>
        /// アクションとして登録されているアクション (IUCGenericItemAction) を実行します。
        /// </summary>
        /// <param name="action">実行するアクション</param>
        /// <returns>なし</returns>
        private void ExecuteAction(IUCGenericItemAction action)
        {
            string activityLog = "";

            // A missing item is logged with a fixed message, since there is no name to report.
            if (action == null)
            {
                AddActivityLog("Action is not available.");
                return;
            }

            // A disabled item is not run. The log message names the item through its Name, so the
            // tile's user sees which command was refused.
            if (!action.Enabled)
            {
                activityLog = string.Format("{0} is not enebled.", action.Name);
                AddActivityLog(activityLog);
                return;
            }

            // ユーザーアクションアイテムで管理している処理を実行
            action.Execute();
        }

        /// <summary>
        /// アクションとして登録されている入力可能なアクション (IUCGenericItemUI) を、入力ウインドウを開く処理とともに実行します。
        /// </summary>
        private void ExecuteShowUIAction(IUCGenericItemUI actionItemUI)
        {
            // Unlike ExecuteAction, a missing or disabled UI item returns without logging
            // anything.
            if (actionItemUI == null)
            {
                return;
            }
            if (!actionItemUI.Enabled)
            {
                return;
            }

            IUCGenericItemUI itemUI = actionItemUI as IUCGenericItemUI;
            if (itemUI == null)
            {
                return;
            }

            // やり直し時に，実行中ならば手前に出す
            if (itemUI.Mode == EUIMode.NonModal)
            {
                // すでに表示されているならば手前に出してreturn
                if (_modalessActionUI.ContainsKey(itemUI.ID))
                {
                    // A non-modal window already open for this item ID is brought forward instead
                    // of opening a second one. Its entry is removed when the window closes, so
                    // after that a new window is created.
                    _modalessActionUI[itemUI.ID].TopMost = true;
                    return;
                }
            }

            //だめなら~UI()を新しくインスタンス化して呼び直す。
            ActionFrameUI actionUI = new ActionFrameUI();
            // A new frame is built on every call that gets this far, and the item's control is
            // placed in it. If CanShow is false, the frame is dropped without being shown.
            actionUI.AddControl(itemUI, "");      // コントロールを登録

            // 入力画面が表示できる場合のみ、ウインドウを開く
            if (!actionUI.CanShow)
            {
                return;
            }

            // 入力画面に「ユーザーアクションアイテムの指定」を設定
            actionUI.Text = itemUI.Caption;

            // A modal window blocks here until the user closes it and is never recorded. If Mode
            // is neither Modal nor NonModal, the frame is titled but never shown.
            if (itemUI.Mode == EUIMode.Modal)
            {
                actionUI.ShowDialog();
            }
            else if (itemUI.Mode == EUIMode.NonModal)
            {
                // Show returns at once, so the window is recorded by item ID. A later call then
                // finds it, and the item's close handler can close it.
                actionUI.Show();
                // もう一度同じ画面を出すときのために記録しておく。
                string uiID = itemUI.ID;
                // The indexer sets the entry whether or not one exists; the earlier ContainsKey
                // check normally means none does.
                _modalessActionUI[uiID] = actionUI;
                // The ID is copied into a local so the lambda removes the right entry when the
                // window closes, whether the user closed it or the item's Close event did.
                actionUI.FormClosed += (sender, e) => _modalessActionUI.Remove(uiID);
            }
        }
        #endregion

        #region プライベート
        /// <summary>
        /// アクティビティーログを追加します。 (通知処理)
        /// </summary>
        /// <param name="log"></param>
        private void AddActivityLog(string log)
        {
            // Items that give only one string get it used as both the log message and the English
            // error message.
            AddActivityLog(log, log);
        }

        /// <summary>
        /// アクティビティーログを追加します。 (通知処理)
        /// </summary>
        private void AddActivityLog(string strLogMessage, string strENErrorMessage)
        {
            // With no subscriber, the log entry is dropped.
            if (AddActivityLogEvent != null)
            {
                AddActivityLogEvent(this, new AddActivityLogEventArgs(strLogMessage, strENErrorMessage));
            }
        }

        #region アクション内容変更時に発生

        /// <summary>
        /// IUCGenericItemAction（接続）の設定内容が変わる時に通知されます。 (ヘルパー関数)
        /// </summary>
        /// <returns>なし</returns>
        private void _actionConnect_Changed()
        {
            // The tile shows one Connect state for the connect and disconnect pair. It is
            // available when either item is enabled.
            FireActionChangeState(_actionConnect, _actionDisconnect, EnumCommnadType.Connect);
        }

        /// <summary>
        /// IUCGenericItemAction（分析停止）の設定内容が変わる時に通知されます。 (ヘルパー関数)
        /// </summary>
        /// <returns>なし</returns>
        private void _actionLCStop_Changed()
        {
            // Single-item commands report the Enabled value of their own item, or false when the
            // field is null.
            FireActionChangeState(_actionLCStop, EnumCommnadType.LCStop);
        }

        /// <summary>
        /// IUCGenericItemAction（自動パージ）の設定内容が変わる時に通知されます。 (ヘルパー関数)
        /// </summary>
        /// <returns>なし</returns>
        private void _actionAutoPurge_Changed()
        {
            FireActionChangeState(_actionAutoPurge, EnumCommnadType.Autopurge);
        }

        /// <summary>
        /// IUCGenericItemAction（システムチェック）の設定内容が変わる時に通知されます。 (ヘルパー関数)
        /// </summary>
        /// <returns>なし</returns>
        private void _actionSystemCheck_Changed()
        {
            FireActionChangeState(_actionSystemCheck, EnumCommnadType.SystemCheck);
        }

        /// <summary>
        /// IUCGenericItemAction（アクティベート）の設定内容が変わる時に通知されます。 (ヘルパー関数)
        /// </summary>
        /// <returns>なし</returns>
        private void _actionActivate_Changed()
        {
            // Activate-on and activate-off are merged into one Activate state, because either item
            // changing runs this same handler.
            FireActionChangeState(_actionActivateOn, _actionActivateOff, EnumCommnadType.Activate);
        }

        /// <summary>
        /// IUCGenericItemAction（エラー解除）の設定内容が変わる時に通知されます。 (ヘルパー関数)
        /// </summary>
        /// <returns>なし</returns>
        private void _actionClearError_Changed()
        {
            FireActionChangeState(_actionClearError, EnumCommnadType.ClearError);
        }

        /// <summary>
        /// IUCGenericItemAction（エラー解除PDA）の設定内容が変わる時に通知されます。 (ヘルパー関数)
        /// </summary>
        /// <returns>なし</returns>
        private void _actionPdaClearError_Changed()
        {
            // The PDA error-clear item reports under the ClearError command type, so listeners
            // cannot tell its changes apart from those of the main error-clear item.
            FireActionChangeState(_actionPdaClearError, EnumCommnadType.ClearError);
        }

        /// <summary>
        /// IUCGenericItemAction（機械電源）の設定内容が変わる時に通知されます。 (ヘルパー関数)
        /// </summary>
        /// <returns>なし</returns>
        private void _actionMInstrument_Changed()
        {
            // Power-on and power-off are merged into one InstrumentPower state, which is available
            // when either is enabled.
            FireActionChangeState(_actionInstrumentOn, _actionInstrumentOff, EnumCommnadType.InstrumentPower);
        }

        #endregion

        #region アクション Close

        /// <summary>
        /// システムチェック close
        /// </summary>
        private void _actionSystemCheck_Closed()
        {
            try
            {
                // The window dictionary is searched for this item's ID, and the method returns if
                // no window is open. If the field is null, reading its ID throws, and the catch
                // below swallows the exception, so this method never throws.
                if (_modalessActionUI.Count(m => (m.Key == _actionSystemCheck.ID)) == 0)
                {
                    return;
                }
                ActionFrameUI actionFrame = _modalessActionUI[this._actionSystemCheck.ID];
                if (actionFrame == null)
                {
                    return;
                }
                // Closing the frame fires its FormClosed handler, which removes the entry from
                // _modalessActionUI. That is why this method does not remove the entry itself.
                actionFrame.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 自動パージ close
        /// </summary>
        private void _actionAutoPurge_Closed()
        {
            try
            {
                // Same pattern as the system-check close, keyed by the auto-purge item's ID.
                if (_modalessActionUI.Count(m => (m.Key == _actionAutoPurge.ID)) == 0)
                {
                    return;
                }
                ActionFrameUI actionFrame = _modalessActionUI[this._actionAutoPurge.ID];
                if (actionFrame == null)
                {
                    return;
                }
                actionFrame.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 機械電源Off close
        /// </summary>
        private void _actionInstrumentOff_Closed()
        {
            try
            {
                // Same pattern as the system-check close, keyed by the power-off item's ID.
                if (_modalessActionUI.Count(m => (m.Key == _actionInstrumentOff.ID)) == 0)
                {
                    return;
                }
                ActionFrameUI actionFrame = _modalessActionUI[this._actionInstrumentOff.ID];
                if (actionFrame == null)
                {
                    return;
                }
                actionFrame.Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Observerメソッド
        /// <summary>
        /// IUCGenericItemAction (エラー解除, アクティベート, 分析停止, ...) が変更されたタイミングを通知します。
        /// </summary>
        private void FireActionChangeState(IUCGenericItem action, StatusTileAction.EnumCommnadType actionType)
        {
            // A null item counts as unavailable, so clearing or failing a registration shows the
            // command as disabled.
            bool isAvailable = false;

            if (action != null)
            {
                isAvailable = action.Enabled;
            }

            if (ActionStateChanged != null)
            {
                ActionStateChanged(this, new ActionStateChangedEventArgs(actionType, isAvailable));
            }
        }

        /// <summary>
        /// IUCGenericItemAction (アクティベートON, アクティベートOFF, 機械電源ON, 機械電源OFF) が変更されたタイミングを通知します。
        /// </summary>
        private void FireActionChangeState(IUCGenericItem actionOn, IUCGenericItem actionOff, StatusTileAction.EnumCommnadType actionType)
        {
            // The pair is available when either item is enabled. For example, on disabled and off
            // enabled gives false | true = true. Both null gives false.
            bool isAvailable = false;

            if (actionOn != null)
            {
                isAvailable = actionOn.Enabled;
            }

            if (actionOff != null)
            {
                // The non-short-circuit OR combines the off item's state with whatever the on item
                // gave.
                isAvailable = actionOff.Enabled | isAvailable;
            }

            if (ActionStateChanged != null)
            {
                ActionStateChanged(this, new ActionStateChangedEventArgs(actionType, isAvailable));
            }
        }
        #endregion 変更時に発生
        #region ドライバへの要求
        /// <summary>
        /// 上位システムに対しドライバへの要求が発生した場合に通知します。 (通知処理)
        /// </summary>
        private void actionCommon_DriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // The request list is passed by ref. Listeners may replace e.DriverRequestList, and
            // the replacement is copied back so the item that raised DriverRequest sees the
            // result. With no listener, the list is returned unchanged.
            if (DriverRequested != null)
            {
                UnifiedDriverRequestEventArgs e =
                    new UnifiedDriverRequestEventArgs(identifiers, driverRequestList, DeviceNumber);
                DriverRequested(this, e);
                // Whatever a listener left in the event args goes back through the ref parameter.
                driverRequestList = e.DriverRequestList;
            }
        }

        #endregion ドライバへの要求
        #region RequestResponseイベントの通知

        /// <summary>
        /// IUCGenericItemActionのエラー解除 (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionClearError_RequestResponse(string xmlData)
        {
            // Each per-item RequestResponse handler passes its own stored item along. A listener
            // can then tell which action the request or response belongs to.
            actionControl_RequestResponse(xmlData, _actionClearError);
        }

        /// <summary>
        /// IUCGenericItemActionのエラー解除PDA (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionPdaClearError_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionPdaClearError);
        }

        /// <summary>
        /// IUCGenericItemActionのアクティベートOFF (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionActivateOff_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionActivateOff);
        }

        /// <summary>
        /// IUCGenericItemActionのアクティベートON (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionActivateOn_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionActivateOn);
        }

        /// <summary>
        /// IUCGenericItemActionのシステムチェック (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionSystemCheck_RequestResponse(string xmlData)
        {
            // UI items are forwarded in the same way as plain action items. The cast in
            // actionControl_RequestResponse decides what is passed on.
            actionControl_RequestResponse(xmlData, _actionSystemCheck);
        }

        /// <summary>
        /// IUCGenericItemActionの自動パージ (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionAutoPurge_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionAutoPurge);
        }

        /// <summary>
        /// IUCGenericItemActionの分析停止 (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionLCStop_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionLCStop);
        }

        /// <summary>
        /// IUCGenericItemActionの接続 (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionConnect_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionConnect);
        }

        /// <summary>
        /// IUCGenericItemActionの切断 (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionDisconnect_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionDisconnect);
        }

        /// <summary>
        /// IUCGenericItemActionの機器電源OFF (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionInstrumentOff_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionInstrumentOff);
        }

        /// <summary>
        /// IUCGenericItemActionの機器電源ON (actionRequestResponse) が発生したタイミングを要求/応答として通知します。
        /// </summary>
        private void _actionInstrumentOn_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionInstrumentOn);
        }

        /// <summary>
        /// アクションの制御のために、現在の命令を上位機に通知します。
        /// </summary>
        private void actionControl_RequestResponse(string xmlData, IUCGenericItemBase actionBase)
        {
            // The true flag marks a request or response that came from an item. The item is passed
            // on as IUCGenericIFCommonControl, or as null if it does not implement that interface.
            if (RequestResponseCalled != null)
            {
                RequestResponseCalled(this, new RequestResponseEventArgs(
                    true,
                    xmlData,
                    actionBase as IUCGenericIFCommonControl, 					//アクション
                    DeviceNumber));
            }
        }

        /// <summary>
        /// アクションの制御のために、現在の命令(実行コマンド)を上位機に通知します。
        /// </summary>
        private void actionControl_DirectControl(string xmlData)
        {
            // Direct-control messages come through one shared handler, so no item is known. They
            // are raised with the flag false and a null action, tagged only with DeviceNumber.
            if (RequestResponseCalled != null)
            {
                RequestResponseCalled(this, new RequestResponseEventArgs(
                    false,
                    xmlData,
                    (IUCGenericIFCommonControl)null, 			//アクション
                    DeviceNumber));
            }
        }

        #endregion RequestResponseイベントの通知
        #endregion プライベート		
    }
}
