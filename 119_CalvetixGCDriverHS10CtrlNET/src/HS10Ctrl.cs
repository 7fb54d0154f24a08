/*
 * Wraps an instrument controller interface, obtained from HS10CtrlProxy, behind the IHS10Ctrl API.
 * Most public methods forward one call, turn integer flags into bools or enums, and then either
 * swallow, log or rethrow failures. The constructor registers a COM event sink whose callbacks
 * become .NET events, and starts a thread that runs a SystemStatusWatcher whose changes are
 * re-raised with this object as sender. A SamplingLogWatcher thread starts when a batch starts and
 * is stopped and joined when the batch finishes. Dispose stops and joins both worker threads, then
 * unadvises the sink and disconnects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    public class HS10Ctrl : IHS10Ctrl, IDisposable
    {
        /// <summary>
        /// Falls back to a new HS10CtrlNETLogger on every access while _logger is null, so logging
        /// works without a configured logger.
        /// </summary>
        private ILogger Logger
        {
            get { return _logger ?? new HS10CtrlNETLogger(); }
        }

        /// <summary>
        /// Transparent proxy through which every instrument call in this class is made; Dispose
        /// sets it to null.
        /// </summary>
        private IHS10CtrlWrap _iHS10Ctrl;
        private HS10CtrlEventSink _eventSink;
        private HS10CtrlProxy _proxy;
        /// <summary>
        /// uint.MaxValue marks that no advise cookie is held. Dispose only calls UnadviseEventSink
        /// when the value differs from it.
        /// </summary>
        private uint _cookie = uint.MaxValue;
        /// <summary>
        /// Measures the time since the last StopBatch request that was actually forwarded, so
        /// repeated requests can be dropped.
        /// </summary>
        private Stopwatch _stopWatch = new Stopwatch();

        /// <summary>
        /// Private copy of the last batch table downloaded successfully, made by
        /// SaveDownloadedBatchTable so later changes to the caller's object do not affect it.
        /// </summary>
        private HS10BatchTable _downloadedBatchTable;

        private SystemStatusWatcher _systemStatusWatcher;
        private Thread _systemStatusWatchThread;

        private SamplingLogWatcher _samplingLogWatcher;
        private Thread _samplingLogWatchThread;

        private ILogger _logger;

        public HS10Ctrl()
        {
            // An apartment other than MTA is only logged at Debug level; construction continues
            // either way.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.MTA)
            {
                Logger.LogMessage(ELogLevel.Debug, "HS10Ctrl created in Not MTA");
            }

            _proxy = new HS10CtrlProxy();
            // The proxy is cast to IHS10CtrlWrap, and that interface carries all later calls,
            // including the sink registration below.
            _iHS10Ctrl = _proxy.GetTransparentProxy() as IHS10CtrlWrap;
            
            // The sink is created and its handler attached before advising, so no callback
            // arriving right after AdviseEventSink is lost.
            _eventSink = new HS10CtrlEventSink();
            _eventSink.OnHS10CtrlEvent += EventSink_OnHS10CtrlEvent;

            // GetIUnknownForObject adds a COM reference. The finally block releases it whether
            // advising succeeds or throws, so the count stays balanced.
            var pUnknown = Marshal.GetIUnknownForObject(_eventSink);

            try
            {
                _iHS10Ctrl.AdviseEventSink(pUnknown, out _cookie);
            }
            catch (Exception e)
            {
                // A failed advise is only logged; the object is still built, but no instrument
                // events will arrive and _cookie keeps its sentinel.
                Logger.LogException(ELogLevel.Error, "Failed AdviseEventSink", e);
            }
            finally
            {
                Marshal.Release(pUnknown);
            }

            // The status watcher polls through the same _iHS10Ctrl and logs with this class's
            // logger. Its thread keeps running until Dispose calls Stop and Join.
            _systemStatusWatcher = new SystemStatusWatcher(_iHS10Ctrl, Logger);
            _systemStatusWatcher.SystemStatusChanged += SystemStatusWatcher_SystemStatusChanged;
            _systemStatusWatchThread = new Thread(_systemStatusWatcher.DoWork);
            if (_systemStatusWatchThread != null)
            {
                _systemStatusWatchThread.Start();
            }
        }

        /// <summary>
        /// Re-raises a watcher change with this object as sender and a fresh args object copying
        /// status, batch-running flag and oven holder status.
        /// </summary>
        private void SystemStatusWatcher_SystemStatusChanged(object sender, SystemStatusChangedEventArgs e)
        {
            if (SystemStatusChanged != null)
            {
                SystemStatusChanged(this,
                    new SystemStatusChangedEventArgs(e.SystemStatus, e.IsBatchRunning,
                        e.OvenHolderStatus));
            }
        }

        /// <summary>
        /// Translates the integer Kind of a sink callback into EKind and handles each case; kinds
        /// not listed fall through to default and are ignored.
        /// </summary>
        private void EventSink_OnHS10CtrlEvent(object sender, HS10CtrlOnEventArgs e)
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.MTA)
            {
                Logger.LogMessage(ELogLevel.Debug, "EventSink_OnHS10CtrlEvent called in Not MTA");
            }

            switch ((EKind)e.Kind)
            {
                case EKind.BatchStarted:
                    // The sampling-log watcher thread is started before BatchStarted is raised, so
                    // handlers run while log watching is already active.
                    CreateSamplingLogWatcher();
                    if (BatchStarted != null)
                    {
                        BatchStarted(this, new EventArgs());
                    }
                    break;

                case EKind.BatchFinished:
                    // The watcher is stopped and its thread joined before BatchFinished is raised,
                    // so this callback blocks until the worker has ended.
                    ReleaseSamplingLogWatcher();
                    if (BatchFinished != null)
                    {
                        BatchFinished(this, new EventArgs());
                    }
                    break;

                case EKind.Disconnect:
                    if (Disconnected != null)
                    {
                        Disconnected(this, new EventArgs());
                    }
                    break;

                case EKind.SamplingLogCreated:
                    // The watcher exists only between BatchStarted and BatchFinished. SubInfo is
                    // truncated to ushort for it but passed whole to SamplingLogCreated.
                    if (_samplingLogWatcher != null)
                    {
                        _samplingLogWatcher.AppendWatch((ushort)e.SubInfo);
                    }
                    if (SamplingLogCreated != null)
                    {
                        SamplingLogCreated(this, new SamplingLogCreatedEventArgs(e.SubInfo));
                    }
                    break;

                case EKind.ErrorOccurred:
                    // Error details are only fetched from the instrument when someone subscribes
                    // to ErrorOccurred.
                    if (ErrorOccurred != null)
                    {
                        List<HS10ErrorInfo> errorInfoList = new List<HS10ErrorInfo>();

                        int cntError = 0;
                        object errorInfo = null;
                        // GetError returns an error count and a byte blob. CreateFromBytes parses
                        // that many entries from the blob into the list that is raised.
                        _iHS10Ctrl.GetError(out cntError, out errorInfo);

                        errorInfoList.Add(new HS10ErrorInfo());
                        errorInfoList = HS10ErrorInfo.CreateFromBytes(cntError, (byte[])errorInfo);
                        ErrorOccurred(this, new RaiseErrorEventArgs(errorInfoList));
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Queries the instrument's error state, then raises ErrorOccurred with a list holding one
        /// default HS10ErrorInfo. ErrorOccurred is invoked without a null check, so it needs a
        /// subscriber.
        /// </summary>
        private void GetErrorAndFireErrorEvent()
        {
            List<HS10ErrorInfo> errorInfoList = new List<HS10ErrorInfo>();

            int cntError = 0;
            object errorInfo = null;
            _iHS10Ctrl.GetError(out cntError, out errorInfo);

            errorInfoList.Add(new HS10ErrorInfo());
            ErrorOccurred(this, new RaiseErrorEventArgs(errorInfoList));
        }

        public void Dispose()
        {
            // Stop is called before Join so the status worker has been told to end before this
            // thread waits on it.
            if (_systemStatusWatcher != null)
            {
                _systemStatusWatcher.Stop();
            }
            if (_systemStatusWatchThread != null)
            {
                _systemStatusWatchThread.Join();
            }

            // Stops and joins any sampling-log thread still running, for example when disposing
            // during a batch.
            ReleaseSamplingLogWatcher();

            if (_iHS10Ctrl != null)
            {
                // Only a cookie actually returned by AdviseEventSink is unadvised; the sentinel
                // means advising never succeeded.
                if (uint.MaxValue != _cookie)
                {
                    _iHS10Ctrl.UnadviseEventSink(_cookie);
                }
                _iHS10Ctrl.Disconnect();
            }
            // Nulling the interface makes a second Dispose skip the unadvise and disconnect calls.
            _iHS10Ctrl = null;
        }

        /// <summary>
        /// Any failure is swallowed and leaves propValue null, so callers cannot tell a failed read
        /// from a null property.
        /// </summary>
        public void GetInstProperty(InstPropertyID propID, out object propValue)
        {
            propValue = null;
            try
            {
                _iHS10Ctrl.GetInstProperty((uint)propID, out propValue);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlike the getter, failures are logged and rethrown to the caller.
        /// </summary>
        public void SetInstProperty(InstPropertyID propID, object propValue)
        {
            try
            {
                _iHS10Ctrl.SetInstProperty((uint)propID, propValue);
            }
            catch (Exception e)
            {
                var message = string.Format("SetInstProperty failed (propID {0} / value {1})",
                    propID.ToString(), propValue.ToString());
                Logger.LogException(ELogLevel.Error, message, e);
                var comException = e as COMException;
                if (comException != null)
                {
                    // When the COM error code equals the HRESULT checked here, a warning naming
                    // that rejection is logged as well, before the rethrow.
                    if (comException.ErrorCode == unchecked((int)0x90128807))
                    {
                        Logger.LogMessage(ELogLevel.Warn, "COMException:0x9012807 ( R_REJECTED )");
                    }
                }
                throw e;
            }
        }

        /// <summary>
        /// Always returns a non-null list. If the call fails or returns something that is not an
        /// object array, the list stays empty and only the count, zero, is logged.
        /// </summary>
        public void GetDeviceList(out List<string> listSerialNo)
        {
            listSerialNo = new List<string>();
            object serialNos = null;
            try
            {
                _iHS10Ctrl.GetDeviceList(out serialNos);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed GetDeviceList", e);
            }
            var list = serialNos as object[];
            if (list != null && 0 < list.Length)
            {
                // Each element of the object array is cast to string as it is enumerated.
                foreach (string serial in list)
                {
                    listSerialNo.Add(serial);
                }
            }
            Logger.LogMessage(ELogLevel.Info, string.Format("GetDeviceList : {0}", listSerialNo.Count));
        }

        /// <summary>
        /// Sets demo mode from the config before connecting. Returns true only when Connect
        /// returned without throwing.
        /// </summary>
        public bool Connect(string serialNo, HS10DemoConfigData demoConfig)
        {
            if (_iHS10Ctrl != null)
            {
                _iHS10Ctrl.SetDemoMode((demoConfig.IsDemoMode) ? 1 : 0);
            }
            bool result = false;
            int demoMode = 0;
            // A non-zero result means a connection already exists. This is only logged as a
            // warning, and Connect is still called.
            _iHS10Ctrl.IsConnect(out demoMode);
            if (demoMode != 0)
            {
                Logger.LogMessage(ELogLevel.Warn, "Connect() called, but Already Connected");
            }
            try
            {
                _iHS10Ctrl.Connect(serialNo);
                result = true;
            }
            catch (Exception e)
            {
                result = false;
                Logger.LogException(ELogLevel.Error, "Failed Connect", e);
            }
            return result;
        }

        public void Disconnect()
        {
            try
            {
                _iHS10Ctrl.Disconnect();
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed Disconnect", e);
            }
        }

        /// <summary>
        /// Any non-zero value from IsConnect counts as connected. On an exception the value stays
        /// 0, so the method returns false.
        /// </summary>
        public bool IsConnect()
        {
            bool connecting = false;
            int demoMode = 0;
            try
            {
                _iHS10Ctrl.IsConnect(out demoMode);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed IsConnect", e);
                connecting = false;
            }
            if (demoMode == 0)
            {
                connecting = false;
            }
            else
            {
                connecting = true;
            }
            return connecting;
        }

        /// <summary>
        /// No exception handling here; COM failures reach the caller.
        /// </summary>
        public void ClearError()
        {
            _iHS10Ctrl.ClearError();
        }

        /// <summary>
        /// Makes a deep copy by serializing the table with BinaryFormatter into memory and
        /// deserializing it back into _downloadedBatchTable.
        /// </summary>
        private void SaveDownloadedBatchTable(HS10BatchTable batchTable)
        {
            byte[] serializedBatchTable = null;

            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(ms, batchTable);
                    // GetBuffer returns the stream's internal buffer, which can be longer than the
                    // data written. Deserialize reads only the serialized object from its start.
                    serializedBatchTable = ms.GetBuffer();
                }
                catch (Exception ex)
                {
                    Logger.LogException(ELogLevel.Error,
                        "Failed SaveDownloadedBatchTable (serialize)", ex);
                }
            }
            using (MemoryStream ms = new MemoryStream(serializedBatchTable))
            {
                try
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // The binder decides which types the deserializer resolves while it rebuilds
                    // the HS10BatchTable.
                    bf.Binder = new HS10BatchTableDeserializationBinder();
                    _downloadedBatchTable = (HS10BatchTable)bf.Deserialize(ms);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ELogLevel.Error,
                        "Failed SaveDownloadedBatchTable (deserialize)", ex);
                }
            }
        }

        /// <summary>
        /// Sends the table's byte form to the instrument. The local copy is saved only after
        /// DownloadBatch returns; any exception is logged and yields false.
        /// </summary>
        public bool DownloadBatch(HS10BatchTable batchTable)
        {
            bool bDownLoad = false;
            try
            {
                byte[] convertBatch = batchTable.GetBytes();

                VariantWrapper varBatchTable = new VariantWrapper(convertBatch);
                _iHS10Ctrl.DownloadBatch(varBatchTable.WrappedObject);
                bDownLoad = true;
                SaveDownloadedBatchTable(batchTable);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed DownloadBatch", e);
                bDownLoad = false;
            }
            return bDownLoad;
        }

        /// <summary>
        /// Failures are swallowed; callers can check IsBatchRunning to see whether the batch
        /// started.
        /// </summary>
        public void StartBatch(ushort startLineNo)
        {
            try
            {
                _iHS10Ctrl.StartBatch(startLineNo);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Drops a request arriving less than 500 ms after the last forwarded one. Example: a first
        /// call sends StopBatch and starts the watch; a second call 200 ms later sees 200 &lt; 500,
        /// resumes the watch and returns. A third call at 700 ms resets the watch and sends again.
        /// </summary>
        public void StopBatch(BatchStopOptions option)
        {
            try
            {
                if (_stopWatch.IsRunning)
                {
                    _stopWatch.Stop();
                    if (_stopWatch.ElapsedMilliseconds < 500)
                    {
                        Logger.LogMessage(ELogLevel.Trace, "Duplicated stop request found.");
                        // Start after Stop resumes rather than restarts, so the 500 ms window is
                        // counted from the last forwarded request, not from the dropped one.
                        _stopWatch.Start();
                        return;
                    }
                }
                _stopWatch.Reset();
                _iHS10Ctrl.StopBatch((uint)option);
                _stopWatch.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends the preprocess settings as bytes for the given method ID; failures are swallowed.
        /// </summary>
        public void DownloadMethod(ushort methodID, HS10BatchPreprocess preprocess)
        {
            try
            {
                byte[] convertBatch = preprocess.GetBytes();
                VariantWrapper varBatchTable = new VariantWrapper(convertBatch);
                _iHS10Ctrl.DownloadMethod(methodID, varBatchTable.WrappedObject);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only a value of exactly 1 means true; 0, any other value or an exception gives false.
        /// For example, 2 returns false.
        /// </summary>
        public bool CanStartBatch()
        {
            bool canStart = false;
            int sendStart = 0;
            try
            {
                _iHS10Ctrl.CanStartBatch(out sendStart);
            }
            catch (Exception)
            {
                sendStart = 0;
                canStart = false;
            }
            if (sendStart == 1)
            {
                canStart = true;
            }
            return canStart;
        }

        /// <summary>
        /// Same rule as CanStartBatch: true only when the instrument reports exactly 1.
        /// </summary>
        public bool IsBatchRunning()
        {
            bool batchRunning = false;
            int batchRun = 0;
            try
            {
                _iHS10Ctrl.IsBatchRunning(out batchRun);
            }
            catch (Exception)
            {
                batchRun = 0;
                batchRunning = false;
            }
            if (batchRun == 1)
            {
                batchRunning = true;
            }
            return batchRunning;
        }

        /// <summary>
        /// True only for a reported 1; exceptions and other values give false.
        /// </summary>
        public bool IsBatchStopping()
        {
            bool batchStopping = false;
            int batchStop = 0;
            try
            {
                _iHS10Ctrl.IsBatchStopping(out batchStop);
            }
            catch (Exception)
            {
                batchStop = 0;
                batchStopping = false;
            }
            if (batchStop == 1)
            {
                batchStopping = true;
            }
            return batchStopping;
        }

        /// <summary>
        /// True only for a reported 1; exceptions and other values give false.
        /// </summary>
        public bool IsBatchAborting()
        {
            bool batchAborting = false;
            int batchAbort = 0;
            try
            {
                _iHS10Ctrl.IsBatchAborting(out batchAbort);
            }
            catch (Exception)
            {
                batchAbort = 0;
                batchAborting = false;
            }
            if (batchAbort == 1)
            {
                batchAborting = true;
            }
            return batchAborting;
        }

        /// <summary>
        /// Checks first whether the function can run, and executes it with no argument only when
        /// the answer is exactly 1; otherwise, or on any exception, nothing happens.
        /// </summary>
        public void RotateVialTray()
        {
            try
            {
                int can_execute;
                _iHS10Ctrl.CanExecuteFunction((ushort)ExecuteFunctionID.RotateVialTray, out can_execute);
                if (can_execute == 1)
                {
                    _iHS10Ctrl.ExecuteFunction((ushort)ExecuteFunctionID.RotateVialTray, null);
                }
            }
            catch (Exception)
            {
            }
        }

        public event EventHandler BatchStarted;

        public event EventHandler BatchFinished;

        public event EventHandler Disconnected;

        public event SamplingLogCreatedEventHandler SamplingLogCreated;

        public event RaiseErrorEventHandler ErrorOccurred;

        /// <summary>
        /// Raised only through FireCheckPowerPlugEvent, which passes the sender through unchanged.
        /// </summary>
        public event EventHandler CheckPowerPlug;

        public event EventHandler ReadBarcode;

        public event SystemStatusChangedEventHandler SystemStatusChanged;

        /// <summary>
        /// Raised from SamplingLogWatcher_SamplingLogInjected, which runs on the sampling-log
        /// watcher's thread.
        /// </summary>
        public event SamplingLogInjectedEventHandler SamplingLogInjected;

        /// <summary>
        /// Returns false when the interface has been released by Dispose. Any positive value means
        /// demo mode; zero or a negative value does not.
        /// </summary>
        public bool IsDemoMode()
        {
            if (_iHS10Ctrl == null)
            {
                return false;
            }
            int isDemoMode;
            _iHS10Ctrl.GetDemoMode(out isDemoMode);
            return (0 < isDemoMode);
        }

        /// <summary>
        /// Returns a new copy of the status bytes. It stays null when the instrument returns null
        /// or the call or cast fails.
        /// </summary>
        public void GetStatus(out byte[] instStatusBytes)
        {
            instStatusBytes = null;

            object status = null;
            try
            {
                _iHS10Ctrl.GetStatus(out status);
                if (null == status)
                {
                    return;
                }
                IEnumerable<byte> statusArray = (byte[])status;
                instStatusBytes = statusArray.ToArray<byte>();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pins the returned object, expected to be a byte array, and maps the start of its memory
        /// onto HS10StatusStruct before converting it. Any failure leaves status null.
        /// </summary>
        public void GetStatus(out HS10Status status)
        {
            status = null;

            object variant = null;
            try
            {
                _iHS10Ctrl.GetStatus(out variant);
                GCHandle pinnedPacket = GCHandle.Alloc(variant, GCHandleType.Pinned);
                HS10StatusStruct pack =
                    (HS10StatusStruct)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(),
                        typeof(HS10StatusStruct));
                // The pin is freed once the struct has been copied out, so the array can move
                // again.
                pinnedPacket.Free();
                status = HS10Status.Create(pack);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The variant is expected to be a byte array. Any failure, including a bad cast or parse,
        /// leaves samplingLog null.
        /// </summary>
        public void GetSamplingLog(ushort lineNo, out HS10SamplingLog samplingLog)
        {
            samplingLog = null;
            try
            {
                object variant = null;
                _iHS10Ctrl.GetSamplingLog(lineNo, out variant);
                samplingLog = HS10SamplingLog.FromBytes((byte[])variant);
            }
            catch (Exception)
            {
            }
        }

        public void GetSamplingLog(out List<HS10SamplingLog> listSamplingLog)
        {
            listSamplingLog = new List<HS10SamplingLog>();
            try
            {
                object variant = null;
                _iHS10Ctrl.GetSamplingLog(0, out variant);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enum.ToObject accepts values with no named member, so unknown IDs come back as numeric
        /// enum values. On failure both outputs stay 0.
        /// </summary>
        public void GetSystemStatus(
            out SystemStatusID systemStatus,
            out SystemStatusSubInfoID addInfo)
        {
            systemStatus = 0;
            addInfo = (SystemStatusSubInfoID)0;
            try
            {
                uint systemStatusID = 0;
                uint subInfoID = 0;
                _iHS10Ctrl.GetSystemStatus(out systemStatusID, out subInfoID);
                systemStatus = (SystemStatusID)Enum.ToObject(typeof(SystemStatusID), systemStatusID);
                addInfo = (SystemStatusSubInfoID)Enum.ToObject(typeof(SystemStatusSubInfoID), subInfoID);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Any non-zero status means On. If the call throws, state keeps its default of 0.
        /// </summary>
        public void IsHeaterOn(out HeaterState state)
        {
            state = 0;
            int iStatus = 0;
            try
            {
                _iHS10Ctrl.IsHeaterOn(out iStatus);
                if (0 == iStatus)
                {
                    state = HeaterState.Off;
                }
                else
                {
                    state = HeaterState.On;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The catch rethrows, so every failure reaches the caller.
        /// </summary>
        public void ResetCounter(CounterID counterID)
        {
            try
            {
                _iHS10Ctrl.ResetCounter((ushort)counterID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void SetCounterThreshold(CounterID counterID, uint threshold)
        {
            try
            {
                _iHS10Ctrl.SetCounterThreshold((ushort)counterID, threshold);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Maps true to 1 and false to 0; failures are swallowed.
        /// </summary>
        public void HeaterOnOff(bool on)
        {
            try
            {
                int onOff = 0;
                if (true == on)
                {
                    onOff = 1;
                }
                _iHS10Ctrl.HeaterOnOff(onOff);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Failures are rethrown, so LogFunctionExit is only written when the call succeeds.
        /// </summary>
        public void SetHeaterTargetValue(HeaterID heaterID, double value)
        {
            Logger.LogFunctionEnter(ELogLevel.Info);
            try
            {
                _iHS10Ctrl.SetHeaterTargetValue((ushort)heaterID, value);
            }
            catch (Exception e)
            {
                throw e;
            }
            Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// onOrInject true sends 1 and false sends 0 for the valve ID; failures are rethrown.
        /// </summary>
        public void ValveOnOff(ValveID valveID, bool onOrInject)
        {
            try
            {
                ushort val = 0;
                if (onOrInject == true)
                {
                    val = 1;
                }
                _iHS10Ctrl.ValveOnOff((ushort)valveID, val);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Serializes the settings to bytes and sends them. Failures are logged, not rethrown.
        /// </summary>
        public void StartSystemCheck(HS10SystemCheckSettings settings)
        {
            Logger.LogFunctionEnter(ELogLevel.Info);
            try
            {
                byte[] convert = settings.GetBytes();

                VariantWrapper varSetting = new VariantWrapper(convert);
                _iHS10Ctrl.StartSystemCheck(varSetting.WrappedObject);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "StartSystemCheck", e);
            }
            Logger.LogFunctionExit(ELogLevel.Info);
        }

        public void StopSystemCheck()
        {
            Logger.LogFunctionEnter(ELogLevel.Info);
            try
            {
                _iHS10Ctrl.StopSystemCheck();
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "StopSystemCheck", e);
            }
            Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// The cast and FromBytes run outside the try, so they run even after a logged failure,
        /// with status still null, and any exception they throw reaches the caller.
        /// </summary>
        public void GetSystemCheckStatus(out HS10SystemCheckStatus systemCheckStatus)
        {
            object status = null;
            try
            {
                _iHS10Ctrl.GetSystemCheckStatus(out status);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "GetSystemCheckStatus", e);
            }
            systemCheckStatus = HS10SystemCheckStatus.FromBytes((byte[])status);
        }

        /// <summary>
        /// Like GetSystemCheckStatus, parsing happens after the try, so parse exceptions propagate
        /// to the caller.
        /// </summary>
        public void GetSystemCheckResult(out HS10SystemCheckResult systemCheckResult)
        {
            object result = null;
            try
            {
                _iHS10Ctrl.GetSystemCheckResult(out result);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "GetSystemCheckResult", e);
            }
            systemCheckResult = HS10SystemCheckResult.FromBytes((byte[])result);
        }

        /// <summary>
        /// Forwards the original sender and args unchanged, unlike the other re-raised events,
        /// which use this as sender.
        /// </summary>
        private void FireCheckPowerPlugEvent(object sender, EventArgs e)
        {
            if (CheckPowerPlug != null)
            {
                CheckPowerPlug(sender, e);
            }
        }

        private void FireReadBarcodeEvent(object sender, EventArgs e)
        {
            if (ReadBarcode != null)
            {
                ReadBarcode(sender, e);
            }
        }

        /// <summary>
        /// Keeps an existing watcher and its subscription, but starts a new thread running DoWork
        /// on every call.
        /// </summary>
        private void CreateSamplingLogWatcher()
        {
            if (_samplingLogWatcher == null)
            {
                _samplingLogWatcher = new SamplingLogWatcher(_iHS10Ctrl);
                _samplingLogWatcher.SamplingLogInjected += SamplingLogWatcher_SamplingLogInjected;
            }
            _samplingLogWatchThread = new Thread(_samplingLogWatcher.DoWork);
            if (_samplingLogWatchThread != null)
            {
                _samplingLogWatchThread.Start();
            }
        }

        /// <summary>
        /// Order matters: Stop signals the worker, Join waits for its thread to end, and only then
        /// is the handler removed and the watcher dropped. A later batch then builds a fresh
        /// watcher.
        /// </summary>
        private void ReleaseSamplingLogWatcher()
        {
            if (_samplingLogWatcher != null)
            {
                _samplingLogWatcher.Stop();
            }
            if (_samplingLogWatchThread != null)
            {
                _samplingLogWatchThread.Join();
                _samplingLogWatchThread = null;
            }
            if (_samplingLogWatcher != null)
            {
                _samplingLogWatcher.SamplingLogInjected -= SamplingLogWatcher_SamplingLogInjected;
            }
            _samplingLogWatcher = null;
        }

        /// <summary>
        /// Re-raises on the watcher's thread with this as sender and new args carrying the same
        /// SamplingLog.
        /// </summary>
        private void SamplingLogWatcher_SamplingLogInjected(object sender, SamplingLogInjectedEventArgs e)
        {
            if (SamplingLogInjected != null)
            {
                SamplingLogInjected(this, new SamplingLogInjectedEventArgs(e.SamplingLog));
            }
        }
    }
}
