/*
 * A WinForms user control hosting a status panel for a status model T. It holds the model, a
 * command provider, factories that build the status view model and the command view models, and
 * the hosted UI that renders them. SetConfigSettings is the step that feeds config XML to the
 * model and provider and first builds the view models and the UI. SetDeviceStatus then refreshes
 * them in place, or rebuilds everything when the status changes the model's config value. Outgoing
 * direct-control, request-response and log messages go to an external sender when one is set,
 * otherwise to this control's own events.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// This class defines the presentation logic, and it composes the view.
    /// </summary>
    /// <typeparam name="T">status model class</typeparam>
    public class StatusUI<T> : UserControl, IUCUIStatusControl, IDirectControlXMLSender, IStatusUIElement where T : class, IStatusData
    {

        /// <summary>
        /// Returns a new DefaultLogger on each read while _logger is null, as happens when a
        /// constructor is given a null logger.
        /// </summary>
        protected ILogger Logger => _logger ?? new DefaultLogger();

        protected T StatusData => _status;

        /// <summary>
        /// The list reference is replaced whenever the command view models are rebuilt, so a caller
        /// holding an earlier list keeps the old objects.
        /// </summary>
        protected List<IDirectControlViewModel> CommandViewModelCollection => _commandViewModelCollection;

        private IContainer components;
        private T _status;
        private ICommandProvider _commandProvider;
        private IViewModelFactory<T> _viewModelFactory;
        private IViewModelFactoryCommand _commandViewModelFactory;
        /// <summary>
        /// Stays null until SetConfigSettings or a config-changing status update builds it;
        /// SetReadonlyMode checks for null before using it.
        /// </summary>
        private IViewModelStruct _viewModel;
        private IRootDataUIDirectControl _ui;
        /// <summary>
        /// When set, it takes precedence over this control's own DirectControl, RequestResponse and
        /// LogEntry events.
        /// </summary>
        private IDirectControlXMLSender _externalSender;
        private ILogger _logger;
        private List<IDirectControlViewModel> _commandViewModelCollection = new List<IDirectControlViewModel>();

        #region component designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StatusUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StatusUI";
            this.Size = new System.Drawing.Size(480, 480);
            this.ResumeLayout(false);
        }
        #endregion


        #region constructor

        /// <summary>
        /// Only the logger and a default command provider are set here; the model, both factories
        /// and the UI stay null.
        /// </summary>
        public StatusUI()
        {
            InitializeComponent();
            _logger = new DefaultLogger();
            _commandProvider = new DefaultCommandProvider();
        }

        /// <summary>
        /// Constructor with all components including UI components.
        /// </summary>
        /// <param name="initialStatus">status model</param>
        /// <param name="commandProvider">command list provider</param>
        /// <param name="viewModelFactory">ViewModel of status model</param>
        /// <param name="commandViewModelFactory">ViewModel factory of translate from ICommand into IDirectControlViewModel</param>
        /// <param name="ui">UI implemented IRootDataUIDirectControl</param>
        /// <param name="logger">Logger</param>
        public StatusUI(T initialStatus, ICommandProvider commandProvider, IViewModelFactory<T> viewModelFactory, IViewModelFactoryCommand commandViewModelFactory, IRootDataUIDirectControl ui, ILogger logger)
        {
            InitializeComponent();

            _logger = logger;

            _status = initialStatus;
            // A null provider is replaced with the default one, so _commandProvider is never null
            // after this constructor.
            _commandProvider = commandProvider ?? new DefaultCommandProvider();
            _ui = ui;
            _viewModelFactory = viewModelFactory;
            _commandViewModelFactory = commandViewModelFactory;

            // The UI is added as a child filling this control only if it is a UserControl; any
            // other implementation is stored but not shown here.
            var userControl = _ui as UserControl;
            if (userControl != null)
            {
                userControl.Dock = DockStyle.Fill;
                this.Controls.Add(userControl);
            }
        }

        /// <summary>
        /// This is kept for backward compatiblity.
        /// </summary>
        /// <param name="initialStatus">status model</param>
        /// <param name="commandProvider">command list provider</param>
        /// <param name="viewModelFactory">ViewModel of status model</param>
        /// <param name="ui">UI implemented IRootDataUIDirectControl</param>
        /// <param name="logger">Logger</param>
        public StatusUI(T initialStatus, ICommandProvider commandProvider, IViewModelFactory<T> viewModelFactory, IRootDataUIDirectControl ui, ILogger logger) : this(initialStatus, commandProvider, viewModelFactory, new NullViewModelCommandFactory(), ui, logger) { }

        /// <summary>
        /// The UI is given later through SetUI.
        /// </summary>
        public StatusUI(T initialStatus, ICommandProvider commandProvider, IViewModelFactory<T> viewModelFactory, IViewModelFactoryCommand commandViewModelFactory, ILogger logger) : this(initialStatus, commandProvider, viewModelFactory, commandViewModelFactory, null, logger) { }

        #endregion //constructor


        #region IStatusUIElement

        /// <summary>
        /// The first UI assigned wins: once _ui is set, by a constructor or an earlier call, later
        /// calls are ignored. Unlike the constructor, this does not add the UI to Controls.
        /// </summary>
        public void SetUI(IRootDataUIDirectControl ui)
        {
            if (_ui != null)
            {
                return;
            }

            _ui = ui;
        }

        /// <summary>
        /// This method will be called when the driver is initialized after loading.
        /// It should do initializtion of the control window.
        /// </summary>
        /// <param name="xmlConfigSettings">XML format string to initialize this driver window</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // There is no try/finally here, so an exception in any step below skips the exit log.
            this.Logger.LogFunctionEnter(ELogLevel.Info);

            // status model
            _status.UpdateConfig(xmlConfigSettings);

            // command list
            _commandProvider.UpdateConfig(xmlConfigSettings);

            // ViewModel
            _viewModel = _viewModelFactory.Create(_status);
            // The commands are read only after the provider has taken the new config, and the view
            // model is created from the model updated above.
            var commandList = _commandProvider.GetCommandCollection();
            // This control is passed as the IDirectControlXMLSender for the command view models
            // being created.
            _commandViewModelCollection = _commandViewModelFactory.Create(commandList, this);

            // actual contents
            _ui.UpdateUI(_viewModel, _commandViewModelCollection);

            this.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Shows the device status as the mode of active monitoring.
        /// It should display only data without sending data to the device.
        /// </summary>
        /// <param name="xmlStatus">XML format string to display device status</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            try
            {
                this.Logger.LogFunctionEnter(ELogLevel.Info);

                // Null or empty status XML leaves the model and all view models untouched.
                if (string.IsNullOrEmpty(xmlStatus))
                {
                    this.Logger.LogMessage(ELogLevel.Info, "Status XML was null or empty.");
                    return;
                }

                this.Logger.LogValue(ELogLevel.Debug, LogName.LOGVALUE_STATUS, xmlStatus);
                UpdateDataAndViewModel(xmlStatus);

                // Runs after UpdateDataAndViewModel, so it walks the command view models as they
                // are now, possibly just rebuilt, and only those implementing
                // IDirectControlViewModelStatus receive the updated model.
                foreach (var dsVM in _commandViewModelCollection)
                {
                    var dsVMStatus = dsVM as IDirectControlViewModelStatus;
                    if (dsVMStatus != null)
                    {
                        dsVMStatus.Update(_status);
                    }
                }
            }
            finally
            {
                this.Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        private void UpdateDataAndViewModel(string xmlStatus)
        {

            // The config value is captured before the status is applied so that a config change
            // carried inside the status XML can be detected.
            var beforeValue = _status.GetConfig().GetValue();
            _status.UpdateForStatusUI(xmlStatus);
            var afterValue = _status.GetConfig().GetValue();

            // Unchanged config takes the cheap path: the existing view model is refreshed and the
            // command view models and UI layout are kept.
            if (beforeValue.AreSame(afterValue))
            {
                _viewModel.Update(_status);
            }
            else
            {
                // Changed config repeats the rebuild done by SetConfigSettings, feeding the
                // provider the new config value instead of an XML string, and then redraws the UI.
                _commandProvider.UpdateConfig(afterValue);
                _viewModel = _viewModelFactory.Create(_status);

                var commandcollection = _commandProvider.GetCommandCollection();

                _commandViewModelCollection = _commandViewModelFactory.Create(commandcollection, this);
                _ui.UpdateUI(_viewModel, _commandViewModelCollection);
            }
        }

        /// <summary>
        /// If you don't call external method, it means the help button on a status window is tapped.
        /// You can create the help window or open your help page here.
        /// </summary>
        public virtual void ShowHelp()
        {
            this.Logger.LogFunctionEnter(ELogLevel.Info);
            // do nothing
            this.Logger.LogFunctionExit(ELogLevel.Info);
        }

        #endregion //IStatusUIElement


        #region IUCUIStatusBaseEvents

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        private void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            try
            {
                this.Logger.LogFunctionEnter(ELogLevel.Info);

                if (DriverRequest != null)
                {
                    // Handlers receive the array by ref and may replace it; the warning is logged
                    // only when there is no subscriber.
                    DriverRequest(identifers, ref driverRequestList);
                    return;
                }

                Logger.LogMessage(ELogLevel.Warn, "DriverRequest event was null.");
            }
            finally
            {
                this.Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        #endregion IUCUIStatusBaseEvents


        #region IUCUIStatusControlEvents

        public void ReturnedRequestResponse(string xmlResponse)
        {
            // The response goes to every command view model in turn; the collection itself does
            // not pick a recipient.
            _commandViewModelCollection.ForEach(one => { one.ReceiveXML(xmlResponse); });
        }

        #endregion //IUCUIStatusControlEvents

        #region IDirectControlXMLSender

        public event DirectControlEventHandler DirectControl;

        public event RequestResponseEventHandler RequestResponse;

        #endregion //IDirectControlXMLSender


        #region IUCUIStatusControl

        public void SendAsDirectControl(string directControlXML)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                // The external sender takes precedence over the event; if neither is present, the
                // message is dropped without a log entry.
                if (_externalSender != null)
                {
                    _externalSender.SendAsDirectControl(directControlXML);
                    return;
                }

                if (DirectControl != null)
                {
                    DirectControl(directControlXML);
                    return;
                }
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        public void SendAsRequestResponse(string requestResponseXML)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                if (_externalSender != null)
                {
                    _externalSender.SendAsRequestResponse(requestResponseXML);
                    return;
                }

                if (RequestResponse != null)
                {
                    RequestResponse(requestResponseXML);
                    return;
                }
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        public void DoLogEntry(string strLogMessage, string strENErrorMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                // Same routing as the send methods, except that a missing subscriber is logged as
                // a warning.
                if (_externalSender != null)
                {
                    _externalSender.DoLogEntry(strLogMessage, strENErrorMessage);
                    return;
                }

                if (LogEntry != null)
                {
                    LogEntry(strLogMessage, strENErrorMessage);
                    return;
                }

                Logger.LogMessage(ELogLevel.Warn, "LogEntryt event was null.");
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        public virtual void SetReadonlyMode(bool isReadonly)
        {
            bool trueReadOnly;
            // A model that is not operable forces read-only, whatever the caller asked for. For
            // example, isReadonly false with IsOperatable false gives trueReadOnly true, so the
            // view model is read-only and every command is disabled.
            if (_status.IsOperatable())
            {
                trueReadOnly = isReadonly;
            }
            else
            {
                trueReadOnly = true;
            }

            if(_viewModel != null)
            {
                _viewModel.Readonly = trueReadOnly;
            }

            // Command enablement is always the inverse of the effective read-only state.
            _commandViewModelCollection.ForEach(one => { one.Enabled = !trueReadOnly; });
        }

        /// <summary>
        /// Developers who customizes do not implement this.
        /// </summary>
        /// <param name="externalSender"></param>
        public void SetExternalDirectControlSender(IDirectControlXMLSender externalSender)
        {
            _externalSender = externalSender;
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            // Only UIs that implement IRootDataUIStatus receive the mode; any other UI, or a null
            // one, ignores the call.
            var rootDataUI = _ui as IRootDataUIStatus;
            if (rootDataUI != null)
            {
                rootDataUI.SetUIMode(contentsMode, sizeMode);
            }
        }

        public virtual bool IsCorresponding(string xmlConfigSettings)
        {
            bool isCorrespomding;
            try
            {
                var cfg = _status.GetConfig();

                // A null config, a rejecting config or any exception all give false.
                isCorrespomding = cfg?.IsAcceptable(xmlConfigSettings) ?? false;

            }
            catch
            {
                isCorrespomding = false;
            }

            return isCorrespomding;
        }

        public virtual bool IsCorrespondingStatus(string xmlStatus)
        {
            bool isCorrespomding;
            try
            {
                // Same rule as IsCorresponding, asked of the status model.
                isCorrespomding = _status?.IsAcceptable(xmlStatus) ?? false;
            }
            catch
            {
                isCorrespomding = false;
            }

            return isCorrespomding;
        }

        /// <summary>
        /// Only CanPerform leaves the panel writable.
        /// </summary>
        public virtual void SetReadonly(EDirectControlRW cdsReadOnly)
        {
            // Every value other than CanPerform passes true and makes the panel read-only.
            SetReadonlyMode(cdsReadOnly != EDirectControlRW.CanPerform);
        }

        /// <summary>
        /// This method is called when "System Check Mode" of the host application is changed.
        /// Driver developper can override this to do something when "System Check Mode" is changed.
        /// </summary>
        /// <param name="isInSystemCheck"></param>
        public virtual void SetSystemChecking(bool isInSystemCheck) { }

        #endregion //IUCUIStatusControl
    }
}
