/*
 * Relay item that turns configuration XML into status data and builds a status view model and
 * command view models from it at construction. CreateControl builds a RelayUI on those view
 * models, and SetDeviceStatus later refreshes the same status data and view model from status XML.
 * The RelayUI calls back into this item, which re-raises direct-control, request-response and log
 * messages as events. Those calls are dropped when nobody has subscribed, and only LogEntry logs a
 * warning in that case. Closing is gated by the RelayUI's CanClose.
 */
using Calvetix.GCDriver.GC2030UI.Status;
using Calvetix.GCDriver.GC2030UI.Status.DirectControl;
using Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030.GenericItem
{
    public class GCZRelayItem : IUCGenericItemUI, IUCGenericItemStatus, IUCGenericIFCommonControl, IDirectControlXMLSender, IDirectControlUIParent
    {
        /// <summary>
        /// ステータス情報取得クラス
        /// </summary>
        public GCZRelayItem(string configXML, List<ICommand> commandList, ILogger logger)
        {
            // Field initializers have already run at this point, so _statusData and
            // _commandViewModelFactory exist before the body uses them.
            _logger = logger;
            _statusViewModelFactory = new GC2030StatusViewModelFactory(_logger);
            // The configuration is applied first, so the status view model built on the next line
            // wraps status data that already holds it.
            _statusData.UpdateConfig(configXML);
            _statusViewModel = _statusViewModelFactory.Create(_statusData);
            // This item is passed along with the command list, so the command view models are
            // created with this item as their owner.
            _commandViewModelCollection = _commandViewModelFactory.Create(commandList, this);
        }
        private IViewModelFactoryCommand _commandViewModelFactory = new GC2030CommandViewModelFactory();
        private const string ITEM_ID = "Relay";
        private IViewModelFactory<GCZStatusData> _statusViewModelFactory;
        private ILogger _logger;
        /// <summary>
        /// Shared status data: the constructor fills it from configuration XML, SetDeviceStatus
        /// updates it from status XML, and the status view model is built and refreshed from it.
        /// </summary>
        private GCZStatusData _statusData = new GCZStatusData();
        private IViewModelStruct _statusViewModel;
        /// <summary>
        /// Stays null until CreateControl runs, so CanClose and CloseUI both check for null first.
        /// </summary>
        private RelayUI _relayUI;
        private List<IDirectControlViewModel> _commandViewModelCollection = new List<IDirectControlViewModel>();
        public string Description
        {
            get { return GenericItemResource.Relay; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string ID
        {
            get { return ITEM_ID; }
        }

        public bool IsCheckStyleItem
        {
            get { return false; }
        }

        public string Name
        {
            get { return GenericItemResource.Relay; }
        }

        public event ObjectChangedEventHandler Changed;
        private void NotifyObjectChanged()
        {
            if (this.Changed == null)
            {
                return;
            }
            this.Changed();
        }

        public event CloseEventHandler Close;
        public void CloseUI()
        {
            // If the RelayUI refuses to close, nothing is disposed and Close is not raised.
            if (!this.CanClose()) { return; }
            // The UI is disposed and Close is raised only when a Close handler is subscribed;
            // otherwise the call has no effect.
            if (null != this.Close)
            {
                // The IsDisposed check keeps a repeated CloseUI from disposing the same RelayUI
                // twice.
                if (null != _relayUI && !_relayUI.IsDisposed)
                {
                    _relayUI.Dispose();
                }
                this.Close();
            }
        }

        public event DriverRequestEventHandler DriverRequest;
        /// <summary>
        /// ドライバからステータスのリクエスト .
        /// <para>
        /// このルーチンは driverRequests 指定のドライバへのリクエストをおこなうイベントを発生させます。
        /// </para>
        /// </summary>
        /// <param name="identifiers">ドライバIDを表す文字配列</param>
        /// <param name="driverRequests">ドライバID, 文字配列</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequests)
        {
            // The finally block pairs every enter log with an exit log, including the early return
            // when no handler is subscribed.
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                if (this.DriverRequest == null)
                {
                    return;
                }

                // The array is passed by ref, so a handler may fill or replace the caller's
                // requests.
                this.DriverRequest(identifiers, ref driverRequests);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public event LogEntryEventHandler LogEntry;

        public event DirectControlEventHandler DirectControl;

        public event RequestResponseEventHandler RequestResponse;

        public void ReturnedRequestResponse(string xmlResponse)
        {
            // A returned response is only written to the debug log and is not acted on otherwise.
            _logger.LogMessage(ELogLevel.Debug, xmlResponse);
        }

        public string Caption
        {
            get { return GenericItemResource.Relay; }
        }

        public EUIMode Mode
        {
            get { return EUIMode.Modal; }
        }

        public bool CanClose()
        {
            // Before any UI has been created, closing is always allowed.
            if (null == this._relayUI) { return true; }
            return this._relayUI.CanClose();
        }

        public IUCIFBase CreateControl()
        {
            // Every call builds a new RelayUI; if either view model is missing, the previous
            // _relayUI is returned instead, which is null before the first call.
            if (null != _statusViewModel && null != _commandViewModelCollection)
            {
                _relayUI = new RelayUI(_statusViewModel, _commandViewModelCollection);
                // Registers this item as the UI's parent so the RelayUI can send XML and log
                // entries back through it.
                _relayUI.SetParent(this);
            }
            return _relayUI;
        }

        public void SetDeviceStatus(string xmlStatus)
        {
            // The data is updated first, then the view model is refreshed from it; this needs the
            // view model built in the constructor.
            _statusData.UpdateByXML(xmlStatus);
            _statusViewModel.Update(_statusData);
        }

        public void SendAsDirectControl(string directControlXML)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // If nothing subscribes to DirectControl, the XML is discarded silently.
                if (null == this.DirectControl)
                {
                    return;
                }
                this.DirectControl(directControlXML);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        public void SendAsRequestResponse(string requestResponseXML)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                if (null == this.RequestResponse)
                {
                    return;
                }
                this.RequestResponse(requestResponseXML);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }

        }

        public void DoLogEntry(string strLogMessage, string strENErrorMessage)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // Unlike the other events, a missing LogEntry subscriber is reported as a warning
                // before the message is dropped.
                if (null == this.LogEntry)
                {
                    _logger.LogMessage(ELogLevel.Warn, "LogEntry event was null.");
                    return;
                }

                this.LogEntry(strLogMessage, strENErrorMessage);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public void SetInvisible()
        {

            // Hiding goes through CloseUI, so it is subject to the same CanClose check and
            // Close-subscriber condition.
            CloseUI();
        }
    }
}
