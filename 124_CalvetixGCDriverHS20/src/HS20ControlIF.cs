/*
 * Connects a universal-control host to an HS-20 unit through an IHS20Ctrl controller and keeps the
 * host's view of the unit current. Host calls (initialize, download config or method, sequence,
 * injection, direct control) update the shared status, method and config data objects, then
 * forward commands to the controller. Controller events are turned into device state changes, log
 * messages and error records. A background thread polls the controller every second to refresh
 * status and track system check and abort progress. PerformInitializeDevice must create the
 * controller, and SetConfigSettings must create the external sender, before the run and sequence
 * calls that use them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Calvetix.GCDriver.ApplicationIF;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCDriver.HS20Status;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Public members are declared new, so they hide the same-named members of ControlIFRunEvents.
    /// Because the interfaces are listed again here, interface calls map to these members.
    /// </summary>
    public class HS20ControlIF : ControlIFRunEvents, IUCControlRun, IUCControlFullSequence,
        IUCControlAutosampler, IControlIFLogMessage, IDisposable,
        IAppControlIFCompatibleConfig, IAppControlIFCompatibleMethod, IAppControlIFAbortingCheck,
        IAppControlIFRunInstInfo, IAppControlIF, IGCControlFullSequence, IGCControlWait,
        IUCResourcesProvider, IUCControlDeviceStatus, IUCControlDeviceControl
    {
        ///----------------------------------------------------------
        /// FIELDS
        ///----------------------------------------------------------

        //CLASS INSTANCES
        private HS20StatusData _statusData;
        /// <summary>
        /// Holds the current method together with its config. Downloads, threshold data, batch
        /// preprocesses and the system ID used for triggers and the sender mutex all come from it.
        /// </summary>
        private HS20MethodData _methodData;
        /// <summary>
        /// Builds the direct-control commands that PerformControl walks through.
        /// PerformInitializeDevice hands it the controller.
        /// </summary>
        private HS20CommandProvider _commandProvider;
        /// <summary>
        /// Created anew by each SetConfigSettings call. DownloadSettings and InitializeDeviceForRun
        /// send APC pressure XML through it, and several mode changes call Reset on it.
        /// </summary>
        private HS10CtrlNET.IExtControlSender _extControlSender;

        //SEQUENCE 
        private bool _runHasBeenStarted;
        /// <summary>
        /// Set by the BatchStarted event or by PerformInjection after StartBatch. Cleared by
        /// BatchFinished, Disconnected and TerminateHSCtrl. DownloadSettings, IsDeviceRunComplete
        /// and the full-sequence checks read it.
        /// </summary>
        private bool _isInRun;

        //SEQUENCE CHANGE
        private bool _isInFullSequence;

        //LOGGING
        private readonly ILogger _logger;

        /// <summary>
        /// Builds the UCControlException instances thrown when a download, injection or sequence is
        /// rejected.
        /// </summary>
        private readonly IControlExceptionFactory _ctrlExFactory;
        /// <summary>
        /// Null until PerformInitializeDevice creates it, and null again after TerminateHSCtrl. The
        /// poller thread idles while it is null.
        /// </summary>
        private IHS20Ctrl _hs20Ctrl;
        /// <summary>
        /// Index into _sequence of the next full-sequence line. PerformInjection advances it once
        /// per non-blank injection. IsDeviceRunComplete uses it as the sampling log number and
        /// StopBatchIfNeed compares it with _lockedLineNumber.
        /// </summary>
        private int _fullSequenceCalledPerformInjectionCount;

        /// <summary>
        /// When the status data or its config is null, each read returns a freshly built default
        /// HS20ConfigData, so nothing written to that object is kept between reads.
        /// </summary>
        private HS20ConfigData Config => (_statusData == null) ? new HS20ConfigData(_gcAssociation) : (_statusData.ConfigData ?? new HS20ConfigData(_gcAssociation));

        //SystemCheck
        private HS20SystemCheckResourceData _systemCheckData = new HS20SystemCheckResourceData();

        private IUCConnectionInfo _connectionInfo = new GCUCInformation.UCConnectionInfo();

        /// <summary>
        /// Poll period of the status thread in milliseconds. While no controller exists, the thread
        /// waits half of this, 500 ms, between checks.
        /// </summary>
        private readonly int POLLING_INTERVAL = 1000;
        /// <summary>
        /// The status thread is given up to 10 000 ms to leave its loop before teardown goes on
        /// without it.
        /// </summary>
        private readonly int TIMEOUT_JOIN = 10 * 1000;

        /// <summary>
        /// Runs UpdateStatusData. It is started by PerformInitializeDevice and joined by
        /// TerminateHSCtrl or the finalizer.
        /// </summary>
        private Thread _statusThread;
        private bool _requestStopThread;

        /// <summary>
        /// True between a silent system check command and the first poll that finds the check no
        /// longer running. That poll publishes the result resource.
        /// </summary>
        private bool _isSilentSystemCheckRunning;
        /// <summary>
        /// True means the check is "ready to start", and the poller then zeroes the reported
        /// progress. It turns false when the unit reports the check running or a silent check is
        /// ordered. The stop command, a counter reset or the end of a silent check set it back to
        /// true.
        /// </summary>
        private bool _isSystemCheckReady = true;

        /// <summary>
        /// Set by AbortRun. Cleared by the poller once the summary reaches Ready, NotReady or
        /// WaitTempReady, or by InitializeDeviceForRun.
        /// </summary>
        private bool _aborting;

        /// <summary>
        /// Replaced by UpdateDeviceInfo. It holds a default, empty instance while the unit is
        /// unused or unconnected.
        /// </summary>
        private HSSCurrentRunInstInfo _runInstInfo = new HSSCurrentRunInstInfo();
        private HS20SamplinglLogMsgFactory _samplingLogMSGFactory;
        private HS20StatusLogFactory _statusLogFactory;

        /// <summary>
        /// Filled by SetConfigSettings. Supplies the system and device names that
        /// CreateFormattedMsg puts in front of every logged message.
        /// </summary>
        private LoggingInfo _loggingInfo = new LoggingInfo();

        /// <summary>
        /// Passed to every data object and the command provider so they are all built for the same
        /// association mode.
        /// </summary>
        private bool _gcAssociation = true;

        /// <summary>
        /// Method ID to method data for full sequence mode. Filled by AddMethodSettings and emptied
        /// by ResetSequence.
        /// </summary>
        private Dictionary<int, HS20MethodData> _methods = new Dictionary<int, HS20MethodData>();
        /// <summary>
        /// One method ID per accepted sequence entry, in entry order, rebuilt by DownloadSequence.
        /// Full-sequence code indexes it with _fullSequenceCalledPerformInjectionCount.
        /// </summary>
        private List<int> _sequence = new List<int>();
        /// <summary>
        /// Set by AbortRun during full sequence mode when the optional setting asks for it. The
        /// next InitializeDeviceForRun turns it into one abort-sequence log entry and clears it.
        /// </summary>
        private bool _fullSequenceAborting;
        /// <summary>
        /// Set when the unit reports Injecting, outside demo mode. While set, other statuses in a
        /// running batch do not switch the run state to eRRun. The injected sampling log and the
        /// end-of-run paths clear it.
        /// </summary>
        private bool _isInjecting;
        /// <summary>
        /// Number of sequence entries from the last DownloadSequence. The host reads it through
        /// RequestLockedLineNumber, and StopBatchIfNeed compares it with the injection count.
        /// </summary>
        private int _lockedLineNumber;

        ///----------------------------------------------------------
        /// CONSTRACTOR AND DESTRUCTOR
        ///----------------------------------------------------------
        public HS20ControlIF(bool gcAssociation)
        {
            // The logger is created first because the exception factory and the status log factory
            // both take it.
            _gcAssociation = gcAssociation;
            _logger = new HS20Logger();
            _ctrlExFactory = new DefaultControlExceptionFactory(_logger);
            _statusLogFactory = new HS20StatusLogFactory(_logger);
            _samplingLogMSGFactory = new HS20SamplinglLogMsgFactory();
            // Hands the same logger to the base class, so base-class driver logging and this class
            // write to one place.
            SetLogger(_logger); //for driver logging functionality

            // These objects only take the association flag here. The controller reaches the
            // command provider later, in PerformInitializeDevice.
            _commandProvider = new HS20CommandProvider(_gcAssociation);
            _statusData = new HS20StatusData(_gcAssociation);
            _methodData = new HS20MethodData(_gcAssociation);
        }

        /// <summary>
        /// Defaults to the associated mode.
        /// </summary>
        public HS20ControlIF() : this(true) { }

        /// <summary>
        /// Does the same teardown as TerminateHSCtrl: stops the poller, disconnects, refreshes
        /// status once, clears run flags, detaches the handlers and disposes the controller. Here
        /// the poller is stopped before the disconnect rather than after it.
        /// </summary>
        ~HS20ControlIF()
        {
            _logger.LogFunctionEnter(ELogLevel.Debug);

            if (_statusThread != null)
            {
                _requestStopThread = true;
                _statusThread.Join(TIMEOUT_JOIN);
                _statusThread = null;
            }

            if (_hs20Ctrl != null)
            {
                _hs20Ctrl.Disconnect();
                // Status is refreshed after Disconnect, so the stored summary reflects the
                // disconnected unit.
                _statusData.UpdateByHS20Ctrl(_hs20Ctrl, _isSystemCheckReady);
                _isInRun = false;
                _runHasBeenStarted = false;
                _isInjecting = false;

                // Detaches all eight handlers attached in PerformInitializeDevice, so a disposed
                // controller raises nothing into this instance.
                _hs20Ctrl.ErrorOccurred -= HS20Ctrl_ErrorOccurred;
                _hs20Ctrl.CheckPowerPlug -= HS20Ctrl_CheckPowerPlug;
                _hs20Ctrl.BatchStarted -= _hs20Ctrl_BatchStarted;
                _hs20Ctrl.BatchFinished -= _hs20Ctrl_BatchFinished;
                _hs20Ctrl.Disconnected -= _hs20Ctrl_Disconnected;
                _hs20Ctrl.SystemStatusChanged -= _hs20Ctrl_SystemStatusChanged;
                _hs20Ctrl.SamplingLogInjected -= _hs20Ctrl_SamplingLogInjected;
                _hs20Ctrl.SamplingLogFixed -= _hs20Ctrl_SamplingLogFixed;

                // Disposal happens only if the controller implementation supports IDisposable.
                if (_hs20Ctrl is IDisposable) ((IDisposable)_hs20Ctrl).Dispose();
                _hs20Ctrl = null;

            }
        }

        /// <summary>
        /// Called by the poller when a silent system check ends. It fetches the check result, turns
        /// it into report XML (an empty string when the request is judged invalid) and stores it in
        /// the "Result" string property of the system check resource. It returns without writing if
        /// the resource is not found, the property read is not OK or the property is not a string
        /// value.
        /// </summary>
        private void UpdateSilentSystemCheckResultResource()
        {
            _hs20Ctrl.GetSystemCheckResult(out HS20SystemCheckResult result);

            // Only a null result counts as invalid here. The request's own Isvalid decides whether
            // XML is produced.
            bool isValid = result != null;
            var request = new ResultRequestResponse("_DoSystemCheck_Result", isValid, Config, result);

            string xmlValue = request.Isvalid() ? request.GetReportXML() : string.Empty;
            // The lookup goes through GetResourceInterface, so the resource is searched across
            // every data object by its ID.
            GetResourceInterface(HS20SystemCheckResourceData.ID, out IUCResources resource);
            if (resource == null) return;
            IUCResourceResult resultResource = resource.GetResourceProperty("Result", out IUCKeyValue resultValue);
            var kvString = resultValue as IUCKeyValueString;
            if (resultResource.ResourceResult != EResourceResult.OK || kvString == null) return;

            kvString.Value = xmlValue;
            resource.SetResourceProperty(kvString);
        }

        /// <summary>
        /// Body of the status thread. It loops until _requestStopThread is set and waits in 500 ms
        /// steps while no controller exists. Each poll refreshes status from the controller, then
        /// handles the end of a silent check, the ready-flag changes, the progress crossing 100 and
        /// the abort flag. Any exception logs, ends the loop and leaves the thread finished until
        /// PerformInitializeDevice starts a new one.
        /// </summary>
        private void UpdateStatusData()
        {
            while (!_requestStopThread)
            {
                if (_hs20Ctrl == null)
                {
                    // NOTE: Initialize HS from ControlApp  at the first time, the thread called.
                    // If called InitializeDevice() and if _hs20Ctrl was null, sleep a little.
                    Thread.Sleep(POLLING_INTERVAL / 2);
                }
                else
                {
                    try
                    {
                        // Progress is read before the refresh so the crossing can be detected
                        // once. For example, 95 before and 100 after logs "done". On the next poll
                        // 100 before and 100 after logs nothing.
                        int beforeSysChkPercent = _statusData.SystemCheck.ProgressPercent.GetIntValue();
                        _statusData.UpdateByHS20Ctrl(_hs20Ctrl, _isSystemCheckReady);
                        // A silent check counts as finished on the first poll that sees the unit
                        // out of its check run after the silent command cleared the ready flag.
                        // The flags are restored before the result is published.
                        if (_isSilentSystemCheckRunning && !_isSystemCheckReady && !_statusData.SystemCheck.IsInRun())
                        {
                            _isSilentSystemCheckRunning = false;
                            _isSystemCheckReady = true;
                            UpdateSilentSystemCheckResultResource();
                        }

                        // The first poll that finds the check running while the flag still says
                        // "ready" flips the flag. That transition is logged once.
                        if (_statusData.SystemCheck.IsInRun() && _isSystemCheckReady)
                        {
                            _logger.LogMessage(ELogLevel.Debug, "System check state was changed from \"Ready to start\" to \"Start\"");
                            _isSystemCheckReady = false;
                        }
                        // While the check is "ready to start", any progress, remaining time or
                        // state the unit reports is logged and then overwritten with 0, 0 and
                        // NotExec. This keeps leftover values from a finished check out of the
                        // status view.
                        if (_isSystemCheckReady)
                        {
                            _logger.LogMessage(ELogLevel.Debug, "System check state was \"Ready to start\", Actual Values were : ProgressPercent " +
                             _statusData.SystemCheck.ProgressPercent.GetIntValue() + ", RemainTimeInSec " + _statusData.SystemCheck.RemainTimeInSec.GetIntValue() + ", State " +
                              _statusData.SystemCheck.State.GetEnumValue<HS20SystemCheckStatus.ExecStates>());

                            _statusData.SystemCheck.ProgressPercent.UpdateByIntValue(0);
                            _statusData.SystemCheck.RemainTimeInSec.UpdateByIntValue(0);
                            _statusData.SystemCheck.State.Update(HS20SystemCheckStatus.ExecStates.NotExec);
                        }
                        if (beforeSysChkPercent < 100 && 100 <= _statusData.SystemCheck.ProgressPercent.GetIntValue())
                        {
                            LogMessage(ELogErrorCodes.eLogInformationMessage, ErrorMessage.SystemCheck_Done,
                              ErrorMessage.ResourceManager.GetString("SystemCheck_Done", CultureInfo.InvariantCulture) );
                        }

                        // The status data receives the flag before it may be cleared below, so a
                        // cleared value reaches the status on the next poll, about one second
                        // later.
                        _statusData.Aborting.UpdateByBoolValue(_aborting);
                        if (_aborting)
                        {
                            SystemStatusID currentStatus = _statusData.HS20StatusSummary.GetEnumValue<SystemStatusID>();
                            bool isStillAborting = currentStatus != SystemStatusID.Ready &&
                               currentStatus != SystemStatusID.NotReady && currentStatus != SystemStatusID.WaitTempReady;
                            // Abort counts as finished once the summary reaches Ready,
                            // NotReady or WaitTempReady; in any other state the
                            // flag stays set and is pushed to the status data on the next poll.
                            if (!isStillAborting) _aborting = false;
                        }
                        // This full interval applies only after a successful poll. The
                        // no-controller branch waits half as long.
                        Thread.Sleep(POLLING_INTERVAL);
                    }
                    catch (Exception ex)
                    {
                        // Leaving the loop ends the thread. Status then stops updating until a new
                        // thread is started.
                        _logger.LogException(ELogLevel.Error, "Exception in status thread", ex);
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Sends the current Config to the unit. Without a connected controller it only logs an
        /// error.
        /// </summary>
        private void SendConfigToHS20()
        {
            if (_hs20Ctrl == null || !_hs20Ctrl.IsConnect())
            {
                _logger.LogMessage(ELogLevel.Error, "Not configured. HS20Ctrl.NET did not work.");
                return;
            }

            Config.SendByHS20Ctrl(_hs20Ctrl);
        }
        /// <summary>
        /// Teardown shared by TerminateDevice, Dispose and the Disconnected handler. It
        /// disconnects, clears run flags, stops and joins the poller, refreshes status once, zeroes
        /// system check progress, detaches handlers, disposes and drops the controller. A second
        /// call finds a null controller and returns after logging.
        /// </summary>
        private void TerminateHSCtrl()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                if (_hs20Ctrl == null)
                {
                    _logger.LogMessage(ELogLevel.Debug, "Already treminated (HS20Ctrl was null).");
                    return;
                }

                _hs20Ctrl.Disconnect();
                _isInRun = false;
                _runHasBeenStarted = false;
                _isInjecting = false;
                // The stop flag is set before the join, so the loop sees it on its next pass. The
                // join then waits at most TIMEOUT_JOIN.
                _requestStopThread = true;
                if (_statusThread != null)
                {
                    _statusThread.Join(TIMEOUT_JOIN);
                    _statusThread = null;
                }
                // Refreshing after the poller has stopped means no thread updates the status data
                // at the same time. The zeroed progress is not overwritten afterwards.
                _statusData.UpdateByHS20Ctrl(_hs20Ctrl, _isSystemCheckReady);
                _statusData.SystemCheck.ProgressPercent.UpdateByIntValue(0);

                _hs20Ctrl.ErrorOccurred -= HS20Ctrl_ErrorOccurred;
                _hs20Ctrl.CheckPowerPlug -= HS20Ctrl_CheckPowerPlug;
                _hs20Ctrl.BatchStarted -= _hs20Ctrl_BatchStarted;
                _hs20Ctrl.BatchFinished -= _hs20Ctrl_BatchFinished;
                _hs20Ctrl.Disconnected -= _hs20Ctrl_Disconnected;
                _hs20Ctrl.SystemStatusChanged -= _hs20Ctrl_SystemStatusChanged;
                _hs20Ctrl.SamplingLogInjected -= _hs20Ctrl_SamplingLogInjected;
                _hs20Ctrl.SamplingLogFixed -= _hs20Ctrl_SamplingLogFixed;

                if (_hs20Ctrl is IDisposable) ((IDisposable)_hs20Ctrl).Dispose();
                _hs20Ctrl = null;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// The started and injecting flags are cleared even when the unit is unused or unconnected.
        /// With a connected unit, it sets _aborting for the poller to clear and stops the batch
        /// immediately. In full sequence mode it may also mark the sequence for abort at the next
        /// InitializeDeviceForRun.
        /// </summary>
        public new void AbortRun()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                _runHasBeenStarted = false;
                _isInjecting = false;

                if (!Config.UsingHS.GetBoolValue())
                {
                    _logger.LogMessage(ELogLevel.Debug, "HS-20 is not using.");
                    return;
                }

                if (_hs20Ctrl == null || !_hs20Ctrl.IsConnect())
                {
                    string reason = (_hs20Ctrl == null) ? "HS20Ctrl.NET is not working." : "HS20 is not connected.";
                    _logger.LogMessage(ELogLevel.Debug, reason);
                    return;
                }

                _aborting = true;
                _hs20Ctrl.StopBatch(BatchStopOptions.Immediately);

                // A new settings object is built and read on each call.
                var settings = new HS20OptionalSettings();
                if (settings.LogAbortSeqOnOverlapAbortRun && _isInFullSequence)
                {
                    _fullSequenceAborting = true;
                }
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Logs the XML to the settings file first. The config reaches the status data, method data
        /// and command provider, and is then sent to the unit, only when a connected controller
        /// exists; otherwise only an error is logged.
        /// </summary>
        public new void DownloadConfigSettings(string xmlConfigSettings)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var msg = new UCXMLArgMsg(UCXMLArgMsg.XMLType.Config, xmlConfigSettings, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();

                if (_hs20Ctrl == null || !_hs20Ctrl.IsConnect())
                {
                    _logger.LogMessage(ELogLevel.Error, "Not configured. HS20Ctrl.NET did not work.");
                    return;
                }

                _statusData.UpdateConfig(xmlConfigSettings);
                _methodData.UpdateConfig(xmlConfigSettings);
                _commandProvider.UpdateConfig(xmlConfigSettings);
                SendConfigToHS20();
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Thin wrapper that turns a false result from PerformInitializeDevice into a
        /// LogAndAbortSequence exception with the formatted FailedToConnect text.
        /// </summary>
        public new void InitializeDevice()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                bool isConnected = PerformInitializeDevice();
                if (!isConnected)
                {
                    throw new UCControlException(UCControlException.UCActions.LogAndAbortSequence,
                      CreateFormattedMsg(ErrorMessage.FailedToConnect));
                }
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }
        /// <summary>
        /// Creates the controller once and attaches its eight event handlers, then starts a new
        /// poller thread on every call. An already connected unit in use is reported online without
        /// reconnecting or resending config. Otherwise it passes the current config XML to the
        /// method data and command provider, connects and sends the config on success. Any
        /// exception logs, runs TerminateDevice with its own errors ignored, and returns false.
        /// </summary>
        private bool PerformInitializeDevice()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                if (_hs20Ctrl == null)
                {
                    _hs20Ctrl = new HS20Ctrl();
                    _commandProvider.SetHS20Ctrl(_hs20Ctrl);

                    _hs20Ctrl.ErrorOccurred += HS20Ctrl_ErrorOccurred;
                    _hs20Ctrl.CheckPowerPlug += HS20Ctrl_CheckPowerPlug;
                    _hs20Ctrl.BatchStarted += _hs20Ctrl_BatchStarted;
                    _hs20Ctrl.BatchFinished += _hs20Ctrl_BatchFinished;
                    _hs20Ctrl.Disconnected += _hs20Ctrl_Disconnected;
                    _hs20Ctrl.SystemStatusChanged += _hs20Ctrl_SystemStatusChanged;
                    _hs20Ctrl.SamplingLogInjected += _hs20Ctrl_SamplingLogInjected;
                    _hs20Ctrl.SamplingLogFixed += _hs20Ctrl_SamplingLogFixed;
                }

                // _requestStopThread is cleared before Start, so a flag left set by an earlier
                // teardown does not end the new loop at once.
                _statusThread = new Thread(UpdateStatusData);
                _requestStopThread = false;
                _statusThread.Start();

                if (Config.UsingHS.GetBoolValue() && _hs20Ctrl.IsConnect())
                {
                    FireSetDeviceConnectionState(EDeviceConnectionStates.eOnline);
                    FireSetDeviceErrorState(EDeviceErrorStates.eNoError);
                    UpdateDeviceInfo();
                    return true;
                }
                // The method data and command provider take the config held by the status data, so
                // all three share it before PerformConnect reads the serial number.
                string xmlValue = Config.GetXmlValue();
                _methodData.UpdateConfig(xmlValue);
                _commandProvider.UpdateConfig(xmlValue);
                bool isConnected = PerformConnect();
                if (isConnected)
                {
                    SendConfigToHS20();
                }

                UpdateDeviceInfo();

                // An unused unit counts as connected. UsingHS false makes PerformConnect return
                // false, so connected is true and the state is eOnline. UsingHS true with a failed
                // connect gives eOffline, false is returned and InitializeDevice throws.
                bool connected = isConnected || !Config.UsingHS.GetBoolValue();
                EDeviceConnectionStates eDeviceConnection = connected ? EDeviceConnectionStates.eOnline : EDeviceConnectionStates.eOffline;
                FireSetDeviceConnectionState(eDeviceConnection);
                FireSetDeviceErrorState(EDeviceErrorStates.eNoError);

                return connected;
            }
            catch
            (Exception ex)
            {
                // Teardown runs here so a half-built connection does not stay attached.
                _logger.LogException(ELogLevel.Error, ErrorMessage.NotConnected, ex);
                try { TerminateDevice(); }
                catch (Exception) { }
                return false;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// For an unused or unconnected unit, the run instrument info is reset to an empty default.
        /// Otherwise it reads the serial number and ROM version properties. The ROM version serves
        /// as the instrument name for both the system check info and the run instrument info.
        /// </summary>
        private void UpdateDeviceInfo()
        {
            if (!Config.UsingHS.GetBoolValue() || !_hs20Ctrl.IsConnect())
            {
                _runInstInfo = new HSSCurrentRunInstInfo();
                return;
            }

            _hs20Ctrl.GetInstProperty(InstPropertyID.kSERIAL_NO, out object serialNo);
            _hs20Ctrl.GetInstProperty(InstPropertyID.kROM_VER, out object instName);
            _commandProvider.UpdateSystemCheckSystemInfo(instName.ToString(), serialNo.ToString());
            _runInstInfo = new HSSCurrentRunInstInfo(SupportedDevices.EDllID.HS20.ToString(), instName.ToString(), serialNo.ToString());
        }

        /// <summary>
        /// An unused unit is reported ready and idle, and false is returned;
        /// PerformInitializeDevice still treats that as connected. For a used unit, it connects
        /// with the configured serial number, an empty second argument and demo config data from
        /// Config.
        /// </summary>
        private bool PerformConnect()
        {
            if (!Config.UsingHS.GetBoolValue())
            {
                FireSetDeviceReadyState(EDeviceReadyStates.eReady);
                FireSetDeviceRunState(EDeviceRunStates.eRIdle);
                return false;
            }

            string serialNo = Config.SerialNo.GetStringValue();
            var demoConfigData = Config.CreateDemoConfigData();
            bool success = _hs20Ctrl.Connect(serialNo, string.Empty, demoConfigData);
            return success;
        }

        /// <summary>
        /// The injecting flag is cleared before the null checks, so a missing log still ends the
        /// injecting state. Messages come from the factory that PerformInjection last updated with
        /// the method in use.
        /// </summary>
        private void _hs20Ctrl_SamplingLogInjected(object sender, SamplingLogInjectedEventArgs e)
        {
            _isInjecting = false;
            HS20SamplingLog log = e.SamplingLog;
            if (_samplingLogMSGFactory == null || log == null)
            {
                return;
            }
            _logger.LogMessage(ELogLevel.Info, "Inject Result:" + log.RunResult);
            List<StatusLogMessage> messages = _samplingLogMSGFactory.CreateInjectedMessages(log);
            foreach (StatusLogMessage msg in messages)
            {
                LogMessage(msg.GetLevel(), msg.GetMessage(), msg.GetENMessage());
            }
        }

        /// <summary>
        /// Handles the fixed sampling log the same way as the injected one, except that it leaves
        /// _isInjecting unchanged and writes no info entry.
        /// </summary>
        private void _hs20Ctrl_SamplingLogFixed(object sender, SamplingLogInjectedEventArgs e)
        {
            HS20SamplingLog log = e.SamplingLog;
            if (_samplingLogMSGFactory == null || log == null)
            {
                return;
            }

            List<StatusLogMessage> messages = _samplingLogMSGFactory.CreateFixedMessages(log);
            foreach (StatusLogMessage msg in messages)
            {
                LogMessage(msg.GetLevel(), msg.GetMessage(), msg.GetENMessage());
            }
        }

        /// <summary>
        /// Reports the power plug warning as an information message in both the localized and the
        /// invariant text.
        /// </summary>
        private void HS20Ctrl_CheckPowerPlug(object sender, EventArgs e)
        {
            string warningMessage = ErrorMessage.PowerPlugWarning;
            string invariantWarningMessage = ErrorMessage.ResourceManager.GetString("PowerPlugWarning", CultureInfo.InvariantCulture);
            LogMessage(ELogErrorCodes.eLogInformationMessage, warningMessage, invariantWarningMessage);
        }

        /// <summary>
        /// Error ID 832 is checked first, so it aborts only the current run even if it is flagged
        /// as a warning. Any other non-warning aborts the sequence, and warnings are logged only.
        /// </summary>
        private ELogErrorCodes GetLogErrorCodes(HS20ErrorInfo errorInfo)
        {
            if (errorInfo.ErrorID == 832)
            {
                return ELogErrorCodes.eLogAndAbortCurrentRunOnly;
            }

            if (!errorInfo.IsWarning)
            {
                return ELogErrorCodes.eLogAndAbortSequence;
            }

            return ELogErrorCodes.eLogWarningMessage;
        }

        /// <summary>
        /// For each reported error it logs the localized and invariant texts at the level from
        /// GetLogErrorCodes. It then appends an error record with a new GUID, the message ID and up
        /// to two AddInfo values. For example, AddInfo [5] sets ErrorInfo1ID to 5 and leaves
        /// ErrorInfo2ID untouched.
        /// </summary>
        private void HS20Ctrl_ErrorOccurred(object sender, RaiseErrorEventArgs e)
        {
            var displayResourceProvider = new HS20HwErrorResourceProvider(false);

            foreach (HS20ErrorInfo err in e.Errors)
            {
                ELogErrorCodes errorCode = GetLogErrorCodes(err);
                string errorText = displayResourceProvider.Get(err.ErrorID, err.AddInfo);
                string errorTextInvariant = displayResourceProvider.Get(err.ErrorID, err.AddInfo, CultureInfo.InvariantCulture);
                LogMessage(errorCode, errorText, errorTextInvariant);

                var errData = new HS20ErrorData();
                errData.ErrorGUID.UpdateByStringValue(Guid.NewGuid().ToString());
                errData.MessageID.UpdateByIntValue(Convert.ToInt32(err.ErrorID));
                if (0 < err.AddInfo.Count()) errData.ErrorInfo1ID.UpdateByIntValue(Convert.ToInt32(err.AddInfo[0]));
                if (1 < err.AddInfo.Count()) errData.ErrorInfo2ID.UpdateByIntValue(Convert.ToInt32(err.AddInfo[1]));
                _statusData.ErrorMessages.Add(errData);
            }
        }

        /// <summary>
        /// Factory messages are logged before the null-status check, so they are written even when
        /// no status is given. The first switch sets the run state: Injecting gives eRInjecting. In
        /// a running batch, other statuses give eRRun unless injecting. With no batch, the
        /// injecting flag is cleared and the state becomes eRIdle for Ready or eRStandby otherwise.
        /// The second switch sets the ready state.
        /// </summary>
        private void _hs20Ctrl_SystemStatusChanged(object sender, SystemStatusChangedEventArgs e)
        {
            List<StatusLogMessage> messages = _statusLogFactory.Create(e);
            foreach (StatusLogMessage msg in messages)
            {
                LogMessage(msg.GetLevel(), msg.GetMessage(), msg.GetENMessage());
            }

            if (e.SystemStatus == null)
            {
                return;
            }

            SystemStatusID status = e.SystemStatus.Value;
            bool isBatchRunning = e.IsBatchRunning;
            switch (status)
            {
                case SystemStatusID.Injecting:
                    _logger.LogMessage(ELogLevel.Info, string.Format("Hardware started at {0} {1}:{2}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), DateTime.Now.Millisecond));
                    FireSetDeviceRunState(EDeviceRunStates.eRInjecting);
                    // In demo mode the flag stays false, so later statuses in the same batch can
                    // switch the run state back to eRRun.
                    if (!_hs20Ctrl.IsDemoMode())
                    {
                        _isInjecting = true;
                    }
                    break;

                default:
                    if (isBatchRunning)
                    {
                        if (!_isInjecting)
                        {
                            FireSetDeviceRunState(EDeviceRunStates.eRRun);
                        }
                    }
                    else
                    {
                        _isInjecting = false;
                        if (status == SystemStatusID.Ready)
                        {
                            FireSetDeviceRunState(EDeviceRunStates.eRIdle);
                        }
                        else
                        {
                            FireSetDeviceRunState(EDeviceRunStates.eRStandby);
                        }
                    }
                    break;
            }

            switch (status)
            {
                case SystemStatusID.Ready:
                    FireSetDeviceReadyState(EDeviceReadyStates.eReady);
                    return;

                default:
                    // During a running batch a non-Ready status leaves the ready state as it was.
                    // Only an idle unit is reported not ready.
                    if (!isBatchRunning)
                    {
                        FireSetDeviceReadyState(EDeviceReadyStates.eNotReady);
                    }
                    break;
            }
        }

        /// <summary>
        /// The states are reported offline and unknown before TerminateHSCtrl runs. The null check
        /// skips teardown when the controller has already been dropped.
        /// </summary>
        private void _hs20Ctrl_Disconnected(object sender, EventArgs e)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                _isInRun = false;
                _runHasBeenStarted = false;
                _isInjecting = false;
                FireSetDeviceConnectionState(EDeviceConnectionStates.eOffline);
                FireSetDeviceReadyState(EDeviceReadyStates.eNotReady);
                FireSetDeviceRunState(EDeviceRunStates.eUnknown);
                FireSetDeviceErrorState(EDeviceErrorStates.eUnknown);

                if (_hs20Ctrl != null)
                {
                    TerminateHSCtrl();
                }
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Marks the batch as running whenever the unit reports it, including batches started by
        /// PerformInjection.
        /// </summary>
        private void _hs20Ctrl_BatchStarted(object sender, EventArgs e)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                _isInRun = true;
                FireSetDeviceRunState(EDeviceRunStates.eRRun);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Clears every run flag, so the next single injection or full sequence can start a batch.
        /// </summary>
        private void _hs20Ctrl_BatchFinished(object sender, EventArgs e)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                _isInRun = false;
                _runHasBeenStarted = false;
                _isInjecting = false;
                FireSetDeviceRunState(EDeviceRunStates.eRIdle);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Updates the status and method data from the XML without checking the connection and
        /// without sending anything to the unit. It fills the logging names, updates the command
        /// provider and replaces the external sender. The download, run and sequence calls that use
        /// the sender need this call to have run first.
        /// </summary>
        public new void SetConfigSettings(string xmlConfigSettings)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var msg = new UCXMLArgMsg(UCXMLArgMsg.XMLType.Config, xmlConfigSettings, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();
                _statusData.UpdateConfig(xmlConfigSettings);
                _methodData.UpdateConfig(xmlConfigSettings);
                _loggingInfo.DefaultSystemName.UpdateByStringValue(Config.GetDeviceIdentificationNo());
                string name = Config.GetDeviceName();
                _loggingInfo.InstName.UpdateByStringValue(name);
                string invariantName = Config.GetDeviceNameInvariant();
                _loggingInfo.InstNameInvariant.UpdateByStringValue(invariantName);

                _commandProvider.UpdateConfig(xmlConfigSettings);

                var settings = new HS20OptionalSettings();
                // The mutex name is the prefix plus the system ID. It is read after the method
                // data took the new config two statements earlier, so it reflects this config.
                string externalSenderMutexName = "HSSAPC_" + _methodData.GetSystemID();
                _extControlSender = new HS10CtrlNET.NCBMExtSender(externalSenderMutexName);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        public new void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                _connectionInfo = connectionInfo;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Only records the arguments in the settings log.
        /// </summary>
        public new void SetInstrumentInfo(string tempPath, string instID)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var msg = new UCInstrumentInfoArgMsg(tempPath, instID, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Only logs. The batch is started later, in PerformInjection.
        /// </summary>
        public new void StartRun()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Teardown followed by offline and unknown states. This is the path
        /// PerformInitializeDevice takes after an exception.
        /// </summary>
        public new void TerminateDevice()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                TerminateHSCtrl();
                FireSetDeviceConnectionState(EDeviceConnectionStates.eOffline);
                FireSetDeviceReadyState(EDeviceReadyStates.eNotReady);
                FireSetDeviceRunState(EDeviceRunStates.eUnknown);
                FireSetDeviceErrorState(EDeviceErrorStates.eUnknown);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Clears only the started and injecting flags. _isInRun stays until BatchFinished or a
        /// disconnect.
        /// </summary>
        public new void AcquisitionIsComplete()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                _runHasBeenStarted = false;
                _isInjecting = false;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// The checks run in this order: unused unit, full sequence mode (methods then come through
        /// AddMethodSettings and DownloadSequence), running system check, running batch, missing
        /// connection. A running system check or a missing connection throws. A running batch only
        /// logs a warning and returns. On success it stores the method, sends the APC pressure XML,
        /// sends any threshold data and downloads the batch preprocess.
        /// </summary>
        public new void DownloadSettings(string method, IUCDownloadInfo downloadInfo)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var downloadInfoLog = new UCDownloadInfoMsg(downloadInfo, HS20Logger.SETTINGS_FILE);
                downloadInfoLog.WriteLog();
                var argMsg = new UCXMLArgMsg(UCXMLArgMsg.XMLType.Method, method, HS20Logger.SETTINGS_FILE);
                argMsg.WriteLog();

                if (!Config.UsingHS.GetBoolValue())
                {
                    _logger.LogMessage(ELogLevel.Debug, "HS-20 is not using. Method downloading is not performed.");
                    return;
                }

                if (_isInFullSequence)
                {
                    return;
                }

                // Reset comes before the remaining checks, so it takes effect even when they then
                // reject the download.
                _extControlSender.Reset();
                if (_statusData.SystemCheck.IsInRun())
                {
                  throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence,
                    CreateFormattedMsg(ErrorMessage.FailedToDownload));
                }

                if (_isInRun)
                {
                    _logger.LogMessage(ELogLevel.Warn, "Called DownloadSetting during Running Batch");
                    return;
                }

                if (_hs20Ctrl == null || !_hs20Ctrl.IsConnect())
                {
                  throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence,
                    CreateFormattedMsg(ErrorMessage.NotConnected));
                }

                _methodData.UpdateMethod(method);
                var settings = _methodData.CreateAPCPressureSettings();
                // Wraps the settings element in a document with an XML 1.0, utf-8, standalone
                // declaration before it is sent as text.
                var doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), new XElement(settings.GetXElement()));
                _logger.LogValue(ELogLevel.Info, "Sended XML was", doc.ToString());
                _extControlSender.Send(doc.ToString());
                // The list may be empty, in which case nothing is sent. Each entry is sent to the
                // controller separately.
                List<ConfigThresholdValueData> thresholdDatas = _methodData.CreateThresholdDataIfNeed();
                thresholdDatas.ForEach((ConfigThresholdValueData one) => { one.SendByHSCtrl(_hs20Ctrl); });
                var batchRreProcess = _methodData.CreateBatchPreProcess();
                _hs20Ctrl.DownloadMethod(batchRreProcess);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

    /// <summary>
    /// Marks the run as started, which makes PerformControl reject direct commands, and clears the
    /// injecting and aborting flags. A pending full-sequence abort is logged once as an
    /// abort-sequence message, cleared, and no settings are sent.
    /// </summary>
    public new void InitializeDeviceForRun(IUCInitializeDeviceFlags flags)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                var msg = new UCInitializeDeviceForRunArgMsg(flags, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();

                _runHasBeenStarted = true;
                _isInjecting = false;
                _aborting = false;

                if (_fullSequenceAborting)
                {
                    string reson = ErrorMessage.AbortRunAsAbortSequenceMsg;
                    string reasonInv = ErrorMessage.ResourceManager.GetString("AbortRunAsAbortSequenceMsg", CultureInfo.InvariantCulture);
                    LogMessage(ELogErrorCodes.eLogAndAbortSequence, reson, reasonInv);
                    _fullSequenceAborting = false;
                    return;
                }

                // Sends the APC settings of the line about to be injected, before PerformInjection
                // advances the index. For example, after two injections the index is 2, so the
                // third entry's method is sent. An index past the end or an unknown method ID
                // sends nothing.
                if (_isInFullSequence && _fullSequenceCalledPerformInjectionCount < _sequence.Count())
                {
                    int currentMethodID = _sequence[_fullSequenceCalledPerformInjectionCount];
                    if (_methods.ContainsKey(currentMethodID))
                    {
                        _extControlSender.Reset();
                        var settings = _methods[currentMethodID].CreateAPCPressureSettings();
                        var doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), new XElement(settings.GetXElement()));
                        _extControlSender.Send(doc.ToString());
                        _logger.LogMessage(ELogLevel.Info, doc.ToString());
                    }
                }
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// An unused unit always counts as initialized and an unconnected one never does. Otherwise
        /// any summary except Error, or a value equal to int.MinValue, counts as initialized.
        /// </summary>
        public new bool IsDeviceInitializedForRun()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                if (!Config.UsingHS.GetBoolValue())
                {
                    _logger.LogMessage(ELogLevel.Debug, "Returned initialized for run but HS-20 is not using.");
                    return true;
                }

                if (_hs20Ctrl == null || !_hs20Ctrl.IsConnect()) return false;

                SystemStatusID currentStatus = _statusData.HS20StatusSummary.GetEnumValue<SystemStatusID>();
                return currentStatus != SystemStatusID.Error && (int)currentStatus != int.MinValue;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        public new EDeviceReadyForInjection IsDeviceReadyForInjection()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                if (!Config.UsingHS.GetBoolValue())
                {
                    _logger.LogMessage(ELogLevel.Debug, "Returned ready for injection but HS-20 is not using.");
                    return EDeviceReadyForInjection.eDeviceReady;
                }

                // In full sequence mode the batch keeps running across lines, so a running batch
                // does not block the next injection.
                if (_isInFullSequence && _isInRun)
                {
                    _logger.LogMessage(ELogLevel.Debug, "_isInRun is true but return eDeviceReady (becauseof FullSequeceMode)");
                    return EDeviceReadyForInjection.eDeviceReady;
                }

                return (_hs20Ctrl != null && _hs20Ctrl.CanStartBatch()) ? EDeviceReadyForInjection.eDeviceReady : EDeviceReadyForInjection.eDeviceNotReady;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// With no batch running, it reports complete. Otherwise it reads the sampling log of the
        /// current injection and reports complete once that log shows the GC was triggered. A
        /// failed read, including a null log, is logged and reported as not complete.
        /// </summary>
        public new bool IsDeviceRunComplete()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                if (!_isInRun) return true;

                bool gcTriggered = false;
                var seq = 1;
                // PerformInjection has already advanced the count, so it equals the 1-based number
                // of the current injection; the first full-sequence injection reads log 1. A
                // single injection uses a one-line batch, so it always reads log 1.
                if (_isInFullSequence)
                {
                    seq = _fullSequenceCalledPerformInjectionCount;
                }
                else
                {
                    seq = 1;
                }
                HS20SamplingLog log;
                try
                {
                    log = null;
                    _hs20Ctrl.GetSamplingLog((ushort)seq, ref log);
                    gcTriggered = log.GCTriggerred;
                }
                catch (Exception e)
                {
                    _logger.LogException(ELogLevel.Error, "Failed _hs20Ctrl.GetSamplingLog()", e);
                }
                return gcTriggered;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Only logs.
        /// </summary>
        public new void RunHasBeenTriggered()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Outside full sequence mode the sender is reset before each run. In full sequence mode
        /// InitializeDeviceForRun sends the per-line settings.
        /// </summary>
        public new void SystemIsReadyForRun()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                if (!_isInFullSequence)
                {
                    _extControlSender.Reset();
                }
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Returns the status XML built from the poller-maintained status data and copies it to the
        /// settings log.
        /// </summary>
        public new void GetDeviceStatus(out string xmlStatus)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                xmlStatus = _statusData.GetXmlValue();
                GCStatusXMLMsg msg = new GCStatusXMLMsg(xmlStatus, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Searches the status, method, system check and logging data in that order. The first
        /// owner of the ID supplies the resources, and an unknown ID yields null. PerformControl
        /// and UpdateSilentSystemCheckResultResource reach resources through here.
        /// </summary>
        public new void GetResourceInterface(string identifier, out IUCResources resources)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                _logger.LogValue(ELogLevel.Info, "Requested resources ID", identifier);
                if (_statusData.GetIdentifiers().Contains(identifier))
                {
                    resources = _statusData.GetResources(identifier);
                }
                else if (_methodData.GetIdentifiers().Contains(identifier))
                {
                    resources = _methodData.GetResources(identifier);
                }
                else if (_systemCheckData.GetIdentifiers().Contains(identifier))
                {
                    resources = _systemCheckData.GetResources(identifier);
                }
                else if (_loggingInfo.GetIdentifiers().Contains(identifier))
                {
                    resources = _loggingInfo.GetResources(identifier);
                }
                else
                {
                    resources = null;
                }
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Runs the controller teardown only. Unlike TerminateDevice, it fires no state events.
        /// </summary>
        public new void Dispose()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                TerminateHSCtrl();
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Only logs.
        /// </summary>
        public new void DownloadPretreatSettings(string xmlPretreat)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Returns the first injector whose ID, built from the module ID, device name and injector
        /// type, is valid for this unit. Returns null when none is.
        /// </summary>
        private IUCInjectorType GetHS20injectorType(IUCInjectionInfo injectInfo)
        {
            foreach (IUCInjectorType inj in injectInfo.Injectors)
            {
                var id = new HSSInjectorID(HS20ConfigData.MODULE_ID, Config.GetDeviceName(), inj.InjectorTypeID);
                if (id.IsValid())
                {
                    return inj;
                }
            }

            return null;
        }
        /// <summary>
        /// True only if every injector ID is valid. An empty injector list also returns true and is
        /// rejected later by PerformInjection.
        /// </summary>
        private bool ValidateInjectionInfo(IUCInjectionInfo injectInfo)
        {
            foreach (IUCInjectorType inj in injectInfo.Injectors)
            {
                var id = new HSSInjectorID(HS20ConfigData.MODULE_ID, Config.GetDeviceName(), inj.InjectorTypeID);
                if (!id.IsValid())
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// After logging, it skips an unused unit and throws without a connection. Any invalid
        /// injector triggers NoOperation and returns. Threshold data is sent, the injector is
        /// resolved, and then a blank run, a full-sequence line or a single injection is handled.
        /// Finally the log factories get the method in use and the soft trigger is set for the
        /// injector's line.
        /// </summary>
        public new void PerformInjection(IUCInjectionInfo injectInfo)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var msg = new UCInjectionInfoMsg(injectInfo, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();
                if (!Config.UsingHS.GetBoolValue())
                {
                    _logger.LogMessage(ELogLevel.Debug, "Performed injection but HS-20 is not using.");
                    return;
                }

                if (_hs20Ctrl == null || !_hs20Ctrl.IsConnect())
                {
                    throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence,
                      CreateFormattedMsg(ErrorMessage.NotConnected));
                }

                // An injector that belongs elsewhere still gets a NoOperation trigger, and no
                // batch is started or downloaded.
                if (!ValidateInjectionInfo(injectInfo))
                {
                    var softTrigger = new HS10CtrlNET.SoftTrigger(_methodData.GetSystemID());
                    softTrigger.SetOn(EExtInjectOperation.NoOperation);
                    return;

                }

                // Equal to "not (full sequence and batch running)". Thresholds are sent for every
                // single injection, but only before the batch starts in full sequence mode, where
                // the method data first takes the current line's method.
                if ((_isInFullSequence && !_isInRun) || !_isInFullSequence)
                {
                    if (_isInFullSequence && _fullSequenceCalledPerformInjectionCount < _sequence.Count())
                    {
                        int currentMethodID = _sequence[_fullSequenceCalledPerformInjectionCount];
                        if (_methods.ContainsKey(currentMethodID))
                        {
                            _methodData.Update(_methods[currentMethodID].GetValue());
                        }
                    }

                    List<ConfigThresholdValueData> thresholdDatas = _methodData.CreateThresholdDataIfNeed();
                    thresholdDatas.ForEach((ConfigThresholdValueData one) => { one.SendByHSCtrl(_hs20Ctrl); });
                }

                if (injectInfo.Injectors.Count() <= 0)
                {
                    throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence,
                      CreateFormattedMsg(ErrorMessage.NoInjectorFound));
                }

                IUCInjectorType inj = GetHS20injectorType(injectInfo);
                if (inj == null)
                {
                    throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence,
                      CreateFormattedMsg(ErrorMessage.NoInjectorFound));
                }

                // A specified volume below VOLUME_EPSILON makes a blank run. It starts no batch,
                // does not advance the line index and triggers NoOperation.
                bool blankRun = inj.Injection.VolumeSpecified && inj.Injection.InjectionVolume < HS20SequenceData.VOLUME_EPSILON;
                _logger.LogMessage(ELogLevel.Debug, "BlankRun: " + blankRun);

                // The log factories get this method. In full sequence mode it is replaced by the
                // current line's method when that ID is known.
                HS20MethodData method = _methodData;
                if (!blankRun)
                {
                    if (_isInFullSequence)
                    {
                        if (!_isInRun)
                        {
                            // StartBatch is called once per full sequence, on the first line.
                            // Later lines reuse the running batch.
                            _hs20Ctrl.StartBatch(1);
                            _isInRun = true;
                            _logger.LogMessage(ELogLevel.Debug, "Called StartBatch (Full Sequence)");

                        }
                        else
                        {
                            _logger.LogMessage(ELogLevel.Debug, "Skipped to call StartBatch (Full Sequence)");
                        }
                        //for FullSequenceMode

                        if (_fullSequenceCalledPerformInjectionCount < _sequence.Count())
                        {
                            int currentMethodID = _sequence[_fullSequenceCalledPerformInjectionCount];
                            if (_methods.ContainsKey(currentMethodID))
                            {
                                method = _methods[currentMethodID];
                            }
                            // The index advances even when the method ID is unknown, so the lines
                            // stay aligned with the downloaded batch.
                            _fullSequenceCalledPerformInjectionCount++;
                        }
                    }
                    else
                    {
                        // A single injection downloads a one-line batch for the given vial and
                        // starts it. A vial text that is not a number throws from Convert.ToInt32.
                        int vialNumber = Convert.ToInt32(inj.Injection.InjectionVial);
                        var batchTable = _methodData.CreateBatchTable(vialNumber);
                        _hs20Ctrl.DownloadBatch(batchTable);
                        _hs20Ctrl.StartBatch(1);
                        _isInRun = true;
                        _logger.LogMessage(ELogLevel.Debug, "Called DownloadBatch and StartBatch (Not Full Sequence)");
                    }
                }

                _statusLogFactory.Update(method);
                _samplingLogMSGFactory.Update(method);

                // The trigger uses the system ID from the current method data. The injector's line
                // number selects the inject operation.
                var trigger = new HS10CtrlNET.SoftTrigger(_methodData.GetSystemID());
                var id = new HSSInjectorID(HS20ConfigData.MODULE_ID, Config.GetDeviceName(), inj.InjectorTypeID);
                int lineNo = id.GetLineNo();
                EExtInjectOperation op = GetInjectOperation(lineNo, blankRun);
                trigger.SetOn(op);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Line 1 maps to InjectLine1 and line 2 to InjectLine2. Blank runs and any line
        /// outside 1 to 2 map to NoOperation.
        /// </summary>
        private EExtInjectOperation GetInjectOperation(int lineNo, bool isBlankRun)
        {
            if (isBlankRun || lineNo <= 0 || 2 < lineNo) return EExtInjectOperation.NoOperation;
            if (lineNo == 2) return EExtInjectOperation.InjectLine2;
            return EExtInjectOperation.InjectLine1;
        }
        /// <summary>
        /// Only logs.
        /// </summary>
        public new void PerformPretreatInjection(IUCInjectionInfo injectInfo)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }
        /// <summary>
        /// Empties the method table and line order and zeroes the locked line count and the line
        /// index. EndFullSequenceMode and a bad vial in DownloadSequence call it.
        /// </summary>
        private void ResetSequence()
        {
            _methods.Clear();
            _sequence.Clear();
            _lockedLineNumber = 0;
            _fullSequenceCalledPerformInjectionCount = 0;
        }

        //for IUCControlFullSequence
        public new void AddMethodSettings(int idMethod, string xmlSettings,
          string methodName)
        {
            // Stores one method per ID for full sequence mode, built from the XML by the current
            // method data.
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var msgA = new UCAddMethodSettingsArgMsg(idMethod, methodName, HS20Logger.SETTINGS_FILE);
                msgA.WriteLog();
                var msgX = new UCXMLArgMsg(UCXMLArgMsg.XMLType.Method, xmlSettings, HS20Logger.SETTINGS_FILE);
                msgX.WriteLog();

                // Removing first makes a repeated ID replace the earlier method instead of
                // throwing from Dictionary.Add.
                if (_methods.ContainsKey(idMethod))
                {
                    _methods.Remove(idMethod);
                }

                _methods.Add(idMethod, _methodData.CreateMethodChangedConfigReserved(xmlSettings));
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Only logs.
        /// </summary>
        public new void AddPretreatSettings(int idPretreat, string xmlSettings,
          string pretreatName)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        public new eBeginSequenceUpdateResult BeginSequenceUpdate(int nStartLineNumber)
        {
            // Always reports success.
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                return eBeginSequenceUpdateResult.eSuccess;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Requires a connection. An empty sequence returns without changing anything. The sequence
        /// is rejected if any inject location is unacceptable, or if it fails validation when all
        /// locations belong to this unit. It then builds the line order and batch table, downloads
        /// the batch, loads a stored method into the method data, sends its thresholds and locks
        /// the entry count.
        /// </summary>
        public new void DownloadSequence(IUCSequence sequence)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var msg = new UCDownloadSequenceArg(sequence, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();

                if (_hs20Ctrl == null || !_hs20Ctrl.IsConnect())
                {
                    throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence,
                      CreateFormattedMsg(ErrorMessage.NotConnected));
                }

                if (sequence.SequenceEntries.Count() <= 0)
                {
                    _logger.LogMessage(ELogLevel.Debug, "No sequence entry.");
                    return;
                }

                var seq = new HS20SequenceData(sequence, _methodData, _logger);
                foreach (KeyValuePair<int, HS20MethodData> pair in _methods)
                {
                    seq.AddMethod(pair.Key, pair.Value.GetXmlValue());
                }
                if (!seq.IsAllInjectLocationAcceptable())
                {
                    _logger.LogMessage(ELogLevel.Debug, "Not acceptable sequence.");
                    throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence,
                      CreateFormattedMsg(ErrorMessage.NotSupportedSequence));
                }

                if (seq.IsAllInjectLocationForThis())
                {
                    SequenceValidationResult result = seq.Validate();
                    if (result.GetResult() != ESequenceValidationResult.Success)
                    {
                        IUCSequenceErrors errorMessages = result.GetErrorMessages();
                        // Uses the first validation error's reason when there is one, otherwise
                        // the overlap-injection text.
                        string reason = errorMessages != null && 0 < errorMessages.Errors.Count() ? errorMessages.Errors[0].Reason : ErrorMessage.CannotStartOverlapInjection;
                        throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence,
                          CreateFormattedMsg(reason));
                    }
                }

                _sequence.Clear();
                HS20BatchTable batchTable = _methodData.ConfigData.BatchConfig.CreateEmptyBatchTable();
                foreach (IUCSequenceEntry entry in sequence.SequenceEntries)
                {
                    // Entries with an unknown method ID are logged and left out of both the line
                    // order and the batch table.
                    if (!_methods.ContainsKey(entry.MethodId))
                    {
                        _logger.LogMessage(ELogLevel.Error, "No corresponding method found : [MethodId]" + entry.MethodId);
                        continue;
                    }
                    _sequence.Add(entry.MethodId);
                    HS20MethodData method = _methods[entry.MethodId];
                    HS20BatchPreprocess preprocess = method.CreateBatchPreProcess();
                    try
                    {
                        // The first injector's vial must parse as ushort. "12" gives 12, while
                        // "A1" or "70000" throw; the sequence is then reset and an
                        // unsupported-position error is raised.
                        preprocess.VialNumber = ushort.Parse(entry.InjectionInfo.Injectors[0].Injection.InjectionVial);
                    }
                    catch (Exception e)
                    {
                        ResetSequence();
                        // Shows an empty position when the injector, its injection or its vial is
                        // null.
                        string inValid = (entry.InjectionInfo.Injectors[0] == null || entry.InjectionInfo.Injectors[0].Injection == null || entry.InjectionInfo.Injectors[0].Injection.InjectionVial == null) ? string.Empty : entry.InjectionInfo.Injectors[0].Injection.InjectionVial;
                        string reason = string.Format(ErrorMessage.UnsupportedPosition_FMT, inValid);
                        throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence,
                          CreateFormattedMsg(reason), e);
                    }
                    // Repetitions 3 adds three identical preprocesses. Zero or a negative value
                    // adds none, although the method ID was already added to the line order.
                    for (int i = 0; i < entry.Repetitions; i++)
                    {
                        batchTable.AddPreProcess(preprocess);
                    }
                }

                _hs20Ctrl.DownloadBatch(batchTable);
                // Takes the method that dictionary enumeration yields first. An empty table makes
                // First throw InvalidOperationException.
                _methodData.Update(_methods.First().Value.GetValue());

                List<ConfigThresholdValueData> thresholdDatas = _methodData.CreateThresholdDataIfNeed();
                thresholdDatas.ForEach((ConfigThresholdValueData one) => { one.SendByHSCtrl(_hs20Ctrl); });
                // Counts every entry, including those skipped above.
                _lockedLineNumber = sequence.SequenceEntries.Count();
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Compares the injected line count with the locked count. For example, with 5 locked lines
        /// and 3 injected: NormalCompletion and SequenceAborted stop the batch immediately, and
        /// SequenceStopped stops it after the current run. With 5 injected, no reason stops it.
        /// </summary>
        private void StopBatchIfNeed(ESequenceModeEndReason reason)
        {
            if (_fullSequenceCalledPerformInjectionCount < _lockedLineNumber && reason == ESequenceModeEndReason.NormalCompletion)
            {
                _hs20Ctrl.StopBatch(BatchStopOptions.Immediately);
                _logger.LogMessage(ELogLevel.Debug, "Reason was [NormalCompletion] but the sequence was aborted.");
            }

            if (reason == ESequenceModeEndReason.SequenceAborted)
            {
                if (_lockedLineNumber <= _fullSequenceCalledPerformInjectionCount)
                {
                    _logger.LogMessage(ELogLevel.Debug, "Sequence abort was requested but no need to stop.");

                    return;
                }
                _hs20Ctrl.StopBatch(BatchStopOptions.Immediately);
                _logger.LogMessage(ELogLevel.Debug, "Sequence was aborted.");
            }
            else if (reason == ESequenceModeEndReason.SequenceStopped)
            {
                if (_lockedLineNumber <= _fullSequenceCalledPerformInjectionCount)
                {
                    _logger.LogMessage(ELogLevel.Debug, "Sequence stop was requested but no need to stop.");

                    return;
                }
                _hs20Ctrl.StopBatch(BatchStopOptions.AfterCurrentRun);
                _logger.LogMessage(ELogLevel.Debug, "Sequence was stopped.");
            }
        }

        public new void EndFullSequenceMode(ESequenceModeEndReason reason)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var msg = new UCEndFullSequenceModeArgMsg(reason, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();

                // A controller torn down after a lost link has no batch left to stop.
                if (_hs20Ctrl != null) StopBatchIfNeed(reason);
                // The flags are cleared after StopBatchIfNeed has read the counts, and
                // ResetSequence then zeroes them for the next sequence.
                _isInFullSequence = false;
                _fullSequenceAborting = false;
                _extControlSender.Reset();
                ResetSequence();
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }
        public new void EndSequenceUpdate()
        {
            // Only logs.
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }
        public new int RequestLockedLineNumber()
        {
            // Entry count from the last DownloadSequence, or 0 after ResetSequence.
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                return _lockedLineNumber;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }
        public new void StartFullSequenceMode()
        {
            // Enters full sequence mode and drops any pending sequence abort. Stored methods are
            // kept, so AddMethodSettings may run before or after this.
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                _extControlSender.Reset();
                _isInFullSequence = true;
                _fullSequenceAborting = false;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        //SequenceLockEventHandler
        private SequenceLockEventHandler _sequenceLockHandler;
        /// <summary>
        /// Custom accessors keep subscribers in the private delegate, so FireSequenceLockEvent can
        /// invoke them.
        /// </summary>
        public new event SequenceLockEventHandler sequenceLock
        {
            add { _sequenceLockHandler += value; }
            remove { _sequenceLockHandler -= value; }
        }

        /// <summary>
        /// Passes the line number to every subscriber. With none attached, it only logs a warning.
        /// </summary>
        public new void FireSequenceLockEvent(int lockLineNumber)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                if (_sequenceLockHandler != null)
                {
                    _sequenceLockHandler(lockLineNumber);
                    return;
                }
                _logger.LogMessage(ELogLevel.Warn, "SequenceLockEventHandler was not set.");
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Walks the provider's commands and handles only the first one that accepts the XML. Once
        /// a run has started, the command is logged as rejected and not executed. Otherwise it logs
        /// the command, fills it from resources if needed, runs pre-actions, and then executes
        /// through the resource-response, call-function or plain path. When no command accepts the
        /// XML, it returns null.
        /// </summary>
        private ICommandResult PerformControl(string controlXML)
        {
            foreach (ICommand cmd in _commandProvider.GetCommandCollection())
            {
                if (!cmd.TryCreateChanged(controlXML, out ICommand specific))
                {
                    continue;
                }
                //Run has been triggered
                if (_runHasBeenStarted)
                {
                    _logger.LogMessage(ELogLevel.Debug, ErrorMessage.RunHasBeenTriggered);
                    var provider = new InvariantCultureStringGetter(ErrorMessage.ResourceManager);
                    specific.GetRejectMessage(ErrorMessage.CMDRejectReason_InRun,
                      provider.Get(() => ErrorMessage.CMDRejectReason_InRun),
                      out string invMsg, out string invMsgForLogging);
                    LogMessage(ELogErrorCodes.eLogInformationMessage, invMsg, invMsgForLogging);
                    return new DefaultCommandResult(specific.GetID(), null, true);
                }

                specific.GetMessage(out string msg, out string msgForLogging);
                LogMessage(ELogErrorCodes.eLogInformationMessage, msg, msgForLogging);
                // A command that reads a resource is rebuilt from the current resource values. If
                // the resource is not found, the command is used unchanged.
                if (specific is ICommandUseResourceArg useResrcs)
                {
                    GetResourceInterface(useResrcs.GetResourceIdentifer(), out IUCResources returnResrcs);
                    if (returnResrcs != null)
                    {
                        specific = useResrcs.CreateChangedByResources(returnResrcs);
                        _logger.LogValue(ELogLevel.Info, specific.GetID(), specific.CreateXML());
                    }
                }
                // The system check flags change before the command executes, so the poller already
                // sees the new state when the unit starts the check.
                ActionBeforePerfomingCommand(specific);

                // This path runs only when the resource exists. Otherwise control falls through to
                // the call-function and plain paths.
                if (specific is ICommandUseResourceResponse rspUseResrcs)
                {
                    GetResourceInterface(rspUseResrcs.GetResourceIdentifer(), out IUCResources resource);
                    if (resource != null)
                    {
                        ICommandResult returnResult = rspUseResrcs.Execute();
                        rspUseResrcs.UpdateResources(resource, returnResult.GetResponse());
                        return returnResult;
                    }
                }

                if (specific is ICommandCallControlIF callCommand)
                {
                    return PerformCallCommand(callCommand);
                }

                ICommandResult result = specific.Execute();
                if (!result.IsOK())
                {
                    LogMessage(ELogErrorCodes.eLogWarningMessage, result.GetErrorMessage(false), result.GetErrorMessage(true));
                }
                return result;
            }
            return null;
        }
        /// <summary>
        /// A silent perform command clears the ready flag and marks the silent check as running. A
        /// stop command restores the ready flag. Other commands change nothing.
        /// </summary>
        private void ActionBeforePerfomingCommand(ICommand command)
        {
            if (command.GetID() == SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID)
            {
                _isSystemCheckReady = false;
                _isSilentSystemCheckRunning = true;
                return;
            }

            if (command.GetID() == SystemCheckStopCommand.ID_SYSTEMCHK_STOP)
            {
                _isSystemCheckReady = true;
            }
        }

        /// <summary>
        /// Maps call-function commands onto this class's own operations. Initialize logs connect
        /// information or an abort-sequence error and returns both message texts. Terminate always
        /// reports success. A counter reset is refused while a check runs and otherwise restores
        /// the ready flag. Any other function gives null.
        /// </summary>
        private ICommandResult PerformCallCommand(ICommandCallControlIF callCommand)
        {
            EControlIFFunction func = callCommand.GetFunctionName();
            switch (func)
            {
                case EControlIFFunction.InitializeDevice:
                    bool isConnected = PerformInitializeDevice();
                    string errMsg = (isConnected) ? string.Empty : ErrorMessage.DirectControl_CallInitilazieDevice_Error;
                    string errMsgInv = (isConnected) ? string.Empty : ErrorMessage.ResourceManager.GetString("DirectControl_CallInitilazieDevice_Error", CultureInfo.InvariantCulture);
                    if (isConnected)
                    {
                        LogMessage(ELogErrorCodes.eLogInformationMessage, ErrorMessage.Information_Connect, ErrorMessage.ResourceManager.GetString("Information_Connect", CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        LogMessage(ELogErrorCodes.eLogAndAbortSequence, errMsg, errMsgInv);
                    }
                    return callCommand.CreateResult(isConnected, errMsg, errMsgInv);
                case EControlIFFunction.TerminateDevice:
                    TerminateDevice();
                    LogMessage(ELogErrorCodes.eLogInformationMessage, ErrorMessage.Information_Disconnect, ErrorMessage.ResourceManager.GetString("Information_Disconnect", CultureInfo.InvariantCulture));
                    return callCommand.CreateResult(true, string.Empty, string.Empty);
                case EControlIFFunction.ResetSystemCheckCounter:
                    if (_statusData.SystemCheck.IsInRun())
                    {
                        return callCommand.CreateResult(false, string.Empty, string.Empty);
                    }
                    _isSystemCheckReady = true;
                    return callCommand.CreateResult(true, string.Empty, string.Empty);
                default:
                    return null;
            }
        }


        //For ControlApp
        public new void DoDirectControl(string xmlDirectInfo)
        {
            // The command result is not used here.
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var msg = new UCXMLArgMsg(UCXMLArgMsg.XMLType.DirectControl, xmlDirectInfo, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();
                PerformControl(xmlDirectInfo);
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// A null result or response, including when no command accepts the XML, gives an empty
        /// response string.
        /// </summary>
        public new void DoRequestResponse(string xmlRequest, out string xmlResponse)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                var msg = new UCXMLArgMsg(UCXMLArgMsg.XMLType.Request, xmlRequest, HS20Logger.SETTINGS_FILE);
                msg.WriteLog();
                ICommandResult result = PerformControl(xmlRequest);
                ICommandResponse response = result?.GetResponse();
                xmlResponse = (response != null) ? response.ToXML() : string.Empty;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }

        /// <summary>
        /// Fills the three-argument log format. With LogSystemName set, the arguments are system
        /// name, device name and message; otherwise they are device name, unit ID and message.
        /// </summary>
        private new string CreateFormattedMsg(string msg)
        {
            string name = Config.GetDeviceName();
            if (_loggingInfo.LogSystemName.GetBoolValue())
            {
                return string.Format(ErrorMessage.DirectControlLog_Format, _loggingInfo.GetSystemName(), name, msg);
            }
            string unitID = Config.UnitID.GetStringValue();
            return string.Format(ErrorMessage.DirectControlLog_Format, name, unitID, msg);
        }

        /// <summary>
        /// Same shape as CreateFormattedMsg but with the invariant device name. The format string
        /// itself comes from ErrorMessage.DirectControlLog_Format in the current culture.
        /// </summary>
        private string CreateFormattedMsgInvariant(string msgInvariant)
        {
            string name = Config.GetDeviceNameInvariant();
            if (_loggingInfo.LogSystemName.GetBoolValue())
            {
                return string.Format(ErrorMessage.DirectControlLog_Format, _loggingInfo.GetSystemName(), name, msgInvariant);
            }

            string unitID = Config.UnitID.GetStringValue();
            return string.Format(ErrorMessage.DirectControlLog_Format, name, unitID, msgInvariant);
        }

        /// <summary>
        /// A null or empty localized message logs nothing, whatever the invariant text holds. Both
        /// texts are formatted with the device prefix before FireLogError.
        /// </summary>
        public new void LogMessage(ELogErrorCodes errorCode, string commandMessage,
            string commandMessageInvariant)
        {
            if (string.IsNullOrEmpty(commandMessage)) return;
            string message = CreateFormattedMsg(commandMessage);
            string messageInvariant = CreateFormattedMsgInvariant(commandMessageInvariant);
            FireLogError(errorCode, message, messageInvariant);
        }

        //For ControlApp (Compatibility)
        public bool AreCompatibleConfig(string oldConfigXML, string newConfigXML) =>
          new GeneralXMLCompatibilityChecker().AreCompatible(_methodData.ConfigData, oldConfigXML, newConfigXML);

        /// <summary>
        /// The config check compares against the method data's config, and the method check against
        /// the method data itself.
        /// </summary>
        public bool AreCompatibleMethod(string oldMethodXML, string newMethodXML) =>
          new GeneralXMLCompatibilityChecker().AreCompatible(_methodData, oldMethodXML, newMethodXML);
        /// <summary>
        /// Returns the flag that AbortRun sets and the poller or InitializeDeviceForRun clears.
        /// Only the not-aborting case is logged.
        /// </summary>
        public bool IsAborting()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                if (!_aborting)
                {
                    _logger.LogMessage(ELogLevel.Info, "Not aborting.");
                }
                return _aborting;
            }
            finally { _logger.LogFunctionExit(ELogLevel.Debug); }
        }


        /// <summary>
        /// Reflects the last UpdateDeviceInfo. It is empty when the unit was unused or unconnected.
        /// </summary>
        public RunInstInfo CreateRunInstInfo() => _runInstInfo.ToRuninstInfo();
        /// <summary>
        /// A new provider is created on each call.
        /// </summary>
        public IRunInstInfoDisplayProvider GetRunInfoResourceProvider() => new HS20RunInstInfoDisplayProvider();

        //for status view with full sequence control.(IGCControlFullSequence, IGCControlWait)
        public bool IsReadyToStartFullSequence() => !_runHasBeenStarted && !_isInRun && !_aborting;
        /// <summary>
        /// True for idle-like summaries: HeaterOff, Ready, NotReady and WaitTempReady, or a value
        /// equal to int.MinValue. Any other state, for example Injecting, returns false.
        /// </summary>
        public bool IsReadyToDisconnect()
        {
            var current = _statusData.HS20StatusSummary.GetEnumValue<SystemStatusID>();
            return
              current == SystemStatusID.HeaterOff ||
              current == SystemStatusID.Ready ||
              current == SystemStatusID.NotReady ||
              current == SystemStatusID.WaitTempReady ||
              (int)current == int.MinValue;
        }
        /// <summary>
        /// 43200 seconds, which is 12 hours.
        /// </summary>
        public int WaitStartTimeoutSec => 43200;
    }
}
