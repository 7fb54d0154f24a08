/*
 * ControlIF is the driver-side control endpoint that host software calls to initialize, configure,
 * run, query and terminate a device, and it reports device state back to the host through events.
 * Most control methods only log entry and exit and return fixed answers, so a subclass overriding
 * the virtual members supplies real device behavior. Status data and method data are built by
 * default creators or injected. SetConfigSettings pushes the config XML into both, and
 * GetResourceInterface looks up resources in them. InitializeDevice and TerminateDevice raise
 * online and offline connection states through the shared Fire helpers, which log a warning when
 * no handler is attached.
 */
using System.Linq;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriver
{
    // implement ‘Calvetix.UniversalControl.ControlInterfaces.IUCControlRun’.  一例として、自動実行機能を利用できる機器用としての実装。
    // implement ‘Calvetix.UniversalControl.ControlInterfaces.IUCControlBasicRunStatesEvents’  // 機器状態 event を使い、RunState を返すなら必ず必要。
    // implement ‘Calvetix.UniversalControl.ControlInterfaces.IUCControlDeviceStatus’  // 状態受信機能が不要な機器であれば、無くても良い。
    // implement ‘Calvetix.UniversalControl.ControlInterfaces.IUCControlIFBase’
    // implement ‘Calvetix.UniversalControl.ControlInterfaces.IUCControlIFBaseEvents’
    // implement ‘Calvetix.UniversalControl.IUCIFBase’
    // implement ‘Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider’  // 状態受信機能が不要な機器であれば、無くても良い。
    public class ControlIF
    : IUCControlRun, IUCControlBasicRunStatesEvents, IUCControlDeviceStatus, IUCControlIFBase, IUCControlIFBaseEvents, IUCIFBase, IUCResourcesProvider
    {
        /// <summary>
        /// Status data receives config XML in SetConfigSettings and is searched first for resources
        /// in GetResourceInterface.
        /// </summary>
        IStatusData _statusData;
        /// <summary>
        /// Method data receives the same config XML after status data, and is searched second for
        /// resources.
        /// </summary>
        IMethodData _methodData;
        IControlExceptionFactory _ctrlExFactory;
        ILogger _logger;

        protected IStatusData StatusData { get { return _statusData; } }

        protected IMethodData MethodData { get { return _methodData; } }

        /// <summary>
        /// When no logger was injected, each access builds a new DefaultLogger, so the enter and
        /// exit logs of one call may go to separate instances.
        /// </summary>
        protected ILogger Logger { get { return (_logger == null) ? new DefaultLogger() : _logger; } }

        /// <summary>
        /// Exposes the exception factory given at construction to subclasses; no method here reads
        /// it.
        /// </summary>
        protected IControlExceptionFactory ControlExceptionFactory { get { return _ctrlExFactory; } }

        /// <summary>
        /// Starts as a new UCConnectionInfo and is replaced by whatever SetConnectionInfo receives.
        /// </summary>
        IUCConnectionInfo _connectionInfo = new UCConnectionInfo();

        /// <summary>
        /// 通常のコンストラクタ
        /// </summary>
        public ControlIF()
        {
            // Default data objects come from creator classes, so each ControlIF gets its own
            // status and method data.
            var statusCreator = new DefaultStatusDataCreator();
            this._statusData = statusCreator.Create();

            var methodCreator = new DefaultMethodDataCreator();
            this._methodData = methodCreator.Create();

            this._ctrlExFactory = new DefaultControlExceptionFactory();
            this._logger = new DefaultLogger();
        }

        /// <summary>
        /// UnitTest用のコンストラクタ
        /// </summary>
        /// <param name="statusData"></param>
        /// <param name="methodData"></param>
        public ControlIF(IStatusData statusData, IMethodData methodData, IControlExceptionFactory ctrlExFactory, ILogger logger)
        {
            // Arguments are stored as given with no null checks: a null logger falls back through
            // the Logger property, but null status or method data makes SetConfigSettings throw
            // when it calls UpdateConfig.
            this._statusData = statusData;
            this._methodData = methodData;
            this._ctrlExFactory = ctrlExFactory;
            this._logger = logger;
        }


        /// <summary>
        /// Aborts the current device run. This interface acts as a direct reflection of the same 
        /// function in CLASS_DD_Driver.  It is the responsibility of the shim module to decide 
        /// how the device should respond once the run has been aborted. 
        /// </summary>
        public virtual void AbortRun()
        {
            // Every member uses this try/finally shape so the exit log is written even when the
            // body throws or returns early.
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Passes any configuration settings to the driver.
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public virtual void DownloadConfigSettings(string xmlConfigSettings)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // Only logs the XML; unlike SetConfigSettings it does not pass it to status or
                // method data.
                this.Logger.LogValue(ELogLevel.Info, LogName.LOGVALUE_CONFIG, xmlConfigSettings);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Initializes the device. This interface acts as a direct reflection of the same 
        /// function in CLASS_DD_Driver.  It is the responsibility of the shim module to decide 
        /// how the device should respond. 
        /// </summary>
        public virtual void InitializeDevice()
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // Reports the device as online to the host; with no handler attached, only a
                // warning is logged and the call still completes.
                this.FireSetDeviceConnectionState(EDeviceConnectionStates.eOnline);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Pass a Config XML from ClassShimModule.SetConfigInfo();
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // Status data is updated before method data; if the first update throws, method
                // data keeps its old config and the config value is not logged, though the exit
                // log still runs.
                _statusData.UpdateConfig(xmlConfigSettings);
                _methodData.UpdateConfig(xmlConfigSettings);
                this.Logger.LogValue(ELogLevel.Info, LogName.LOGVALUE_CONFIG, xmlConfigSettings);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // The given reference replaces the previous one as is, null included.
                this._connectionInfo = connectionInfo;
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }

        }

        public virtual void SetInstrumentInfo(string tempPath, string instID)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // Both values are only logged; nothing here stores the temp path or instrument ID.
                this.Logger.LogValue(ELogLevel.Info, "Temp Path", tempPath);
                this.Logger.LogValue(ELogLevel.Info, "Inst ID", instID);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Starts a data acquisition run. This interface acts as a direct reflection of the same 
        /// function in CLASS_DD_Driver.  It is the responsibility of the shim module to decide 
        /// how the device should respond. 
        /// </summary>
        public virtual void StartRun()
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Directs the device to terminate its connection with its host.  This interface acts as 
        /// a direct reflection of the same function in CLASS_DD_Driver.  It is the responsibility 
        /// of the shim module to decide how the device should respond. Note: This occurs when the 
        /// host software closes
        /// </summary>
        public virtual void TerminateDevice()
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // Reports the device as offline, the counterpart of the online state raised by
                // InitializeDevice.
                this.FireSetDeviceConnectionState(EDeviceConnectionStates.eOffline);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }


        //---------------------------------------------------------------------
        //
        // IUCControlIFBaseEvents
        //
        //---------------------------------------------------------------------

        /// <summary>
        /// document（機器が任意に出力しても良いその他のメッセージが有る場合のみ記述）
        /// </summary>
        public event DeviceNotificationEventHandler DeviceNotification;

        /// <summary>
        /// Raises DeviceNotification with the ID and XML unchanged; handlers run synchronously on
        /// the caller's thread before this returns.
        /// </summary>
        private void FireDeviceNotification(EDeviceNotification notifyID, string xmlNotify)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                if (this.DeviceNotification != null) {
                    this.DeviceNotification(notifyID, xmlNotify);
                    return;
                }

                // Setting this flag to true makes a missing handler return silently instead of
                // logging a warning; the same flag appears in each Fire helper.
                var suppressEventCheckWarning = false;
                if (suppressEventCheckWarning) {
                    return;
                }

                this.Logger.LogMessage(ELogLevel.Warn, "DeviceNotification event was not set.");
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// This notifies the host software that the driver needs to conduct some I/O with the 
        /// host software. 
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// The request array is passed by ref, so a handler can replace it and the caller then sees
        /// the new array.
        /// </summary>
        private void FireDriverRequest(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                if (this.DriverRequest != null) {
                    // Returns right after the handlers run, so the warning below is logged only
                    // when no handler is attached.
                    this.DriverRequest(identifers, ref driverRequestList);
                    return;
                }

                var suppressEventCheckWarning = false;
                if (suppressEventCheckWarning) {
                    return;
                }

                this.Logger.LogMessage(ELogLevel.Warn, "DriverRequest event was not set.");
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Provides notification that an error has occurred. 
        /// </summary>
        public event LogErrorEventHandler LogError;

        /// <summary>
        /// Both message strings go to handlers unchanged, the second kept separate from the first.
        /// </summary>
        private void FireLogError(ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                if (this.LogError != null) {
                    this.LogError(errorCode, errorMessage, ENerrorMessage);
                    return;
                }

                var suppressEventCheckWarning = false;
                if (suppressEventCheckWarning) {
                    return;
                }

                this.Logger.LogMessage(ELogLevel.Warn, "LogError event was not set.");
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }


        //---------------------------------------------------------------------
        //
        // IUCControlDeviceStatus
        //
        //---------------------------------------------------------------------

        /// <summary>
        /// This interface acts as a direct reflection of the same function in CLASS_DD_Driver. 
        /// It is the responsibility of the shim module to decide how the device should respond. 
        /// </summary>
        public virtual void GetDeviceStatus(out string xmlStatus)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // An empty string tells the host there is no status data; out parameters must be
                // assigned before the method returns.
                xmlStatus = string.Empty;    // no data
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }


        //---------------------------------------------------------------------
        //
        // IUCResourcesProvider
        //
        //---------------------------------------------------------------------

        public virtual void GetResourceInterface(string identifier, out IUCResources resources)
        {
            try {
                // Logged at Info rather than Debug like the other members, so resource lookups
                // show at a less verbose log level.
                this.Logger.LogFunctionEnter(ELogLevel.Info);
                this.Logger.LogValue(ELogLevel.Info, "Requested resources ID", identifier);

                // Data objects that do not implement the key-value provider are skipped rather
                // than causing an error.
                var statusDataProvider = this._statusData as IKeyValueResourceProvider;
                // Status data is checked first, so an identifier listed by both providers always
                // resolves to the status data resources; Contains scans the identifiers with LINQ.
                if (statusDataProvider != null && statusDataProvider.GetIdentifiers().Contains(identifier)) {
                    resources = statusDataProvider.GetResources(identifier);
                    return;
                }

                var methodDataProvider = this._methodData as IKeyValueResourceProvider;
                if (methodDataProvider != null && methodDataProvider.GetIdentifiers().Contains(identifier)) {
                    // Reached only when status data lacks the identifier or is not a provider.
                    resources = methodDataProvider.GetResources(identifier);
                    return;
                }

                // An unknown identifier yields null rather than an exception, so callers must
                // check the result.
                resources = null;
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Info);
            }
        }



        //---------------------------------------------------------------------
        //
        // IUCControlIFBase
        //
        //     [document]
        //     The functions provided here accurately mirror the control
        //     events that are initiated by the host software.
        //
        //---------------------------------------------------------------------

        public virtual void AcquisitionIsComplete()
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public virtual void DownloadSettings(string method, IUCDownloadInfo downloadInfo)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);

                // A null downloadInfo throws here before any value is logged, while the finally
                // block still writes the exit log.
                this.Logger.LogValue(ELogLevel.Info, "Is download only", downloadInfo.DownloadOnly.ToString());
                this.Logger.LogValue(ELogLevel.Info, "Injecton Location", downloadInfo.InjectionLocation);
                // The method text is only logged; no download to the device happens here.
                this.Logger.LogValue(ELogLevel.Info, LogName.LOGVALUE_METHOD, method);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public virtual void InitializeDeviceForRun(IUCInitializeDeviceFlags flags)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // The three mode flags are only logged; no mode changes behavior in this base
                // implementation.
                this.Logger.LogValue(ELogLevel.Info, "Is Shutdown mode", flags.Shutdown.ToString());
                this.Logger.LogValue(ELogLevel.Info, "Is Preview mode", flags.Preview.ToString());
                this.Logger.LogValue(ELogLevel.Info, "Is Baseline check mode", flags.BaselineCheck.ToString());
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public virtual bool IsDeviceInitializedForRun()
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // The return value is computed first, then the finally block logs exit before the
                // caller receives true.
                return true;
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public virtual EDeviceReadyForInjection IsDeviceReadyForInjection()
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // Always reports ready, so the host never waits on injection readiness unless a
                // subclass overrides this.
                return EDeviceReadyForInjection.eDeviceReady;
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public virtual bool IsDeviceRunComplete()
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                // Reports the run as complete at once, since this base class tracks no run
                // progress.
                return true;
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public virtual void RunHasBeenTriggered()
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public virtual void SystemIsReadyForRun()
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }



        //---------------------------------------------------------------------
        //
        // IUCControlBasicRunStatesEvents
        //
        //---------------------------------------------------------------------

        public event ConnectionStateEventHandler SetDeviceConnectionState;

        /// <summary>
        /// Protected so subclasses can push connection changes; the state name is logged before
        /// dispatch so the log shows the state even when no handler is attached.
        /// </summary>
        protected void FireSetDeviceConnectionState(EDeviceConnectionStates state)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                this.Logger.LogValue(ELogLevel.Info, "Connection state", state.ToString());

                if (this.SetDeviceConnectionState != null) {
                    // Handlers run synchronously; an exception from a handler passes to the caller
                    // after the exit log.
                    this.SetDeviceConnectionState(state);
                    return;
                }

                var suppressEventCheckWarning = false;
                if (suppressEventCheckWarning) {
                    return;
                }

                this.Logger.LogMessage(ELogLevel.Warn, "SetDeviceConnectionState event was null.");

            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }


        public event ErrorStateEventHandler SetDeviceErrorState;

        /// <summary>
        /// Raises error state changes with the same dispatch-or-warn pattern as
        /// FireSetDeviceConnectionState; nothing in this class calls it, so subclasses decide when
        /// errors are reported.
        /// </summary>
        protected void FireSetDeviceErrorState(EDeviceErrorStates state)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                this.Logger.LogValue(ELogLevel.Info, "Error state", state.ToString());

                if (this.SetDeviceErrorState != null) {
                    this.SetDeviceErrorState(state);
                    return;
                }

                var suppressEventCheckWarning = false;
                if (suppressEventCheckWarning) {
                    return;
                }

                this.Logger.LogMessage(ELogLevel.Warn, "SetDeviceErrorState event was null.");

            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }


        public event ReadyStateEventHandler SetDeviceReadyState;

        /// <summary>
        /// Ready state changes follow the same log, dispatch and warn sequence; subclasses call
        /// this to tell the host when the device becomes ready or not ready.
        /// </summary>
        protected void FireSetDeviceReadyState(EDeviceReadyStates state)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                this.Logger.LogValue(ELogLevel.Info, "Ready state", state.ToString());

                if (this.SetDeviceReadyState != null) {
                    this.SetDeviceReadyState(state);
                    return;
                }

                var suppressEventCheckWarning = false;
                if (suppressEventCheckWarning) {
                    return;
                }

                this.Logger.LogMessage(ELogLevel.Warn, "SetDeviceReadyState event was null.");

            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }


        public event RunStateEventHandler SetDeviceRunState;

        /// <summary>
        /// Run state changes follow the same pattern, letting subclasses report run progress that
        /// IsDeviceRunComplete does not track here.
        /// </summary>
        protected void FireSetDeviceRunState(EDeviceRunStates state)
        {
            try {
                this.Logger.LogFunctionEnter(ELogLevel.Debug);
                this.Logger.LogValue(ELogLevel.Info, "Run state", state.ToString());

                if (this.SetDeviceRunState != null) {
                    this.SetDeviceRunState(state);
                    return;
                }

                var suppressEventCheckWarning = false;
                if (suppressEventCheckWarning) {
                    return;
                }

                this.Logger.LogMessage(ELogLevel.Warn, "SetDeviceRunState event was null.");

            }
            finally {
                this.Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
    }
}
