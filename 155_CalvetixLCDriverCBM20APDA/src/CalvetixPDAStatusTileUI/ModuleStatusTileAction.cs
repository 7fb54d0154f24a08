/*
 * Backs a module status tile as a bindable view model. It holds the error and status indicator
 * data, hosts up to three pluggable actions (clear error, system check, about), and exposes the
 * controls, captions, header buttons and commands that a view binds to. Callers register actions
 * through AddAction, which subscribes to each action's events and relays them outward as
 * AddActivityLogEvent, DriverRequested, RequestResponseCalled and RequestToShowHelp. Responses
 * come back through ReturnedRequestResponse, which answers the oldest entry in
 * RequestResponseEventArgsList, while UpdateStatusUI, UpdatePdaStatus and UpdateSystemStatus push
 * device state inward. Two panels are managed separately: the action item panel, which holds the
 * system check or about control, and the action panel, which holds the system check setting
 * control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.CommonUI.UIData;
using Calvetix.LCDriver.CBM20A.PDA.Action;
using Calvetix.UniversalControl;
using Calvetix.LCDriver.LCBaseUI.StatusTile;

namespace Calvetix.LCDriver.CBM20A.PDA.CalvetixPDAStatusTileUI
{
    /// <summary>Class for module status tile action.</summary>
    public class ModuleStatusTileAction : ViewModelBase, IDisposable
    {
        /// <summary>Event for adding activity log.</summary>
        public event EventHandler<AddActivityLogEventArgs> AddActivityLogEvent;

        /// <summary>Event for requesting response.</summary>
        public event EventHandler<RequestResponseEventArgs> RequestResponseCalled;

        /// <summary>Event for driver request.</summary>
        public event EventHandler<DriverRequestEventArgs> DriverRequested;

        /// <summary>Event for requesting to show help.</summary>
        public event EventHandler<ShowHelpEventArgs> RequestToShowHelp;

        /// <summary>Data for error information.</summary>
        private ErrorIndicatorData _errorIndicatorData = ErrorIndicatorData.GetInstance();

        /// <summary>Data for status information.</summary>
        private StatusIndicatorData _statusIndicatorData = StatusIndicatorData.GetInstance();

        /// <summary>Action for clear error.</summary>
        private IUCGenericItemAction _actionClearError;

        /// <summary>Action for showing system check UI.</summary>
        private IUCGenericItemUI _actionSystemCheck;

        /// <summary>Action for showing about UI.</summary>
        private IUCGenericItemUI _showAboutUI;

        /// <summary>UI of system check.</summary>
        private IUCIFBase _systemCheckUI;

        /// <summary>UI of about.</summary>
        private IUCIFBase _aboutUI;

        /// <summary>Error code list.</summary>
        private ErrorDetailData _errorCode = null;

        /// <summary>Flag indicating whether the error information button is enabled.</summary>
        private bool _isShowErrorInformationButtonEnabled;

        /// <summary>Flag indicating whether the error detail is visible.</summary>
        private bool _isErrorDetailVisible;

        /// <summary>List of request response event arguments.</summary>
        public List<RequestResponseEventArgs> RequestResponseEventArgsList = new List<RequestResponseEventArgs>();

        /// <summary>Gets or sets the error code list.</summary>
        public ErrorDetailData ErrorCodeList
        {
            get
            {
                return _errorCode;
            }
            // Assigning a list hands it to the error indicator data and enables the error
            // information button only when the list is non-null. Because the button setter also
            // drives IsErrorDetailVisible, a change from null to a list opens the detail, and a
            // change back to null hides it. If the button is already enabled, a second non-null
            // list changes nothing visible, so a detail closed with CloseErrorInformation stays
            // closed.
            set
            {
                _errorCode = value;
                _errorIndicatorData.ErrorList = _errorCode;
                IsShowErrorInformationButtonEnabled = (_errorCode != null);
            }
        }

        /// <summary>whether system check is enabled</summary>
        public Boolean EnabledSystemCheck
        {
            // Reads false when no system check action has been added. Views learn about changes to
            // the action's Enabled flag through the notification raised in
            // ActionShowSystemCheck_Changed, since this property has no setter of its own.
            get { return (_actionSystemCheck != null && _actionSystemCheck.Enabled); }
        }

        /// <summary>whether about is enabled</summary>
        public Boolean EnabledAboutUI
        {
            // Same rule as EnabledSystemCheck, for the about action; ActionShowAboutUI_Changed
            // raises its notification.
            get { return (_showAboutUI != null && _showAboutUI.Enabled); }
        }

        /// <summary>Gets or sets a value indicating whether the error information button is enabled.</summary>
        public bool IsShowErrorInformationButtonEnabled
        {
            get
            {
                return _isShowErrorInformationButtonEnabled;
            }
            // Returns early when the value is unchanged, so neither the detail visibility nor the
            // notification is touched then. On a real change the detail panel follows the button:
            // it is shown when the button is enabled and hidden when it is disabled.
            set
            {
                if (_isShowErrorInformationButtonEnabled == value)
                {
                    return;
                }
                _isShowErrorInformationButtonEnabled = value;
                IsErrorDetailVisible = value;
                NotifyPropertyChanged("IsShowErrorInformationButtonEnabled");
            }
        }

        /// <summary>Gets or sets a value indicating whether the error detail is visible.</summary>
        public bool IsErrorDetailVisible
        {
            get
            {
                return _isErrorDetailVisible;
            }
            // Like the other setters in this class, it returns before notifying when the value is
            // unchanged, so bindings are only refreshed on an actual change.
            set
            {
                if (_isErrorDetailVisible == value)
                {
                    return;
                }
                _isErrorDetailVisible = value;
                NotifyPropertyChanged("IsErrorDetailVisible");
            }
        }

        /// <summary>
        /// Gets or sets the module name.
        /// </summary>
        /// <value>The module name.</value>
        public string ModuleName
        {
            get
            {
                return _moduleName;
            }
            set
            {
                if (_moduleName == value)
                {
                    return;
                }
                _moduleName = value;
                NotifyPropertyChanged("ModuleName");
            }
        }

        /// <summary>Module name.</summary>
        private string _moduleName = "";

        #region UI Control Properties

        /// <summary>
        /// Gets or sets the action frame control.
        /// </summary>
        /// <value>The action frame control.</value>
        public UserControl ActionUIControl
        {
            get
            {
                return _actionUIControl;
            }
            set
            {
                // Compares with Object.Equals, so assigning the same control instance again raises
                // no notification.
                if (Object.Equals(_actionUIControl, value))
                {
                    return;
                }
                _actionUIControl = value;
                NotifyPropertyChanged("ActionUIControl");
            }
        }

        /// <summary>Control for action UI.</summary>
        private UserControl _actionUIControl;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is action UI visible.
        /// </summary>
        /// <value><c>true</c> if this instance is action UI visible; otherwise, <c>false</c>.</value>
        public bool IsActionUIVisible
        {
            get
            {
                return _isActionUIVisible;
            }
            set
            {
                if (_isActionUIVisible == value)
                {
                    return;
                }
                _isActionUIVisible = value;
                NotifyPropertyChanged("IsActionUIVisible");
            }
        }

        /// <summary>Flag indicating whether the action UI is visible.</summary>
        private bool _isActionUIVisible;

        /// <summary>
        /// Gets or sets the action frame control caption.
        /// </summary>
        /// <value>The action frame control caption.</value>
        public string ActionUICaption
        {
            get
            {
                return _actionUICaption;
            }
            set
            {
                if (_actionUICaption == value)
                {
                    return;
                }
                _actionUICaption = value;
                NotifyPropertyChanged("ActionUICaption");
            }
        }

        /// <summary>Caption for action UI.</summary>
        private string _actionUICaption;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is action item UI visible.
        /// </summary>
        /// <value><c>true</c> if this instance is action item UI visible; otherwise, <c>false</c>.</value>
        public bool IsActionItemUIVisible
        {
            get
            {
                return _isActionItemUIVisible;
            }
            set
            {
                if (_isActionItemUIVisible == value)
                {
                    return;
                }
                _isActionItemUIVisible = value;
                NotifyPropertyChanged("IsActionItemUIVisible");
            }
        }

        /// <summary>Flag indicating whether the action item UI is visible.</summary>
        private bool _isActionItemUIVisible;

        /// <summary>
        /// Gets or sets the action item UI control.
        /// </summary>
        /// <value>The action item UI control.</value>
        public UserControl ActionItemUIControl
        {
            get
            {
                return _actionItemUIControl;
            }
            set
            {
                if (Object.Equals(_actionItemUIControl, value))
                {
                    return;
                }
                _actionItemUIControl = value;
                NotifyPropertyChanged("ActionItemUIControl");
            }
        }

        /// <summary>Control for action item UI.</summary>
        private UserControl _actionItemUIControl;

        /// <summary>
        /// Gets or sets the action item UI caption.
        /// </summary>
        /// <value>The action item UI caption.</value>
        public string ActionItemUICaption
        {
            get
            {
                return _actionItemUICaption;
            }
            set
            {
                if (_actionItemUICaption == value)
                {
                    return;
                }
                _actionItemUICaption = value;
                NotifyPropertyChanged("ActionItemUICaption");
            }
        }

        /// <summary>Caption for action item UI.</summary>
        private string _actionItemUICaption;

        /// <summary>
        /// Gets or sets the type of the menu icon.
        /// </summary>
        /// <value>The type of the menu icon.</value>
        public EnumMenuIcon MenuIconType
        {
            get
            {
                return _menuIconType;
            }
            set
            {
                if (_menuIconType == value)
                {
                    return;
                }
                _menuIconType = value;
                NotifyPropertyChanged("MenuIconType");
            }
        }

        /// <summary>Icon type for the menu.</summary>
        private EnumMenuIcon _menuIconType;

        /// <summary>
        /// Gets or sets the close action item UI command.
        /// </summary>
        /// <value>The close action item UI command.</value>
        public ICommand CloseActionItemUICommand
        {
            get
            {
                return _closeActionItemUICommand;
            }
            set
            {
                if (_closeActionItemUICommand == value)
                {
                    return;
                }
                _closeActionItemUICommand = value;
                NotifyPropertyChanged("CloseActionItemUICommand");
            }
        }

        /// <summary>Command for closing action item UI.</summary>
        private ICommand _closeActionItemUICommand;

        /// <summary>
        /// Gets or sets the help command.
        /// </summary>
        /// <value>The help command.</value>
        public ICommand ShowHelpCommand
        {
            get
            {
                return _showHelpCommand;
            }
            set
            {
                if (_showHelpCommand == value)
                {
                    return;
                }
                _showHelpCommand = value;
                NotifyPropertyChanged("ShowHelpCommand");
            }
        }

        /// <summary>Command for showing help.</summary>
        private ICommand _showHelpCommand;

        /// <summary>Gets or sets the command to show error information.</summary>
        public ICommand ShowErrorInformationCommand { get; set; }

        /// <summary>Gets or sets the command to show system check UI.</summary>
        public ICommand ShowSystemCheckUICommand { get; set; }

        /// <summary>Gets or sets the command to show about UI.</summary>
        public ICommand ShowAboutUICommand { get; set; }

        #endregion

        #region Constructor, Destructor
        /// <summary>Constructor for ModuleStatusTileAction class.</summary>
        public ModuleStatusTileAction()
        {
            // The status indicator data is initialized and then switched to stand-alone mode, and
            // the error indicator data is initialized, before any command is created.
            _statusIndicatorData.Initialize();
            _statusIndicatorData.SetStandAloneMode();

            _errorIndicatorData.Initialize();

            // Each command is created once here and kept for the life of the instance. The clear
            // and close commands are handed to the error indicator data, so the error view calls
            // back into ClearError and CloseErrorInformation on this object.
            ShowErrorInformationCommand = new RelayCommand(ShowErrorInformation);
            ShowSystemCheckUICommand = new RelayCommand(ShowSystemCheckUI);
            ShowAboutUICommand = new RelayCommand(ShowAboutUI);
            _errorIndicatorData.ClearErrorCommand = new RelayCommand(ClearError);
            _errorIndicatorData.CloseErrorInformationCommand = new RelayCommand(CloseErrorInformation);

            // The setting command is created even though the setting control only receives a data
            // context once a system check action is added; ShowSettingUI handles a missing
            // context.
            SettingButtonCommand = new RelayCommand(ShowSettingUI);
            CloseActionItemUICommand = new RelayCommand(HideActionItemUI);
        }

        /// <summary>Releases the events and action item UI data of this instance.</summary>
        public void Dispose()
        {
            // Handlers on the stored actions are removed first, and then the help forwarding and
            // control subscriptions are detached and the action data objects are disposed.
            ClearAllActionEvent();
            DisposeActionItemUIData();
        }

        /// <summary>
        /// Undoes what AddAction and CreateSystemCheckControl attached beyond the action events. It
        /// removes the help forwarding from the about and system check actions and disposes them
        /// when they implement IActionTileUIData. It also removes the menu and close-setting
        /// handlers from the system check control's data context. The about control in _aboutUI had
        /// no handlers attached here, so nothing is removed from it.
        /// </summary>
        private void DisposeActionItemUIData()
        {
            var disposableAction = _showAboutUI as IActionTileUIData;
            if (disposableAction != null)
            {
                disposableAction.RequestToShowHelp -= this.RequestToShowHelp;
                disposableAction.Dispose();
            }
            if (_systemCheckUI is UserControl)
            {
                var actionItemData = ((UserControl)_systemCheckUI).DataContext as SystemCheckTileUIData;
                if (actionItemData != null)
                {
                    actionItemData.ShowMenuEvent -= OnMenuContentVisibilityChanged;
                    actionItemData.CloseSettingUIEvent -= HideSettingUI;
                }
            }
            disposableAction = _actionSystemCheck as IActionTileUIData;
            if (disposableAction != null)
            {
                disposableAction.RequestToShowHelp -= this.RequestToShowHelp;
                disposableAction.Dispose();
            }
        }
        #endregion Constructor, Destructor

        #region Action method

        /// <summary>
        /// Registers one action for the given type. Before storing it, the method calls
        /// ClearActionEvent with the same type so that handlers on the action held for a matching
        /// case are detached. For the two UI actions, the control is created immediately. If the
        /// action does not implement the interface cast for its case, the stored field becomes
        /// null, and AddActionEvent ignores it. Types outside the three cases get only the clearing
        /// call.
        /// </summary>
        internal void AddAction(EnumActionType actionType, IUCGenericItemBase action)
        {
            ClearActionEvent(actionType);

            switch (actionType)
            {
                case EnumActionType.ClearError:
                    {
                        _actionClearError = action as IUCGenericItemAction;
                        AddActionEvent(_actionClearError, (this.ActionClearError_RequestResponse));
                        // The error indicator data receives the action itself, alongside the
                        // ClearErrorCommand assigned in the constructor.
                        _errorIndicatorData.ClearErrorAction = _actionClearError;
                        break;
                    }
                case EnumActionType.SystemCheck:
                    {
                        _actionSystemCheck = action as IUCGenericItemUI;
                        AddActionEvent(_actionSystemCheck, (this.ActionShowSystemCheck_Changed), (this.ActionShowSystemCheckUI_RequestResponse));
                        var disposableAction = _actionSystemCheck as IActionTileUIData;
                        if (disposableAction != null)
                        {
                            // The delegate added is the value of this object's RequestToShowHelp
                            // at this moment, so only handlers subscribed to RequestToShowHelp
                            // before AddAction receive forwarded help requests from this action.
                            disposableAction.RequestToShowHelp += this.RequestToShowHelp;
                        }
                        // Building the control right after subscribing hooks its data context's
                        // menu and close-setting events and shares that data with the setting
                        // control before the UI is ever shown.
                        _systemCheckUI = CreateSystemCheckControl();
                        break;
                    }
                case EnumActionType.About:
                    {
                        _showAboutUI = action as IUCGenericItemUI;
                        AddActionEvent(_showAboutUI, (this.ActionShowAboutUI_Changed), (this.ActionShowAboutUI_RequestResponse));
                        var disposableAction = _showAboutUI as IActionTileUIData;
                        if (disposableAction != null)
                        {
                            disposableAction.RequestToShowHelp += this.RequestToShowHelp;
                        }
                        // The about control is created once here and reused by every ShowAboutUI
                        // call.
                        _aboutUI = _showAboutUI.CreateControl();
                        break;
                    }
            }
        }

        /// <summary>
        /// Overload for plain item actions that have no Changed event. It attaches the log and
        /// driver-request relays, then the direct-control handler and the given request-response
        /// handler. A null action is ignored.
        /// </summary>
        private void AddActionEvent(IUCGenericItemAction action, RequestResponseEventHandler requestResponseTarget)
        {
            if (action == null) { return; }

            AddCommonActionEvent(action);

            AddControlEvent(action, requestResponseTarget);
        }

        /// <summary>
        /// Overload for UI actions. It also subscribes the Changed handler and then calls it once,
        /// so the matching Enabled property is announced for the newly added action instead of
        /// waiting for the action's first change.
        /// </summary>
        private void AddActionEvent(IUCGenericItemUI action, ObjectChangedEventHandler changedEventTarget, RequestResponseEventHandler requestResponseTarget)
        {
            if (action == null) { return; }

            AddChangedActionEvent(action, changedEventTarget);

            AddCommonActionEvent(action);

            AddControlEvent(action, requestResponseTarget);

            if (changedEventTarget != null)
            {
                changedEventTarget();
            }
        }

        /// <summary>
        /// Each subscribe helper casts to an optional interface and does nothing when the action
        /// does not implement it, so an action may support any subset of the event groups.
        /// </summary>
        private void AddChangedActionEvent(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            var changedEventAction = action as IUCGenericItemObjectChangedEvent;
            if (changedEventAction != null)
            {
                changedEventAction.Changed += target;
            }
        }

        private void AddCommonActionEvent(IUCGenericItemBase action)
        {
            var eventAction = action as IUCGenericIFCommonEvents;
            if (eventAction != null)
            {
                eventAction.LogEntry += AddActivityLog;
                eventAction.DriverRequest += actionCommon_DriverRequest;
            }
        }

        private void AddControlEvent(IUCGenericItemBase action, RequestResponseEventHandler target)
        {
            var controlAction = action as IUCGenericIFCommonControlEvents;
            if (controlAction != null)
            {
                controlAction.DirectControl += actionControl_DirectControl;
                controlAction.RequestResponse += target;
            }
        }

        /// <summary>
        /// Detaches handlers from the stored actions; Dispose calls this.
        /// </summary>
        private void ClearAllActionEvent()
        {
            ClearActionEvent(EnumActionType.Clear);
            ClearActionEvent(EnumActionType.SystemCheck);
            ClearActionEvent(EnumActionType.About);
        }

        /// <summary>
        /// Each case removes the same handler set that the corresponding AddAction case attached.
        /// Types without a case do nothing.
        /// </summary>
        private void ClearActionEvent(EnumActionType action)
        {
            switch (action)
            {
                case EnumActionType.Clear:
                    RemoveActionEvent(_actionClearError, (this.ActionClearError_RequestResponse));
                    break;
                case EnumActionType.SystemCheck:
                    RemoveActionEvent(_actionSystemCheck, (this.ActionShowSystemCheck_Changed), (this.ActionShowSystemCheckUI_RequestResponse));
                    break;
                case EnumActionType.About:
                    RemoveActionEvent(_showAboutUI, (this.ActionShowAboutUI_Changed), (this.ActionShowAboutUI_RequestResponse));
                    break;
            }
        }

        /// <summary>
        /// No null check is needed here, because each remove helper's cast of a null action yields
        /// null and skips the removal.
        /// </summary>
        private void RemoveActionEvent(IUCGenericItemAction action, RequestResponseEventHandler requestResponseTarget)
        {
            RemoveCommonActionEvent(action);

            RemoveControlEvent(action, requestResponseTarget);
        }

        private void RemoveActionEvent(IUCGenericItemUI action, ObjectChangedEventHandler target, RequestResponseEventHandler requestResponseTarget)
        {
            RemoveChangedAction(action, target);

            RemoveCommonActionEvent(action);

            RemoveControlEvent(action, requestResponseTarget);
        }

        /// <summary>
        /// Removal uses the same method references as the subscription, which is why the per-action
        /// wrapper methods below are named methods rather than lambdas.
        /// </summary>
        private void RemoveChangedAction(IUCGenericItemBase action, ObjectChangedEventHandler target)
        {
            var changedEventAction = action as IUCGenericItemObjectChangedEvent;
            if (changedEventAction != null)
            {
                changedEventAction.Changed -= target;
            }
        }

        private void RemoveCommonActionEvent(IUCGenericItemBase action)
        {
            var eventAction = action as IUCGenericIFCommonEvents;
            if (eventAction != null)
            {
                eventAction.LogEntry -= AddActivityLog;
                eventAction.DriverRequest -= actionCommon_DriverRequest;
            }
        }

        private void RemoveControlEvent(IUCGenericItemBase action, RequestResponseEventHandler requestResponseTarget)
        {
            var controlAction = action as IUCGenericIFCommonControlEvents;
            if (controlAction != null)
            {
                controlAction.DirectControl -= actionControl_DirectControl;
                controlAction.RequestResponse -= requestResponseTarget;
            }
        }

        /// <summary>
        /// Raised by the action's Changed event. It announces the computed EnabledSystemCheck so
        /// that bindings read the action's current Enabled flag again.
        /// </summary>
        private void ActionShowSystemCheck_Changed()
        {
            NotifyPropertyChanged("EnabledSystemCheck");
        }

        private void ActionShowAboutUI_Changed()
        {
            NotifyPropertyChanged("EnabledAboutUI");
        }

        /// <summary>
        /// Each per-action wrapper forwards the XML together with the action that raised it. This
        /// gives every subscription a distinct method that ClearActionEvent can remove.
        /// </summary>
        private void ActionClearError_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionClearError);
        }

        private void ActionShowSystemCheckUI_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _actionSystemCheck);
        }

        private void ActionShowAboutUI_RequestResponse(string xmlData)
        {
            actionControl_RequestResponse(xmlData, _showAboutUI);
        }

        /// <summary>
        /// Relays an action's log entry as AddActivityLogEvent; when there are no subscribers, the
        /// entry is dropped.
        /// </summary>
        private void AddActivityLog(string strLogMessage, string strENErrorMessage)
        {
            if (AddActivityLogEvent != null)
            {
                AddActivityLogEvent(this, new AddActivityLogEventArgs(strLogMessage, strENErrorMessage));
            }
        }

        /// <summary>
        /// Forwards an action's driver request and writes back whatever list the handlers left in
        /// the event args, which lets a handler replace the array through the ref parameter.
        /// Without subscribers, the caller's array comes back unchanged.
        /// </summary>
        private void actionCommon_DriverRequest(
          string[] identifiers,
          ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequested != null)
            {
                var args = new DriverRequestEventArgs(identifiers, driverRequestList);
                this.DriverRequested(this, args);
                driverRequestList = args.DriverRequestList;
            }
        }

        /// <summary>
        /// Direct control is forwarded with the flag false and no action.
        /// actionControl_RequestResponse passes true and the originating action, so listeners can
        /// tell the two kinds apart.
        /// </summary>
        private void actionControl_DirectControl(string xmlData)
        {
            if (RequestResponseCalled != null)
            {
                RequestResponseCalled(this, new RequestResponseEventArgs(false, xmlData));
            }
        }

        /// <summary>
        /// The action is cast to IUCGenericIFCommonControl; when it does not implement that
        /// interface, the args carry null for it.
        /// </summary>
        private void actionControl_RequestResponse(string xmlData, IUCGenericItemBase action)
        {
            if (RequestResponseCalled != null)
            {
                RequestResponseCalled(this, new RequestResponseEventArgs(true, xmlData, action as IUCGenericIFCommonControl));
            }
        }
        #endregion Action method

        /// <summary>
        /// Answers queued requests in arrival order by taking the oldest entry off the front and
        /// handing it the response. For example, with entries A then B queued, a response goes to A
        /// and the list is left holding only B. A response that arrives while the list is null or
        /// empty is discarded. When both targets are set, the RequestResponse target takes
        /// precedence over RequestResponseStatusUI.
        /// </summary>
        internal void ReturnedRequestResponse(string xmlResponse)
        {
            if (RequestResponseEventArgsList == null || RequestResponseEventArgsList.Count == 0) { return; }

            RequestResponseEventArgs responseArgs = RequestResponseEventArgsList[0];
            RequestResponseEventArgsList.RemoveAt(0);

            if (responseArgs.RequestResponse != null)
            {
                responseArgs.RequestResponse.ReturnedRequestResponse(xmlResponse);
            }
            else if (responseArgs.RequestResponseStatusUI != null)
            {
                responseArgs.RequestResponseStatusUI.ReturnedRequestResponse(xmlResponse);
            }

            // Both targets are cleared after delivery, so the dequeued args keep no reference to
            // the action or the status UI.
            responseArgs.RequestResponse = null;
            responseArgs.RequestResponseStatusUI = null;
        }

        /// <summary>
        /// Sends the same status XML to each stored action that accepts device status. Actions that
        /// are missing or lack IUCGenericItemStatus are skipped by the null check in
        /// SetDeviceStatusToActionItem.
        /// </summary>
        internal void UpdateStatusUI(string xmlStatus)
        {
            SetDeviceStatusToActionItem(_actionClearError as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_actionSystemCheck as IUCGenericItemStatus, xmlStatus);
            SetDeviceStatusToActionItem(_showAboutUI as IUCGenericItemStatus, xmlStatus);
        }

        internal void UpdatePdaStatus(int statusPDA)
        {
            // Integers that are not defined members of EnumPdaStatus are ignored, and the previous
            // status stays in place.
            if (!Enum.IsDefined(typeof(EnumPdaStatus), statusPDA)) { return; }
            _statusIndicatorData.PdaStatus = (EnumPdaStatus)statusPDA;
        }

        private void SetDeviceStatusToActionItem(IUCGenericItemStatus action, string xmlStatus)
        {
            if (action == null) { return; }
            action.SetDeviceStatus(xmlStatus);
        }

        #region Show UI for Action Item

        /// <summary>
        /// Shows the system check control in the action item panel. Nothing happens when no action
        /// is registered or it is disabled, and any mode other than modal throws before the panel
        /// or header changes. Before showing, an open menu inside the control is closed, and the
        /// header is filled from the control's data context: the menu flag is reset, and the menu
        /// button, setting tooltip and help command are copied over.
        /// </summary>
        private void ShowSystemCheckUI()
        {
            if (_actionSystemCheck == null || !_actionSystemCheck.Enabled) { return; }

            if (_actionSystemCheck.Mode != EUIMode.Modal)
            {
                throw ExceptionHelper.CreateNotImplementedException("Modaless window is not supported...", true);
            }
            {
                var actionControl = _systemCheckUI as UserControl;
                if (actionControl != null)
                {
                    var actionItemData = actionControl.DataContext as SystemCheckTileUIData;
                    if (actionItemData != null)
                    {
                        actionItemData.CloseMenuIfShown();
                        IsMenuContentShowing = false;
                        UpdateMenuButton(actionItemData);
                        SettingButtonTooltip = Properties.Resources.Tooltip_SystemCheckSettingButton;
                        ShowHelpCommand = actionItemData.ShowHelpCommand;
                    }
                }
            }
        
            // These header settings are applied even when the control has no SystemCheckTileUIData
            // context; in that case the menu button keeps whatever command and tooltip it already
            // had.
            MenuIconType = EnumMenuIcon.Close;
            IsShowMenuButton = true;
            IsShowSettingButton = true;

            ShowActionItemUI(_systemCheckUI, _actionSystemCheck.Caption);
        }

        /// <summary>
        /// Creates the system check control. When its data context is a SystemCheckTileUIData, the
        /// method subscribes to that object's menu and close-setting events and makes it the
        /// setting control's data context too, so both UIs work on one data object. Returns null
        /// when no system check action is stored.
        /// </summary>
        private IUCIFBase CreateSystemCheckControl()
        {
            if (_actionSystemCheck == null)
            {
                return null;
            }

            var actionControl = _actionSystemCheck.CreateControl();
            if (actionControl is UserControl)
            {
                var actionItemData = ((UserControl)actionControl).DataContext as SystemCheckTileUIData;
                if (actionItemData != null)
                {
                    actionItemData.ShowMenuEvent += OnMenuContentVisibilityChanged;
                    actionItemData.CloseSettingUIEvent += HideSettingUI;
                    // This shared context is what lets ShowSettingUI find a SystemCheckTileUIData
                    // through the setting control.
                    _systemCheckSettingControl.DataContext = actionItemData;
                }
            }
            return actionControl;
        }

        /// <summary>
        /// Shows the about control, with the same enabled and modal checks as ShowSystemCheckUI.
        /// The about data is marked stand-alone and supplies the help command, and the menu and
        /// setting buttons are hidden for this panel. MenuIconType is not changed, so it keeps the
        /// value set by the last ShowSystemCheckUI or HideActionItemUI.
        /// </summary>
        private void ShowAboutUI()
        {
            if (_showAboutUI == null || !_showAboutUI.Enabled) { return; }

            if (_showAboutUI.Mode != EUIMode.Modal)
            {
                throw ExceptionHelper.CreateNotImplementedException("Modaless window is not supported...", true);
            }

            var actionControl = _aboutUI as UserControl;
            if (actionControl != null)
            {
                var actionItemData = actionControl.DataContext as AboutTileUIData;
                if (actionItemData != null)
                {
                    ShowHelpCommand = actionItemData.ShowHelpCommand;
                    actionItemData.IsStandAlone = true;
                }
            }
            IsShowMenuButton = false;
            IsShowSettingButton = false;


            ShowActionItemUI(_aboutUI, _showAboutUI.Caption);
        }
        #endregion Show UI for Action Item
        /// <summary>Shows the action UI.</summary>
        /// <param name="actionUI">The action UI.</param>
        /// <param name="caption">The caption.</param>
        internal void ShowActionUI(IStatusPanelActionBase actionUI, string caption = "")
        {
            // A null argument empties and hides the action panel and returns before the caption is
            // touched.
            if (actionUI == null)
            {
                ActionUIControl = null;
                IsActionUIVisible = false;
                return;
            }
            // An object that is not a UserControl leaves the panel hidden, but the caption is
            // still updated. An empty caption falls back to the default resource string.
            ActionUIControl = actionUI as UserControl;
            IsActionUIVisible = (ActionUIControl != null);
            ActionUICaption = string.IsNullOrEmpty(caption) ? Properties.Resources.ActionFrameControl_DefaultCaption : caption;


        }

        /// <summary>
        /// Same logic as ShowActionUI, but for the action item panel that holds the system check or
        /// about control.
        /// </summary>
        private void ShowActionItemUI(IUCIFBase actionItemUI, string caption = "")
        {
            if (actionItemUI == null)
            {
                ActionItemUIControl = null;
                IsActionItemUIVisible = false;
                return;
            }
            ActionItemUIControl = actionItemUI as UserControl;
            IsActionItemUIVisible = (ActionItemUIControl != null);
            ActionItemUICaption = string.IsNullOrEmpty(caption) ? Properties.Resources.ActionFrameControl_DefaultCaption : caption;
        }

        /// <summary>
        /// Bound to CloseActionItemUICommand. It empties the item panel and then resets the header.
        /// The caption keeps its last value, and the action panel showing the setting UI stays
        /// open.
        /// </summary>
        private void HideActionItemUI()
        {
            ShowActionItemUI(null);

            ClearActionItemUIHeader();
        }

        /// <summary>
        /// Resets every header element that ShowSystemCheckUI and ShowAboutUI set, returning each
        /// to none, hidden or null.
        /// </summary>
        private void ClearActionItemUIHeader()
        {
            MenuIconType = EnumMenuIcon.None;
            IsShowMenuButton = false;
            MenuButtonCommand = null;
            MenuButtonTooltip = null;

            ShowHelpCommand = null;

            IsShowSettingButton = false;
            SettingButtonTooltip = null;
        }

        internal void UpdateSystemStatus(UpdateSystemStatusData updateData)
        {
            // updateData is dereferenced without a null check, so callers must pass an instance.
            _statusIndicatorData.SetAnalysisTime(updateData.RunTime, updateData.StopTime);
        }

        /// <summary>
        /// Bound to ShowErrorInformationCommand. With no error list, the button is disabled, which
        /// also hides the detail through its setter. Otherwise the detail is shown only while the
        /// indicator data reports an error.
        /// </summary>
        private void ShowErrorInformation()
        {
            if (_errorCode == null)
            {
                IsShowErrorInformationButtonEnabled = false;
                return;
            }
            IsErrorDetailVisible = _errorIndicatorData.HasError;
        }

        /// <summary>
        /// Bound through the error indicator's ClearErrorCommand. It runs the registered action
        /// only when one exists and is enabled; otherwise the command does nothing.
        /// </summary>
        private void ClearError()
        {
            if ((_actionClearError != null) && (_actionClearError.Enabled))
            {
                _actionClearError.Execute();
            }
        }

        /// <summary>
        /// Hides the detail but leaves the button enabled, so ShowErrorInformation can open it
        /// again.
        /// </summary>
        private void CloseErrorInformation()
        {
            IsErrorDetailVisible = false;
        }

        #region Close Action UI

        /// <summary>
        /// Gets or sets the menu button command.
        /// </summary>
        public ICommand MenuButtonCommand
        {
            get
            {
                return _menuButtonCommand;
            }
            set
            {
                // Compared by reference, so assigning the same command instance raises no
                // notification.
                if (_menuButtonCommand == value)
                {
                    return;
                }
                _menuButtonCommand = value;
                NotifyPropertyChanged("MenuButtonCommand");
            }
        }
        /// <summary>Command for the menu button.</summary>
        private ICommand _menuButtonCommand;

        /// <summary>
        /// Gets or sets the menu button tooltip.
        /// </summary>
        public string MenuButtonTooltip
        {
            get
            {
                return _menuButotnTooltip;
            }
            set
            {
                if (_menuButotnTooltip == value)
                {
                    return;
                }
                _menuButotnTooltip = value;
                NotifyPropertyChanged("MenuButtonTooltip");
            }
        }
        /// <summary>Tooltip for the menu button.</summary>
        private string _menuButotnTooltip;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is menu content showing.
        /// </summary>
        /// <value><c>true</c> if this instance is menu content showing; otherwise, <c>false</c>.</value>
        public bool IsMenuContentShowing
        {
            get
            {
                return _isMenuContentShowing;
            }
            set
            {
                if (_isMenuContentShowing == value)
                {
                    return;
                }
                _isMenuContentShowing = value;
                NotifyPropertyChanged("IsMenuContentShowing");
            }
        }
        /// <summary>Flag indicating whether the menu content is displayed.</summary>
        private bool _isMenuContentShowing;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is show menu button.
        /// </summary>
        /// <value><c>true</c> if this instance is show menu button; otherwise, <c>false</c>.</value>
        public bool IsShowMenuButton
        {
            get
            {
                return _isShowMenuButton;
            }
            set
            {
                if (_isShowMenuButton == value)
                {
                    return;
                }
                _isShowMenuButton = value;
                NotifyPropertyChanged("IsShowMenuButton");
            }
        }

        /// <summary>Flag indicating whether to show the menu button.</summary>
        private bool _isShowMenuButton;


        /// <summary>
        /// Handles ShowMenuEvent from the system check data. It records whether the control's menu
        /// is open, takes the header caption from the event, and refreshes the menu button from the
        /// sender. A sender that is not a SystemCheckTileUIData leaves the menu button unchanged.
        /// </summary>
        private void OnMenuContentVisibilityChanged(object sender, ShowMenuEventArgs e)
        {
            IsMenuContentShowing = e.IsShowingMenuContent;
            ActionItemUICaption = e.HeaderCaption;
            UpdateMenuButton(sender as SystemCheckTileUIData);

        }

        /// <summary>
        /// Copies the data object's current menu tooltip and command into the header; null input is
        /// ignored.
        /// </summary>
        private void UpdateMenuButton(SystemCheckTileUIData actionItemUIData)
        {
            if (actionItemUIData == null) { return; }

            MenuButtonTooltip = actionItemUIData.MenuButtonTooltip;
            MenuButtonCommand = actionItemUIData.MenuButtonCommand;
        }
        #endregion Close Action UI

        #region Setting UI

        /// <summary>
        /// Gets or sets the setting button command.
        /// </summary>
        public ICommand SettingButtonCommand
        {
            get
            {
                return _settingButtonCommand;
            }
            set
            {
                if (_settingButtonCommand == value)
                {
                    return;
                }
                _settingButtonCommand = value;
                NotifyPropertyChanged("SettingButtonCommand");
            }
        }
        /// <summary>Command for the setting button.</summary>
        private ICommand _settingButtonCommand;

        /// <summary>
        /// Gets or sets the setting button tooltip.
        /// </summary>
        public string SettingButtonTooltip
        {
            get
            {
                return _settingButotnTooltip;
            }
            set
            {
                if (_settingButotnTooltip == value)
                {
                    return;
                }
                _settingButotnTooltip = value;
                NotifyPropertyChanged("SettingButtonTooltip");
            }
        }

        /// <summary>Tooltip for the setting button.</summary>
        private string _settingButotnTooltip;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is show setting button.
        /// </summary>
        /// <value><c>true</c> if this instance is show setting button; otherwise, <c>false</c>.</value>
        public bool IsShowSettingButton
        {
            get
            {
                return _isShowSettingButton;
            }
            set
            {
                if (_isShowSettingButton == value)
                {
                    return;
                }
                _isShowSettingButton = value;
                NotifyPropertyChanged("IsShowSettingButton");
            }
        }

        /// <summary>Flag indicating whether to show the setting button.</summary>
        private bool _isShowSettingButton;

        /// <summary>System check setting control.</summary>
        private SystemCheckOptionControl _systemCheckSettingControl = new SystemCheckOptionControl();

        /// <summary>
        /// Bound to SettingButtonCommand in the constructor. When the setting control has a
        /// SystemCheckTileUIData context, assigned in CreateSystemCheckControl, the current
        /// parameters are loaded into it before it is shown. Without a context, the control is
        /// shown as it is, under the setting caption.
        /// </summary>
        private void ShowSettingUI()
        {
            var actionItemData = _systemCheckSettingControl.DataContext as SystemCheckTileUIData;
            if (actionItemData != null)
            {
                actionItemData.SetParameterToSettingUI();
            }
            ShowActionUI(_systemCheckSettingControl, Properties.Resources.Caption_SystemCheckSettingUI);
        }

        /// <summary>
        /// Handles CloseSettingUIEvent from the system check data by emptying and hiding the action
        /// panel.
        /// </summary>
        private void HideSettingUI(object sender, EventArgs e)
        {
            ShowActionUI(null);
        }
        #endregion Setting UI

    }
}
